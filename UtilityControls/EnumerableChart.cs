/*
 * Charts a sequence by its item properties: Load clears the series, picks the x member, adds one
 * series per other property, then binds the data so all series read the same items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting;

namespace UtilityControls {
	public class EnumerableChart : Chart {

		private System.ComponentModel.IContainer components = null;

		public EnumerableChart() {
			this.InitializeComponent();
		}

		public void Load<T>(IEnumerable<T> data, string xColumn = null, SeriesChartType chartType = SeriesChartType.Line) {
			this.Series.Clear();
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
			if (properties.Count == 0) return;
			// Defaults to the first property in TypeDescriptor order; a name matching no property
			// makes every property a y series.
			if (xColumn == null) xColumn = properties[0].Name;
			foreach(PropertyDescriptor property in properties) {
				if (property.Name != xColumn) {
					bool include = true;
					foreach(Attribute a in property.Attributes) {
						DescriptionAttribute d = a as DescriptionAttribute;
						// A Description of exactly "No Chart" keeps that property off the chart.
						if (d != null && d.Description == "No Chart") {
							include = false;
							break;
						}
					}
					if (include) {
						Series series = new Series();
						series.XValueMember = xColumn;
						series.YValueMembers = property.Name;
						series.ChartType = chartType;
						series.LegendText = property.DisplayName;
						this.Series.Add(series);
					}
				}
			}
			// Series are added first because DataBind reads each series' member names.
			this.DataSource = data;
			this.DataBind();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();

		}
	}
}
