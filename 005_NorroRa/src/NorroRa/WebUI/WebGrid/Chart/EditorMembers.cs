using System.Collections.ObjectModel;

namespace NorroRa.WebUI.WebGrid.Chart
{
	/// <summary>The grid columns whose values filter the pivot chart's data.</summary>
	public class ChartFilterCollection : Collection<ChartField> { }
}

namespace NorroRa.WebUI.WebGrid
{
	using NorroRa.WebUI.WebGrid.Chart;

	// The chart member the editor's pivot charting tree ("Chart Filter Collection") edits.
	public partial class WebGrid
	{
		/// <summary>The columns whose values filter the chart.</summary>
		public ChartFilterCollection ChartFilterCollection { get; } = new ChartFilterCollection();
	}
}
