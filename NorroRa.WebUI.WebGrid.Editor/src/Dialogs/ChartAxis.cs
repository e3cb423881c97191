namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	/// <summary>The pivot charting tree's "Axis" entry: the settings the grid's X, Y and Z axes share (ChartSettings.XAxis, YAxis, ZAxis).</summary>
	public class ChartAxis : ChartPropertyPage
	{
		protected override object[] GetSettings(WebGrid control)
		{
			return new object[] { control.ChartSettings.XAxis, control.ChartSettings.YAxis, control.ChartSettings.ZAxis };
		}
	}
}
