/*
 * A WinForms panel edits how a WebGrid binds data and its client-side binding settings. OnShow
 * gets the control to edit from Helper, copies BindingOperationMode and ClientBindingSettings into
 * radio buttons, a checkbox and text boxes, and sets _isLoading so the change handlers do not
 * write those values back. After loading, each handler writes one value to that control and calls
 * Helper.MarkDirty. The handlers also enable or disable two nested panels. The binding mode gates
 * the whole client-binding panel, and the data source type gates the service-configuration panel.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.UI.Design;
using NorroRa.WebUI.Editor;
using NorroRa.WebUI;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    public class DataSourceAdvanced : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// True only while OnShow fills the inputs; every change handler checks it so that loading
        /// neither writes back nor marks the editor dirty.
        /// </summary>
        bool _isLoading = false;
        /// <summary>
        /// Assigned in OnShow; every handler that writes settings goes through it, so OnShow must
        /// run before user edits.
        /// </summary>
        WebGrid _control;
        /// <summary>
        /// Used only as the component passed to the URL builder.
        /// </summary>
        WebGrid _originalControl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton _serverMode;
        private System.Windows.Forms.RadioButton _clientMode;
        private System.Windows.Forms.Panel _clientBindingPanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.RadioButton _adoDataService;
        private System.Windows.Forms.RadioButton _wcfService;
        private System.Windows.Forms.RadioButton _webService;
        private System.Windows.Forms.RadioButton _serverDataSource;
        private System.Windows.Forms.RadioButton _clientDataSource;
        private System.Windows.Forms.CheckBox _fetchDataOnLoad;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel _clientConfig;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox _itemTypeName;
        private System.Windows.Forms.TextBox _serviceUrl;
        private System.Windows.Forms.RadioButton _pagedData;
        private System.Windows.Forms.RadioButton _allData;
        private System.Windows.Forms.Button _browseUrl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox _deleteMethod;
        private System.Windows.Forms.TextBox _updateMethod;
        private System.Windows.Forms.TextBox _insertMethod;
        private System.Windows.Forms.TextBox _selectMethod;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private TextBox _batchUpdateMethod;
        private Label label13;
        private System.ComponentModel.IContainer components;
		public DataSourceAdvanced()
		{
			InitializeComponent();
		}
        
        /// <summary>
        /// Delegates to OnShow, so loading and reshowing both reread the current settings.
        /// </summary>
        public void OnLoad()
        {
            this.OnShow();
        }

        /// <summary>
        /// The flag is set before any input changes and cleared only after the last one; clearing
        /// it earlier would turn each programmatic assignment into a write plus a dirty mark.
        /// </summary>
        public void OnShow()
        {
            this._isLoading = true;
            this._control = Helper.GetDesignControl(this);
            this._originalControl = Helper.GetOriginalControl(this);

            ClientBindingSettings bs = this._control.ClientBindingSettings;
            // The type selects one of five data-source radio buttons; a value outside those five
            // leaves them unchanged.
            ClientDataSourceType type = bs.DataSourceType;

            // Checking one mode button unchecks the other, so both mode handlers can run; while
            // loading they only toggle _clientBindingPanel.Enabled.
            if (this._control.BindingOperationMode == BindingMode.ServerSide)
                this._serverMode.Checked = true;
            else
                this._clientMode.Checked = true;

            // Data source type
            if (type == ClientDataSourceType.ServerDataSource)
                this._serverDataSource.Checked = true;
            else if (type == ClientDataSourceType.ClientDataSource)
                this._clientDataSource.Checked = true;
            else if (type == ClientDataSourceType.WebService)
                this._webService.Checked = true;
            else if (type == ClientDataSourceType.WcfService)
                this._wcfService.Checked = true;
            else if (type == ClientDataSourceType.AdoDataService)
                this._adoDataService.Checked = true;

            this._fetchDataOnLoad.Checked = bs.FetchDataOnPageLoad;
            this._serviceUrl.Text = bs.ServiceUrl;
            this._itemTypeName.Text = bs.ItemTypeName;

            // Only ViewAll maps to the all-data button; any other load mode is shown as paged.
            if (bs.DataLoadMode == ClientDataLoadMode.ViewAll)
                this._allData.Checked = true;
            else
                this._pagedData.Checked = true;

            this._selectMethod.Text = bs.ServiceMethods.SelectMethod;
            this._insertMethod.Text = bs.ServiceMethods.InsertMethod;
            this._updateMethod.Text = bs.ServiceMethods.UpdateMethod;
            this._deleteMethod.Text = bs.ServiceMethods.DeleteMethod;
            this._batchUpdateMethod.Text = bs.ServiceMethods.BatchUpdateMethod;

            this._isLoading = false;
        }

        /// <summary>
        /// A throwaway Control serves as the builder's control argument, with an empty initial URL
        /// and filter; NoAbsolute is passed as the option.
        /// </summary>
        internal string OpenUrlPicker()
        {
            Control c = new Control();
            string url = System.Web.UI.Design.UrlBuilder.BuildUrl(this._originalControl, c, "", "Select service url", "",
                UrlBuilderOptions.NoAbsolute);
            return url;
        }

        private void _browseUrl_Click(object sender, System.EventArgs e)
        {
            string s = this.OpenUrlPicker();
            // A null or empty result, such as after a cancelled dialog, keeps the current text;
            // otherwise setting Text fires _serviceUrl_TextChanged, which stores the URL.
            if ( !string.IsNullOrEmpty(s) )
                this._serviceUrl.Text = s;
        }

        /// <summary>
        /// The handler ignores Checked, so it also runs when this button is being unchecked; the
        /// stored mode is whatever the last handler to run in a switch wrote.
        /// </summary>
        private void _clientMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this._isLoading)
            {
                this._control.BindingOperationMode = BindingMode.ClientSide;
                Helper.MarkDirty(this);
            }
            // Runs even while loading, so the panel state always follows the displayed mode.
            this._clientBindingPanel.Enabled = true;
        }

        private void _serverMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this._isLoading)
            {
                this._control.BindingOperationMode = BindingMode.ServerSide;
                Helper.MarkDirty(this);
            }
            this._clientBindingPanel.Enabled = false;
        }

        private void _dataSourceType_CheckedChanged(object sender, System.EventArgs e)
        {
            // The tags set in InitializeComponent are enum member names, e.g. "WcfService" parses
            // to ClientDataSourceType.WcfService; the service panel stays enabled only for the
            // three service types.
            string tag = ((Control)sender).Tag.ToString();
            if (tag == "ServerDataSource" || tag == "ClientDataSource")
                this._clientConfig.Enabled = false;
            else
                this._clientConfig.Enabled = true;

            // As with the mode buttons, this runs for the button being unchecked too, writing that
            // button's type; the final value comes from whichever handler runs last.
            if ( !this._isLoading )
            {
                this._control.ClientBindingSettings.DataSourceType = (ClientDataSourceType)Enum.Parse(
                    typeof(ClientDataSourceType), tag);
                Helper.MarkDirty(this);
            }
        }

        private void _fetchDataOnLoad_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this._isLoading)
            {
                this._control.ClientBindingSettings.FetchDataOnPageLoad = this._fetchDataOnLoad.Checked;
                Helper.MarkDirty(this);
            }
        }

        /// <summary>
        /// Fires on every keystroke, so each edit is written and marked dirty immediately.
        /// </summary>
        private void _serviceUrl_TextChanged(object sender, System.EventArgs e)
        {
            if ( !this._isLoading )
            {
                this._control.ClientBindingSettings.ServiceUrl = this._serviceUrl.Text;
                Helper.MarkDirty(this);
            }
        }

        private void _itemTypeName_TextChanged(object sender, System.EventArgs e)
        {
            if (!this._isLoading)
            {
                this._control.ClientBindingSettings.ItemTypeName = this._itemTypeName.Text;
                Helper.MarkDirty(this);
            }	
        }

        /// <summary>
        /// Like the other radio handlers, it does not read Checked, so it also runs when its button
        /// is unchecked.
        /// </summary>
        private void _allData_CheckedChanged(object sender, System.EventArgs e)
        {
            if ( !this._isLoading )
            {
                this._control.ClientBindingSettings.DataLoadMode = ClientDataLoadMode.ViewAll;
                Helper.MarkDirty(this);
            }
        }

        private void _pagedData_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this._isLoading)
            {
                this._control.ClientBindingSettings.DataLoadMode = ClientDataLoadMode.PageLoad;
                Helper.MarkDirty(this);
            }
        }

        /// <summary>
        /// The select, insert, update, delete and batch-update handlers each write one name into
        /// the same ServiceMethods object.
        /// </summary>
        private void _selectMethod_TextChanged(object sender, System.EventArgs e)
        {
            if ( !this._isLoading )
            {
                this._control.ClientBindingSettings.ServiceMethods.SelectMethod = this._selectMethod.Text;
                Helper.MarkDirty(this);
            }
        }

        private void _insertMethod_TextChanged(object sender, System.EventArgs e)
        {
            if (!this._isLoading)
            {
                this._control.ClientBindingSettings.ServiceMethods.InsertMethod = this._insertMethod.Text;
                Helper.MarkDirty(this);
            }	
        }

        private void _updateMethod_TextChanged(object sender, System.EventArgs e)
        {
            if ( !this._isLoading )
            {
                this._control.ClientBindingSettings.ServiceMethods.UpdateMethod = this._updateMethod.Text;
                Helper.MarkDirty(this);
            }
        }

        private void _deleteMethod_TextChanged(object sender, System.EventArgs e)
        {
            if (!this._isLoading)
            {
                this._control.ClientBindingSettings.ServiceMethods.DeleteMethod = this._deleteMethod.Text;
                Helper.MarkDirty(this);
            }	
        }

        private void _batchUpdateMethod_TextChanged(object sender, EventArgs e)
        {
            if (!this._isLoading)
            {
                this._control.ClientBindingSettings.ServiceMethods.BatchUpdateMethod = this._batchUpdateMethod.Text;
                Helper.MarkDirty(this);
            }	
        }

        /// <summary>
        /// components owns the ToolTip, so disposing it releases the tooltip along with the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every input and wires its handler. The data-source radio buttons
        /// carry Tag strings that _dataSourceType_CheckedChanged parses as enum names, so a renamed
        /// tag breaks that parse. Several tooltips are read from the class's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceAdvanced));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._serverMode = new System.Windows.Forms.RadioButton();
            this._clientMode = new System.Windows.Forms.RadioButton();
            this._clientBindingPanel = new System.Windows.Forms.Panel();
            this._clientConfig = new System.Windows.Forms.Panel();
            this._browseUrl = new System.Windows.Forms.Button();
            this._pagedData = new System.Windows.Forms.RadioButton();
            this._allData = new System.Windows.Forms.RadioButton();
            this._batchUpdateMethod = new System.Windows.Forms.TextBox();
            this._deleteMethod = new System.Windows.Forms.TextBox();
            this._updateMethod = new System.Windows.Forms.TextBox();
            this._insertMethod = new System.Windows.Forms.TextBox();
            this._selectMethod = new System.Windows.Forms.TextBox();
            this._itemTypeName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this._serviceUrl = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._fetchDataOnLoad = new System.Windows.Forms.CheckBox();
            this._clientDataSource = new System.Windows.Forms.RadioButton();
            this._adoDataService = new System.Windows.Forms.RadioButton();
            this._wcfService = new System.Windows.Forms.RadioButton();
            this._webService = new System.Windows.Forms.RadioButton();
            this._serverDataSource = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._clientBindingPanel.SuspendLayout();
            this._clientConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(14, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(357, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Specifies how WebGrid should perform data binding operation:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(14, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Client-side binding settings:";
            // 
            // _serverMode
            // 
            this._serverMode.AutoSize = true;
            this._serverMode.Location = new System.Drawing.Point(34, 33);
            this._serverMode.Name = "_serverMode";
            this._serverMode.Size = new System.Drawing.Size(158, 17);
            this._serverMode.TabIndex = 1;
            this._serverMode.TabStop = true;
            this._serverMode.Text = "Server-side binding (Default)";
            this._toolTip.SetToolTip(this._serverMode, resources.GetString("_serverMode.ToolTip"));
            this._serverMode.UseVisualStyleBackColor = true;
            this._serverMode.CheckedChanged += new System.EventHandler(this._serverMode_CheckedChanged);
            // 
            // _clientMode
            // 
            this._clientMode.AutoSize = true;
            this._clientMode.Location = new System.Drawing.Point(260, 33);
            this._clientMode.Name = "_clientMode";
            this._clientMode.Size = new System.Drawing.Size(168, 17);
            this._clientMode.TabIndex = 2;
            this._clientMode.TabStop = true;
            this._clientMode.Text = "Client-side binding (Advanced)";
            this._toolTip.SetToolTip(this._clientMode, resources.GetString("_clientMode.ToolTip"));
            this._clientMode.UseVisualStyleBackColor = true;
            this._clientMode.CheckedChanged += new System.EventHandler(this._clientMode_CheckedChanged);
            // 
            // _clientBindingPanel
            // 
            this._clientBindingPanel.Controls.Add(this._clientConfig);
            this._clientBindingPanel.Controls.Add(this._fetchDataOnLoad);
            this._clientBindingPanel.Controls.Add(this._clientDataSource);
            this._clientBindingPanel.Controls.Add(this._adoDataService);
            this._clientBindingPanel.Controls.Add(this._wcfService);
            this._clientBindingPanel.Controls.Add(this._webService);
            this._clientBindingPanel.Controls.Add(this._serverDataSource);
            this._clientBindingPanel.Controls.Add(this.label4);
            this._clientBindingPanel.Controls.Add(this.label3);
            this._clientBindingPanel.Location = new System.Drawing.Point(19, 77);
            this._clientBindingPanel.Name = "_clientBindingPanel";
            this._clientBindingPanel.Size = new System.Drawing.Size(410, 408);
            this._clientBindingPanel.TabIndex = 3;
            // 
            // _clientConfig
            // 
            this._clientConfig.Controls.Add(this._browseUrl);
            this._clientConfig.Controls.Add(this._pagedData);
            this._clientConfig.Controls.Add(this._allData);
            this._clientConfig.Controls.Add(this._batchUpdateMethod);
            this._clientConfig.Controls.Add(this._deleteMethod);
            this._clientConfig.Controls.Add(this._updateMethod);
            this._clientConfig.Controls.Add(this._insertMethod);
            this._clientConfig.Controls.Add(this._selectMethod);
            this._clientConfig.Controls.Add(this._itemTypeName);
            this._clientConfig.Controls.Add(this.label13);
            this._clientConfig.Controls.Add(this._serviceUrl);
            this._clientConfig.Controls.Add(this.label12);
            this._clientConfig.Controls.Add(this.label11);
            this._clientConfig.Controls.Add(this.label10);
            this._clientConfig.Controls.Add(this.label9);
            this._clientConfig.Controls.Add(this.label8);
            this._clientConfig.Controls.Add(this.label7);
            this._clientConfig.Controls.Add(this.label6);
            this._clientConfig.Controls.Add(this.label5);
            this._clientConfig.Location = new System.Drawing.Point(15, 186);
            this._clientConfig.Name = "_clientConfig";
            this._clientConfig.Size = new System.Drawing.Size(395, 218);
            this._clientConfig.TabIndex = 3;
            // 
            // _browseUrl
            // 
            this._browseUrl.AutoEllipsis = true;
            this._browseUrl.Location = new System.Drawing.Point(370, 1);
            this._browseUrl.Name = "_browseUrl";
            this._browseUrl.Size = new System.Drawing.Size(20, 21);
            this._browseUrl.TabIndex = 4;
            this._browseUrl.Text = "     ";
            this._browseUrl.UseVisualStyleBackColor = true;
            this._browseUrl.Click += new System.EventHandler(this._browseUrl_Click);
            // 
            // _pagedData
            // 
            this._pagedData.AutoSize = true;
            this._pagedData.Location = new System.Drawing.Point(235, 55);
            this._pagedData.Name = "_pagedData";
            this._pagedData.Size = new System.Drawing.Size(80, 17);
            this._pagedData.TabIndex = 3;
            this._pagedData.TabStop = true;
            this._pagedData.Text = "Paged data";
            this._toolTip.SetToolTip(this._pagedData, resources.GetString("_pagedData.ToolTip"));
            this._pagedData.UseVisualStyleBackColor = true;
            this._pagedData.CheckedChanged += new System.EventHandler(this._pagedData_CheckedChanged);
            // 
            // _allData
            // 
            this._allData.AutoSize = true;
            this._allData.Location = new System.Drawing.Point(148, 55);
            this._allData.Name = "_allData";
            this._allData.Size = new System.Drawing.Size(60, 17);
            this._allData.TabIndex = 2;
            this._allData.TabStop = true;
            this._allData.Text = "All data";
            this._toolTip.SetToolTip(this._allData, "Choose this option if your service returns all data rows.");
            this._allData.UseVisualStyleBackColor = true;
            this._allData.CheckedChanged += new System.EventHandler(this._allData_CheckedChanged);
            // 
            // _batchUpdateMethod
            // 
            this._batchUpdateMethod.Location = new System.Drawing.Point(144, 197);
            this._batchUpdateMethod.Name = "_batchUpdateMethod";
            this._batchUpdateMethod.Size = new System.Drawing.Size(122, 20);
            this._batchUpdateMethod.TabIndex = 1;
            this._toolTip.SetToolTip(this._batchUpdateMethod, "The method name in your service used to update\r\nall data changes in batch. \r\n\r\nThis fe" +
                    "ature works in concert with WebGrid 7\'s new\r\nbatch updates feature.");
            this._batchUpdateMethod.TextChanged += new System.EventHandler(this._batchUpdateMethod_TextChanged);
            // 
            // _deleteMethod
            // 
            this._deleteMethod.Location = new System.Drawing.Point(144, 174);
            this._deleteMethod.Name = "_deleteMethod";
            this._deleteMethod.Size = new System.Drawing.Size(122, 20);
            this._deleteMethod.TabIndex = 1;
            this._toolTip.SetToolTip(this._deleteMethod, "The method name in your service used to delete \r\na record from database.");
            this._deleteMethod.TextChanged += new System.EventHandler(this._deleteMethod_TextChanged);
            // 
            // _updateMethod
            // 
            this._updateMethod.Location = new System.Drawing.Point(144, 151);
            this._updateMethod.Name = "_updateMethod";
            this._updateMethod.Size = new System.Drawing.Size(122, 20);
            this._updateMethod.TabIndex = 1;
            this._toolTip.SetToolTip(this._updateMethod, "The method name in your service used to update changes to database.");
            this._updateMethod.TextChanged += new System.EventHandler(this._updateMethod_TextChanged);
            // 
            // _insertMethod
            // 
            this._insertMethod.Location = new System.Drawing.Point(144, 127);
            this._insertMethod.Name = "_insertMethod";
            this._insertMethod.Size = new System.Drawing.Size(122, 20);
            this._insertMethod.TabIndex = 1;
            this._toolTip.SetToolTip(this._insertMethod, "The method name in your service used to insert new\r\nrecord to database.");
            this._insertMethod.TextChanged += new System.EventHandler(this._insertMethod_TextChanged);
            // 
            // _selectMethod
            // 
            this._selectMethod.Location = new System.Drawing.Point(144, 103);
            this._selectMethod.Name = "_selectMethod";
            this._selectMethod.Size = new System.Drawing.Size(122, 20);
            this._selectMethod.TabIndex = 1;
            this._toolTip.SetToolTip(this._selectMethod, "The method name in your service that return data\r\nto be bound to WebGrid.");
            this._selectMethod.TextChanged += new System.EventHandler(this._selectMethod_TextChanged);
            // 
            // _itemTypeName
            // 
            this._itemTypeName.Location = new System.Drawing.Point(144, 26);
            this._itemTypeName.Name = "_itemTypeName";
            this._itemTypeName.Size = new System.Drawing.Size(122, 20);
            this._itemTypeName.TabIndex = 1;
            this._toolTip.SetToolTip(this._itemTypeName, "The name of the javascript function that \r\nrepresent the item\'s type.\r\n\r\nThis prope" +
                    "rty is required for data transaction\r\noperation to work properly, such as Insert" +
                    ",\r\nUpdate, Delete and Batch Update.");
            this._itemTypeName.TextChanged += new System.EventHandler(this._itemTypeName_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(26, 201);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(109, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "BatchUpdate Method";
            // 
            // _serviceUrl
            // 
            this._serviceUrl.Location = new System.Drawing.Point(144, 2);
            this._serviceUrl.Name = "_serviceUrl";
            this._serviceUrl.Size = new System.Drawing.Size(222, 20);
            this._serviceUrl.TabIndex = 1;
            this._toolTip.SetToolTip(this._serviceUrl, "The address of the service, when the data source type \r\nis set to either Web servi" +
                    "ce, WCF service, or ADO data service.");
            this._serviceUrl.TextChanged += new System.EventHandler(this._serviceUrl_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(26, 178);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Delete Method";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(27, 155);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(81, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Update Method";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(27, 131);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Insert Method";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(26, 107);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Select Method";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Service Methods:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Item Type Name ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Data Retrieval Mode";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Service Url";
            // 
            // _fetchDataOnLoad
            // 
            this._fetchDataOnLoad.AutoSize = true;
            this._fetchDataOnLoad.Location = new System.Drawing.Point(15, 140);
            this._fetchDataOnLoad.Name = "_fetchDataOnLoad";
            this._fetchDataOnLoad.Size = new System.Drawing.Size(177, 17);
            this._fetchDataOnLoad.TabIndex = 2;
            this._fetchDataOnLoad.Text = "Automatically fetch data on load";
            this._toolTip.SetToolTip(this._fetchDataOnLoad, "Determines whether WebGrid should automatically \r\nconnect to the specified servic" +
                    "e to retrieve datasource\r\nupon page load.");
            this._fetchDataOnLoad.UseVisualStyleBackColor = true;
            this._fetchDataOnLoad.CheckedChanged += new System.EventHandler(this._fetchDataOnLoad_CheckedChanged);
            // 
            // _clientDataSource
            // 
            this._clientDataSource.AutoSize = true;
            this._clientDataSource.Location = new System.Drawing.Point(26, 112);
            this._clientDataSource.Name = "_clientDataSource";
            this._clientDataSource.Size = new System.Drawing.Size(217, 17);
            this._clientDataSource.TabIndex = 1;
            this._clientDataSource.TabStop = true;
            this._clientDataSource.Tag = "ClientDataSource";
            this._clientDataSource.Text = "Manually assign datasource in client side";
            this._toolTip.SetToolTip(this._clientDataSource, resources.GetString("_clientDataSource.ToolTip"));
            this._clientDataSource.UseVisualStyleBackColor = true;
            this._clientDataSource.CheckedChanged += new System.EventHandler(this._dataSourceType_CheckedChanged);
            // 
            // _adoDataService
            // 
            this._adoDataService.AutoSize = true;
            this._adoDataService.Location = new System.Drawing.Point(26, 89);
            this._adoDataService.Name = "_adoDataService";
            this._adoDataService.Size = new System.Drawing.Size(230, 17);
            this._adoDataService.TabIndex = 1;
            this._adoDataService.TabStop = true;
            this._adoDataService.Tag = "AdoDataService";
            this._adoDataService.Text = "Connect to ADO.NET data service (Astoria)";
            this._toolTip.SetToolTip(this._adoDataService, "Choose this mode to enable WebGrid to retrieve data from\r\nspecified ADO.NET data s" +
                    "ervice address, perform data \r\nbinding, and render the data in the client side" +
                    ".\r\n");
            this._adoDataService.UseVisualStyleBackColor = true;
            this._adoDataService.CheckedChanged += new System.EventHandler(this._dataSourceType_CheckedChanged);
            // 
            // _wcfService
            // 
            this._wcfService.AutoSize = true;
            this._wcfService.Location = new System.Drawing.Point(26, 66);
            this._wcfService.Name = "_wcfService";
            this._wcfService.Size = new System.Drawing.Size(325, 17);
            this._wcfService.TabIndex = 1;
            this._wcfService.TabStop = true;
            this._wcfService.Tag = "WcfService";
            this._wcfService.Text = "Connect to Windows Communication Foundation (WCF) service";
            this._toolTip.SetToolTip(this._wcfService, "Choose this mode to enable WebGrid to retrieve data from\r\nspecified WCF service ad" +
                    "dress, perform data binding, and\r\nrender the data in the client side.\r\n");
            this._wcfService.UseVisualStyleBackColor = true;
            this._wcfService.CheckedChanged += new System.EventHandler(this._dataSourceType_CheckedChanged);
            // 
            // _webService
            // 
            this._webService.AutoSize = true;
            this._webService.Location = new System.Drawing.Point(26, 43);
            this._webService.Name = "_webService";
            this._webService.Size = new System.Drawing.Size(140, 17);
            this._webService.TabIndex = 1;
            this._webService.TabStop = true;
            this._webService.Tag = "WebService";
            this._webService.Text = "Connect to Web service";
            this._toolTip.SetToolTip(this._webService, "Choose this mode to enable WebGrid to retrieve data from\r\nspecified Web service a" +
                    "ddress, perform data binding, and\r\nrender the data in the client side.");
            this._webService.UseVisualStyleBackColor = true;
            this._webService.CheckedChanged += new System.EventHandler(this._dataSourceType_CheckedChanged);
            // 
            // _serverDataSource
            // 
            this._serverDataSource.AutoSize = true;
            this._serverDataSource.Location = new System.Drawing.Point(26, 20);
            this._serverDataSource.Name = "_serverDataSource";
            this._serverDataSource.Size = new System.Drawing.Size(413, 17);
            this._serverDataSource.TabIndex = 1;
            this._serverDataSource.TabStop = true;
            this._serverDataSource.Tag = "ServerDataSource";
            this._serverDataSource.Text = "Reuse server datasource assigned in either DataSourceID or DataSource property";
            this._toolTip.SetToolTip(this._serverDataSource, resources.GetString("_serverDataSource.ToolTip"));
            this._serverDataSource.UseVisualStyleBackColor = true;
            this._serverDataSource.CheckedChanged += new System.EventHandler(this._dataSourceType_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 168);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(163, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Client service configuration:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Data source type:";
            // 
            // _toolTip
            // 
            this._toolTip.AutoPopDelay = 8000;
            this._toolTip.InitialDelay = 500;
            this._toolTip.ReshowDelay = 100;
            // 
            // DataSourceAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this._clientBindingPanel);
            this.Controls.Add(this._clientMode);
            this.Controls.Add(this._serverMode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "DataSourceAdvanced";
            this.Size = new System.Drawing.Size(433, 500);
            this._clientBindingPanel.ResumeLayout(false);
            this._clientBindingPanel.PerformLayout();
            this._clientConfig.ResumeLayout(false);
            this._clientConfig.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
