/*
 * Code-behind for the data source panel. When constructed with a designer, it keeps that designer
 * and its design object and binds itself to a DataSourceViewModel.
 */
using NorroRa.WebUI.Editor.Metro;
using NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.Views
{
    public partial class DataSource : UserControl, IEditorContent
    {
        private DesignerWindow _designer;
        private NorroRa.WebUI.NorroRaControl _control;

        #region Constructors

        public DataSource()
        {
            // Loads the XAML. The designer constructor calls this first through this(), so named
            // elements exist before DataContext is assigned.
            InitializeComponent();
        }

        #endregion

        #region Static Constructors

        static DataSource()
        {
            // Runs once per type, before any instance exists.
            InputChangedEventHandler.RegisterEventHandlers(typeof(DataSource));
        }

        #endregion

        #region Internal Constructors

        /// <summary>
        /// Binds the panel to a DataSourceViewModel; the control cast is null if the design object
        /// is not an NorroRaControl.
        /// </summary>
        internal DataSource(DesignerWindow designer)
            : this()
        {
            _designer = designer;
            _control = designer.DesignObject as NorroRa.WebUI.NorroRaControl;

            this.DataContext = new DataSourceViewModel(designer);
        }

        #endregion

        #region IEditorContent Members

        /// <summary>
        /// Part of IEditorContent; it performs no work.
        /// </summary>
        public void Initialize()
        {

        }

        #endregion

    }

}
