/*
 * Turns a table of dated hit counts into per-user lists of entries, each carrying figures computed
 * against that user's earlier entries. Create builds one entry per row, groups the entries by
 * user, sorts each group by date and walks it once. The walk fills in the change since the
 * previous entry, the day gap, the running average and 10- and 30-entry moving averages. The
 * sorted list is only used for the walk; the returned lists keep row order but hold the same
 * objects, so the computed values show in them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ComponentModel;

namespace EnumerableChartDemo
{
    public class NasEntry
    {
        private DateTime _Date;
        public DateTime Date 
        { get { return this._Date; } set { this._Date = value; } }

        private User _User;
        [Description("No Chart")]
        public User User 
        { get { return this._User; } set { this._User = value; } }

        private int _Hits;
        [Description("No Chart")]
        public int Hits 
        { get { return this._Hits; } set { this._Hits = value; } }

        private int _Delta;
        public int Delta
        { get { return this._Delta; } set { this._Delta = value; } }

        /// <summary>
        /// Whole days since the previous entry; only ToString shows it.
        /// </summary>
        int Days;

        private int _Average;
        public int Average 
        { get { return this._Average; } set { this._Average = value; } }

        private int _D10MovingAverage;
        [DisplayName("10 Day Av")]
        public int D10MovingAverage 
        { get { return this._D10MovingAverage; } set { this._D10MovingAverage = value; } }

        private int _D30MovingAverage;
        [DisplayName("30 Day Av")]
        public int D30MovingAverage 
        { get { return this._D30MovingAverage; } set { this._D30MovingAverage = value; } }


        public NasEntry(User user, DateTime date, int hits)
        {
            this._User = user;
            // The time of day is dropped, so the date differences below count whole calendar days.
            this._Date = date.Date;
            this._Hits = hits;
            this._Delta = 0;
            this.Days = 0;
            this._Average = 0;
            this._D10MovingAverage = 0;
            this._D30MovingAverage = 0;
        }

        /// <summary>
        /// Every UserID in entryData must be a key of users or the lookup throws; cells are cast
        /// directly, so a null or differently typed cell throws.
        /// </summary>
        public static Dictionary<User, List<NasEntry>> Create(Dictionary<Guid, User> users, DataTable entryData)
        {
            var tempEntries = new List<NasEntry>();
            foreach (DataRow r in entryData.Rows)
            {
                var u = users[(Guid)r["UserID"]];
                var dt = (DateTime)r["EnterDate"];
                var hits = (int)r["CurrentHits"];
                tempEntries.Add(new NasEntry(u, dt, hits));
            }
            var entries = tempEntries.GroupBy(r => r._User).ToDictionary(g => g.Key, g => g.ToList());
            foreach (var u in entries.Keys)
            {
                List<NasEntry> userEntries = entries[u].OrderBy(r => r._Date).ToList();
                // A user with a single entry keeps all figures at 0, as does each user's earliest
                // entry.
                if (userEntries.Count > 1)
                {
                    var first = userEntries[0];
                    NasEntry tenBack = null;
                    NasEntry lastOne = first;
                    var count = userEntries.Count;
                    for (var i = 1; i < count; i++)
                    {
                        var thisEntry = userEntries[i];
                        // For example, 1200 hits two days after an entry with 1000 gives Delta 200
                        // and Days 2.
                        thisEntry._Delta = thisEntry._Hits - lastOne._Hits;
                        thisEntry.Days = (thisEntry._Date - lastOne._Date).Days;
                        // This is the average hits per day since the first entry, using integer
                        // division. For example, (1500 - 1000) / 3 days = 166. An entry on the
                        // first entry's date spans no whole day and keeps 0, as do the moving
                        // averages below.
                        if (thisEntry._Date > first._Date)
                            thisEntry._Average = (thisEntry._Hits - first._Hits) / (thisEntry._Date - first._Date).Days;
                        // From index 10 on, compares with the entry ten positions back, so the
                        // window counts entries, not days; the division still uses the real day
                        // span between them.
                        if (i > 9)
                        {
                            tenBack = userEntries[i - 10];
                            if (thisEntry._Date > tenBack._Date)
                                thisEntry.D10MovingAverage = (thisEntry.Hits - tenBack.Hits) / (thisEntry._Date - tenBack._Date).Days;
                        }
                        // The same for thirty entries back, reusing tenBack to hold that entry.
                        if (i > 29)
                        {
                            tenBack = userEntries[i - 30];
                            if (thisEntry._Date > tenBack._Date)
                                thisEntry.D30MovingAverage = (thisEntry.Hits - tenBack.Hits) / (thisEntry._Date - tenBack._Date).Days;
                        }
                        lastOne = thisEntry;
                    }
                }
            }
            return entries;
        }

        /// <summary>
        /// Format is ShortName, yyyy-MM-dd: Hits (Delta, Days).
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, {1:yyyy-MM-dd}: {2} ({3}, {4})", this._User.ShortName, 
                this._Date, this._Hits, this._Delta, this.Days);
        }
    }
}
