using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Web.UI;

namespace NorroRa.WebUI.WebGrid.Chart
{
	/// <summary>Draws a pivot chart image from a chart configuration and the grid's data.</summary>
	public interface IChartEngine
	{
		Bitmap GenerateChartImage(ChartConfig chartConfig, DataTable data);
		string GenerateImageMap(Page page, object data);
	}

	/// <summary>A grid column placed on the chart: as category (X labels) or as series.</summary>
	public class ChartField
	{
		public ChartField() { }
		public ChartField(string dataMember) { this.DataMember = dataMember; }
		public string DataMember { get; set; } = "";
	}

	/// <summary>A grid column whose values are aggregated into the chart's values.</summary>
	public class ChartDataField : ChartField
	{
		public ChartDataField() { }
		public ChartDataField(string dataMember, ChartAggregateFunction aggregateFunction) : base(dataMember)
		{
			this.AggregateFunction = aggregateFunction;
		}
		public ChartAggregateFunction AggregateFunction { get; set; }
	}

	public class ChartCategoryCollection : Collection<ChartField> { }
	public class ChartSeriesCollection : Collection<ChartField> { }
	public class ChartDataCollection : Collection<ChartDataField> { }

	/// <summary>What a chart engine needs of a grid: its chart settings and its pivot fields.</summary>
	public class ChartConfig
	{
		public ChartConfig(ChartSettings chartSettings)
		{
			this.ChartSettings = chartSettings;
		}

		public ChartSettings ChartSettings { get; set; }
		public ChartCategoryCollection ChartCategoryCollection { get; set; } = new ChartCategoryCollection();
		public ChartSeriesCollection ChartSeriesCollection { get; set; } = new ChartSeriesCollection();
		public ChartDataCollection ChartDataCollection { get; set; } = new ChartDataCollection();
	}
}
