/*
 * Shows two charts side by side: the full data in the wide left pane and a second sequence, of the
 * same type and x column, in the narrow right pane.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

namespace EnumerableChartDemo
{
    public partial class ChartWithZoom : UserControl
    {
        public ChartWithZoom()
        {
            InitializeComponent();
        }

        public void LoadChart<T>(IEnumerable<T> data, IEnumerable<T> dataZoomed, string xColumn = null, SeriesChartType chartType = SeriesChartType.Line)
        {
            this.ecMain.Load(data, xColumn, chartType);
            this.ecZoomed.Load(dataZoomed, xColumn, chartType);
            // Cleared after loading, so the right pane has no legend.
            this.ecZoomed.Legends.Clear();
        }
    }
}
