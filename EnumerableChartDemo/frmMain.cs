/*
 * Main window: once shown, it builds a demo data set on a background worker, then shows one user's
 * entries in the grid and the zoom chart. DoWork fills two DataTables from the RawData resource
 * and turns them into the users and entries fields through User.Create and NasEntry.Create.
 * RunWorkerCompleted then reads those fields on the UI thread. Holding Shift while the form opens
 * or closes skips restoring or saving its window location.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
using System.Collections.Generic;
using UtilityControls;
using EnumerableChartDemo.UtilityCode;
using System.ComponentModel;

namespace EnumerableChartDemo
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Both fields start empty and are replaced wholesale by the worker.
        /// </summary>
        private Dictionary<Guid, User> users = new Dictionary<Guid, User>();
        private Dictionary<User, List<NasEntry>> entries = new Dictionary<User, List<NasEntry>>(); 

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, System.EventArgs e)
        {
            if ((ModifierKeys & Keys.Shift) == 0)
            {
                Storage.LoadLocation(this, null);
            }
        }

        private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if ((ModifierKeys & Keys.Shift) == 0)
            {
                Storage.SaveLocation(this, null);
            }
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Started from Shown rather than Load, so the window is already on screen while the
            // data loads.
            var worker = new BackgroundWorker();
            worker.DoWork += getDBInfo_DoWork;
            worker.RunWorkerCompleted += getDBInfo_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }
        
        private void getDBInfo_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Three fixed users; their IDs link the user rows to the entry rows built below.
                var seagateNAS = new User(Guid.Parse("aaad5b15-6e3e-4086-adef-f3af24201f81"), "Seagate NAS", "SGNAS", "192.168.0.102");
                var acerNAS = new User(Guid.Parse("1aa0b477-bc7e-41f2-b591-50019fc42132"), "Acer NAS", "ANAS", "192.168.0.101");
                var linksysMediaHub = new User(Guid.Parse("2821c31a-a9ab-46aa-9aa9-71f9cc47a935"), "Linksys Media Hub", "LSMC", "192.168.0.100");
                // These locals shadow the fields of the same names; the fields are set only at the
                // end.
                var users = new DataTable();
                users.Columns.Add("ID", typeof(Guid));
                users.Columns.Add("LongName", typeof(string));
                users.Columns.Add("ShortName", typeof(string));
                users.Columns.Add("URL", typeof(string));
                users.Rows.Add(seagateNAS.ID, seagateNAS.LongName, seagateNAS.ShortName, seagateNAS.URL);
                users.Rows.Add(acerNAS.ID, acerNAS.LongName, acerNAS.ShortName, acerNAS.URL);
                users.Rows.Add(linksysMediaHub.ID, linksysMediaHub.LongName, linksysMediaHub.ShortName, linksysMediaHub.URL);


                var entries = new DataTable();
                entries.Columns.Add("UserID", typeof (Guid));
                entries.Columns.Add("EnterDate", typeof (DateTime));
                entries.Columns.Add("CurrentHits", typeof (int));

                // Each line must be date,hits,hits,hits with the date as yyyy-MM-dd and gives one
                // entry row per user. Lines with another field count, such as a blank line after
                // the final newline, are logged with their 1-based number and skipped.
                var data = EnumerableChartDemo.Properties.Resources.RawData.Split('\n');
                var i = 1;
                foreach (var line in data)
                {
                    var s = line.Split(',');
                    if (s.Length == 4)
                    {
                        // A bad date or number throws and ends the whole load in the catch below.
                        var date = DateTime.ParseExact(s[0], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                        var seagateHits = int.Parse(s[1]);
                        var acerHits = int.Parse(s[2]);
                        var linksysHits = int.Parse(s[3]);
                        entries.Rows.Add(seagateNAS.ID, date, seagateHits);
                        entries.Rows.Add(acerNAS.ID, date, acerHits);
                        entries.Rows.Add(linksysMediaHub.ID, date, linksysHits);
                    }
                    else Console.WriteLine(@"Data Input Error: ({0}) ""{1}""", i, line);
                    i++;
                }

                // ToDictionary throws if two rows share an ID.
                this.users = User.Create(users).ToDictionary(u => u.ID, u => u);
                this.entries = NasEntry.Create(this.users, entries);
            }
            catch (Exception ex)
            {
                // After any failure the fields keep their earlier values, and the completed
                // handler still runs.
                MessageBox.Show(@"""" + ex.Message + @"""");
            }
        }

       
        private void getDBInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Expects a user with ShortName "SGNAS"; First throws if there is none, as when the
            // load failed and entries stayed empty.
            var goodData = entries[entries.Keys.Where(k => k.ShortName == "SGNAS").First()];
            dgvRawData.DataSource = goodData;
            // The zoom pane gets entries dated on or after midnight thirty days before today, so
            // it is empty if the data is all older.
            var lastThirty = DateTime.Now.AddDays(-30).Date;
            myChart.LoadChart(goodData, goodData.Where(h => h.Date >= lastThirty), "Date", SeriesChartType.Line);
        }
    }
}
