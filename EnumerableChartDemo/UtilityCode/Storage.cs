using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EnumerableChartDemo.UtilityCode
{
    /// <summary>
    /// Keeps a form's location in a small file per key, in the user's application-data folder.
    /// </summary>
    public static class Storage
    {
        /// <summary>
        /// The file the location is kept in; a null name means the form's Name.
        /// </summary>
        private static string LocationFile(Form form, string name)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EnumerableChartDemo");
            return Path.Combine(folder, (name ?? form.Name) + ".location");
        }

        public static void SaveLocation(Form form, string name)
        {
            var file = LocationFile(form, name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, form.Location.X + "," + form.Location.Y);
        }

        /// <summary>
        /// Where nothing is stored yet, the form stays where it is.
        /// </summary>
        public static void LoadLocation(Form form, string name)
        {
            var file = LocationFile(form, name);
            if (!File.Exists(file)) return;
            var xy = File.ReadAllText(file).Split(',');
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(int.Parse(xy[0]), int.Parse(xy[1]));
        }
    }
}
