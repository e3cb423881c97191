namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>The pivot charting tree's "Background" entry: ChartSettings.BackgroundSettings (fill and frame).</summary>
	public class ChartBackground : ChartPropertyPage
	{
		protected override object[] GetSettings(WebGrid control)
		{
			return new object[] { control.ChartSettings.BackgroundSettings };
		}
	}
}
