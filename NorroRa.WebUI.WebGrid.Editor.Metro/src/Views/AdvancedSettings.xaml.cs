/*
 * Code-behind for the advanced settings panel. The designer constructor binds it to an
 * AdvancedSettingsViewModel, while the parameterless one only loads the XAML.
 */
using NorroRa.WebUI.Editor.Metro;
using NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels;
using Intersoft.Client.UI.Aqua;
using System.Windows;
using System.Windows.Controls;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.Views
{
    public partial class AdvancedSettings : UserControl, IEditorContent
    {
        private DesignerWindow _designer;
        private NorroRa.WebUI.NorroRaControl _control;

        #region Constructors

        public AdvancedSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the designer and its design object, cast to NorroRaControl, which is null if the
        /// object is another type.
        /// </summary>
        internal AdvancedSettings(DesignerWindow designer)
            : this()
        {
            _designer = designer;
            _control = designer.DesignObject as NorroRa.WebUI.NorroRaControl;
            
            // Bindings in the XAML resolve against this view model once DataContext is set.
            this.DataContext = new AdvancedSettingsViewModel(designer);
        }

        #endregion

        #region Static Constructors

        static AdvancedSettings()
        {
            // A static constructor runs once per type, before the first instance, so this
            // registration happens once however many panels are created.
            InputChangedEventHandler.RegisterEventHandlers(typeof(AdvancedSettings));
        }

        #endregion

        #region IEditorContent Members

        /// <summary>
        /// Required by IEditorContent; does nothing.
        /// </summary>
        public void Initialize()
        {
        }

        #endregion

    }

}
