/*
 * Code-behind for the styles panel. The designer constructor binds it to a
 * StylesSettingsViewModel, making the style gallery list and the layout manager command available
 * to bindings.
 */
using NorroRa.WebUI.Editor.Metro;
using NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels;
using Intersoft.Client.UI.Aqua;
using System.Windows;
using System.Windows.Controls;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.Views
{
    public partial class StylesSettings : UserControl, IEditorContent
    {
        private DesignerWindow _designer;
        private NorroRa.WebUI.NorroRaControl _control;
        
        #region Constructors

        public StylesSettings()
        {
            // Loads the XAML. The designer constructor calls this first through this(), so named
            // elements exist before DataContext is assigned.
            InitializeComponent();
        }

        /// <summary>
        /// Binds the panel to the styles view model, which supplies the theme gallery; the control
        /// cast is null for a non-NorroRaControl object.
        /// </summary>
        internal StylesSettings(DesignerWindow designer)
            : this()
        {
            _designer = designer;
            _control = designer.DesignObject as NorroRa.WebUI.NorroRaControl;

            // A new view model is created per panel, so each panel builds its own gallery list
            // when it is read.
            this.DataContext = new StylesSettingsViewModel(designer);
        }

        #endregion

        #region Static Constructors

        static StylesSettings()
        {
            // Runs once per type, before the first instance.
            InputChangedEventHandler.RegisterEventHandlers(typeof(StylesSettings));
        }

        #endregion

        #region IEditorContent Members

        /// <summary>
        /// Part of IEditorContent; no setup is done here.
        /// </summary>
        public void Initialize()
        {
        
        }

        #endregion

    }

}
