using NorroRa.WebUI.Editor.Metro;
using NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels;
using Intersoft.Client.UI.Aqua;
using System.Windows;
using System.Windows.Controls;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.Views
{
    public partial class CommonSettings : UserControl, IEditorContent
    {
        private DesignerWindow _designer;
        private NorroRa.WebUI.NorroRaControl _control;

        #region Constructors

        public CommonSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the panel to a new CommonSettingsViewModel for this designer; the control cast is
        /// null if the design object is not an NorroRaControl.
        /// </summary>
        internal CommonSettings(DesignerWindow designer)
            : this()
        {
            _designer = designer;
            _control = designer.DesignObject as NorroRa.WebUI.NorroRaControl;
            
            this.DataContext = new CommonSettingsViewModel(_designer);
        }

        #endregion

        #region Static Constructors

        /// <summary>
        /// Registers input change handlers once for the type, before the first panel is built.
        /// </summary>
        static CommonSettings()
        {
            InputChangedEventHandler.RegisterEventHandlers(typeof(CommonSettings));
        }
        #endregion

        #region IEditorContent Members

        /// <summary>
        /// Required by IEditorContent; this panel needs no extra setup.
        /// </summary>
        public void Initialize()
        {
            
        }

        #endregion

    }

}
