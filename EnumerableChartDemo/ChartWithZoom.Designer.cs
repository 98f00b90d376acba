namespace EnumerableChartDemo
{
    partial class ChartWithZoom
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ecMain = new UtilityControls.EnumerableChart();
            this.ecZoomed = new UtilityControls.EnumerableChart();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ecMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecZoomed)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ecMain);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ecZoomed);
            this.splitContainer1.Size = new System.Drawing.Size(547, 150);
            this.splitContainer1.SplitterDistance = 410;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // ecMain
            // 
            chartArea1.Name = "ChartArea1";
            this.ecMain.ChartAreas.Add(chartArea1);
            this.ecMain.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.ecMain.Legends.Add(legend1);
            this.ecMain.Location = new System.Drawing.Point(0, 0);
            this.ecMain.Name = "ecMain";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.ecMain.Series.Add(series1);
            this.ecMain.Size = new System.Drawing.Size(410, 150);
            this.ecMain.TabIndex = 0;
            this.ecMain.Text = "enumerableChart1";
            // 
            // ecZoomed
            // 
            chartArea2.Name = "ChartArea1";
            this.ecZoomed.ChartAreas.Add(chartArea2);
            this.ecZoomed.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Name = "Legend1";
            this.ecZoomed.Legends.Add(legend2);
            this.ecZoomed.Location = new System.Drawing.Point(0, 0);
            this.ecZoomed.Name = "ecZoomed";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.ecZoomed.Series.Add(series2);
            this.ecZoomed.Size = new System.Drawing.Size(136, 150);
            this.ecZoomed.TabIndex = 0;
            this.ecZoomed.Text = "enumerableChart1";
            // 
            // ChartWithZoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ChartWithZoom";
            this.Size = new System.Drawing.Size(547, 150);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ecMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecZoomed)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private UtilityControls.EnumerableChart ecMain;
        private UtilityControls.EnumerableChart ecZoomed;
    }
}
