namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>The pivot charting tree's "Series" entry: the settings the series types share (the Settings of each ChartSettings.Series*Settings).</summary>
	public class ChartSeries : ChartPropertyPage
	{
		protected override object[] GetSettings(WebGrid control)
		{
			return new object[] {
				control.ChartSettings.SeriesAreaSettings.Settings, control.ChartSettings.SeriesBarSettings.Settings,
				control.ChartSettings.SeriesColumnSettings.Settings, control.ChartSettings.SeriesLineSettings.Settings,
				control.ChartSettings.SeriesSmoothLineSettings.Settings, control.ChartSettings.SeriesStepLineSettings.Settings,
				control.ChartSettings.SeriesPieSettings.Settings, control.ChartSettings.SeriesDoughnutSettings.Settings };
		}
	}
}
