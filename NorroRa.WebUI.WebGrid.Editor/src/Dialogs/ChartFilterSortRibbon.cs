namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>The pivot charting tree's "Filter and Sort Ribbon" entry: ChartInteractiveUI.FilterSortRibbon.</summary>
	public class ChartFilterSortRibbon : ChartPropertyPage
	{
		protected override object[] GetSettings(WebGrid control)
		{
			return new object[] { control.ChartInteractiveUI.FilterSortRibbon };
		}
	}
}
