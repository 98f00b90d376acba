/*
 * Checks the main form's grid and charts against the RawData resource. Also checks
 * NasEntry.Create's per-device deltas and averages on a hand-built table, User.Create's order and
 * Storage's round trip of a form location.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using EnumerableChartDemo;
using EnumerableChartDemo.UtilityCode;
using UtilityControls;
using Xunit;

namespace Tests
{
    public class DemoTests
    {
        [Fact]
        public void MainForm_ShowsTheSgnasEntriesOfRawData_AndChartsThem()
        {
            var form = new frmMain();
            form.Show();
            var grid = ChartTests.Field<DataGridView>(form, "dgvRawData");
            var deadline = DateTime.Now.AddSeconds(30);
            // The grid's DataSource may still be null after Show returns, so the loop pumps
            // messages for up to 30 seconds until it is set.
            while (grid.DataSource == null && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            var raw = new ResourceManager("EnumerableChartDemo.Properties.Resources", typeof(frmMain).Assembly).GetString("RawData");
            // Each non-empty resource line is split on commas and its second field is parsed as
            // the hit count. The grid must list the same counts in the same order.
            var hits = raw.Split('\n').Where(l => l.Length > 0).Select(l => int.Parse(l.Split(',')[1])).ToList();
            var shown = (List<NasEntry>)grid.DataSource;
            Assert.Equal(hits, shown.Select(n => n.Hits));
            Assert.All(shown, n => Assert.Equal("SGNAS", n.User.ShortName));
            Assert.Equal(hits[hits.Count - 1] - hits[hits.Count - 2], shown.Last().Delta);
            Assert.NotEqual(0, shown.Last().Average);
            // Indexes 10 and 30 are the first positions where the moving averages can be non-zero,
            // as entries 9 and 29 in the next test show.
            Assert.NotEqual(0, shown[10].D10MovingAverage);
            Assert.NotEqual(0, shown[30].D30MovingAverage);

            var chart = ChartTests.Field<ChartWithZoom>(form, "myChart");
            var main = ChartTests.Field<EnumerableChart>(chart, "ecMain");
            Assert.Equal(new[] { "Delta", "Average", "10 Day Av", "30 Day Av" }, main.Series.Select(s => s.LegendText));
            Assert.Equal(hits.Count, main.Series[0].Points.Count);
            Assert.Equal(4, ChartTests.Field<EnumerableChart>(chart, "ecZoomed").Series.Count);
            form.Dispose();
        }

        [Fact]
        public void NasEntryCreate_DerivesDeltasAndAveragesPerDevice()
        {
            var a = new User(Guid.NewGuid(), "Device A", "A", "");
            var b = new User(Guid.NewGuid(), "Device B", "B", "");
            var c = new User(Guid.NewGuid(), "Device C", "C", "");
            var users = new Dictionary<Guid, User> { { a.ID, a }, { b.ID, b }, { c.ID, c } };
            var table = new DataTable();
            table.Columns.Add("UserID", typeof(Guid));
            table.Columns.Add("EnterDate", typeof(DateTime));
            table.Columns.Add("CurrentHits", typeof(int));
            // Device A: 31 entries three days apart, rows newest first, some with a time of day.
            for (var i = 30; i >= 0; i--)
            {
                // Sorted by date, i runs from 0 to 30, so hits go 1000, 1010, 1040. The dates lie
                // three calendar days apart, with 18 hours added on even i.
                table.Rows.Add(a.ID, new DateTime(2026, 1, 1).AddDays(3 * i).AddHours((i + 1) % 2 * 18), 1000 + 10 * i * i);
                if (i == 15) table.Rows.Add(b.ID, new DateTime(2026, 2, 1), 500);
                // Device C: 31 readings on one day.
                table.Rows.Add(c.ID, new DateTime(2026, 3, 1).AddMinutes(30 - i), 730 - i);
            }

            var entries = NasEntry.Create(users, table);

            var onlyB = Assert.Single(entries[b]);
            Assert.Equal(0, onlyB.Delta);
            Assert.Equal(0, onlyB.Average);
            var e = entries[a].OrderBy(n => n.Date).ToList();
            Assert.Equal(31, e.Count);
            Assert.Equal(new[] { 0, 10, 30 }, e.Take(3).Select(n => n.Delta));
            // The expected averages fit hits gained since the first entry divided by whole
            // calendar days since it, truncated: 10 / 3 gives 3 and 40 / 6 gives 6. Counting the
            // hours would give 10 / 2.25, which is 4.
            Assert.Equal(new[] { 0, 3, 6 }, e.Take(3).Select(n => n.Average));
            // The ten-entry average fits hits minus hits ten entries earlier, over the days
            // between, truncated: (2000 - 1000) / 30 gives 33, and (10000 - 5000) / 30 gives 166.
            Assert.Equal(new[] { 0, 33 }, new[] { e[9].D10MovingAverage, e[10].D10MovingAverage });
            Assert.Equal(166, e[30].D10MovingAverage);
            // Likewise (10000 - 1000) / 90 gives 100, while e[29] lacks thirty earlier entries and
            // stays at 0.
            Assert.Equal(new[] { 0, 100 }, new[] { e[29].D30MovingAverage, e[30].D30MovingAverage });
            // Device C's readings fall a minute apart on one day, each one hit above the last. So
            // every reading but one shows delta 1, and with no whole day passing all averages stay
            // 0.
            Assert.All(entries[c].Skip(1), n => Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { n.Delta, n.Average, n.D10MovingAverage, n.D30MovingAverage }));
        }

        [Fact]
        public void UserCreate_KeepsTheRowOrder()
        {
            var table = new DataTable();
            table.Columns.Add("ID", typeof(Guid));
            table.Columns.Add("LongName", typeof(string));
            table.Columns.Add("ShortName", typeof(string));
            table.Columns.Add("URL", typeof(string));
            table.Rows.Add(Guid.NewGuid(), "Second NAS", "B", "b.local");
            table.Rows.Add(Guid.NewGuid(), "First NAS", "A", "a.local");
            // The rows are not in ShortName order, so the result must keep row order rather than
            // sort.
            Assert.Equal(new[] { "B", "A" }, User.Create(table).Select(u => u.ShortName));
        }

        [Fact]
        public void Storage_RestoresASavedLocation_AndLeavesAnUnknownNameAlone()
        {
            // A fresh Guid keeps this name from matching a file left by an earlier run, and
            // finally removes the file written here.
            var name = "StorageTest" + Guid.NewGuid().ToString("N");
            try
            {
                Storage.SaveLocation(new Form { Location = new Point(123, 45) }, name);
                var restored = new Form();
                Storage.LoadLocation(restored, name);
                Assert.Equal(new Point(123, 45), restored.Location);

                var untouched = new Form { Location = new Point(7, 8) };
                Storage.LoadLocation(untouched, name + "Unknown");
                Assert.Equal(new Point(7, 8), untouched.Location);
            }
            finally
            {
                File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EnumerableChartDemo", name + ".location"));
            }
        }
    }
}
