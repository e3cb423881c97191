using NorroRa.WebUI.Editor.Metro;
using NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels;
using Intersoft.Client.UI.Aqua;
using System.Windows;
using System.Windows.Controls;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.Views
{
    public partial class PivotChartSettings : UserControl, IEditorContent
    {

        private DesignerWindow _designer;
        private NorroRa.WebUI.NorroRaControl _control;

        #region Constructors

        public PivotChartSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the panel to the pivot chart view model that supplies its choice lists; the
        /// control cast is null for a non-NorroRaControl object.
        /// </summary>
        internal PivotChartSettings(DesignerWindow designer)
            : this()
        {
            _designer = designer;
            _control = designer.DesignObject as NorroRa.WebUI.NorroRaControl;

            this.DataContext = new PivotChartSettingsViewModel(designer);
        }

        #endregion

        #region Static Constructors

        /// <summary>
        /// Registers input change handlers once for the type, before any instance.
        /// </summary>
        static PivotChartSettings()
        {
            InputChangedEventHandler.RegisterEventHandlers(typeof(PivotChartSettings));
        }

        #endregion

        #region IEditorContent Members

        /// <summary>
        /// Required by IEditorContent; no extra setup.
        /// </summary>
        public void Initialize()
        {
        }

        #endregion

    }

}
