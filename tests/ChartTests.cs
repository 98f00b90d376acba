/*
 * Tests how EnumerableChart.Load, running on the stub chart, turns the properties of an item type
 * into series. Also tests how ChartWithZoom.LoadChart fills its two inner charts, which the tests
 * reach through reflection.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using EnumerableChartDemo;
using UtilityControls;
using Xunit;

// The controls share one message loop under Mono, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each property tests one rule. Day is expected as the x member and Count under its
    /// DisplayName. Hidden is left out for its "No Chart" description, and Shown is kept because
    /// its description differs only in case.
    /// </summary>
    public class Sample
    {
        public DateTime Day { get; set; }
        [DisplayName("Total Count")]
        public int Count { get; set; }
        [Description("No Chart")]
        public int Hidden { get; set; }
        [Description("no chart")]
        public int Shown { get; set; }
    }

    public class ChartTests
    {
        /// <summary>
        /// A field name that does not exist makes GetField return null, so GetValue then throws
        /// NullReferenceException.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        private static readonly Sample[] Data =
        {
            new Sample { Day = new DateTime(2026, 1, 1), Count = 5, Hidden = 1, Shown = 2 },
            new Sample { Day = new DateTime(2026, 1, 2), Count = 7, Hidden = 1, Shown = 3 },
        };

        [Fact]
        public void Load_ChartsEachPropertyButTheXColumnAndNoChart()
        {
            var chart = new EnumerableChart();
            chart.Load(Data);
            Assert.Equal(new[] { "Total Count", "Shown" }, chart.Series.Select(s => s.LegendText));
            Assert.All(chart.Series, s => Assert.Equal("Day", s.XValueMember));
            Assert.Equal(new[] { 5f, 7f }, chart.Series[0].Points.Select(p => p.Y));

            // With Count named as the x member, Day is expected back among the y series.
            chart.Load(Data, "Count");
            Assert.Equal(new[] { "Day", "Shown" }, chart.Series.Select(s => s.YValueMembers));
        }

        [Fact]
        public void Load_TypeWithoutProperties_LeavesTheChartCleared()
        {
            var chart = new EnumerableChart();
            chart.Load(Data);
            // object has no public properties, so the earlier series must be cleared and none
            // added.
            chart.Load(new[] { new object() });
            Assert.Empty(chart.Series);
        }

        [Fact]
        public void LoadChart_GivesBothChartsTheSeries_AndOnlyTheMainOneALegend()
        {
            var chart = new ChartWithZoom();
            chart.LoadChart(Data, Data.Skip(1), "Day", SeriesChartType.Line);
            var main = Field<EnumerableChart>(chart, "ecMain");
            var zoomed = Field<EnumerableChart>(chart, "ecZoomed");
            Assert.Equal(main.Series.Select(s => s.LegendText), zoomed.Series.Select(s => s.LegendText));
            // Only the zoomed chart gets Data.Skip(1), so each of its series holds just the second
            // item.
            Assert.Single(zoomed.Series[0].Points);
            Assert.NotEmpty(main.Legends);
            Assert.Empty(zoomed.Legends);
        }
    }
}
