/*
 * Backs the data source page. It lists the data source controls and data members available to the
 * grid, and lets the user pick them, add a new data source, browse for a client binding service
 * url, and retrieve a flat or hierarchical column structure through the WebGridDesigner.
 * Selections are written straight into the grid and mark the designer dirty. IsViewNameChanged
 * records that the data member changed after a structure was built; IsRetrievingStructure keeps a
 * running retrieval from setting it. InvalidateWebGridStructure must follow such changes so that
 * the command states and the status text are re-evaluated.
 */
using Intersoft.Client.Framework.Input;
using NorroRa.WebUI;
using NorroRa.WebUI.Editor.Metro;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels
{
    /// <summary>
    /// Represents the View Model for data source page.
    /// </summary>
    public class DataSourceViewModel : ControlViewModelBase
    {
        #region Private members

        /// <summary>
        /// Mirrors whether the grid's BindingOperationMode is Client; it is set at initialization
        /// and then updated from control edits in OnControlPropertyChanged.
        /// </summary>
        bool _isClientBindingEnabled;
        IList _dataSources;
        IList _views;

        #endregion

        #region Object Initialization

        /// <summary>
        /// Initializes a new instance of an instance of the <see cref="DataSourceViewModel"/> class.
        /// </summary>
        /// <param name="designer">An instance of the designer window.</param>
        public DataSourceViewModel(DesignerWindow designer)
            : base(designer)
        {
            // Only the two retrieve commands have CanExecute checks, which depend on grid state
            // and are refreshed by InvalidateWebGridStructure.
            RetrieveHierarchicalStructureCommand = new DelegateCommand(ExecuteRetrieveHierarchicalStructure, CanExecuteRetrieveHierarchicalStructure);
            RetrieveStructureCommand = new DelegateCommand(ExecuteRetrieveStructure, CanExecuteRetrieveStructure);
            AddDataSourceCommand = new DelegateCommand(ExecuteAddDataSource);
            BrowseUrlCommand = new DelegateCommand(ExecuteBrowseUrl);

            // Must run after the commands exist, because it calls InvalidateWebGridStructure,
            // which raises their CanExecuteChanged.
            Initialize();
        }

        #endregion

        #region Properties

        private WebGridDesigner ControlDesigner
        {
            get { return DesignerView.Designer as WebGridDesigner; }
        }

        /// <summary>
        /// Set when the data member changes by hand after a data source is chosen. It re-enables
        /// the retrieve commands even when columns already exist, and each retrieval clears it.
        /// </summary>
        private bool IsViewNameChanged { get; set; }

        /// <summary>
        /// True while a retrieval runs and briefly afterwards, so data member changes made by the
        /// retrieval itself do not set IsViewNameChanged.
        /// </summary>
        private bool IsRetrievingStructure { get; set; }

        /// <summary>
        /// Command which retrieves the flat structure from the data source.
        /// </summary>
        public DelegateCommand RetrieveStructureCommand { get; set; }

        /// <summary>
        /// Command which retrieves the hierarchical structure from the data source.
        /// </summary>
        public DelegateCommand RetrieveHierarchicalStructureCommand { get; set; }

        /// <summary>
        /// Command which adds a new data source.
        /// </summary>
        public DelegateCommand AddDataSourceCommand { get; set; }

        /// <summary>
        /// Command which browses for the service url.
        /// </summary>
        public DelegateCommand BrowseUrlCommand { get; set; }

        /// <summary>
        /// Gets the data grid.
        /// </summary>
        public WebGrid Grid
        {
            get { return Control as WebGrid; }
        }

        public bool IsClientBindingEnabled
        {
            get { return _isClientBindingEnabled; }
            set
            {
                if (_isClientBindingEnabled != value)
                {
                    _isClientBindingEnabled = value;
                    OnPropertyChanged("IsClientBindingEnabled");
                }
            }
        }

        public IEnumerable BindingModeEnum
        {
            get { return new EnumDataProvider<BindingMode>().Data; }
        }

        public IEnumerable DataSourceTypeEnum
        {
            get { return new EnumDataProvider<ClientDataSourceType>().Data; }
        }

        public IList Views
        {
            get { return _views; }
            set
            {
                if (_views != value)
                {
                    _views = value;
                    OnPropertyChanged("Views");
                }
            }
        }

        public IList DataSources
        {
            get { return _dataSources; }
            set
            {
                if (_dataSources != value)
                {
                    _dataSources = value;
                    OnPropertyChanged("DataSources");
                }
            }
        }

        public string DataSourceID
        {
            get { return Grid.DataSourceID; }
            set
            {
                if (Grid.DataSourceID != value)
                {
                    Grid.DataSourceID = value;
                    OnPropertyChanged("DataSourceID");

                    // Picking a data source also points the control designer at it and clears both
                    // data members, with the ViewName setter sending its own notification.
                    // Clearing DataSourceID to empty keeps the current data member on the grid.
                    if (!String.IsNullOrEmpty(value))
                    {
                        ControlDesigner.DataSourceID = value;
                        ControlDesigner.DataMember = String.Empty;
                        ViewName = String.Empty;
                    }

                    // The data member list is rebuilt for the new source before the command states
                    // and the status text are refreshed.
                    RefreshDataSourceDependencies(true);
                    InvalidateWebGridStructure();
                    DesignerView.IsDirty = true;
                }
            }
        }

        public string ViewName
        {
            get { return Grid.DataMember; }
            set
            {
                if (Grid.DataMember != value)
                {
                    Grid.DataMember = value;
                    OnPropertyChanged("ViewName");

                    // Example: with DataSourceID "SqlDataSource1", changing ViewName from "Orders"
                    // to "Customers" by hand sets the flag and enables Retrieve Structure even
                    // though columns exist. The same change made during a retrieval, or a change
                    // to an empty name, does not set it.
                    if (!String.IsNullOrEmpty(DataSourceID) && !String.IsNullOrEmpty(value) && !IsRetrievingStructure)
                        IsViewNameChanged = true;

                    InvalidateWebGridStructure();
                    DesignerView.IsDirty = true;
                }
            }
        }

        public string ServiceUrl
        {
            get { return Grid.ClientBindingSettings.ServiceUrl; }
            set
            {
                if (Grid.ClientBindingSettings.ServiceUrl != value)
                {
                    Grid.ClientBindingSettings.ServiceUrl = value;
                    OnPropertyChanged("ServiceUrl");
                    DesignerView.IsDirty = true;
                }
            }
        }

        public string SchemaStatusText
        {
            get
            {
                string schemaStatus = string.Empty;

                // Checked in order: no columns or no data source gives "not configured", with a
                // hint that depends on which is missing. Otherwise a changed data member, then an
                // XmlDataSource, then the grid's Hierarchical layout flag decides the text.
                if (Grid.RootTable.Columns.Count == 0 || String.IsNullOrEmpty(DataSourceID))
                {
                    schemaStatus = "The WebGrid is not configured yet.";

                    if (String.IsNullOrEmpty(DataSourceID))
                        schemaStatus += " Please assign a datasource control to the WebGrid.";
                    else
                        schemaStatus += " Please perform one of the following actions.";
                }
                else if (!String.IsNullOrEmpty(DataSourceID))
                {
                    if (IsViewNameChanged)
                        schemaStatus = "One of the data source properties have changed. Please perform one of the following actions.";
                    else if (DesignerView.GetControl(DataSourceID) is System.Web.UI.WebControls.XmlDataSource)
                        schemaStatus = "The WebGrid is currently configured as Xml (TreeView) Grid.";
                    else
                    {
                        if (!Grid.LayoutSettings.Hierarchical)
                            schemaStatus = "The WebGrid is currently configured as Flat Grid.";
                        else
                            schemaStatus = "The WebGrid is currently configured as Hierarchical Grid.";
                    }
                }

                return schemaStatus;
            }
        }

        #endregion

        #region Methods

        private void Initialize()
        {
            // The control designer is prepared first. The data source list is then loaded before
            // the data member list, which depends on the chosen source.
            ControlDesigner.LaunchFromEditor();
            InitializeDataSourceID();
            RefreshDataSourceDependencies(true);
            InvalidateWebGridStructure();
            IsClientBindingEnabled = Grid.BindingOperationMode == BindingMode.Client;
        }

        private void ExecuteBrowseUrl(object parameter)
        {
            // An empty or null picker result leaves ServiceUrl unchanged.
            string newServiceUrl = OpenUrlPicker();
            if (!string.IsNullOrEmpty(newServiceUrl))
                ServiceUrl = newServiceUrl;
        }

        private void ExecuteRetrieveHierarchicalStructure(object parameter)
        {
            // The flag is cleared only after a short delay through ResetIsRetrievingStructure, so
            // data member changes the retrieval raises in the meantime still count as part of it.
            IsRetrievingStructure = true;
            ControlDesigner.OnRetrieveHierarchicalStructure(this, EventArgs.Empty, Grid);
            ResetIsRetrievingStructure();
            IsViewNameChanged = false;
            InvalidateWebGridStructure();
        }

        private bool CanExecuteRetrieveHierarchicalStructure(object sender)
        {
            // Hierarchical retrieval also requires the data source control to implement
            // IDataSourceControlOperation. Both retrieve commands are enabled only when the grid
            // has no columns yet or the data member has changed.
            return !String.IsNullOrEmpty(DataSourceID) && DesignerView.GetControl(DataSourceID) is IDataSourceControlOperation &&
                (Grid.RootTable.Columns.Count == 0 || IsViewNameChanged);
        }

        private void ExecuteRetrieveStructure(object parameter)
        {
            IsRetrievingStructure = true;
            ControlDesigner.OnRetrieveStructure(this, EventArgs.Empty, Grid);
            ResetIsRetrievingStructure();
            IsViewNameChanged = false;
            InvalidateWebGridStructure();
        }

        private void ExecuteAddDataSource(object parameter)
        {
            // The control designer's DataSourceID is set to the converter's new-data-source entry.
            // The grid is updated only if the designer's value then differs from the grid's, for
            // example when a new data source was created.
            ControlDesigner.DataSourceID = "<New data source...>";

            if (ControlDesigner.DataSourceID != DataSourceID)
            {
                // The source list is reloaded before the assignment, so the new ID is among
                // DataSources when bound controls refresh.
                InitializeDataSourceID();
                DataSourceID = ControlDesigner.DataSourceID;
                InvalidateWebGridStructure();
                DesignerView.IsDirty = true;
            }
        }

        private bool CanExecuteRetrieveStructure(object sender)
        {
            return !String.IsNullOrEmpty(DataSourceID) && (Grid.RootTable.Columns.Count == 0 || IsViewNameChanged);
        }

        private void ResetIsRetrievingStructure()
        {
            // Runs the reset later through the timeout helper rather than at once; see
            // ExecuteRetrieveStructure.
            Intersoft.Client.Framework.Utility.ExecuteTimeOut(0.05, () =>
                {
                    IsRetrievingStructure = false;
                });
        }

        private void InvalidateWebGridStructure()
        {
            RetrieveStructureCommand.RaiseCanExecuteChanged();
            RetrieveHierarchicalStructureCommand.RaiseCanExecuteChanged();
            OnPropertyChanged("SchemaStatusText");
        }

        private void RefreshDataSourceDependencies(bool refreshView)
        {
            if (refreshView)
            {
                InitializeDataMember();
                // If no data members are listed while both a data source and a data member are
                // set, the schema is refreshed once and the list rebuilt; a list that is still
                // empty is accepted.
                if (this.Views.Count == 0 && !String.IsNullOrEmpty(DataSourceID) && !String.IsNullOrEmpty(ViewName))
                {
                    ControlDesigner.RefreshSchema(true);
                    InitializeDataMember();
                }
            }
        }

        private void InitializeDataMember()
        {
            ISDataMemberConverter converter = new ISDataMemberConverter();
            // The context exposes the original grid component and answers service requests through
            // its site, which is what the converter queries for data members.
            ITypeDescriptorContext context = new TypeDescriptorContext((System.ComponentModel.IComponent)this.DesignerView.OriginalObject);
            ICollection col = converter.GetStandardValues(context);

            List<string> lst = new List<string>();
            foreach (string item in col)
            {
                lst.Add(item);
            }

            this.Views = lst;
        }

        private void InitializeDataSourceID()
        {
            System.Web.UI.Design.WebControls.DataSourceIDConverter converter = new System.Web.UI.Design.WebControls.DataSourceIDConverter();

            ITypeDescriptorContext context = new TypeDescriptorContext((System.ComponentModel.IComponent)this.DesignerView.OriginalObject);
            ICollection col = converter.GetStandardValues(context);

            List<string> lst = new List<string>();
            foreach (string item in col)
            {
                // The converter's "(None)" and new-data-source entries are left out, so
                // DataSources holds only the IDs of existing controls.
                if (item != "(None)" && item != "<New data source...>")
                    lst.Add(item);
            }

            DataSources = lst;
        }

        private string OpenUrlPicker()
        {
            // A new, empty Windows Forms control is passed to the url dialog as its owner.
            System.Windows.Forms.Control ctrl = new System.Windows.Forms.Control();
            string s = System.Web.UI.Design.UrlBuilder.BuildUrl((System.ComponentModel.IComponent)this.DesignerView.OriginalObject, ctrl, String.Empty, "Select service url", String.Empty, System.Web.UI.Design.UrlBuilderOptions.NoAbsolute);

            return s;
        }

        #endregion

        #region ControlViewModelBase Members

        public override void OnControlPropertyChanged(string propertyName, object newValue)
        {
            // Any path containing "BindingOperationMode" updates the client binding switch: Client
            // sets it true, and any other mode sets it false.
            if (propertyName.Contains("BindingOperationMode"))
            {
                IsClientBindingEnabled = (BindingMode)newValue == BindingMode.Client;
            }
        }

        #endregion
    }
}
