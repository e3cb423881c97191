/*
 * Supplies the pivot chart settings panel with its choice lists, one IEnumerable per enum: chart
 * engine, initial view, chart position, chart type, bounds mode, image format and ribbon state.
 * Each getter builds a new EnumDataProvider on every read and returns its Data. Nothing is cached,
 * so each binding read gets a fresh sequence.
 */
using NorroRa.WebUI.Editor.Metro;
using Intersoft.Client.Framework.Input;
using System.Windows;
using System.Collections;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels
{
    public class PivotChartSettingsViewModel : ControlViewModelBase
    {
        /// <summary>
        /// Passes the designer to the base view model; this class keeps no state of its own.
        /// </summary>
        public PivotChartSettingsViewModel(DesignerWindow designer)
            : base(designer)
        {
        }

        public IEnumerable ChartEngines
        {
            get
            {
                return new EnumDataProvider<ChartEngineType>().Data;
            }
        }

        public IEnumerable InitialViews
        {
            get
            {
                return new EnumDataProvider<GridInitialView>().Data;
            }


        }

        public IEnumerable ChartPositions
        {
            get
            {
                return new EnumDataProvider<ChartPosition>().Data;
            }
        }

        public IEnumerable ChartTypes
        {
            get
            {
                return new EnumDataProvider<ChartType>().Data;
            }
        }
        public IEnumerable ContentLayouts
        {
            get
            {
                // The content layout list comes from BoundsMode, not from a type named after
                // layouts.
                return new EnumDataProvider<BoundsMode>().Data;
            }
        }

        public IEnumerable ImageFormats
        {
            get
            {
                return new EnumDataProvider<ChartImageFormat>().Data;
            }
        }

        public IEnumerable InitialRibbonStates
        {
            get
            {
                return new EnumDataProvider<RibbonState>().Data;
            }
        }


    }

}
