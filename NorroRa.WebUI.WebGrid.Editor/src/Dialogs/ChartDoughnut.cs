namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>The pivot charting tree's "Doughnut" entry: ChartSettings.SeriesDoughnutSettings.Settings.</summary>
	public class ChartDoughnut : ChartPropertyPage
	{
		protected override object[] GetSettings(WebGrid control)
		{
			return new object[] { control.ChartSettings.SeriesDoughnutSettings.Settings };
		}
	}
}
