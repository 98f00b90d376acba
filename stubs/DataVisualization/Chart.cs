// Stand-in for System.Windows.Forms.DataVisualization: Mono's own assembly throws
// NotImplementedException (ChartAreas.Add), so the charts could not even be created there.
// It holds only the members the project calls. DataBind reads the bound members of every item
// into each series' points; painting draws each series as a plain line across the control and
// lists the series' legend texts while the chart has a legend, with no axes or labels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Imitates the chart control closely enough to bind and draw: DataBind turns each DataSource
    /// item into one PointF per series, and OnPaint scales every series into a single shared x and
    /// y range. SeriesChartType here holds only Line, where the library's enum offers many chart
    /// kinds.
    /// </summary>
    public enum SeriesChartType { Line }

    public class ChartArea
    {
        public string Name { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
        public SeriesChartType ChartType { get; set; }
        public List<PointF> Points { get; } = new List<PointF>();
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.ForestGreen, Color.Goldenrod, Color.Purple };

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public List<Series> Series { get; } = new List<Series>();
        public object DataSource { get; set; }

        public Chart()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.White;
        }

        public void BeginInit() { }

        public void EndInit() { }

        public void DataBind()
        {
            foreach (Series series in this.Series)
            {
                series.Points.Clear();
                foreach (object item in (IEnumerable)this.DataSource)
                {
                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                    // YValueMembers is read as one property name, whereas the library's Series
                    // accepts a comma-separated list of members.
                    series.Points.Add(new PointF(ToFloat(properties[series.XValueMember].GetValue(item)),
                        ToFloat(properties[series.YValueMembers].GetValue(item))));
                }
            }
            this.Invalidate();
        }

        private static float ToFloat(object value)
        {
            return value is DateTime ? (float)((DateTime)value).ToOADate() : Convert.ToSingle(value);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<PointF> all = new List<PointF>();
            foreach (Series series in this.Series) all.AddRange(series.Points);
            if (all.Count > 0)
            {
                float minX = all[0].X, maxX = all[0].X, minY = all[0].Y, maxY = all[0].Y;
                foreach (PointF p in all)
                {
                    minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
                    minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
                }
                float width = Math.Max(maxX - minX, 1), height = Math.Max(maxY - minY, 1);
                for (int s = 0; s < this.Series.Count; s++)
                {
                    PointF[] line = this.Series[s].Points.ConvertAll(p => new PointF(
                        4 + (p.X - minX) / width * (this.Width - 8),
                        this.Height - 4 - (p.Y - minY) / height * (this.Height - 8))).ToArray();
                    if (line.Length > 1)
                        using (Pen pen = new Pen(Palette[s % Palette.Length], 2)) e.Graphics.DrawLines(pen, line);
                }
            }
            if (this.Legends.Count == 0) return;
            for (int s = 0; s < this.Series.Count; s++)
            {
                using (Brush brush = new SolidBrush(Palette[s % Palette.Length]))
                    e.Graphics.DrawString(this.Series[s].LegendText ?? this.Series[s].Name, this.Font, brush, this.Width - 80, 4 + s * this.Font.Height);
            }
        }
    }
}
