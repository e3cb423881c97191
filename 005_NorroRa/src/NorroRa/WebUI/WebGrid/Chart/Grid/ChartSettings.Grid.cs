namespace NorroRa.WebUI.WebGrid.Chart
{
	// The grid side of the chart settings; compiled with the WebGrid class.
	public partial class ChartSettings
	{
		/// <summary>The grid the settings belong to.</summary>
		public WebGrid Grid { get; set; }
	}
}
