/*
 * Turns a grid chart configuration and its data into a rendered bitmap using the Nevron chart
 * library. GenerateChartImage asks ChartDataManager for one DataTable per series and creates a new
 * NChartControl. It applies the shared settings and calls InitializeSeries, which dispatches by
 * chart type to a builder that adds a Nevron series, fills its labels and values, and attaches
 * interactivity styles. Cartesian types then get their X, Y and Z axes configured, while pie and
 * doughnut build a single series with one slice per table. Builders set the UseImageMap field when
 * interactivity is enabled, and GenerateChartImage then attaches image map data to the bitmap's
 * Tag and resets the flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;

using Nevron;
using Nevron.Chart;
using Nevron.Chart.WebForm;
using Nevron.GraphicsCore;
using Nevron.UI.WebForm.Controls;

using NorroRa.WebUI.WebGrid.Chart;
using LabelGenerationMode = NorroRa.WebUI.WebGrid.Chart.LabelGenerationMode;
using SeriesLegendMode = NorroRa.WebUI.WebGrid.Chart.SeriesLegendMode;
using PieStyle = NorroRa.WebUI.WebGrid.Chart.PieStyle;

namespace NorroRa.WebUI.WebGrid.ChartEngine
{
	/// <summary>
	/// This implementation uses Nevron.Chart for .NET library.
	/// </summary>
	/// <seealso cref="NorroRa.WebUI.WebGrid.Chart.IChartEngine"/>
	public class ChartEngine : IChartEngine
	{
		/// <summary>
		/// Holds the control being built during GenerateChartImage and is set back to null before
		/// that method returns; being static, this one slot is shared by every ChartEngine
		/// instance.
		/// </summary>
		internal static NChartControl ChartControl;
		/// <summary>
		/// Set to true by the series builders when a series has interactivity enabled;
		/// GenerateChartImage reads it after rendering to decide whether to attach image map data,
		/// then sets it back to false.
		/// </summary>
		internal bool UseImageMap;

		/// <summary>
		/// Generates a chart image from the specified chart configuration and retrieved chart data.
		/// </summary>
		/// <param name="chartConfig">Contains the chart configuration</param>
		/// <param name="data">Retrieved chart data</param>
		/// <returns>A bitmap of the generated chart</returns>
		public Bitmap GenerateChartImage(ChartConfig chartConfig, DataTable data)
		{
			// Splits the grid data into one table per series; the builders below read Name, Value,
			// Aggregate and FilterExpression columns from these tables.
			Collection<DataTable> chartData = ChartDataManager.RetrieveChartData(chartConfig, data);

			// Registers the license before any Nevron control is created.
			Initialization();
			NChartControl chartControl = new NChartControl();
			ChartControl = chartControl;

			// Settings are applied twice: first to the control as a whole, then to its first
			// chart, which is the only chart this engine fills.
			ChartSettingsBridge.ApplySettings(chartConfig.ChartSettings, chartControl);
			NChart chart = chartControl.Charts[0];
			ChartSettingsBridge.ApplySettings(chartConfig.ChartSettings, chart);

			// Adds series, data, colors and markers, and for cartesian types the axis labels; this
			// is also where UseImageMap may become true.
			this.InitializeSeries(chart, chartData, chartConfig);

			NRasterImageFormat imageFormat = null;
			// Bmp, Gif and Jpeg map to their Nevron formats; Png and any other value fall back to
			// PNG.
			switch (chartConfig.ChartSettings.ImageFormat)
			{
				case ChartImageFormat.Bmp:
					imageFormat = new NBitmapImageFormat();
					break;
				case ChartImageFormat.Gif:
					imageFormat = new NGifImageFormat();
					break;
				case ChartImageFormat.Jpeg:
					imageFormat = new NJpegImageFormat();
					break;
				case ChartImageFormat.Png:
				default:
					imageFormat = new NPngImageFormat();
					break;
			}			

			// Registers the license again right before rendering, so CreateImage runs with a
			// license in place; Clearing only runs after the image exists.
			this.Initialization();
			// CreateImage renders the whole control; the result is cast to a raster image so its
			// Bitmap can be returned.
			NRasterImage image = chartControl.CreateImage(imageFormat) as NRasterImage;

			// Removes the shared license after rendering unless configuration asks to keep it.
			this.Clearing(chartConfig);

			// No map markup is produced here: the control and a configured NHtmlImageMapResponse
			// are stored on the bitmap's Tag as a two-item list, control first, for later use by
			// the caller.
			if (this.UseImageMap)
			{
				NHtmlImageMapResponse imageMapResponse = new NHtmlImageMapResponse();
				// Existing response pairs are removed so the image map response is the only,
				// default browser response.
				chartControl.ServerSettings.BrowserResponseSettings.BrowserResponsePairs.Clear();
				chartControl.ServerSettings.BrowserResponseSettings.DefaultResponse = imageMapResponse;
				//set it to false since we will get the image map from the bitmap.Tag 
				imageMapResponse.CreateImageFile = false;
				// A new GUID for every image gives each map its own name, so several charts on one
				// page do not share one map name.
				imageMapResponse.ImageMapName = Guid.NewGuid().ToString();

				List<Object> list = new List<Object>();
				list.Add(chartControl);
				list.Add(imageMapResponse);
				image.Bitmap.Tag = list;
				// Resetting the flag means the next call produces an image map only if its own
				// series enable interactivity again.
				this.UseImageMap = false;
			}
			
			// Clears the static reference; when an image map was attached, the control is still
			// reachable through the bitmap's Tag list.
			ChartControl = null;
			return image.Bitmap;
		}

		/// <summary>
		/// Always returns an empty string; image map data travels on the bitmap Tag set in
		/// GenerateChartImage.
		/// </summary>
		public string GenerateImageMap(Page page, Object data)
		{
			return String.Empty;
		}

		/// <summary>
		/// Builds a license from the fixed key string and registers it with
		/// NLicenseManager.Instance, the shared manager the rendering calls in this class rely on.
		/// </summary>
		private void Initialization()
		{
			NLicense nl = new NLicense("NEVRON-LICENSE-KEY");
			NLicenseManager.Instance.SetLicense(nl);
		}

		private void Clearing(ChartConfig chartConfig)
		{
			// The setting is read through the grid that owns the chart settings.
			string enableMultipleChartCallBack = chartConfig.ChartSettings.Grid.ReadWebConfigValue("EnableMultipleChartCallBack");
			// Clears the license unless the setting is present and something other than false.
			// Example: a missing value, an empty string or " False " clears it, because ToLower
			// and Trim turn the last into "false"; "true" or any other text keeps it.
			if (String.IsNullOrEmpty(enableMultipleChartCallBack) || enableMultipleChartCallBack.ToLower().Trim() == "false")
			{
				NLicenseManager.Instance.ClearLicense();
			}
		}

		/// <summary>
		/// Central dispatcher. Cartesian types add one series per table, cycling through the color
		/// palette and, for marker variants, the marker palette, then configure the X, Y and Z
		/// axes. Pie and doughnut delegate to a builder that turns all tables into the slices of
		/// one series.
		/// </summary>
		private void InitializeSeries(NChart chart, Collection<DataTable> data, ChartConfig chartConfig)
		{
			ChartSettings chartSettings = chartConfig.ChartSettings;

			//Setting the color collection
			int i = chartSettings.SeriesColorCollection.StartIndex;
			int markerIndex = 0;
			ChartSeriesColorCollection colorCollection = null;
			if (chartSettings.SeriesColorCollection.UsePredefinedCollection)
			{
				colorCollection = chartSettings.SeriesColorCollection.PredefinedCollection;
			}
			else
			{
				colorCollection = chartSettings.SeriesColorCollection.Collection;
			}
			while (colorCollection.Count > 0 && i > colorCollection.Count - 1)
			{
				i -= colorCollection.Count;
			}

			//Setting marker collection
			ChartSeriesMarkerCollection markerCollection = null;
			// Markers come from the predefined or the custom collection in the same way colors do;
			// markerIndex always starts at 0.
			if (chartSettings.SeriesMarkerCollection.UsePredefinedCollection)
			{
				markerCollection = chartSettings.SeriesMarkerCollection.PredefinedCollection;
			}
			else
			{
				markerCollection = chartSettings.SeriesMarkerCollection.Collection;
			}

			// Point and any value not listed reach the same branch as the line and bar family
			// through default; only Pie and Doughnut take separate paths.
			switch (chartSettings.ChartType)
			{
				case ChartType.Area:
				case ChartType.Bar:
				case ChartType.Column:
				case ChartType.Line:
				case ChartType.SmoothLine:
				case ChartType.StepLine:
				default:
					foreach (DataTable dataTable in data)
					{
						NSeries chartSeries = null;
						// Each table takes the next palette entry; i is wrapped back to 0 after
						// the inner switch once it reaches the palette size.
						ChartFillStyle chartFillStyle = colorCollection[i++];
						// Filter settings stay null unless the chosen type supplies them; they are
						// applied to the series fill style after the inner switch.
						ChartBevelAndEmbossImageFilterSettings chartBevelAndEmbossImageFilterSettings = null;
						ChartBlurImageFilterSettings chartBlurImageFilterSettings = null;
						ChartGlowImageFilterSettings chartGlowImageFilterSettings = null;
						ChartLightingImageFilterSettings chartLightingImageFilterSettings = null;

						// Each case copies its type's fill type and image filter settings onto the
						// palette entry, creates the series through the matching builder, and
						// applies the type's bridge to the cast series.
						switch (chartSettings.ChartType)
						{
							case ChartType.Area:
								SeriesArea seriesAreaConfiguration = chartSettings.SeriesAreaSettings.Settings;
								chartFillStyle.ChartFillType = seriesAreaConfiguration.ChartFillType;
								chartBevelAndEmbossImageFilterSettings = seriesAreaConfiguration.BevelAndEmbossImageFilter;
								chartBlurImageFilterSettings = seriesAreaConfiguration.BlurImageFilter;
								chartGlowImageFilterSettings = seriesAreaConfiguration.GlowImageFilter;
								chartLightingImageFilterSettings = seriesAreaConfiguration.LightingImageFilter;
								chartSeries = this.InitializeAreaSeries(chart, chartSettings, dataTable);
								NAreaSeries areaSeries = chartSeries as NAreaSeries;
								// The type bridge runs after the builder has set the multi-series
								// mode and filled the data.
								ChartSeriesAreaSettingsBridge.ApplySettings(chartSettings.SeriesAreaSettings.Settings, areaSeries);
								break;
							case ChartType.Bar:
								SeriesBar seriesBarConfiguration = chartSettings.SeriesBarSettings.Settings;
								chartFillStyle.ChartFillType = seriesBarConfiguration.ChartFillType;
								chartBevelAndEmbossImageFilterSettings = seriesBarConfiguration.BevelAndEmbossImageFilter;
								chartBlurImageFilterSettings = seriesBarConfiguration.BlurImageFilter;
								chartGlowImageFilterSettings = seriesBarConfiguration.GlowImageFilter;
								chartLightingImageFilterSettings = seriesBarConfiguration.LightingImageFilter;
								chartSeries = this.InitializeBarSeries(chart, chartSettings, dataTable);
								NBarSeries barSeries = chartSeries as NBarSeries;
								ChartSeriesBarSettingsBridge.ApplySettings(chartSettings.SeriesBarSettings.Settings, barSeries);
								break;
							case ChartType.Column:
								SeriesColumn seriesColumnConfiguration = chartSettings.SeriesColumnSettings.Settings;
								chartFillStyle.ChartFillType = seriesColumnConfiguration.ChartFillType;
								chartBevelAndEmbossImageFilterSettings = seriesColumnConfiguration.BevelAndEmbossImageFilter;
								chartBlurImageFilterSettings = seriesColumnConfiguration.BlurImageFilter;
								chartGlowImageFilterSettings = seriesColumnConfiguration.GlowImageFilter;
								chartLightingImageFilterSettings = seriesColumnConfiguration.LightingImageFilter;
								chartSeries = this.InitializeColumnSeries(chart, chartSettings, dataTable);
								NBarSeries barSeries2 = chartSeries as NBarSeries;
								ChartSeriesColumnSettingsBridge.ApplySettings(chartSettings.SeriesColumnSettings.Settings, barSeries2);
								break;
							case ChartType.Line:
								SeriesLine seriesLineConfiguration = chartSettings.SeriesLineSettings.Settings;
								chartFillStyle.ChartFillType = seriesLineConfiguration.ChartFillType;								
								chartBevelAndEmbossImageFilterSettings = seriesLineConfiguration.BevelAndEmbossImageFilter;
								chartBlurImageFilterSettings = seriesLineConfiguration.BlurImageFilter;
								chartGlowImageFilterSettings = seriesLineConfiguration.GlowImageFilter;
								chartLightingImageFilterSettings = seriesLineConfiguration.LightingImageFilter;
								chartSeries = this.InitializeLineSeries(chart, chartSettings, dataTable);
								NLineSeries lineSeries = chartSeries as NLineSeries;
								ChartSeriesLineSettingsBridge.ApplySettings(chartSettings.SeriesLineSettings.Settings, lineSeries);
								// The palette entry also styles the line's border stroke.
								ChartStrokeStyleBridge.ApplySettings(chartFillStyle, lineSeries.BorderStyle);

								// Only the marker variants take a marker entry; plain line types
								// leave markerIndex untouched, so the marker and color palettes
								// advance independently.
								switch (chartSettings.SeriesLineSettings.Type)
								{
									case SeriesLineType.OverlappedMarker:
									case SeriesLineType.StackedMarker:
									case SeriesLineType.StackedPercentMarker:
									case SeriesLineType.Series3DMarker:
									case SeriesLineType.Overlapped3DMarker:
									case SeriesLineType.Stacked3DMarker:
									case SeriesLineType.StackedPercent3DMarker:
										ChartMarkerStyle markerStyle = markerCollection[markerIndex++];
										ChartMarkerStyleBridge.ApplySettings(markerStyle, lineSeries.MarkerStyle);
										ChartFillStyleBridge.ApplySettings(chartFillStyle, lineSeries.MarkerStyle);
										break;										
								}
								// Wraps the marker index so a short marker palette repeats.
								// Example: with 3 markers, the fourth marker series uses marker 0
								// again.
								if (markerIndex >= markerCollection.Count)
								{
									markerIndex = 0;
								}
								break;
							case ChartType.StepLine:
								SeriesStepLine seriesStepLineConfiguration = chartSettings.SeriesStepLineSettings.Settings;
								chartFillStyle.ChartFillType = seriesStepLineConfiguration.ChartFillType;
								chartBevelAndEmbossImageFilterSettings = seriesStepLineConfiguration.BevelAndEmbossImageFilter;
								chartBlurImageFilterSettings = seriesStepLineConfiguration.BlurImageFilter;
								chartGlowImageFilterSettings = seriesStepLineConfiguration.GlowImageFilter;
								chartLightingImageFilterSettings = seriesStepLineConfiguration.LightingImageFilter;
								chartSeries = this.InitializeStepLineSeries(chart, chartSettings, dataTable);
								NStepLineSeries stepLineSeries = chartSeries as NStepLineSeries;								
								ChartSeriesStepLineSettingsBridge.ApplySettings(seriesStepLineConfiguration, stepLineSeries);
								ChartStrokeStyleBridge.ApplySettings(chartFillStyle, stepLineSeries.BorderStyle);

								// Only the Left and Right step types take a marker entry.
								switch (chartSettings.SeriesStepLineSettings.Type)
								{
									case SeriesStepLineType.Left:
									case SeriesStepLineType.Right:
										ChartMarkerStyle markerStyle = markerCollection[markerIndex++];
										ChartMarkerStyleBridge.ApplySettings(markerStyle, stepLineSeries.MarkerStyle);
										ChartFillStyleBridge.ApplySettings(chartFillStyle, stepLineSeries.MarkerStyle);
										break;
								}
								if (markerIndex >= markerCollection.Count)
								{
									markerIndex = 0;
								}
								break;
							case ChartType.SmoothLine:
								SeriesSmoothLine seriesSmoothLineConfiguration = chartSettings.SeriesSmoothLineSettings.Settings;
								chartFillStyle.ChartFillType = seriesSmoothLineConfiguration.ChartFillType;
								chartBevelAndEmbossImageFilterSettings = seriesSmoothLineConfiguration.BevelAndEmbossImageFilter;
								chartBlurImageFilterSettings = seriesSmoothLineConfiguration.BlurImageFilter;
								chartGlowImageFilterSettings = seriesSmoothLineConfiguration.GlowImageFilter;
								chartLightingImageFilterSettings = seriesSmoothLineConfiguration.LightingImageFilter;
								chartSeries = this.InitializeSmoothLineSeries(chart, chartSettings, dataTable);
								NSmoothLineSeries smoothLineSeries = chartSeries as NSmoothLineSeries;
								ChartSeriesSmoothLineSettingsBridge.ApplySettings(chartSettings.SeriesSmoothLineSettings.Settings, smoothLineSeries);
								ChartStrokeStyleBridge.ApplySettings(chartFillStyle, smoothLineSeries.BorderStyle);

								// Only the Marker variant takes a marker entry.
								switch (chartSettings.SeriesSmoothLineSettings.Type)
								{
									case SeriesSmoothLineType.Marker:
										ChartMarkerStyle markerStyle = markerCollection[markerIndex++];
										ChartMarkerStyleBridge.ApplySettings(markerStyle, smoothLineSeries.MarkerStyle);
										ChartFillStyleBridge.ApplySettings(chartFillStyle, smoothLineSeries.MarkerStyle);
										break;
								}
								if (markerIndex >= markerCollection.Count)
								{
									markerIndex = 0;
								}
								break;
							// Point series use only the XY bridge; they neither take markers nor
							// style a border.
							case ChartType.Point:
								SeriesPoint seriesPointConfiguration = chartSettings.SeriesPointSettings.Settings;
								chartFillStyle.ChartFillType = seriesPointConfiguration.ChartFillType;
								chartBevelAndEmbossImageFilterSettings = seriesPointConfiguration.BevelAndEmbossImageFilter;
								chartBlurImageFilterSettings = seriesPointConfiguration.BlurImageFilter;
								chartGlowImageFilterSettings = seriesPointConfiguration.GlowImageFilter;
								chartLightingImageFilterSettings = seriesPointConfiguration.LightingImageFilter;
								chartSeries = this.InitializePointSeries(chart, chartSettings, dataTable);
								ChartSeriesXYSettingsBridge.ApplySettings(seriesPointConfiguration, chartSeries as NPointSeries);
								break;
						}

						// Wrap happens after the inner switch, so all cartesian types cycle colors
						// the same way. Example: with 4 colors and StartIndex 2, five series use
						// colors 2, 3, 0, 1, 2.
						if (i >= colorCollection.Count)
						{
							i = 0;
						}

						// Applied after the type bridges, so the palette fill is set last before
						// the image filters are added to the series fill style.
						ChartFillStyleBridge.ApplySettings(chartFillStyle, chartSeries);

						ChartBevelAndEmbossImageFilterSettingsBridge.ApplySettings(chartBevelAndEmbossImageFilterSettings, chartSeries.FillStyle);
						ChartBlurImageFilterSettingsBridge.ApplySettings(chartBlurImageFilterSettings, chartSeries.FillStyle);
						ChartGlowImageFilterSettingsBridge.ApplySettings(chartGlowImageFilterSettings, chartSeries.FillStyle);
						ChartLightingImageFilterSettingsBridge.ApplySettings(chartLightingImageFilterSettings, chartSeries.FillStyle);
					}

					// Axis setup follows all series because the X labels are read from the first
					// series and the Z labels from the table names.
					NStandardScaleConfigurator standardScaleConfiguratorX = this.InitializeXAxis(chart, chartSettings.XAxis);					
					this.InitializeXLabels(chartConfig, chart, standardScaleConfiguratorX);
					this.InitializeYLabels(chart, chartSettings.YAxis);
					NStandardScaleConfigurator standardScaleConfiguratorZ = this.InitializeZAxis(chart, chartSettings.ZAxis);
					// Z labels receive the full table collection, one label per table.
					this.InitializeZLabels(chartSettings, data, standardScaleConfiguratorZ);

					break;
				case ChartType.Pie:
					// One series holds every table as a slice; the legend mode is then forced to
					// data points on the configuration object, overwriting the configured value
					// before the bridge applies it.
					NPieSeries pieSeries = this.InitializePieSeries(chart, chartSettings.SeriesPieSettings, data, colorCollection);
					chartSettings.SeriesPieSettings.Settings.SeriesLegend.Mode = SeriesLegendMode.DataPoints;
					ChartSeriesPieSettingsBridge.ApplySettings(chartSettings.SeriesPieSettings.Settings, pieSeries);

					break;
				case ChartType.Doughnut:
					// Doughnuts always use the Flattened pie style; this overwrites the configured
					// value before the series is built.
					chartSettings.SeriesDoughnutSettings.Settings.PieStyle = PieStyle.Flattened;
					NPieSeries doughnutSeries = this.InitializeDoughnutSeries(chart, chartSettings.SeriesDoughnutSettings, data, colorCollection);
					chartSettings.SeriesDoughnutSettings.Settings.SeriesLegend.Mode = SeriesLegendMode.DataPoints;
					ChartSeriesDoughnutSettingsBridge.ApplySettings(chartSettings.SeriesDoughnutSettings.Settings, doughnutSeries);

					break;
			}
		}

		/// <summary>
		/// Returns an interactivity style whose custom map area attribute is a string of HTML
		/// attributes: the four handler scripts under underscore-prefixed names, then label, value,
		/// index, aggregate, filterExpression and cursor. Handler scripts are written as given,
		/// while the data values pass through HtmlAttributeEncode so quotes in them cannot end the
		/// attribute early. Example: a label A"B is written as label="A&amp;quot;B".
		/// </summary>
		private NInteractivityStyle InitializeInteractiveStyle(ChartInteractiveStyle settings, String aggregate, String filterExpression, String label, String value, String index)
		{
			NInteractivityStyle style = new NInteractivityStyle();
			ChartInteractiveStyleBridge.ApplySettings(settings, style);

			StringBuilder stringBuilder = new StringBuilder();
			// Each handler attribute is always emitted, with an empty value when its script is
			// null or empty.
			stringBuilder.Append(" _onclick=\"");
			if (!String.IsNullOrEmpty(settings.OnClick))
			{
				stringBuilder.Append(settings.OnClick);
			}
			stringBuilder.Append("\"");

			stringBuilder.Append(" _onmouseout=\"");
			if (!String.IsNullOrEmpty(settings.OnMouseOut))
			{
				stringBuilder.Append(settings.OnMouseOut);
			}
			stringBuilder.Append("\"");

			stringBuilder.Append(" _onmouseover=\"");
			if (!String.IsNullOrEmpty(settings.OnMouseOver))
			{
				stringBuilder.Append(settings.OnMouseOver);
			}
			stringBuilder.Append("\"");

			stringBuilder.Append(" _ondblclick=\"");
			if (!String.IsNullOrEmpty(settings.OnDoubleClick))
			{
				stringBuilder.Append(settings.OnDoubleClick);
			}
			stringBuilder.Append("\"");

			stringBuilder.Append(" label=\"");
			stringBuilder.Append(HttpUtility.HtmlAttributeEncode(label));
			stringBuilder.Append("\"");

			stringBuilder.Append(" value=\"");
			stringBuilder.Append(HttpUtility.HtmlAttributeEncode(value));
			stringBuilder.Append("\"");

			stringBuilder.Append(" index=\"");
			stringBuilder.Append(HttpUtility.HtmlAttributeEncode(index));
			stringBuilder.Append("\"");

			stringBuilder.Append(" aggregate=\"");
			stringBuilder.Append(HttpUtility.HtmlAttributeEncode(aggregate));
			stringBuilder.Append("\"");

			stringBuilder.Append(" filterExpression=\"");
			stringBuilder.Append(HttpUtility.HtmlAttributeEncode(filterExpression));
			stringBuilder.Append("\"");

			stringBuilder.Append(" cursor=\"");
			// The cursor value is the enum name from ToString and is not encoded.
			stringBuilder.Append(settings.CursorType.ToString());
			stringBuilder.Append("\"");

			// The finished attribute string replaces any JScriptAttribute the bridge set above.
			style.CustomMapAreaAttribute.JScriptAttribute = stringBuilder.ToString();
			return style;
		}

		/// <summary>
		/// Fills a cartesian series row by row and, when interactivity is enabled, gives each point
		/// its own style with tooltip placeholders replaced. The first pass resolves label, value,
		/// index and cumulative; total and percent need the sum of all rows, so they are filled in
		/// a second pass.
		/// </summary>
		private void InitializeSeries(NSeries series, ChartInteractiveStyle settings, DataTable seriesData)
		{
			double pieValue = 0.0;
			bool totalIntTooltip = false;
			bool percentIntTooltip = false;
			bool cumulativeIntTooltip = false;
			bool indexIntTooltip = false;
			bool labelIntTooltip = false;
			bool valueIntTooltip = false;
			// Placeholder detection runs once up front; the Replace calls later run only for
			// placeholders found here.
			if (settings.ToolTip.Contains("<total>"))
			{
				totalIntTooltip = true;
			}
			if (settings.ToolTip.Contains("<percent>"))
			{
				percentIntTooltip = true;
			}
			if (settings.ToolTip.Contains("<cumulative>"))
			{
				cumulativeIntTooltip = true;
			}
			if (settings.ToolTip.Contains("<index>"))
			{
				indexIntTooltip = true;
			}
			if (settings.ToolTip.Contains("<label"))
			{
				labelIntTooltip = true;
			}
			if (settings.ToolTip.Contains("<value"))
			{
				valueIntTooltip = true;
			}

			// Row order becomes point order, so row i is point i in the series.
			for (int i = 0; i < seriesData.Rows.Count; i++)
			{
				DataRow dataRow = seriesData.Rows[i];
				// Name is cast straight to String, so every row must hold a string there; Value
				// may be DBNull, which counts as 0 in the sums.
				String label = (String)dataRow["Name"];
				double doubleValue = 0;
				object tmpObject = dataRow["Value"];
				if (tmpObject != DBNull.Value)
				{
					doubleValue = (double)tmpObject;
				}

				String aggregate = "";
				tmpObject = dataRow["Aggregate"];
				if (tmpObject != DBNull.Value)
				{
					aggregate = (String)tmpObject;
				}

				String filterExp = "";
				tmpObject = dataRow["FilterExpression"];
				if (tmpObject != DBNull.Value)
				{
					filterExp = (String)tmpObject;
				}

				series.Labels.Add(label);
				// The series stores the raw Value object, DBNull included; only the sums use the
				// converted doubleValue.
				series.Values.Add(dataRow["Value"]);
				// Running sum that includes the current row; after the loop it holds the total.
				// Example: values 10, 20, 30 give cumulative tooltips 10, 30, 60.
				pieValue = pieValue + doubleValue;

				if (settings.Enabled)
				{
					// ToString uses the current culture, so the decimal separator in value and
					// cumulative text follows the server culture.
					String dblValue = doubleValue.ToString();
					String idx = i.ToString();
					NInteractivityStyle style = this.InitializeInteractiveStyle(settings, aggregate, filterExp, label, dblValue, idx);
					if (labelIntTooltip)
					{
						style.Tooltip.Text = style.Tooltip.Text.Replace("<label>", label);
					}
					if (valueIntTooltip)
					{
						style.Tooltip.Text = style.Tooltip.Text.Replace("<value>", dblValue);
					}
					if (cumulativeIntTooltip)
					{
						style.Tooltip.Text = style.Tooltip.Text.Replace("<cumulative>", pieValue.ToString());
					}
					if (indexIntTooltip)
					{
						style.Tooltip.Text = style.Tooltip.Text.Replace("<index>", idx);
					}
					// Styles are stored by row index, which matches the point index because every
					// row adds exactly one point.
					series.InteractivityStyles[i] = style;
					// Only set inside the loop, so an enabled style with no rows leaves
					// UseImageMap unchanged.
					this.UseImageMap = settings.Enabled;
				}
			}

			if (settings.Enabled)
			{
				// Second pass: reads back each stored style and replaces <total> and <percent>
				// using the final sum. Example: values 10, 20, 30 give total 60 and a percent of
				// about 33.33 for the second row.
				if (totalIntTooltip || percentIntTooltip)
				{
					for (int i = 0; i < seriesData.Rows.Count; i++)
					{
						NInteractivityStyle style = series.InteractivityStyles[i] as NInteractivityStyle;
						// DBNull values count as 0 here too, matching the first pass.
						double doubleValue = seriesData.Rows[i].IsNull("Value") ? 0 : (double)seriesData.Rows[i]["Value"];
						if (totalIntTooltip)
						{
							style.Tooltip.Text = style.Tooltip.Text.Replace("<total>", pieValue.ToString());
						}
						if (percentIntTooltip)
						{
							// With a total of 0, double division yields NaN or infinity rather
							// than an exception.
							double percent = doubleValue / pieValue * 100;
							// A new format info forces "." as the decimal separator for the
							// percent text regardless of server culture, unlike the other
							// placeholders.
							NumberFormatInfo numberFormat = new NumberFormatInfo();
							numberFormat.NumberDecimalSeparator = ".";
							numberFormat.CurrencyDecimalDigits = 2;
							style.Tooltip.Text = style.Tooltip.Text.Replace("<percent>", percent.ToString(numberFormat));
						}
					}
				}
			}
		}

		/// <summary>
		/// The first area series is always set to Series mode; later ones take their mode from the
		/// configured area type, with the summing-up types mapped to StackedPercent. An unlisted
		/// type leaves the mode as the series was created.
		/// </summary>
		private NSeries InitializeAreaSeries(NChart chart, ChartSettings settings, DataTable seriesData)
		{
			NAreaSeries areaSeries = chart.Series.Add(SeriesType.Area) as NAreaSeries;

			// Count is 1 right after the first series is added, so this check identifies the first
			// table.
			if (chart.Series.Count == 1)
			{
				areaSeries.MultiAreaMode = MultiAreaMode.Series;
			}
			else
			{
				switch (settings.SeriesAreaSettings.Type)
				{
					case SeriesAreaType.Overlapped:
					case SeriesAreaType.Overlaid3D:
						areaSeries.MultiAreaMode = MultiAreaMode.Series;
						break;
					case SeriesAreaType.Stacked:
					case SeriesAreaType.Stacked3D:
						areaSeries.MultiAreaMode = MultiAreaMode.Stacked;
						break;
					case SeriesAreaType.StackedBySummingUp:
					case SeriesAreaType.StakedBySummingUp3D:
						areaSeries.MultiAreaMode = MultiAreaMode.StackedPercent;
						break;
				}
			}
			// The table name becomes the series name, which names the series in the chart.
			areaSeries.Name = seriesData.TableName;
            this.InitializeSeries(areaSeries, settings.SeriesAreaSettings.Settings.InteractiveStyle, seriesData);
			return areaSeries;
		}

		/// <summary>
		/// Later column series follow the column type: Syncronized3D keeps Series, Overlapped and
		/// Overlaid3D become Clustered, the Stacked types Stacked, and the StackedPercent types
		/// StackedPercent.
		/// </summary>
		private NSeries InitializeColumnSeries(NChart chart, ChartSettings settings, DataTable seriesData)
		{
			NBarSeries barSeries = chart.Series.Add(SeriesType.Bar) as NBarSeries;
			if (chart.Series.Count == 1)
			{
				barSeries.MultiBarMode = MultiBarMode.Series;
			}
			else
			{
				switch (settings.SeriesColumnSettings.Type)
				{
					case SeriesColumnType.Syncronized3D:
						barSeries.MultiBarMode = MultiBarMode.Series;
						break;
					case SeriesColumnType.Overlapped:
					case SeriesColumnType.Overlaid3D:
						barSeries.MultiBarMode = MultiBarMode.Clustered;
						break;
					case SeriesColumnType.Stacked:
					case SeriesColumnType.Stacked3D:
						barSeries.MultiBarMode = MultiBarMode.Stacked;
						break;
					case SeriesColumnType.StackedPercent:
					case SeriesColumnType.StackedPercent3D:
						barSeries.MultiBarMode = MultiBarMode.StackedPercent;
						break;
				}
			}
			barSeries.Name = seriesData.TableName;
			this.InitializeSeries(barSeries, settings.SeriesColumnSettings.Settings.InteractiveStyle, seriesData);
			return barSeries;
		}

		/// <summary>
		/// Same mapping as for columns, read from the bar settings; both builders create
		/// SeriesType.Bar, so any difference between bar and column drawing comes from the bridge
		/// applied afterwards in InitializeSeries.
		/// </summary>
		private NSeries InitializeBarSeries(NChart chart, ChartSettings settings, DataTable seriesData)
		{
			NBarSeries barSeries = chart.Series.Add(SeriesType.Bar) as NBarSeries;
			if (chart.Series.Count == 1)
			{
				barSeries.MultiBarMode = MultiBarMode.Series;
			}
			else
			{
				switch (settings.SeriesBarSettings.Type)
				{
					case SeriesBarType.Syncronized3D:
						barSeries.MultiBarMode = MultiBarMode.Series;
						break;
					case SeriesBarType.Overlapped:
					case SeriesBarType.Overlaid3D:
						barSeries.MultiBarMode = MultiBarMode.Clustered;
						break;
					case SeriesBarType.Stacked:
					case SeriesBarType.Stacked3D:
						barSeries.MultiBarMode = MultiBarMode.Stacked;
						break;
					case SeriesBarType.StackedPercent:
					case SeriesBarType.StackedPercent3D:
						barSeries.MultiBarMode = MultiBarMode.StackedPercent;
						break;
				}
			}
			barSeries.Name = seriesData.TableName;
			this.InitializeSeries(barSeries, settings.SeriesBarSettings.Settings.InteractiveStyle, seriesData);
			return barSeries;
		}

		/// <summary>
		/// Later line series follow the line type: Series3D types keep Series, Overlapped types
		/// become Overlapped, Stacked types Stacked and StackedPercent types StackedPercent; marker
		/// and 3D variants share the mode of their base type.
		/// </summary>
		private NSeries InitializeLineSeries(NChart chart, ChartSettings settings, DataTable seriesData)
		{
			NLineSeries lineSeries = chart.Series.Add(SeriesType.Line) as NLineSeries;
			if (chart.Series.Count == 1)
			{
				lineSeries.MultiLineMode = MultiLineMode.Series;
			}
			else
			{
				switch (settings.SeriesLineSettings.Type)
				{
					case SeriesLineType.Series3D:
					case SeriesLineType.Series3DMarker:
						lineSeries.MultiLineMode = MultiLineMode.Series;
						break;
					case SeriesLineType.Overlapped:
					case SeriesLineType.OverlappedMarker:
					case SeriesLineType.Overlapped3D:
					case SeriesLineType.Overlapped3DMarker:
						lineSeries.MultiLineMode = MultiLineMode.Overlapped;
						break;
					case SeriesLineType.Stacked:
					case SeriesLineType.StackedMarker:
					case SeriesLineType.Stacked3D:
					case SeriesLineType.Stacked3DMarker:
						lineSeries.MultiLineMode = MultiLineMode.Stacked;
						break;
					case SeriesLineType.StackedPercent:
					case SeriesLineType.StackedPercentMarker:
					case SeriesLineType.StackedPercent3D:
					case SeriesLineType.StackedPercent3DMarker:
						lineSeries.MultiLineMode = MultiLineMode.StackedPercent;
						break;
				}
			}
			lineSeries.Name = seriesData.TableName;
			this.InitializeSeries(lineSeries, settings.SeriesLineSettings.Settings.InteractiveStyle, seriesData);
			return lineSeries;
		}

		/// <summary>
		/// Step line, point and smooth line builders set no multi-series mode; they only name the
		/// series after its table and fill its data.
		/// </summary>
		private NSeries InitializeStepLineSeries(NChart chart, ChartSettings settings, DataTable seriesData)
		{
			NStepLineSeries stepLineSeries = chart.Series.Add(SeriesType.StepLine) as NStepLineSeries;
			stepLineSeries.Name = seriesData.TableName;
            this.InitializeSeries(stepLineSeries, settings.SeriesStepLineSettings.Settings.InteractiveStyle, seriesData);

			return stepLineSeries;
		}

		private NSeries InitializePointSeries(NChart chart, ChartSettings settings, DataTable seriesData)
		{
			NPointSeries pointSeries = chart.Series.Add(SeriesType.Point) as NPointSeries;
			pointSeries.Name = seriesData.TableName;
			this.InitializeSeries(pointSeries, settings.SeriesPointSettings.Settings.InteractiveStyle, seriesData);
			return pointSeries;
		}

		private NSeries InitializeSmoothLineSeries(NChart chart, ChartSettings settings, DataTable seriesData)
		{
			NSmoothLineSeries smoothLineSeries = chart.Series.Add(SeriesType.SmoothLine) as NSmoothLineSeries;
			smoothLineSeries.Name = seriesData.TableName;
            this.InitializeSeries(smoothLineSeries, settings.SeriesSmoothLineSettings.Settings.InteractiveStyle, seriesData);
			return smoothLineSeries;
		}

		/// <summary>
		/// Builds the pie series, then for Doughnut and Doughnut3D resets every slice's detachment
		/// to 0 and sets Explosion on the slices chosen by ExplodeMode. Example: values 5, 9, 2
		/// with BiggestSlice detach only slice 1. A series with no values is returned as built.
		/// </summary>
		private NPieSeries InitializeDoughnutSeries(NChart chart, ChartSeriesDoughnutSettings settings, Collection<DataTable> data, ChartSeriesColorCollection seriesColorCollection)
		{
            SeriesPie seriesPieConfiguration = settings.Settings;
            NPieSeries pieSerie = this.InitializePieSeries(chart, seriesPieConfiguration, data, seriesColorCollection);
            if (pieSerie.Values.Count > 0)
            {
                switch (settings.Type)
                {
                    case SeriesDoughnutType.Doughnut:
                    case SeriesDoughnutType.Doughnut3D:
                        pieSerie.Detachments.Clear();
                        for (int i = 0; i < pieSerie.Values.Count; i++)
                        {
                            // One detachment per value, so the explode modes can index by slice
                            // position.
                            pieSerie.Detachments.Add((double)0);
                        }

                        switch (seriesPieConfiguration.ExplodeMode)
                        {
                            case PieExplodeMode.All:
                                for (int i = 0; i < pieSerie.Detachments.Count; i++)
                                {
                                    pieSerie.Detachments[i] = seriesPieConfiguration.Explosion;
                                }
                                break;
                            case PieExplodeMode.BiggestSlice:
                                int maxValueIndex = pieSerie.Values.FindMaxValue();
                                pieSerie.Detachments[maxValueIndex] = seriesPieConfiguration.Explosion;
                                break;
                            case PieExplodeMode.SmallestSlice:
                                int minValueIndex = pieSerie.Values.FindMinValue();
                                pieSerie.Detachments[minValueIndex] = seriesPieConfiguration.Explosion;
                                break;
                            case PieExplodeMode.None:
                                for (int i = 0; i < pieSerie.Detachments.Count; i++)
                                {
                                    pieSerie.Detachments[i] = (float)0;
                                }
                                break;
                        }
                        break;
                }
            }
            return pieSerie;
        }

		/// <summary>
		/// Same detachment logic as the doughnut builder, for the Pie and Pie3D types;
		/// SmallestSlice uses FindMinValue, and None leaves every slice at 0.
		/// </summary>
		private NPieSeries InitializePieSeries(NChart chart, ChartSeriesPieSettings settings, Collection<DataTable> data, ChartSeriesColorCollection seriesColorCollection)
		{
            SeriesPie seriesPieConfiguration = settings.Settings;
            NPieSeries pieSerie = this.InitializePieSeries(chart, seriesPieConfiguration, data, seriesColorCollection);
            if (pieSerie.Values.Count > 0)
            {
                switch (settings.Type)
                {
                    case SeriesPieType.Pie:
                    case SeriesPieType.Pie3D:
                        pieSerie.Detachments.Clear();
                        for (int i = 0; i < pieSerie.Values.Count; i++)
                        {
                            pieSerie.Detachments.Add((double)0);
                        }

                        switch (seriesPieConfiguration.ExplodeMode)
                        {
                            case PieExplodeMode.All:
                                for (int i = 0; i < pieSerie.Detachments.Count; i++)
                                {
                                    pieSerie.Detachments[i] = seriesPieConfiguration.Explosion;
                                }
                                break;
                            case PieExplodeMode.BiggestSlice:
                                int maxValueIndex = pieSerie.Values.FindMaxValue();
                                pieSerie.Detachments[maxValueIndex] = seriesPieConfiguration.Explosion;
                                break;
                            case PieExplodeMode.SmallestSlice:
                                int minValueIndex = pieSerie.Values.FindMinValue();
                                pieSerie.Detachments[minValueIndex] = seriesPieConfiguration.Explosion;
                                break;
                            case PieExplodeMode.None:
                                for (int i = 0; i < pieSerie.Detachments.Count; i++)
                                {
                                    pieSerie.Detachments[i] = (float)0;
                                }
                                break;
                        }
                        break;
                }
            }
            return pieSerie;
		}

		/// <summary>
		/// Creates one pie series with one slice per table, taken from the first row of each table
		/// and labeled with the table name. Each slice gets its own fill built from the palette
		/// entry and the configured fill type, with the image filters applied to that fill. Only
		/// the label, value, cumulative and index placeholders are replaced here.
		/// </summary>
		private NPieSeries InitializePieSeries(NChart chart, SeriesPie seriesPie, Collection<DataTable> data, ChartSeriesColorCollection seriesColorCollection)
		{
			ChartInteractiveStyle settings = seriesPie.InteractiveStyle;
			double pieValue = 0.0;
			bool cumulativeIntTooltip = false;
			bool indexIntTooltip = false;
			bool labelIntTooltip = false;
			bool valueIntTooltip = false;
			if (settings.ToolTip.Contains("<cumulative>"))
			{
				cumulativeIntTooltip = true;
			}
			if (settings.ToolTip.Contains("<index>"))
			{
				indexIntTooltip = true;
			}
			if (settings.ToolTip.Contains("<label"))
			{
				labelIntTooltip = true;
			}
			if (settings.ToolTip.Contains("<value"))
			{
				valueIntTooltip = true;
			}

			// i walks the palette and advances only when a slice is added; it starts at 0, not at
			// the palette's StartIndex used by cartesian series.
			int i = 0;			
			NPieSeries pieSeries = chart.Series.Add(SeriesType.Pie) as NPieSeries;
			ChartBevelAndEmbossImageFilterSettings chartBevelAndEmbossImageFilterSettings = null;
			ChartBlurImageFilterSettings chartBlurImageFilterSettings = null;
			ChartGlowImageFilterSettings chartGlowImageFilterSettings = null;
			ChartLightingImageFilterSettings chartLightingImageFilterSettings = null;
			for (int j = 0; j < data.Count; j++)
			{
				DataTable tableData = data[j];
				ChartFillStyle chartFillStyle = seriesColorCollection[i];

				chartFillStyle.ChartFillType = seriesPie.ChartFillType;
				chartBevelAndEmbossImageFilterSettings = seriesPie.BevelAndEmbossImageFilter;
				chartBlurImageFilterSettings = seriesPie.BlurImageFilter;
				chartGlowImageFilterSettings = seriesPie.GlowImageFilter;
				chartLightingImageFilterSettings = seriesPie.LightingImageFilter;

				// Only the first row of each table is read, so every table needs at least one row.
				DataRow dataRow = tableData.Rows[0];
				// The j index still advances for skipped tables. Indices in tooltips and
				// map attributes follow table positions, not slice positions.
				if (!dataRow.IsNull("Value"))
				{
					// The table name, not the Name column, labels the slice.
					String label = tableData.TableName;
					double doubleValue = 0;
					object tmpObject = dataRow["Value"];
					if (tmpObject != DBNull.Value)
					{
						doubleValue = (double)tmpObject;
					}

					String aggregate = "";
					tmpObject = dataRow["Aggregate"];
					if (tmpObject != DBNull.Value)
					{
						aggregate = (String)tmpObject;
					}

					String filterExp = "";
					tmpObject = dataRow["FilterExpression"];
					if (tmpObject != DBNull.Value)
					{
						filterExp = (String)tmpObject;
					}

					NDataPoint dataPoint = null;
					// A fill style of the configured kind is created, filled from the palette
					// entry's matching sub-style, and given the image filters before it is
					// attached to the new data point.
					switch (seriesPie.ChartFillType)
					{
						case ChartFillType.ColorFillStyle:
							NColorFillStyle colorFillStyle = new NColorFillStyle();
							ChartColorFillStyleBridge.ApplySettings(chartFillStyle.ColorFillStyle, colorFillStyle);
							ChartBevelAndEmbossImageFilterSettingsBridge.ApplySettings(chartBevelAndEmbossImageFilterSettings, colorFillStyle);
							ChartBlurImageFilterSettingsBridge.ApplySettings(chartBlurImageFilterSettings, colorFillStyle);
							ChartGlowImageFilterSettingsBridge.ApplySettings(chartGlowImageFilterSettings, colorFillStyle);
							ChartLightingImageFilterSettingsBridge.ApplySettings(chartLightingImageFilterSettings, colorFillStyle);
							dataPoint = new NDataPoint(doubleValue, label, colorFillStyle);
							break;
						case ChartFillType.GradientFillStyle:
							NGradientFillStyle gradientFillStyle = new NGradientFillStyle();
							ChartGradientFillStyleBridge.ApplySettings(chartFillStyle.GradientFillStyle, gradientFillStyle);
							ChartBevelAndEmbossImageFilterSettingsBridge.ApplySettings(chartBevelAndEmbossImageFilterSettings, gradientFillStyle);
							ChartBlurImageFilterSettingsBridge.ApplySettings(chartBlurImageFilterSettings, gradientFillStyle);
							ChartGlowImageFilterSettingsBridge.ApplySettings(chartGlowImageFilterSettings, gradientFillStyle);
							ChartLightingImageFilterSettingsBridge.ApplySettings(chartLightingImageFilterSettings, gradientFillStyle);
							dataPoint = new NDataPoint(doubleValue, label, gradientFillStyle);
							break;
						case ChartFillType.HatchFillStyle:
							NHatchFillStyle hatchFillStyle = new NHatchFillStyle();
							ChartHatchFillStyleBridge.ApplySettings(chartFillStyle.HatchFillStyle, hatchFillStyle);
							ChartBevelAndEmbossImageFilterSettingsBridge.ApplySettings(chartBevelAndEmbossImageFilterSettings, hatchFillStyle);
							ChartBlurImageFilterSettingsBridge.ApplySettings(chartBlurImageFilterSettings, hatchFillStyle);
							ChartGlowImageFilterSettingsBridge.ApplySettings(chartGlowImageFilterSettings, hatchFillStyle);
							ChartLightingImageFilterSettingsBridge.ApplySettings(chartLightingImageFilterSettings, hatchFillStyle);
							dataPoint = new NDataPoint(doubleValue, label, hatchFillStyle);
							break;
						case ChartFillType.ImageFillStyle:
							NImageFillStyle imageFillStyle = new NImageFillStyle();
							ChartImageFillStyleBridge.ApplySettings(chartFillStyle.ImageFillStyle, imageFillStyle);
							ChartBevelAndEmbossImageFilterSettingsBridge.ApplySettings(chartBevelAndEmbossImageFilterSettings, imageFillStyle);
							ChartBlurImageFilterSettingsBridge.ApplySettings(chartBlurImageFilterSettings, imageFillStyle);
							ChartGlowImageFilterSettingsBridge.ApplySettings(chartGlowImageFilterSettings, imageFillStyle);
							ChartLightingImageFilterSettingsBridge.ApplySettings(chartLightingImageFilterSettings, imageFillStyle);
							dataPoint = new NDataPoint(doubleValue, label, imageFillStyle);
							break;
					}
					pieSeries.AddDataPoint(dataPoint);
					i++;
					// Wraps the palette. Example: with 3 colors, the fourth added slice uses color
					// 0 again.
					if (i >= seriesColorCollection.Count)
					{
						i = 0;
					}
					// Running sum over added slices only, used for the cumulative placeholder.
					pieValue = pieValue + doubleValue;

					if (settings.Enabled)
					{
						String dblValue = doubleValue.ToString();
						String idx = j.ToString();
						NInteractivityStyle style = this.InitializeInteractiveStyle(seriesPie.InteractiveStyle, aggregate, filterExp, label, doubleValue.ToString(), j.ToString());
						if (labelIntTooltip)
						{
							style.Tooltip.Text = style.Tooltip.Text.Replace("<label>", label);
						}
						if (valueIntTooltip)
						{
							style.Tooltip.Text = style.Tooltip.Text.Replace("<value>", dblValue);
						}
						if (cumulativeIntTooltip)
						{
							style.Tooltip.Text = style.Tooltip.Text.Replace("<cumulative>", pieValue.ToString());
						}
						if (indexIntTooltip)
						{
							style.Tooltip.Text = style.Tooltip.Text.Replace("<index>", idx);
						}
						// Styles are stored at the slice position of the data point just added.
						pieSeries.InteractivityStyles[pieSeries.Values.Count - 1] = style;
						this.UseImageMap = settings.Enabled;
					}
				}
			}
			return pieSeries;
		}

		/// <summary>
		/// Tags each X strip style with the X axis, applies the shared axis bridge to the primary X
		/// axis, and returns its scale configurator for label setup.
		/// </summary>
		private NStandardScaleConfigurator InitializeXAxis(NChart chart, ChartXAxisSettings settings)
		{
			foreach(ChartScaleStripStyle chartScaleStripStyle in settings.StripStyles)
            {
				chartScaleStripStyle.Axis = ChartAxis.AxisX;
            }

			NAxis xAxis = chart.Axis(StandardAxis.PrimaryX);
			NStandardScaleConfigurator standardScaleConfigurator = xAxis.ScaleConfigurator as NStandardScaleConfigurator;
			ChartAxisSettingsBridge.ApplySettings(settings, xAxis, standardScaleConfigurator);
			// AutoLabels is assigned after the bridge, so this value is the one that stays.
			standardScaleConfigurator.AutoLabels = settings.AutoLabels;

			return standardScaleConfigurator;
		}

		/// <summary>
		/// Configures the whole primary Y axis rather than adding labels: strip styles are tagged
		/// with the Y axis, the axis bridge is applied, and the minor tick count is set last.
		/// </summary>
		private void InitializeYLabels(NChart chart, ChartYAxisSettings settings)
		{
			foreach (ChartScaleStripStyle chartScaleStripStyle in settings.StripStyles)
			{
				chartScaleStripStyle.Axis = ChartAxis.AxisY;
			}

			NAxis yAxis = chart.Axis(StandardAxis.PrimaryY);
			NStandardScaleConfigurator standardScaleConfigurator = yAxis.ScaleConfigurator as NStandardScaleConfigurator;
			ChartAxisSettingsBridge.ApplySettings(settings, yAxis, standardScaleConfigurator);
			standardScaleConfigurator.MinorTickCount = settings.MinorTickCount;
		}

		private NStandardScaleConfigurator InitializeZAxis(NChart chart, ChartZAxisSettings settings)
		{
			foreach (ChartScaleStripStyle chartScaleStripStyle in settings.StripStyles)
			{
				chartScaleStripStyle.Axis = ChartAxis.Z;
			}

			NAxis zAxis = chart.Axis(StandardAxis.Depth);
			NStandardScaleConfigurator standardScaleConfigurator = zAxis.ScaleConfigurator as NStandardScaleConfigurator;
			ChartAxisSettingsBridge.ApplySettings(settings, zAxis, standardScaleConfigurator);
			standardScaleConfigurator.AutoLabels = settings.AutoLabels;
			return standardScaleConfigurator;
		}

		/// <summary>
		/// With no categories configured, a single label "Categories" is added; otherwise the X
		/// labels are copied from the first series, and nothing happens when there are no series.
		/// Fit modes are set, one per label, only for the four listed generation modes.
		/// </summary>
		private void InitializeXLabels(ChartConfig chartConfig, NChart chart, NStandardScaleConfigurator scaleConfiguratorX)
		{
			if (chartConfig.ChartCategoryCollection.Count == 0)
			{
				scaleConfiguratorX.Labels.Add("Categories");
			}
			else if (chart.Series.Count > 0)
			{
				// Only the first series supplies labels; labels of the other series are not used.
				NDataSeries dataSeries = chart.Series[0].GetDataSeries(DataSeriesMask.XLabel, DataSeriesMask.Y, false)[0] as NDataSeries;
				scaleConfiguratorX.Labels.AddRange(dataSeries.GetRange(0, dataSeries.Count));
                switch (chartConfig.ChartSettings.XAxis.LabelGenerationMode)
                {
					case LabelGenerationMode.Rotate90:
						scaleConfiguratorX.LabelFitModes = this.InitializeFitMode(dataSeries.Count, LabelFitMode.Rotate90);
						break;
					case LabelGenerationMode.Wrap:
						scaleConfiguratorX.LabelFitModes = this.InitializeFitMode(dataSeries.Count, LabelFitMode.Wrap);
						break;
					case LabelGenerationMode.Stagger2:
						scaleConfiguratorX.LabelFitModes = this.InitializeFitMode(dataSeries.Count, LabelFitMode.Stagger2);
						break;
					case LabelGenerationMode.Stagger3:
						scaleConfiguratorX.LabelFitModes = this.InitializeFitMode(dataSeries.Count, LabelFitMode.Stagger3);
						break;
				}
			}
		}

		/// <summary>
		/// Adds one Z label per table, in table order, only when either the column or the bar type
		/// is Syncronized3D; the check reads both settings whatever chart type is being drawn.
		/// </summary>
		private void InitializeZLabels(ChartSettings settings, Collection<DataTable> chartData, NStandardScaleConfigurator scaleConfiguratorZ)
		{
			if (settings.SeriesColumnSettings.Type == SeriesColumnType.Syncronized3D || settings.SeriesBarSettings.Type == SeriesBarType.Syncronized3D)
			{
				foreach (DataTable dataTable in chartData)
				{
					scaleConfiguratorZ.Labels.Add(dataTable.TableName);
				}

				switch (settings.ZAxis.LabelGenerationMode)
				{
					case LabelGenerationMode.Rotate90:
						scaleConfiguratorZ.LabelFitModes = this.InitializeFitMode(chartData.Count, LabelFitMode.Rotate90);
						break;
					case LabelGenerationMode.Wrap:
						scaleConfiguratorZ.LabelFitModes = this.InitializeFitMode(chartData.Count, LabelFitMode.Wrap);
						break;
					case LabelGenerationMode.Stagger2:
						scaleConfiguratorZ.LabelFitModes = this.InitializeFitMode(chartData.Count, LabelFitMode.Stagger2);
						break;
					case LabelGenerationMode.Stagger3:
						scaleConfiguratorZ.LabelFitModes = this.InitializeFitMode(chartData.Count, LabelFitMode.Stagger3);
						break;
				}
			}
		}

		/// <summary>
		/// Returns an array holding fitMode once per label. Example: length 3 with Wrap gives Wrap,
		/// Wrap, Wrap; length 0 gives an empty array.
		/// </summary>
		private LabelFitMode[] InitializeFitMode(int length, LabelFitMode fitMode)
		{
			Collection<LabelFitMode> fitModes = new Collection<LabelFitMode>();
			for (int i = 0; i < length; i++)
			{
				fitModes.Add(fitMode);
			}
			LabelFitMode[] myLabelFitModes = new LabelFitMode[fitModes.Count];
			fitModes.CopyTo(myLabelFitModes, 0);
			return myLabelFitModes;
		}
	}
}
