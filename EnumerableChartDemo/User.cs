/*
 * Holds a user's ID, names and URL, and builds users from a table.
 */
using System;

namespace EnumerableChartDemo
{
    public class User
    {
        public Guid ID { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public string URL { get; set; }        

        public User(Guid id, string longname, string shortname, string url)
        {
            this.ID = id;
            this.LongName = longname;
            this.ShortName = shortname;
            this.URL = url;
        }

        /// <summary>
        /// Reads the ID, LongName, ShortName and URL columns by cast, so a null cell throws. The
        /// array grows by one per row and keeps row order.
        /// </summary>
        public static User[] Create(System.Data.DataTable dt)
        {
            var uList = new User[]{};
            foreach (System.Data.DataRow r in dt.Rows)
            {
                var u = new User((Guid)r["ID"], (string)r["LongName"], (string)r["ShortName"], (string)r["URL"]);
                Array.Resize(ref uList, uList.Length + 1);
                uList[uList.Length - 1] = u;
            }
            return uList;
        }

    }
}
