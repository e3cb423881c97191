using System;
using System.ComponentModel;
using System.Data;
using System.Web.Configuration;
using System.Web.UI;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid
{
	// The grid's pivot chart members: the settings and pivot fields the chart editors edit and
	// the chart engine reads.
	public partial class WebGrid
	{
		private ChartSettings _chartSettings;
		private ChartInteractiveUI _chartInteractiveUI;

		/// <summary>Whether the grid offers a pivot chart of its data.</summary>
		[DefaultValue(false)]
		public bool AllowPivotCharting { get; set; }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ChartSettings ChartSettings
		{
			get
			{
				if (this._chartSettings == null) this._chartSettings = new ChartSettings { Grid = this };
				return this._chartSettings;
			}
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ChartInteractiveUI ChartInteractiveUI
		{
			get
			{
				if (this._chartInteractiveUI == null) this._chartInteractiveUI = new ChartInteractiveUI();
				return this._chartInteractiveUI;
			}
		}

		/// <summary>The columns whose aggregated values the chart shows.</summary>
		public ChartDataCollection ChartDataCollection { get; } = new ChartDataCollection();

		/// <summary>The column whose values make the chart's series.</summary>
		public ChartSeriesCollection ChartSeriesCollection { get; } = new ChartSeriesCollection();

		/// <summary>The column whose values make the chart's categories.</summary>
		public ChartCategoryCollection ChartCategoryCollection { get; } = new ChartCategoryCollection();

		/// <summary>Reads an appSettings value of the application's configuration (null when absent).</summary>
		public string ReadWebConfigValue(string key)
		{
			return WebConfigurationManager.AppSettings[key];
		}

		/// <summary>The grid's licence state, as the chart engine reads it.</summary>
		internal LicType LicenseType
		{
			get
			{
				if (this.licenseStat == LicenseStat.Full) return LicType.Full;
				return this.licenseStat == LicenseStat.Trial ? LicType.Trial : LicType.NoLicense;
			}
		}

		/// <summary>
		/// Registers the chart of <paramref name="data"/> with the grid's chart settings and pivot
		/// fields and returns the URL (relative to the application) that serves its image.
		/// </summary>
		public string GetChartImageUrl(DataTable data)
		{
			ChartConfig config = new ChartConfig(this.ChartSettings);
			foreach (ChartField field in this.ChartCategoryCollection) config.ChartCategoryCollection.Add(field);
			foreach (ChartField field in this.ChartSeriesCollection) config.ChartSeriesCollection.Add(field);
			foreach (ChartDataField field in this.ChartDataCollection) config.ChartDataCollection.Add(field);
			return ChartRequestHandler.RegisterChart(config, data);
		}
	}
}
