/*
 * Backs the advanced settings page. It lists the cache storage, state cache storage and view-state
 * choices, and offers a command that switches the designer's active tree item. It also holds a
 * compression switch. The switch starts from the web application's app setting, and once the user
 * changes it, the new value is written into the shared editor context.
 */
using Intersoft.Client.Framework.Input;
using NorroRa.WebUI;
using NorroRa.WebUI.Editor.Metro;
using System;
using System.Web.UI;
using System.Web.UI.Design;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels
{
    public class AdvancedSettingsViewModel : ControlViewModelBase
    {
        #region Private members

        bool _enableCompression;
        bool _isInitializing;

        #endregion

        #region Object Initialization

        /// <summary>
        /// Initializes a new instance of an instance of the <see cref="AdvancedSettingsViewModel"/> class.
        /// </summary>
        /// <param name="designer">An instance of the designer window.</param>
        public AdvancedSettingsViewModel(DesignerWindow designer)
            : base(designer)
        {
            WebGrid grid = designer.OriginalObject as WebGrid;

            // While this flag is set, the EnableCompression setter only updates its field and
            // notifies, so loading the saved setting is not recorded as a user change.
            _isInitializing = true;

            // A grid with no site leaves compression off.
            if (grid.Site != null)
            {
                IWebApplication service = grid.Site.GetService(typeof(IWebApplication)) as IWebApplication;
                System.Configuration.Configuration cfg = service.OpenWebConfiguration(true);

                if (!String.IsNullOrEmpty(cfg.FilePath))
                {
                    System.Configuration.KeyValueConfigurationElement keyRes = cfg.AppSettings.Settings["NorroRa.WebUI.ISRes_Compressed"];
                    // The check ignores case, so "True" also enables it; a missing key or any
                    // other value leaves it false.
                    if (keyRes != null && keyRes.Value.ToLowerInvariant() == "true")
                        EnableCompression = true;
                }
            }

            ActivateViewCommand = new DelegateCommand(ExecuteActivateView);

            _isInitializing = false;
        } 

        #endregion

        #region Properties

        public System.Collections.IEnumerable CacheStorages
        {
            get { return new EnumDataProvider<CacheStorage>().Data; }
        }

        public System.Collections.IEnumerable StateCacheStorages
        {
            get { return new EnumDataProvider<StateCacheStorage>().Data; }
        }

        public System.Collections.IEnumerable ViewStateItems
        {
            get { return new EnumDataProvider<ViewStateItem>().Data; }
        }

        public bool EnableCompression
        {
            get
            {
                return _enableCompression;
            }
            set
            {
                if (_enableCompression != value)
                {
                    _enableCompression = value;
                    OnPropertyChanged("EnableCompression");

                    if (!_isInitializing)
                    {
                        EditorInitializer editor = DesignerView.Container.Resolve<ISupportEditorTransaction>() as EditorInitializer;
                        editor.Context.IsEnableCompressionChanged = true;
                        editor.Context.EnableCompression = value;

                        // Switching compression also sets smart web resource registration to the
                        // same value.
                        editor.Context.RegisterSmartWebResources = value;
                    }
                }
            }
        }

        public DelegateCommand ActivateViewCommand { get; set; }

        #endregion

        #region Methods

        private void ExecuteActivateView(object parameter)
        {
            // The text of the command parameter names the tree item to activate.
            this.DesignerView.SetActiveTreeItem(parameter.ToString());
        }

        #endregion
    }
}
