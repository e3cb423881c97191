using System.Collections.ObjectModel;

namespace NorroRa.WebUI.WebGrid.Chart
{
	// The chart members the editor's pivot charting tree edits that the chart model lacked: the
	// "Chart Filter Collection" and "Filter and Sort Ribbon" entries.

	/// <summary>The grid columns whose values filter the pivot chart's data.</summary>
	public class ChartFilterCollection : Collection<ChartField> { }

	/// <summary>The ribbon that filters and sorts the chart's data.</summary>
	public class FilterSortRibbon
	{
		public bool Visible { get; set; } = true;
	}

	public partial class ChartInteractiveUI
	{
		public FilterSortRibbon FilterSortRibbon { get; } = new FilterSortRibbon();
	}
}

namespace NorroRa.WebUI.WebGrid
{
	using NorroRa.WebUI.WebGrid.Chart;

	public partial class WebGrid
	{
		/// <summary>The columns whose values filter the chart.</summary>
		public ChartFilterCollection ChartFilterCollection { get; } = new ChartFilterCollection();
	}
}
