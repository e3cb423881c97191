using System;

namespace NorroRa.WebUI.WebGrid.Chart
{
	// The pivot chart's ribbons: which of them show and which chart types they offer. The chart
	// editor edits these by property name.

	public partial class ChartInteractiveUI
	{
		/// <summary>
		/// Every switch in these classes starts on, so a new grid shows all ribbons and all chart
		/// subtypes.
		/// </summary>
		public bool ChartAutoRefresh { get; set; } = true;
		/// <summary>
		/// The default is Expanded, the first value.
		/// </summary>
		public RibbonState RibbonState { get; set; }
		/// <summary>
		/// The ribbons have getters only. They are made once per instance and edited in place,
		/// never replaced.
		/// </summary>
		public ChartTypeRibbon ChartTypeRibbon { get; } = new ChartTypeRibbon();
		public ShowOrHideRibbon ShowOrHideRibbon { get; } = new ShowOrHideRibbon();
		public TitlesRibbon TitlesRibbon { get; } = new TitlesRibbon();
	}

	/// <summary>
	/// Visibility of the ribbon that shows or hides the drop zone and the field list.
	/// </summary>
	public class ShowOrHideRibbon
	{
		public bool Visible { get; set; } = true;
		public bool ShowDropZone { get; set; } = true;
		public bool ShowFieldList { get; set; } = true;
	}

	public class TitlesRibbon
	{
		public bool Visible { get; set; } = true;
		public bool AllowEditXTitle { get; set; } = true;
		public bool AllowEditYTitle { get; set; } = true;
		public bool AllowEditZTitle { get; set; } = true;
	}

	/// <summary>
	/// One options object per chart type on the ribbon, each with its own Enabled switch and one
	/// flag per subtype.
	/// </summary>
	public class ChartTypeRibbon
	{
		public bool Visible { get; set; } = true;
		public AreaTypeOptions AreaType { get; } = new AreaTypeOptions();
		public BarTypeOptions BarType { get; } = new BarTypeOptions();
		public ColumnTypeOptions ColumnType { get; } = new ColumnTypeOptions();
		public DoughnutTypeOptions DoughnutType { get; } = new DoughnutTypeOptions();
		public LineTypeOptions LineType { get; } = new LineTypeOptions();
		public PieTypeOptions PieType { get; } = new PieTypeOptions();
		public SmoothLineTypeOptions SmoothLineType { get; } = new SmoothLineTypeOptions();
		public StepLineTypeOptions StepLineType { get; } = new StepLineTypeOptions();
	}

	/// <summary>
	/// Enabled covers the whole chart type; the Enable… flags of the subclasses cover its subtypes
	/// one by one.
	/// </summary>
	public class ChartTypeOptions
	{
		public bool Enabled { get; set; } = true;
	}

	public class AreaTypeOptions : ChartTypeOptions
	{
		public bool EnableAreaType { get; set; } = true;
		public bool EnableBasic3DAreaType { get; set; } = true;
		public bool EnableStackedAreaType { get; set; } = true;
		public bool EnableStacked3DAreaType { get; set; } = true;
		public bool EnableStackedPercentageAreaType { get; set; } = true;
		public bool EnableStackedPercentage3DAreaType { get; set; } = true;
	}

	public class BarTypeOptions : ChartTypeOptions
	{
		public bool EnableClusteredBarType { get; set; } = true;
		public bool EnableClustered3DBarType { get; set; } = true;
		public bool EnableBasic3DBarType { get; set; } = true;
		public bool EnableStackedBarType { get; set; } = true;
		public bool EnableStacked3DBarType { get; set; } = true;
		public bool EnableStackedPercentageBarType { get; set; } = true;
		public bool EnableStackedPercentage3DBarType { get; set; } = true;
	}

	public class ColumnTypeOptions : ChartTypeOptions
	{
		public bool EnableClusteredColumnType { get; set; } = true;
		public bool EnableClustered3DColumnType { get; set; } = true;
		public bool EnableBasic3DColumnType { get; set; } = true;
		public bool EnableStackedColumnType { get; set; } = true;
		public bool EnableStacked3DColumnType { get; set; } = true;
		public bool EnableStackedPercentageColumnType { get; set; } = true;
		public bool EnableStackedPercentage3DColumnType { get; set; } = true;
	}

	public class DoughnutTypeOptions : ChartTypeOptions
	{
		public bool EnableDoughnutType { get; set; } = true;
		public bool EnableBasic3DDoughnutType { get; set; } = true;
		public bool EnableExplodedDoughnutType { get; set; } = true;
		public bool EnableExploded3DDoughnutType { get; set; } = true;
	}

	public class LineTypeOptions : ChartTypeOptions
	{
		public bool EnableOverlappedLineType { get; set; } = true;
		public bool EnableOverlappedLineWithMarkersType { get; set; } = true;
		public bool EnableOverlapped3DLineType { get; set; } = true;
		public bool EnableOverlapped3DLineWithMarkersType { get; set; } = true;
		public bool EnableBasic3DLineType { get; set; } = true;
		public bool EnableBasic3DLineWithMarkersType { get; set; } = true;
		public bool EnableStackedLineType { get; set; } = true;
		public bool EnableStackedLineWithMarkersType { get; set; } = true;
		public bool EnableStacked3DLineType { get; set; } = true;
		public bool EnableStacked3DLineWithMarkersType { get; set; } = true;
		public bool EnableStackedPercentageLineType { get; set; } = true;
		public bool EnableStackedPercentageLineWithMarkersType { get; set; } = true;
		public bool EnableStackedPercentage3DLineType { get; set; } = true;
		public bool EnableStackedPercentage3DLineWithMarkersType { get; set; } = true;
	}

	/// <summary>
	/// Pie and doughnut have separate option sets, even though both chart types share SeriesPie
	/// settings.
	/// </summary>
	public class PieTypeOptions : ChartTypeOptions
	{
		public bool EnablePieType { get; set; } = true;
		public bool EnableBasic3DPieType { get; set; } = true;
		public bool EnableExplodedPieType { get; set; } = true;
		public bool EnableExploded3DPieType { get; set; } = true;
	}

	public class SmoothLineTypeOptions : ChartTypeOptions
	{
		public bool EnableOverlappedSmoothLineType { get; set; } = true;
		public bool EnableOverlappedSmoothLineWithMarkersType { get; set; } = true;
	}

	public class StepLineTypeOptions : ChartTypeOptions
	{
		public bool EnableOverlappedStepLineType { get; set; } = true;
		public bool EnableOverlappedStepLineWithMarkersType { get; set; } = true;
		public bool EnableBasic3DStepLineType { get; set; } = true;
		public bool EnableBasic3DStepLineWithMarkersType { get; set; } = true;
	}
}
