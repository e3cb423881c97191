/*
 * WebGrid is an ASP.NET data-list control that turns a bound data source into a tree of
 * WebGridTable objects, renders it through WebGridControlRenderer and answers in-page callbacks
 * ("fly postbacks") posted in the form field "wgr". The constructor reads the licence state and
 * hooks Init and PreRender. HandleInit restores cached data and, when the wgr request names this
 * grid, switches it into callback mode so the page's PreRender replaces the page output with the
 * handler's XML. OnLoad applies the layout and raises InitializeDataSource, and DataBind hands the
 * source to GridCallbackHandler, which the licence check creates. The data source is kept in the
 * page cache or the session under CacheStoreName, and LoadViewState replays the client state
 * posted in "name_VS". Design-time helpers save and load the table tree and layout, keep custom
 * editors listed in list.xml, rebuild structure from DataSet relations and export the grid.
 */
using System;
using System.IO;
using System.Xml;
using System.Web;
using System.Web.UI;
using System.Drawing;
using System.Data;
using System.Text;
using System.Collections;
using System.Web.UI.WebControls;
using System.Web.Caching;
using System.Configuration;
using Microsoft.Win32;
using System.ComponentModel;
using System.Collections.Specialized;
using DataDynamics.ActiveReports;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace NorroRa.WebUI.WebGrid
{
	[		
		System.ComponentModel.DefaultEvent("InitializeDataSource"),
		ToolboxData("<{0}:WebGrid runat=server></{0}:WebGrid>"),
		DesignerAttribute(typeof(WebGridDesigner)),
		DefaultProperty("LayoutSettings")
	]	
	public partial class WebGrid : System.Web.UI.WebControls.BaseDataList, IPostBackEventHandler, IPostBackDataHandler, INamingContainer
	{		
		private const bool defaultEmbeddedResource = true;
		private const int defaultPageSize = 50;
		private const RestorationLevel defaultRestorationLevel = RestorationLevel.High;
		/// <summary>
		/// Created by EnsureLicense, so DataBind, ProcessFlyPostBack, the virtual-load counts and
		/// the DataSource setter all need EnsureLicense to have run first; HandleInit and the id
		/// constructor both call it before anything else.
		/// </summary>
		internal GridCallbackHandler callbackHandler;
		/// <summary>
		/// Makes EnsureLicense run its body once per grid instance; later calls return at once.
		/// </summary>
		internal bool licenseChecked = false;
		internal WebGridControlRenderer renderer = null;
		internal WebGridDesigner designer = null;
		internal LayoutSet layoutSet = null;
		internal WebGridTable webGridTable = null;
		internal bool useEmbeddedResource = true;
		internal int pageSize = 50;
		private CacheItemRemovedCallback cacheRemovedCallback = null;
		internal string customActionData = "";
		/// <summary>
		/// The client-side name: UniqueID with every ':' turned into '_', set by EnsureLicense. It
		/// prefixes the hidden state field ("name_VS"), ends the cache key and is compared with the
		/// id attribute of a callback request.
		/// </summary>
		internal string name = "";
		/// <summary>
		/// Set only in HandleInit when the posted wgr request carries this grid's name; while set,
		/// base OnLoad, the normal Render and the DataBind calls in OnInitializeDataSource are
		/// skipped.
		/// </summary>
		internal bool isFlyPostBack = false;
		internal bool initialFlyPostBack = false;
		internal bool requireDesignerRefresh = false;
		/// <summary>
		/// Lets LoadClientState apply the posted client state once per instance, however often
		/// LoadViewState runs.
		/// </summary>
		internal bool isLoadCompleted = false;
		/// <summary>
		/// Guard that lets OnInitializeDataSource do its work once; ClearCachedDataSource and
		/// RebindDataSource reset it so the data source can be initialized again.
		/// </summary>
		internal bool isInitCompleted = false;
		internal ArrayList selRowRevIndexes = new ArrayList();
		internal bool trialExpired = false;
		internal ArrayList selRowIndexes = new ArrayList();
		internal bool isFirstLoad = true;
		internal int flyPostBackDataOffset = 0;
		/// <summary>
		/// Sliding expiration used when the DataSource setter adds the data to the page cache;
		/// SetCacheControl changes it, but only for entries added afterwards.
		/// </summary>
		internal TimeSpan cacheDuration = TimeSpan.FromMinutes(5.0);
		internal System.Web.Caching.CacheItemPriority cachePriority = CacheItemPriority.BelowNormal;
		/// <summary>
		/// Filled only by OnInitializeDataSource in Custom virtual load mode, where handlers read
		/// RequestedRows and report TotalDataSourceRows, which GetVirtualRowCount returns.
		/// </summary>
		public CustomVirtualLoad VirtualLoadArgs = null;
		internal RestorationLevel stateRestorationLevel = RestorationLevel.High;
		internal WebGridCustomEditorCollection customEditors = null;
		/// <summary>
		/// Holds the result of converting a "C1" data source in ResolveDataMember, so later calls
		/// reuse it instead of converting again; ClearCachedDataSource drops it.
		/// </summary>
		internal object cachedDataSource = null;
		private ProductInfo productInfo = null;
		internal ClientSideAction clientSideAction = null;
		/// <summary>
		/// "None" until a callback arrives; ProcessFlyPostBack sets it from the request's action
		/// attribute, and OnLoad blanks it briefly for Refresh actions.
		/// </summary>
		internal string flyPostBackAction = "None";
		internal bool allowAutoDataCaching = true;
		internal CacheStorage dataCacheStorage = CacheStorage.PageCache;
		internal bool hasBeenBound= false;
		internal string cacheKeyName = "";
		internal SelectedObject selectedObject = null;
		internal bool isRowSelected = false;
		/// <summary>
		/// Captured when the callback reply starts, so GetPageObject can still return the page
		/// after the page's controls have been cleared.
		/// </summary>
		internal Page cachedPage = null;
		internal PostBackHandler postBackHandler = new PostBackHandler();
		/// <summary>
		/// Raw value posted under the grid's ID; RaisePostDataChangedEvent splits it and hands the
		/// parts to postBackHandler.
		/// </summary>
		internal string postDataValue = "";
		/// <summary>
		/// Backing store of DataSource. HandleInit writes cached data here directly rather than
		/// through the setter, so restoring from the cache does not add it to the cache again.
		/// </summary>
		internal object dataSourceValue = null;
		/// <summary>
		/// Built once by GetAllCustomEditors and reused afterwards, so editors added to list.xml or
		/// CustomEditors after the first call are not seen by this instance.
		/// </summary>
		private WebGridCustomEditorCollection allCustomEditors = null;
		/// <summary>
		/// Starts at NoLicense; LoadAssemblyProductInfo and the PreRender key checks may raise it,
		/// and EnsureLicense, Render and the chart's LicenseType read it.
		/// </summary>
		internal LicenseStat licenseStat = LicenseStat.NoLicense;

		public WebGrid()
		{
			// The licence state is read from the registry before any event handler is attached, so
			// Init and Render already see the result.
			LoadAssemblyProductInfo(ProductInformation.ProductRoot, ProductInformation.ProductKey);
			PreRender += new EventHandler(this.WebGrid_PreRender);
			Init += new EventHandler(HandleInit);
		}
		
		public WebGrid(string id):this()
		{
			ID = id;
			string productRoot = ProductInformation.ProductRoot;
			LoadAssemblyProductInfo(productRoot, ProductInformation.ProductKey);
			// Running the check here, right after ID is set, also creates the callback handler and
			// the client name, so a grid built in code can be bound before its Init event fires.
			EnsureLicense();
		}
		
		protected override void OnLoad(EventArgs e)
		{
			// Every table without a layout gets the grid's layout before InitializeLayout handlers
			// run, so they edit settings that the tables actually share.
			ApplyLayoutToTables(null);
			OnInitializeLayout(LayoutSettings);

			string action = "";
			// For Refresh and RefreshAll callbacks the action reads as empty while the data source
			// is initialized and is put back afterwards, so the reply still sees it; any other
			// action, such as "More", stays visible to the handlers.
			if(FlyPostBackAction == "Refresh" || FlyPostBackAction == "RefreshAll")
			{
				action = FlyPostBackAction;
				flyPostBackAction = "";
			}
			OnInitializeDataSource(DataSource);
			if(action != "")
				flyPostBackAction = action;

			// The base OnLoad, which raises the Load event, runs only on ordinary requests;
			// callback code can raise it through CallBaseOnLoad instead.
			if(!IsFlyPostBack)
				base.OnLoad(e);
		}

		/// <summary>
		/// Raises the base Load handling with null event arguments for callers outside the normal
		/// page cycle, since OnLoad skips it during a callback.
		/// </summary>
		internal void CallBaseOnLoad()
		{
			base.OnLoad(null);
		}

		internal void HandleInit(object sender,System.EventArgs e)
		{
			// The licence check runs first because it creates callbackHandler and the client name
			// that everything below relies on.
			EnsureLicense();
			if(DesignMode)
				return;

			HttpRequest request = Page.Request;
			// A first, non-postback visit discards earlier cached data unless the layout asks to
			// reuse it, so a fresh page load binds current data.
			if(!LayoutSettings.AlwaysUseCachedDataOnFirstLoad && !Page.IsPostBack)
				ClearCachedDataSource();

			if(allowAutoDataCaching && IsDataCached())
				dataSourceValue = RetrieveCachedData();

			// Requests without a body, such as a plain GET, need no callback handling.
			if(request.ContentLength <= 0)
				return;

			// A post without the wgr field is an ordinary postback; the shared postback flag is
			// cleared so other controls do not treat it as a callback.
			if(request.Form["wgr"] == null)
			{
				IntersoftControls.SetPostBack(false);
				return;
			}

			// The request text is restored with DecodeRequestData, and with XmlResolver set to
			// null the document resolves no external resources while it is parsed.
			string requestXml = DecodeRequestData(request.Form["wgr"].ToString());
			XmlDocument requestDoc = new XmlDocument();
			requestDoc.XmlResolver = null;
			bool isValidXml = true;
			try
			{
				requestDoc.LoadXml(requestXml);
			}
			catch(XmlException)
			{
				isValidXml = false;
			}
			// A wgr value that is not well-formed XML is handled like an ordinary postback rather
			// than failing the page.
			if(!isValidXml)
			{
				IntersoftControls.SetPostBack(false);
				return;
			}

			IntersoftControls.SetPostBack(true);
			XmlNode requestNode = requestDoc.SelectSingleNode("//request");
			// The shared flag is set before this test, so a callback aimed at another grid on the
			// page still counts as a callback; only the grid whose name matches the request id
			// goes on to answer it.
			if(requestNode.Attributes.GetNamedItem("id").Value != name)
				return;

			IntersoftControls.SetPostBackGrid(this);
			isFlyPostBack = true;
			// The reply is produced in the page's PreRender, after Load handlers have bound the
			// data, by HandleFlyPostBackResponse.
			Page.PreRender += new EventHandler(this.HandleFlyPostBackResponse);
			ProcessFlyPostBack();
		}

		/// <summary>
		/// Chooses the total row count the client scrolls over. Self-referencing tables answer
		/// first: load-on-demand uses the handler's RowCount, otherwise the root's ungrouped row
		/// count. Otherwise Disabled gives the root row count, LargeData the handler's
		/// SelectedRowIndex, Custom the total the InitializeDataSource handler reported, and any
		/// other mode -1.
		/// </summary>
		internal int GetVirtualRowCount()
		{
			if(RootTable.SelfReferencingSettings.Enabled)
			{
				if(RootTable.SelfReferencingSettings.LoadOnDemand)
				{
					return callbackHandler.RowCount;
				}
				return RootTable.ungroupedRowsRoot.Count;
			}
			if(LayoutSettings.VirtualLoadMode == VirtualLoadMode.Disabled)
			{
				return RootTable.ungroupedRowsRoot.Count;
			}
			if(LayoutSettings.VirtualLoadMode == VirtualLoadMode.LargeData)
			{
				return callbackHandler.SelectedRowIndex;
			}
			if(LayoutSettings.VirtualLoadMode == VirtualLoadMode.Custom)
			{
				return VirtualLoadArgs.TotalDataSourceRows;
			}
			return -1;
		}

		/// <summary>
		/// With paging on, both branches return VirtualPageSize; without it, a self-referencing
		/// table returns the handler's SelectedRowIndex and a flat table returns all its root rows,
		/// so one page holds everything.
		/// </summary>
		internal int GetVirtualPageSize()
		{
			if(RootTable.SelfReferencingSettings.Enabled)
			{
				if(LayoutSettings.PagingMode != PagingMode.None)
					return LayoutSettings.VirtualPageSize;
				return callbackHandler.SelectedRowIndex;
			}
			if(LayoutSettings.PagingMode != PagingMode.None)
				return LayoutSettings.VirtualPageSize;
			return RootTable.ungroupedRowsRoot.Count;
		}

		internal void ProcessFlyPostBack()
		{
			// The wgr field was checked for well-formed XML in HandleInit; it is decoded and
			// parsed again here so the handler gets the raw request text before the action is
			// read.
			callbackHandler.RequestXml = DecodeRequestData(Page.Request.Form["wgr"]);
			callbackHandler.Initialize(null);
			XmlDocument requestDoc = new XmlDocument();
			requestDoc.XmlResolver = null;
			requestDoc.LoadXml(callbackHandler.RequestXml);
			XmlNode requestNode = requestDoc.SelectSingleNode("//request");
			flyPostBackAction = requestNode.Attributes.GetNamedItem("action").Value;
			// For "More" the startRow attribute goes into PageNumber, which OnInitializeDataSource
			// in Custom mode reads as the number of rows already requested; for "LoadSelfRefChild"
			// the parent value is kept as ColumnKey for loading that parent's children.
			if(flyPostBackAction == "More")
			{
				callbackHandler.PageNumber = int.Parse(requestNode.Attributes.GetNamedItem("startRow").Value);
			}
			else if(flyPostBackAction == "LoadSelfRefChild")
			{
				callbackHandler.ColumnKey = requestNode.Attributes.GetNamedItem("parentValue").Value;
			}
		}

		internal void EnsureLicense()
		{
			if(licenseChecked)
				return;

			// The dialogs and exceptions apply only when the grid is sited in a designer (Site not
			// null) and the state is not Full; a grid running in a page skips straight to naming.
			if(licenseStat != LicenseStat.Full && base.Site != null)
			{
				if(licenseStat != LicenseStat.Trial)
				{
					// Without a trial state the designer shows a message and the check throws, so
					// name and callbackHandler stay unset and licenseChecked stays false.
					System.Windows.Forms.MessageBox.Show("Design-time license is not found or not valid. You should NOT use WebGrid.NET in design-time environment as in License Agreement.", string.Intern(StringCodec.TextDecoder.Decode("", 281144282)));
					throw new Exception(string.Intern(StringCodec.TextDecoder.Decode("", 559023260)));
				}
				// With a trial state the licence dialog is shown unless the licence key is "Beta";
				// a "Beta" key instead fails once today is later than the product's install date.
				if(ProductInformation.LicenseKey != "Beta")
				{
					LicenseDialog dialog = new LicenseDialog();
					dialog.LicenseStatus = licenseStat;
					dialog.ParentGrid = this;
					dialog.ShowDialog();
					dialog.Dispose();
				}
				else if(DateTime.Today > ProductInformation.InstallDate)
				{
					throw new Exception("Beta period for this product has expired.");
				}
			}

			// Colons from nested naming containers are replaced so the name can serve as a client
			// element id and as part of the cache key.
			name = this.UniqueID;
			if(name != null && name != "")
				name = name.Replace(":", "_");

			// One callback handler per grid, since this line is reached once per instance.
			callbackHandler = new GridCallbackHandler(this);
			licenseChecked = true;
		}

		[Browsable(false),
		Description("Returns ClientSideAction class."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ClientSideAction ClientAction
		{
			get
			{
				// Created on first use and kept, so every caller shares one ClientSideAction for
				// this grid.
				if(clientSideAction == null)
					clientSideAction = new ClientSideAction(this);
				return clientSideAction;
			}
		}

		[Category("Behavior"),
		Description("Returns whether this WebGrid instance invokes OnTheFly postback."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public bool IsFlyPostBack
		{
			get
			{
				return isFlyPostBack;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Description("Returns the action name of current FlyPostBack request."),
		Browsable(false),
		Category("Behavior")]
		public string FlyPostBackAction
		{
			get
			{
				return flyPostBackAction;
			}
		}

		[Description("Specifies whether data caching is automatically handled by the control."),
		Category("Behavior"),
		DefaultValue(true)]
		public bool AllowAutoDataCaching
		{
			get
			{
				return allowAutoDataCaching;
			}
			set
			{
				allowAutoDataCaching = value;
			}
		}

		[DefaultValue(null),
		Description(""),
		NotifyParentProperty(true),
		Category("Appearance"),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public LayoutSet LayoutSettings
		{
			get
			{
				// The layout is created on first read and linked back to this grid; a layout
				// assigned through the setter gets its grid link on the next read.
				if(layoutSet == null)
					layoutSet = new LayoutSet();
				if(layoutSet.Grid == null)
					layoutSet.grid = this;
				return layoutSet;
			}
			set
			{
				layoutSet = value;
			}
		}

		[TypeConverter(typeof(ExpandableObjectConverter)),
		DefaultValue(null),
		Browsable(false),
		Category("Data"),
		NotifyParentProperty(true),
		Description(""),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public WebGridTable RootTable
		{
			get
			{
				// Each read repairs the links from the root table to the layout and from the
				// layout to the grid, so a table assigned through the setter or loaded from a file
				// is connected before use.
				if(webGridTable == null)
					webGridTable = new WebGridTable();
				if(webGridTable.layout == null)
					webGridTable.layout = LayoutSettings;
				if(webGridTable.layout.Grid == null)
					webGridTable.layout.grid = this;
				return webGridTable;
			}
			set
			{
				webGridTable = value;
			}
		}

		internal bool EmbeddedResource
		{
			get
			{
				return useEmbeddedResource;
			}
			set
			{
				useEmbeddedResource = value;
			}
		}

		internal int GridPageSize
		{
			get
			{
				return pageSize;
			}
			set
			{
				pageSize = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never),Browsable(false)]
		public override string CssClass
		{
			// Always empty and ignores assignment; the grid's look comes from LayoutSettings
			// instead.
			get
			{
				return "";
			}
			set
			{
			}
		}

		[DefaultValue(CacheStorage.PageCache),
		Category("Behavior"),
		Description("Specifies where to store the data cache.")]
		public CacheStorage DataCacheStorage
		{
			get
			{
				return dataCacheStorage;
			}
			set
			{
				dataCacheStorage = value;
			}
		}

		[DefaultValue(RestorationLevel.High),
		NotifyParentProperty(true),
		Description("Specifies the level of control's state restoration. See help for more information."),
		Category("Behavior")]
		public RestorationLevel StateRestorationLevel
		{
			get
			{
				return stateRestorationLevel;
			}
			set
			{
				stateRestorationLevel = value;
			}
		}

		[PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		Description(""),
		DefaultValue(null),
		Browsable(false)]
		public WebGridCustomEditorCollection CustomEditors
		{
			get
			{
				if(customEditors == null)
					customEditors = new WebGridCustomEditorCollection();
				return customEditors;
			}
		}

		internal void SetCustomEditors(WebGridCustomEditorCollection editors)
		{
			// Replaces the grid-level editors; a list already built by GetAllCustomEditors keeps
			// the entries it had.
			customEditors = editors;
		}

		internal WebGridControlRenderer GetRenderer()
		{
			// One renderer per grid, created on first request and reused by PreRender and Render.
			if(renderer != null)
				return renderer;
			renderer = new WebGridControlRenderer(this);
			return renderer;
		}

		private void WebGrid_PreRender(object sender,System.EventArgs e)
		{
			if(renderer == null)
				renderer = GetRenderer();

			if(Page == null)
				return;

			// Registering for raise-event and post data makes ASP.NET call RaisePostBackEvent and
			// LoadPostData on this grid on the next postback, and asking for a postback reference
			// makes the page emit its postback script.
			Page.RegisterRequiresRaiseEvent(this);
			Page.RegisterRequiresPostBack(this);
			Page.GetPostBackEventReference(this);

			// At run time with no licence found, a key set on RuntimeLicenseKey is checked first;
			// only when that property is empty is the "<product key>.RuntimeLicenseKey"
			// application setting checked. A match raises the state to RuntimeOnly.
			if(!DesignMode && licenseStat == LicenseStat.NoLicense)
			{
				if(runtimeLicenseKey != "")
				{
					if(editableCheckSum(ProductInformation.SignatureBytes, runtimeLicenseKey))
						licenseStat = LicenseStat.RuntimeOnly;
				}
				else
				{
					string key = GetAppSetting("RuntimeLicenseKey");
					if(key != null && editableCheckSum(ProductInformation.SignatureBytes, key))
						licenseStat = LicenseStat.RuntimeOnly;
				}
			}

			// Scripts and styles are registered on each non-callback and callback request alike;
			// the culture data is added only when some table can add, edit or delete rows or a
			// column uses a calendar editor, since only those need it on the client.
			renderer.RegisterClientScripts(Page);
			renderer.RenderCommonStyle(Page);
			renderer.PrepareComboEditors(null);
			renderer.PrepareCustomEditors(null);
			if(CanAddOrEditRows() || HasCalendarEditors(null))
				renderer.RegisterCultureXml(Page);
			renderer.RegisterLanguageScript(Page);
			renderer.RegisterCustomEditorScripts(Page);
		}

		protected override void Render(HtmlTextWriter output)
		{
			// In the designer the notices are skipped and the grid renders; at run time NoLicense
			// writes an unlicensed notice instead of the grid, and Trial writes an expiry notice
			// when the "Beta" date has passed or trialExpired is set. Full and RuntimeOnly render
			// normally.
			if(!DesignMode)
			{
				if(licenseStat == LicenseStat.NoLicense)
				{
					output.Write("<span style='color:red; font-family: verdana; font-size: 8pt; font-weight:bold'> WebGrid.NET Enterprise Edition - Unlicensed version</span>");
					output.Write("<br><span style='color:navy; font-family: verdana; font-size: 8pt'>The system is unable to find the license needed to run this component.</span>");
					output.Write("<br><span style='color:navy; font-family: verdana; font-size: 8pt'>For more information about the License Agreement of this component, please visit <a href='http://www.vendor.example'>Intersoft Website</a> or send email to <a href='mailto:accounts@vendor.example'>Intersoft Accounts Dept</a></span>");
					return;
				}
				if(licenseStat == LicenseStat.Trial)
				{
					if(ProductInformation.LicenseKey == "Beta")
					{
						if(DateTime.Today > ProductInformation.InstallDate)
						{
							output.Write("<span style='color:red; font-family: verdana; font-size: 8pt; font-weight:bold'> WebGrid.NET Enterprise Edition - Beta period has expired.</span>");
							output.Write("<br><span style='color:navy; font-family: verdana; font-size: 8pt'>For more information on final release of this product, please visit <a href='http://www.vendor.example'>http://www.vendor.example</a> or send your inquiry to sales@vendor.example</span>");
							return;
						}
					}
					else if(trialExpired)
					{
						output.Write("<span style='color:red; font-family: verdana; font-size: 8pt; font-weight:bold'> WebGrid.NET Enterprise Edition - Trial period has expired.</span>");
						output.Write("<br><span style='color:navy; font-family: verdana; font-size: 8pt'>The system is unable to find the design time license needed to use this component.</span>");
						output.Write("<br><span style='color:navy; font-family: verdana; font-size: 8pt'>For more information to order this product, please visit <a href='http://www.vendor.example'>http://www.vendor.example</a> or send your inquiry to sales@vendor.example</span>");
						return;
					}
				}
			}

			// During a callback the page's output has been replaced by the callback reply, so
			// nothing is rendered here.
			if(!isFlyPostBack)
				GetRenderer().Render(output);
		}

		protected override System.Object SaveViewState()
		{
			// With view state off nothing is saved and LoadViewState receives no list.
			bool viewState = EnableViewState;
			if(viewState == false)
				return null;
			
			// State list layout: index 0 Enabled, 1 Visible, 2 the base state; LoadViewState reads
			// only indexes 0 and 2.
			ArrayList myState = new ArrayList();
			myState.Add(this.Enabled);
			myState.Add(this.Visible);
			myState.Add(base.SaveViewState());
			
			// A hidden grid is not rendered, so its layout XML is written as a script block
			// together with a hidden "name_VS" field that a client script fills from that XML;
			// LoadClientState then finds the grid's state on the next postback.
			if(this.Visible == false)
			{
				GridRenderer gridRenderer = new GridRenderer(this);
				gridRenderer.WriteLayoutSettings();
				Page page = GetPageObject();
				page.RegisterHiddenField(name + "_VS", "");
				page.RegisterClientScriptBlock("WG_Core","<script language='JScript.Encode' src='"+layoutSet.scriptDirectory+"WebGrid_Core.jse'></script>");
				page.RegisterClientScriptBlock("WGInvisible", gridRenderer.Output2 + "\n<script language='JScript'>var objVS = document.getElementById('" + name + "_VS'); objVS.value = encwgr(document.getElementById('" + name + "_xml').xml);</script>");
			}
			
			return myState;
		}

		protected override void LoadViewState(Object savedState)
		{
			bool viewState = EnableViewState;
			// A saved list is unpacked by index; any other saved value is handed to the base class
			// as it is.
			if(viewState == true)
			{
				if(savedState is ArrayList)
				{
					ArrayList myState = (ArrayList)savedState;

					this.Enabled = bool.Parse(myState[0].ToString());
					if(myState[2] != null)
						base.LoadViewState(myState[2]);
				}
				else
				{                    
					base.LoadViewState(savedState);
				}
			}
			// The posted client state is applied even when view state is disabled, since it
			// arrives in its own form field.
			LoadClientState();
		}

		/// <summary>
		/// Data binds the grid.
		/// </summary>
		public override void DataBind()
		{
			// Binding at design time is skipped; the designer works from structure retrieved with
			// RetrieveStructure instead.
			if(DesignMode)
				return;

			OnInitializeLayout(LayoutSettings);

			// The grid binds through the callback handler with the base DataMember; hasBeenBound
			// records that this happened on the request.
			callbackHandler.BindDataSource(DataSource, base.DataMember);
			hasBeenBound = true;
		}

		[Category("Behavior"),
		Description("")]
		public event LayoutEventHandler InitializeLayout;		
		public virtual bool OnInitializeLayout(LayoutSet layout)
		{
			// Each LayoutSet raises InitializeLayout once: the IsInitialized flag is set before
			// the handlers run, so a second call, or a call from inside a handler, returns false
			// at once.
			if(layout.IsInitialized)
				return false;

			layout.IsInitialized = true;
			if(InitializeLayout != null)
			{
				// Create the event data class.
				LayoutEventArgs myLayoutEventArgs = new LayoutEventArgs(layout);

				// Iterate each delegate (event handler) in the invocation list!
				InitializeLayout(this, myLayoutEventArgs);

				// The result is the handlers' ReturnValue; with no handler attached it is false.
				return myLayoutEventArgs.ReturnValue;
			}
			return false;
		}

		[Category("Behavior"),
		Description("")]
		public event TableEventHandler InitializeTable;
		public virtual bool OnInitializeTable(WebGridTable table)
		{
			// Unlike InitializeLayout this has no once-only guard: every call raises the event.
			if(InitializeTable != null)
			{
				// Create the event data class.
				TableEventArgs myTableEventArgs = new TableEventArgs(table);
				InitializeTable(this, myTableEventArgs);

				return myTableEventArgs.ReturnValue;
			}
			
			return false;
		}

		[Category("Behavior"),
		Description("")]
		public event ButtonClickEventHandler ButtonClick;
		public virtual bool OnButtonClick(WebGridTable table,WebGridColumn column,string cellValue)
		{
			if(ButtonClick != null)
			{
				// Create the event data class.
				ButtonEventArgs myButtonEventArgs = new ButtonEventArgs(table, column,cellValue);

				// Iterate each delegate (event handler) in the invocation list!
				ButtonClick(this, myButtonEventArgs);

				return myButtonEventArgs.ReturnValue;
			}
			return false;
		}

		[Category("Behavior"),
		Description("")]
		public event DataSourceEventHandler InitializeDataSource;
		public virtual bool OnInitializeDataSource(object dataSource)
		{
			// A second call in the same request returns false at once; ClearCachedDataSource and
			// RebindDataSource reset the guard.
			if(isInitCompleted)
				return false;
			else
				isInitCompleted = true;

			if(InitializeDataSource != null)
			{
				// When auto caching is on and cached data exists, InitializeDataSource handlers
				// are not raised: the cached data, already restored into DataSource by HandleInit,
				// is bound directly, outside callbacks.
				if(AllowAutoDataCaching && GetCachedDataSource() != null)
				{
					if(!isFlyPostBack)
						DataBind();
					return false;
				}

				// In Custom mode the handlers learn how many rows to return. Example with
				// VirtualPageSize 20: a first visit requests 20; a postback uses the handler's
				// PageNumber, 20 when it is 0; a "More" callback with startRow 40 adds a page,
				// requesting 40 + 20 = 60.
				if(LayoutSettings.VirtualLoadMode == VirtualLoadMode.Custom)
				{
					VirtualLoadArgs = new CustomVirtualLoad();
					if(!Page.IsPostBack)
					{
						VirtualLoadArgs.RequestedRows = LayoutSettings.VirtualPageSize;
					}
					else
					{
						VirtualLoadArgs.RequestedRows = callbackHandler.PageNumber;
						if(VirtualLoadArgs.RequestedRows == 0)
							VirtualLoadArgs.RequestedRows = LayoutSettings.VirtualPageSize;

						if(IsFlyPostBack && FlyPostBackAction == "More")
						{
							CustomVirtualLoad crvlSize = VirtualLoadArgs;
							int cVRLSize = crvlSize.RequestedRows;
							int lPageSize = LayoutSettings.VirtualPageSize;
							crvlSize.RequestedRows = cVRLSize + lPageSize;
						}
					}
				}

				// Create the event data class.
				DataSourceEventArgs myDataSourceEventArgs = new DataSourceEventArgs(dataSource);
				
				// Iterate each delegate (event handler) in the invocation list!
				InitializeDataSource(this, myDataSourceEventArgs);

				// A handler may replace the data source; the setter converts data readers and
				// other enumerables into a DataSet and re-caches the result.
				DataSource = myDataSourceEventArgs.DataSource;
				if(!isFlyPostBack)
				{
					DataBind();
				}
				return myDataSourceEventArgs.ReturnValue;
			}

			// With no handler attached, only an ordinary postback rebinds here; a first visit
			// relies on the page calling DataBind itself.
			if(Page.IsPostBack && !isFlyPostBack)
			{
				DataBind();
			}
			return false;
		}
		[Category("Behavior"),Description("")]
		public event DataSourceEventHandler PrepareDataBinding;
		public virtual bool OnPrepareDataBinding(object dataSource)
		{
			if(PrepareDataBinding != null)
			{
				// Create the event data class.
				DataSourceEventArgs myDataSourceEventArgs = new DataSourceEventArgs(dataSource);

				// Iterate each delegate (event handler) in the invocation list!
				PrepareDataBinding(this, myDataSourceEventArgs);

				return myDataSourceEventArgs.ReturnValue;
			}
			return false;
		}

		[Category("Behavior"),
		Description("")]
		public event RowEventHandler InitializeRow;
		[Category("Behavior"),
		Description("")]
		public event CellEventHandler InitializeCell;
		[Category("Behavior"),
		Description("")]
		public event ColumnEventHandler InitializeColumn;

		
		[Category("Behavior"),
		Description("")]
		public event ChildTableDataSourceEventHandler InitializeChildTableDataSource;
		[Category("Behavior"),
		Description("")]
		public event ChildTableDataSourceEventHandler InitializeSelfReferenceDataSource;
		[Category("Behavior"),
		Description("")]
		public event PostBackEventHandler InitializePostBack;
		[Category("Behavior"),
		Description("")]
		public event CustomSortEventHandler CustomSort;
		[Category("Behavior"),
		Description("")]
		public event CustomFilterEventHandler CustomFilter;
		[Category("Behavior"),
		Description("")]
		public event CustomAggregateEventHandler CustomAggregate;
		[Category("Behavior"),
		Description("")]
		public event AddRowEventHandler AddRow;
		[Category("Behavior"),
		Description("")]
		public event UpdateRowEventHandler UpdateRow;
		[Category("Behavior"),
		Description("")]
		public event DeleteRowEventHandler DeleteRow;
		[Category("Behavior"),
		Description("")]
		public event ExportEventHandler Export;
		/// <summary>
		/// With no handler attached this returns true, so ExportGrid runs the built-in exporter; a
		/// handler can name the output file and return false to produce the export itself.
		/// </summary>
		public virtual bool OnExport(WebGridTable table,object dataSource,DynARInfo reportInfo,ref string outputFile)
		{
			if(Export != null)
			{
				ExportEventArgs myExportEventArgs = new ExportEventArgs(table, dataSource, reportInfo);

				// Iterate each delegate (event handler) in the invocation list!
				Export(this, myExportEventArgs);

				// A handler that leaves OutputFileName null keeps the caller's file name.
				if(myExportEventArgs.OutputFileName != null)
				{
					//set file name that will be exportd
					outputFile = myExportEventArgs.OutputFileName;
				}

				return myExportEventArgs.ReturnValue;
			}
			return true;
		}

		#region Virtual Methods
		/// <summary>
		/// The row-change raisers return true when no handler is attached, whereas the Initialize
		/// raisers return false.
		/// </summary>
		public virtual bool OnUpdateRow(WebGridRow row)
		{
			if(UpdateRow != null)
			{
				RowEventArgs myRowEventArgs = new RowEventArgs(row);

				// Iterate each delegate (event handler) in the invocation list!
				UpdateRow(this, myRowEventArgs);

				return myRowEventArgs.ReturnValue;
			}
			return true;
		}

		public virtual bool OnDeleteRow(WebGridRow row)
		{
			if(DeleteRow != null)
			{
				RowEventArgs myRowEventArgs = new RowEventArgs(row);

				// Iterate each delegate (event handler) in the invocation list!
				DeleteRow(this, myRowEventArgs);

				return myRowEventArgs.ReturnValue;
			}
			return true;
		}
		#endregion
		[Category("Behavior"),
		Description("")]
		public event ExportCompletedEventHandler ExportCompleted;
		public virtual bool OnExportCompleted(string outputFile,Stream outputStream,Exception exp)
		{
			// The result is true whether or not handlers are attached, so handlers cannot change
			// it.
			if(ExportCompleted != null)
			{
				ExportCompletedEventArgs e = new ExportCompletedEventArgs(outputFile,outputStream,exp);
				ExportCompleted(this,e);
			}

			return true;
		}

		[Category("Behavior"),
		Description("")]
		public event PrepareExportExecuteEventHandler PrepareExportExecute;
		
		public virtual bool OnPrepareExportExecute(ActiveReport report)
		{
			if(PrepareExportExecute != null)
			{
				PrepareExportExecuteEventArgs e = new PrepareExportExecuteEventArgs(report);
				PrepareExportExecute(this,e);
			}

			return true;
		}
		#region Virtual Methods
		public virtual bool OnAddRow(WebGridRow row)
		{
			if(AddRow != null)
			{
				RowEventArgs myRowEventArgs = new RowEventArgs(row);

				// Iterate each delegate (event handler) in the invocation list!
				AddRow(this, myRowEventArgs);

				return myRowEventArgs.ReturnValue;
			}
			return true;
		}

		public virtual bool OnCustomSort(WebGridTable table,object dataSource,WebGridGroupCollection sorts)
		{
			// Handlers are raised only for tables whose AutomaticSort is off; otherwise, or with
			// no handler, the result is true.
			if(!table.AutomaticSort && CustomSort != null)
			{
				// Create the event data class.
				SortEventArgs mySortEventArgs = new SortEventArgs(table, dataSource, sorts);

				// Iterate each delegate (event handler) in the invocation list!
				CustomSort(this, mySortEventArgs);

				return mySortEventArgs.ReturnValue;
			}
			return true;
		}

		public virtual bool OnCustomFilter(WebGridTable table,object dataSource,WebGridFilterCollection filters)
		{
			// As with sorting, handlers are raised only when the table's AutomaticFilter is off.
			if(table.AutomaticFilter == false && CustomFilter != null)
			{
				// Create the event data class.
				FilterEventArgs myFilterEventArgs = new FilterEventArgs(table, dataSource, filters);

				// Iterate each delegate (event handler) in the invocation list!
				CustomFilter(this, myFilterEventArgs);

				return myFilterEventArgs.ReturnValue;
			}
			return true;
		}

		public virtual bool OnInitializePostBack(WebGrid grid,object dataSource,XmlDocument request,string action)
		{
			if(InitializePostBack != null)
			{
				// Create the event data class.
				PostbackEventArgs myPostbackEventArgs = new PostbackEventArgs(grid, dataSource, request, action);

				// Iterate each delegate (event handler) in the invocation list!
				InitializePostBack(this, myPostbackEventArgs);
				// Whatever a handler leaves in CustomActionData replaces the grid's custom action
				// data, which ApplyClientStateXml also fills from the client state.
				customActionData = myPostbackEventArgs.CustomActionData;

				return myPostbackEventArgs.ReturnValue;
			}
			return false;
		}

		public virtual bool OnInitializeChildTableDataSource(WebGridTable childTable,object dataSource,string parentConstraints,string customReqData)
		{
			if(InitializeChildTableDataSource != null)
			{
				// Create the event data class.
				ChildTableDataSourceEventArgs myChildTableDataSourceEventArgs = new ChildTableDataSourceEventArgs(childTable, dataSource,parentConstraints, customReqData);

				// Iterate each delegate (event handler) in the invocation list!
				InitializeChildTableDataSource(this, myChildTableDataSourceEventArgs);

				return myChildTableDataSourceEventArgs.ReturnValue;
			}
			return false;
		}

		public virtual bool OnInitializeSelfReferenceDataSource(WebGridTable table,object dataSource,string parentConstraints,string customReqData)
		{
			if(InitializeSelfReferenceDataSource != null)
			{
				// Create the event data class.
				ChildTableDataSourceEventArgs myChildTableDataSourceEventArgs = new ChildTableDataSourceEventArgs(table, dataSource,parentConstraints, customReqData);

				// Iterate each delegate (event handler) in the invocation list!
				InitializeSelfReferenceDataSource(this, myChildTableDataSourceEventArgs);

				return myChildTableDataSourceEventArgs.ReturnValue;
			}
			return false;
		}

		public virtual bool OnInitializeRow(WebGridRow row)
		{
			if(InitializeRow != null)
			{
				// Create the event data class.
				RowEventArgs myRowEventArgs = new RowEventArgs(row);

				// Iterate each delegate (event handler) in the invocation list!
				InitializeRow(this, myRowEventArgs);

				return myRowEventArgs.ReturnValue;
			}
			return false;
		}

		public virtual bool OnInitializeCell(WebGridCell cell)
		{
			if(InitializeCell != null)
			{
				// Create the event data class.
				CellEventArgs myCellEventArgs = new CellEventArgs(cell);

				// Iterate each delegate (event handler) in the invocation list!
				InitializeCell(this, myCellEventArgs);

				return myCellEventArgs.ReturnValue;
			}
			return false;
		}

		public virtual bool OnInitializeColumn(WebGridColumn col)
		{
			if(InitializeColumn != null)
			{
				// Create the event data class.
				ColumnEventArgs myColumnEventArgs = new ColumnEventArgs(col);

				// Iterate each delegate (event handler) in the invocation list!
				InitializeColumn(this, myColumnEventArgs);

				return myColumnEventArgs.ReturnValue;
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Returns the handler's AggregateResult, or null when no handler is attached.
		/// </summary>
		public virtual object OnCustomAggregate(WebGridColumn col,WebGridRowCollection rows,string type)
		{
			if(CustomAggregate != null)
			{
				// Create the event data class.
				CustomAggregateArgs myAggEventArgs = new CustomAggregateArgs(col, rows, type);

				// Iterate each delegate (event handler) in the invocation list!
				CustomAggregate(this, myAggEventArgs);

				return myAggEventArgs.AggregateResult;
			}
			return null;
		}

		protected override void CreateControlHierarchy(bool useDataSource)
		{
			object dataSource = null;
			int itemCount = -1;
			// Only the item count is kept in ViewState here; no child controls are built, since
			// the renderer writes the grid's markup itself.
			if(!useDataSource)
			{
				itemCount = (int)base.ViewState["ItemCount"];
				if(itemCount != -1)
				{
					dataSource = new DataItemCollection(itemCount);
				}
			}
			else
			{
				dataSource = DataSource;
			}
			if(useDataSource)
			{
				ViewState["ItemCount"] = (dataSource == null) ? -1 : itemCount;
			}
		}

		protected override void PrepareControlHierarchy()
		{
			if(!this.HasControls())
			{
				return;
			}
		}

		public bool IsDataCached()
		{
			bool isCached = false;

			// The storage chosen by DataCacheStorage is the only one checked; data cached in the
			// other storage is not seen.
			if(DataCacheStorage == CacheStorage.PageCache)
			{
				if(Page.Cache.Get(CacheStoreName) != null)
					isCached = true;
			}
			else
			{
				if(Page.Session[CacheStoreName] != null)
					isCached = true;
			}

			return isCached;
		}

		/// <summary>
		/// Built once per instance from the lower-cased page path, the session id and the client
		/// name, e.g. "/shop/orders.aspx", session "abc" and name "WebGrid1" give
		/// "/shop/orders.aspx_abc_WebGrid1". It reads the session id even for page-cache storage,
		/// so the page needs a session.
		/// </summary>
		internal string CacheStoreName
		{
			get
			{
				if(cacheKeyName == "")
				{
					cacheKeyName = Page.Request.CurrentExecutionFilePath.ToLower() + "_" + Page.Session.SessionID + "_" + name;
				}
				return cacheKeyName;
			}
		}

		internal object RetrieveCachedData()
		{
			// Returns null when nothing is stored under the key.
			if(DataCacheStorage == CacheStorage.PageCache)
				return Page.Cache.Get(CacheStoreName);

			return Page.Session[CacheStoreName];
		}

		public object GetCachedDataSource()
		{
			return RetrieveCachedData();
		}

		public void ClearCachedDataSource()
		{			
			// Failures while removing the entry are swallowed so clearing never stops the page,
			// and the init guard is reset in any case so the next OnInitializeDataSource runs
			// again.
			try
			{
				if(DataCacheStorage == CacheStorage.PageCache)
					Page.Cache.Remove(CacheStoreName);
				else
					Page.Session.Remove(CacheStoreName);
	
				cachedDataSource = null;
			}
			catch{}

			isInitCompleted = false;
		}

		public SelectedObject RetrieveClientLastSelectedObject()
		{
			// Returns the object restored from the client state or set by SetSelectedObject; null
			// until either happens.
			return selectedObject; 
		}

		public void SetSelectedObject(SelectedObject selObj)
		{
			selectedObject = selObj; 
		}

		public void SetFocus()
		{
			// Only records the request; the renderer is expected to read isRowSelected when
			// writing the selection.
			isRowSelected = true;
		}
		
		public override Page Page
		{
			get
			{
				// A grid that has no page of its own yet falls back to the page of its topmost
				// parent.
				if(base.Page != null)
					return base.Page;

				return GetPageObject();
			}
			set
			{
				base.Page = value;
			}
		}
		protected internal Page GetPageObject()
		{
			if(base.Page != null)
				return base.Page;

			// After a callback reply has started, the captured page is returned.
			if(cachedPage != null)
				return cachedPage;

			Control ctrl = this;
			while(ctrl.Parent != null)
			{
				ctrl = ctrl.Parent;
			}

			// Only a parent chain ending in a control other than this grid is used; a
			// free-standing grid gets null.
			if(ctrl != this && ctrl.Page != null)
				return ctrl.Page;

			return null;
		}

		internal void HandleFlyPostBackResponse(object sender, System.EventArgs e)
		{
			// The page is cached first because clearing the page's controls below would otherwise
			// leave no way to find it.
			cachedPage = Page;
			Page.Response.Clear();
			Page.Response.ClearHeaders();
			Page.Response.ClearContent();
			// Clearing the page's controls leaves the callback reply as the only output; when that
			// throws, the controls and their direct children are hidden instead, two levels deep.
			try
			{
				Page.Controls.Clear();
			}
			catch
			{
				foreach(Control ctrl in Page.Controls)
				{
					ctrl.Visible = false;
					if(ctrl.HasControls())
					{
						foreach(Control childCtrl in ctrl.Controls)
						{
							childCtrl.Visible = false;
						}
					}
				}
			}
			// The reply is XML, written while the callback handler binds the data source.
			Page.Response.ContentType = "text/xml";
			callbackHandler.BindDataSource(DataSource, base.DataMember);
		}

		internal string DecodeRequestData(string requestData)
		{
			// A missing field decodes to an empty string. The ampersand marker becomes an escaped
			// entity, not a bare '&', because the result is parsed as XML: "a$isamp;b" becomes
			// "a&amp;b".
			if(requestData == null)
				return "";

			string decoded = requestData.Replace("$islt;", "<");
			decoded = decoded.Replace("$isamp;", "&amp;");
			decoded = decoded.Replace("$islt2;", "&lt;");
			return decoded;
		}

		/// <summary>
		/// Reverses EncodeRequestData for text values, e.g. "a$isltd;b$isplus;c" becomes
		/// "a&lt;b+c". Unlike DecodeRequestData it turns the ampersand marker into a bare '&amp;'.
		/// </summary>
		public string DecodeChars(string request)
		{
			string decoded = request.Replace("$islt;", "<");
			decoded = decoded.Replace("$isamp;", "&");
			decoded = decoded.Replace("$isgtd;", ">");
			decoded = decoded.Replace("$isltd;", "<");
			decoded = decoded.Replace("$isplus;", "+");
			decoded = decoded.Replace("$isquot;", "\"");
			return decoded;
		}

		internal string EncodeRequestData(string textData)
		{
			// '<' is replaced before '&' and the markers contain no '&', so a value such as
			// "a<b&c" becomes "a$isltd;b$isamp;c" and DecodeChars restores it exactly.
			string encoded = textData.Replace("<", "$isltd;");
			encoded = encoded.Replace("&", "$isamp;");
			encoded = encoded.Replace(">", "$isgtd;");
			encoded = encoded.Replace("+", "$isplus;");
			encoded = encoded.Replace("\"", "$isquot;");
			return encoded;
		}

		internal void ApplyLayoutToTables(WebGridTable table)
		{
			// With no table given the walk starts at RootTable; reading it also creates the
			// layout, so layoutSet is set before child tables are filled.
			if(table == null)
				table = RootTable;

			// Only tables without a layout get the grid's layout; tables that already have one
			// keep it, and the walk descends through every child table.
			if(table.layout == null)
				table.layout = layoutSet;

			if(table.HasChildTable)
			{
				foreach(WebGridTable childTable in table.childTables)
				{
					ApplyLayoutToTables(childTable);
				}
			}
		}

		internal void HandleCacheItemRemoved(string key, object value, CacheItemRemovedReason reason)
		{
			value = null;
		}

		protected void ApplyRootTableXml(XmlDocument document)
		{
			// The root is found by its isRootTable attribute; if the client calls it by another
			// name, the root is renamed and its caption set to that name before its settings are
			// applied.
			XmlNode tableNode = document.SelectSingleNode("//table[@isRootTable='True']");
			string tableName = tableNode.Attributes.GetNamedItem("name").Value;
			if(tableName != RootTable.Name)
			{
				RootTable.tableName = tableName;
				RootTable.caption = tableName;
			}
			ApplyTableNodeXml(RootTable, tableNode);
		}

		protected void ApplyChildTablesXml(WebGridTable table, XmlDocument document)
		{
			// Tables are matched by their parentTblName attribute. A known table only gets its
			// node settings here; an unknown one is created, added under its parent with the
			// posted position, and given its columns, visibility, sorts and filters. The walk then
			// continues with that table's own children.
			XmlNodeList tableNodes = document.SelectNodes("//table[@parentTblName='" + table.Name + "']");
			if(tableNodes != null && tableNodes.Count > 0)
			{
				foreach(XmlNode tableNode in tableNodes)
				{
					string tableName = tableNode.Attributes.GetNamedItem("name").Value;
					if(GetTableByName(tableName) != null)
					{
						ApplyTableNodeXml(GetTableByName(tableName), tableNode);
					}
					else
					{
						WebGridTable childTable = new WebGridTable();
						childTable.Name = tableName;
						ApplyTableNodeXml(childTable, tableNode);
						childTable.layout = layoutSet;
						table.ChildTables.Add(childTable);
						childTable.position = int.Parse(tableNode.Attributes.GetNamedItem("position").Value);
						ApplyColumnsXml(childTable, document);
						ApplyColumnStateXml(childTable, document);
						ApplySortXml(childTable, document);
						ApplyFilterXml(childTable, document);
					}
					ApplyChildTablesXml(GetTableByName(tableName), document);
				}
			}
		}

		protected void ApplySortXml(WebGridTable table, XmlDocument document)
		{
			// Every column is first marked unsorted, so columns missing from the posted list lose
			// their sort.
			XmlNode sortNode = document.SelectSingleNode("//table[@name='" + table.Name + "']/sortColumns");
			foreach(WebGridColumn col in table.columns)
			{
				col.IsSorted = false;
				col.SortOrder = SortOrder.None;
			}

			WebGridGroupCollection sorts = new WebGridGroupCollection();
			sorts.SetTable(table);
			foreach(XmlNode columnNode in sortNode.ChildNodes)
			{
				WebGridGroup group = new WebGridGroup();
				group.table = table;
				string columnName = columnNode.Attributes.GetNamedItem("columnName").Value;
				// An existing sort entry for the column is reused, keeping its other settings;
				// entries naming no known column are skipped.
				if(table.SortedColumns.GetNamedItem(columnName) != null)
					group = table.SortedColumns.GetNamedItem(columnName);
				group.ColumnMember = columnName;
				if(group.ColumnMember == "" || group.column == null)
					continue;

				string sortOrder = columnNode.Attributes.GetNamedItem("sortOrder").Value;
				// Any posted order other than the three names becomes None.
				if(sortOrder == "Ascending")
					group.SortOrder = SortOrder.Ascending;
				else if(sortOrder == "Descending")
					group.SortOrder = SortOrder.Descending;
				else if(sortOrder == "Disabled")
					group.SortOrder = SortOrder.Disabled;
				else
					group.SortOrder = SortOrder.None;

				sorts.Add(group);
			}
			table.SetSortedColumns(sorts);

			// Sorts of child tables are replaced only in hierarchical mode, following each table's
			// children.
			if(table.HasChildTable && layoutSet.Hierarchical)
			{
				foreach(WebGridTable childTable in table.childTables)
				{
					ApplySortXml(childTable, document);
				}
			}
		}

		protected void ApplyFilterXml(WebGridTable table, XmlDocument document)
		{
			XmlNode filterNode = document.SelectSingleNode("//table[@name='" + table.Name + "']/filterColumns");
			WebGridFilterCollection filters = new WebGridFilterCollection();
			filters.CorrectRefs(table);
			// Filters are rebuilt from the posted list; a column whose filter is absent from the
			// list has no filter afterwards.
			foreach(XmlNode columnNode in filterNode.ChildNodes)
			{
				WebGridFilter filter = new WebGridFilter();
				filter.table = table;
				string columnName = columnNode.Attributes.GetNamedItem("columnName").Value;
				if(table.FilteredColumns.GetNamedItem(columnName) != null)
					filter = table.FilteredColumns.GetNamedItem(columnName);
				filter.ColumnMember = columnName;
				if(filter.column == null)
					continue;

				try
				{
					// A missing filterText node leaves an empty filter text rather than failing.
					filter.FilterText = columnNode.SelectSingleNode("filterText").InnerText;
				}
				catch
				{
					filter.FilterText = "";
				}
				// The filter type is posted as its integer value and cast to ColumnFilterType.
				filter.FilterType = (ColumnFilterType)int.Parse(columnNode.Attributes.GetNamedItem("filterType").Value);
				filters.Add(filter);
			}
			table.SetFilteredColumns(filters);
		}

		/// <summary>
		/// Width of the area left of the data cells. Example: a child table (22) with two grouped
		/// columns (2 × 16 = 32) in hierarchical mode (22) and row headers on with RowHeaderWidth
		/// 20 gives 22 + 32 + 22 + 20 = 96; an expandable preview row adds RowHeaderWidth once
		/// more.
		/// </summary>
		internal int GetRowHeaderWidth(WebGridTable table)
		{
			int width = 0;
			if(!table.IsRootTable)
				width += 22;

			width = width + table.GroupedColumns.Count * 16;
			if(layoutSet.Hierarchical)
				width += 22;

			if(table.RowHeaders == RowHeaders.Yes || (table.RowHeaders == RowHeaders.NotSet && layoutSet.RowHeaders == RowHeaders.Yes))
				width = width + layoutSet.RowHeaderWidth;

			if(table.PreviewRowVisible && table.PreviewRowSettings.Expandable)
				width = width + layoutSet.RowHeaderWidth;

			return width;
		}

		internal void DistributeColumnWidths(WebGridTable table, int gridWidth)
		{
			int totalWidth = 0;
			int checkBoxWidth = 0;
			// Tables laid out with column sets keep their widths. The space shared out is the grid
			// width less the row header area and 20 more.
			int availableWidth = gridWidth - GetRowHeaderWidth(table) - 20;
			if(table.IsUseColumnSet)
				return;

			foreach(WebGridColumn col in table.Columns)
			{
				// Only visible check-box columns not hidden by grouping are set aside; every other
				// column, check box or not, counts toward totalWidth.
				if(col.ColumnType == ColumnType.CheckBox && col.Visible &&
					!(col.IsGrouped && layoutSet.HideColumnsWhenGrouped == HideColumns.Yes))
				{
					checkBoxWidth += Convert.ToInt32(col.Width.Value);
					continue;
				}
				totalWidth += Convert.ToInt32(col.Width.Value);
			}
			availableWidth -= checkBoxWidth;

			// Check-box columns keep their width; the others share the space in proportion.
			// Example: grid 800, headers 40, one visible 30-wide check box: 800 - 40 - 20 - 30 =
			// 710; columns of 100 and 300 become 177.5 and 532.5, which Convert.ToInt32 rounds to
			// the even integers 178 and 532.
			foreach(WebGridColumn col in table.Columns)
			{
				if(col.ColumnType == ColumnType.CheckBox)
					continue;

				double percent = col.Width.Value / totalWidth * 100d;
				int width = Convert.ToInt32(percent / 100d * availableWidth);
				col.Width = new Unit(width);
			}
		}

		internal void LoadClientState()
		{
			string clientState = Page.Request.Form[name + "_VS"];
			// An empty field means no state to apply; isLoadCompleted keeps the state from being
			// applied twice.
			if(clientState == "")
				return;
			if(isLoadCompleted)
				return;

			clientState = DecodeRequestData(clientState);
			if(clientState == "")
				return;

			XmlDocument stateDoc = new XmlDocument();
			stateDoc.XmlResolver = null;
			stateDoc.LoadXml(clientState);
			// The root is applied first because it may be renamed, and the column, sort and filter
			// steps look the table up by its name; child tables are read only in hierarchical
			// mode.
			ApplyRootTableXml(stateDoc);
			ApplyClientStateXml(stateDoc);
			ApplyLayoutXml(stateDoc);
			ApplyColumnsXml(RootTable, stateDoc);
			ApplyColumnStateXml(RootTable, stateDoc);
			ApplySortXml(RootTable, stateDoc);
			ApplyFilterXml(RootTable, stateDoc);
			if(layoutSet.Hierarchical)
				ApplyChildTablesXml(RootTable, stateDoc);

			isLoadCompleted = true;
		}

		/// <summary>
		/// Names are normalized before matching: spaces become "x0020x" and underscores are
		/// dropped, e.g. "Order Details" is looked up as "Orderx0020xDetails" and "Order_Lines" as
		/// "OrderLines".
		/// </summary>
		public WebGridTable GetTableByName(string name)
		{
			if(name.IndexOf(" ") >= 0)
				name = name.Replace(" ", "x0020x");
			if(name.IndexOf("_") >= 0)
				name = name.Replace("_", "");

			if(RootTable.Name == name)
				return RootTable;

			return FindTableByName(name, RootTable);
		}

		/// <summary>
		/// Depth-first search: a table is tested before its children, and the first match found is
		/// returned.
		/// </summary>
		private WebGridTable FindTableByName(string tableName, WebGridTable table)
		{
			if(table.Name == tableName)
				return table;

			if(table.childTables == null)
				return null;

			foreach(WebGridTable childTable in table.childTables)
			{
				WebGridTable found = FindTableByName(tableName, childTable);
				if(found != null)
					return found;
			}
			return null;
		}

		private string UnescapeHtml(string text)
		{
			text = text.Replace("&lt;", "<");
			text = text.Replace("&gt;", ">");
			return text;
		}

		public void SetCacheControl(TimeSpan duration, CacheItemPriority priority)
		{
			// Affects only entries the DataSource setter adds after this call.
			cacheDuration = duration;
			cachePriority = priority;
		}

		public bool IsKeyValuesEqual(ArrayList keyValues1, ArrayList keyValues2)
		{
			// A null list on either side compares unequal; otherwise values compare by their
			// ToString text, so the integer 5 and the string "5" are equal, and null entries equal
			// only null entries.
			if(keyValues1 == null || keyValues2 == null)
				return false;
			if(keyValues1.Count != keyValues2.Count)
				return false;

			for(int i = 0; i < keyValues1.Count; i++)
			{
				if((keyValues1[i] == null) != (keyValues2[i] == null))
					return false;
				if(keyValues1[i] != null && keyValues1[i].ToString() != keyValues2[i].ToString())
					return false;
			}
			return true;
		}

		public void RebindDataSource()
		{
			// Resetting the guard makes InitializeDataSource run again even when it already ran on
			// this request.
			isInitCompleted = false;
			OnInitializeDataSource(null);
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			if(eventArgument == null)
				return;

			// The argument is split on ':' and its first two parts are handed to the postback
			// handler, e.g. "A:B" passes "A" and "B"; parts after a second colon are dropped.
			string[] args = eventArgument.Split(new char[]{':'});
			if(args == null)
				return;

			postBackHandler.HandlePostBack(this, args[0], args[1]);
		}

		public bool LoadPostData(string postDataKey, NameValueCollection values)
		{
			// The value is read by the control's ID rather than the key ASP.NET passes, and the
			// result is true so that RaisePostDataChangedEvent is called.
			postDataValue = values[this.ID];
			return true;
		}

		public virtual void RaisePostDataChangedEvent()
		{
			if(postDataValue != null && postDataValue != "")
			{
				string[] postData = postDataValue.Split(new char[]{'\u0004'});
				postBackHandler.HandlePostData(this, postData);
			}
		}

		#region Checks wether grid is in designMode
		internal new bool DesignMode
		{
			get
			{
				// A site decides first; without one, an attached designer means design mode, and
				// last the page's site decides.
				if(Site != null)
					return Site.DesignMode;

				if( designer != null)
					return true;
				
				if(Page!= null && Page.Site != null)
					return Page.Site.DesignMode;

				return false;
			}
		}
		#endregion

		#region DataSource
		[DefaultValue(null)]
		override public object DataSource
		{
			get
			{
				return dataSourceValue;
			}
			set
			{
				dataSourceValue = value;

				// DataView, DataSet and DataTable are kept as given. SqlDataReader and
				// OleDbDataReader sources are read into a table inside a DataSet named
				// "DataSetDR1", other enumerables outside a "C1" namespace into one named
				// "DataSetIE1"; both conversions turn hierarchical mode off.
				DataView _dv = dataSourceValue as DataView;

				if(_dv == null && !(dataSourceValue is DataSet) && !(dataSourceValue is DataTable))
				{
					if(dataSourceValue is System.Data.SqlClient.SqlDataReader || dataSourceValue is System.Data.OleDb.OleDbDataReader)
					{
						layoutSet.Hierarchical = false;
						
						DataTable tempDTable = callbackHandler.DataReaderToTable(dataSourceValue);
						DataSet tempDSet = new DataSet("DataSetDR1");
						tempDSet.Tables.Add(tempDTable);

						dataSourceValue = tempDSet;
					}
					else if(dataSourceValue is System.Collections.IEnumerable && dataSourceValue.GetType().Namespace.IndexOf("C1") == -1)
					{
						layoutSet.Hierarchical = false;

						DataTable tempDTable = callbackHandler.EnumerableToTable((IEnumerable)dataSourceValue);
						DataSet tempDSet = new DataSet("DataSetIE1");
						tempDSet.Tables.Add(tempDTable);

						dataSourceValue = tempDSet;
					}
				}

				// At design time and with auto caching off, the value is not cached.
				if(Site != null && Site.DesignMode)
					return;
				if(!AllowAutoDataCaching)
					return;

				// The previous entry is removed first, since Cache.Add does not replace an
				// existing entry; assigning null therefore only clears the cache.
				if(IsDataCached())
				{
					ClearCachedDataSource();
				}
				if(dataSourceValue == null)
					return;

				if(DataCacheStorage == CacheStorage.PageCache)
				{
					cacheRemovedCallback = new CacheItemRemovedCallback(HandleCacheItemRemoved);
					// DateTime.MaxValue means no absolute expiration, so the entry lives while it
					// is used within cacheDuration and may be dropped earlier under memory
					// pressure at cachePriority.
					Page.Cache.Add(CacheStoreName, dataSourceValue, null, DateTime.MaxValue, cacheDuration, cachePriority, cacheRemovedCallback);
					return;
				}
				Page.Session.Add(CacheStoreName, dataSourceValue);
			}
		}
		#endregion

		internal string CustomEditorsWebPath
		{
			get
			{
				// Custom editors are kept in the "CustomEditors/" folder under the layout's script
				// directory.
				return LayoutSettings.ScriptDirectory + "CustomEditors/";
			}
		}

		internal string ResolveEditorPath(string editorPath)
		{
			// A path starting with '/' is returned as it is; a bare name such as "Rating" becomes
			// the editors folder plus "Rating/"; an empty path gives the editors folder itself.
			if(editorPath != "")
			{
				if(editorPath.Substring(0,1) == "/")
					return editorPath;
				return CustomEditorsWebPath + editorPath + "/";
			}
			return CustomEditorsWebPath;
		}

		internal string MapServerPath(string virtualPath)
		{
			string fileSystemPath = "";
			// In the designer there is no request to map against, so the first path segment is
			// looked up as a web server virtual directory: "/app/scripts/x" takes "app" (the slash
			// is assumed to be at index 0) and, when found, yields that folder plus "\scripts\x".
			// At run time Server.MapPath is used.
			if(DesignMode)
			{
				IISManager manager = new IISManager();
				manager.Connect();
				string virtualDirectory = "";
				int firstSlash = virtualPath.IndexOf("/", 0);
				int secondSlash = virtualPath.IndexOf("/", 1);
				virtualDirectory = virtualPath.Substring(firstSlash + 1, secondSlash - 1);
				bool found = manager.CekVirtualDirectory(virtualDirectory, ref fileSystemPath);
				manager.Disconnect();
				if(!found)
					return fileSystemPath;
				fileSystemPath = fileSystemPath + "\\" + virtualPath.Substring(secondSlash + 1).Replace("/", "\\");
			}
			else
			{
				fileSystemPath = Page.Server.MapPath(virtualPath);
			}
			return fileSystemPath;
		}

		public WebGridCustomEditorCollection GetAllCustomEditors()
		{
			// The list is built once, in the order installed, designer-level and grid-level
			// editors, and then returned unchanged on later calls.
			if(allCustomEditors == null)
			{
				allCustomEditors = new WebGridCustomEditorCollection();
				allCustomEditors.AddFromCollection(GetInstalledCustomEditors());
				allCustomEditors.AddFromCollection(GetDesignerLevelCustomEditors());
				allCustomEditors.AddFromCollection(GetGridLevelCustomEditors());
			}
			return allCustomEditors;
		}

		internal void RemoveInstalledEditor(WebGridCustomEditor cedit)
		{
			string csPath = MapServerPath(CustomEditorsWebPath);
			string installPath = csPath + "\\list.xml";
			bool del = false;
			XmlDocument doc = new XmlDocument();
			doc.Load(installPath);
			// Only entries without an installer attribute are removed, and the file is saved after
			// each removal; the editor's .wce file is deleted only when an entry was removed.
			foreach(XmlNode xe in doc.DocumentElement.ChildNodes)
			{
				if(xe.Attributes.GetNamedItem("name").Value == cedit.Name)
				{
					if(xe.Attributes.GetNamedItem("installer") != null)
						continue;

					del = true;
					doc.DocumentElement.RemoveChild(xe);
					doc.Save(installPath);
				}
			}
			if(del == true)
				File.Delete(csPath+"\\"+cedit.Name+".wce");
		}

		internal void AddInstalledEditor(WebGridCustomEditor cedit)
		{
			string csPath = MapServerPath(CustomEditorsWebPath);
			string installPath = csPath + "\\list.xml";
			bool exists = false;
			XmlDocument doc = new XmlDocument();
			doc.Load(installPath);
			// A name already used by an installer-provided entry is refused with an exception; an
			// existing designer-level entry is kept and only its .wce file is rewritten below,
			// while a new name gets a list entry first.
			foreach(XmlNode xe in doc.DocumentElement.ChildNodes)
			{
				if(xe.Attributes.GetNamedItem("name").Value == cedit.Name)
				{
					exists = true;
					if(xe.Attributes.GetNamedItem("installer") == null)
						continue;

					throw new Exception("Control with name '"+cedit.Name+"' already exist in Installed Custom Editors. Please use another name.");
				}
			}
			if(exists == false)
			{
				XmlNode xn = doc.CreateNode(XmlNodeType.Element,"CustomEditor","");
				AddXmlAttribute(doc,xn,"name",cedit.Name);
				AddXmlAttribute(doc,xn,"filename",cedit.Name+".wce");
				doc.DocumentElement.AppendChild(xn);
				doc.Save(installPath);
			}

			cedit.SaveControlFile(csPath+"\\"+cedit.Name+".wce");
		}

		internal void AddXmlAttribute(XmlDocument doc,XmlNode xn,string name,string val)
		{
			XmlAttribute xa = doc.CreateAttribute(name);
			xa.Value = val;
			xn.Attributes.Append(xa);
		}

		public WebGridCustomEditorCollection GetUtilizedCustomEditors(WebGridTable table)
		{
			WebGridCustomEditorCollection myCEs = new WebGridCustomEditorCollection();

			// Each custom editor named by a column with EditType Custom is added once per table,
			// looked up among all known editors; child tables are searched recursively and their
			// editors appended.
			foreach(WebGridColumn col in table.Columns)
			{
				if(col.EditType != EditType.Custom)
				{
					continue;
				}

				if(myCEs.GetNamedItem(col.CustomEditorName)==null)
					myCEs.Add(GetCustomEditorByName(col.CustomEditorName));
			}
			foreach(WebGridTable child in table.ChildTables)
			{
				myCEs.AddFromCollection(GetUtilizedCustomEditors(child));
			}
			return myCEs;
		}

		public WebGridCustomEditorCollection GetInstalledCustomEditors()
		{
			string csPath = MapServerPath(CustomEditorsWebPath);
			string installPath = csPath + "\\list.xml";
			
			WebGridCustomEditorCollection installedEdit = new WebGridCustomEditorCollection();
			XmlDocument doc = new XmlDocument();
			doc.Load(installPath);
			
			// Entries carrying an installer attribute are the installed editors; that installer
			// name is kept in ExtraValue.
			foreach(XmlNode xe in doc.DocumentElement.ChildNodes)
			{
				if(xe.Attributes.GetNamedItem("installer") != null)
				{
					WebGridCustomEditor cs = new WebGridCustomEditor();
					cs.LoadFromControlFile(csPath+"\\"+xe.Attributes.GetNamedItem("filename").Value);
					cs.ExtraValue = xe.Attributes.GetNamedItem("installer").Value;
					installedEdit.Add(cs);
				}
			}

			return installedEdit;
		}

		public WebGridCustomEditorCollection GetDesignerLevelCustomEditors()
		{
			string csPath = MapServerPath(CustomEditorsWebPath);
			string installPath = csPath + "\\list.xml";
			
			WebGridCustomEditorCollection installedEdit = new WebGridCustomEditorCollection();
			XmlDocument doc = new XmlDocument();
			doc.Load(installPath);
						
			// Entries without an installer attribute are the designer-level editors, with
			// ExtraValue left empty.
			foreach(XmlNode xe in doc.DocumentElement.ChildNodes)
			{
				if(xe.Attributes.GetNamedItem("installer") == null)
				{
					WebGridCustomEditor cs = new WebGridCustomEditor();
					cs.LoadFromControlFile(csPath+"\\"+xe.Attributes.GetNamedItem("filename").Value);
					cs.ExtraValue = "";
					installedEdit.Add(cs);
				}
			}
			
			return installedEdit;
		}

		public WebGridCustomEditorCollection GetGridLevelCustomEditors()
		{
			return CustomEditors;
		}

		public WebGridCustomEditor GetCustomEditorByName(string name)
		{
			WebGridCustomEditorCollection customEditors = GetAllCustomEditors();
			return customEditors.GetNamedItem(name);
		}

		internal string GetAppSetting(string key)
		{
			// Keys are prefixed with GetProductInfoKey: with the product information shown,
			// "RuntimeLicenseKey" is read as "NorroRa.v3_5.RuntimeLicenseKey". A missing setting
			// returns "", never null.
			NameValueCollection appSettings = ConfigurationSettings.AppSettings;
			string val;
			string keyName = GetProductInfoKey() + "." + key;
			val = appSettings.Get(keyName);
			if( val != null )
				return val; 

			return "";
		}

		internal bool CanAddOrEditRows()
		{
			// Grid-wide add, edit or delete settings answer first; otherwise each table is
			// checked, descending through child tables until one allows a change.
			if(layoutSet.AllowAddNew == AddNew.Yes)
				return true;
			if(layoutSet.AllowEdit == Edit.Yes)
				return true;
			if(layoutSet.AllowDelete == Delete.Yes)
				return true;

			return CanTableAddOrEdit(RootTable);
		}
		internal bool CanTableAddOrEdit(WebGridTable table)
		{
			AddNew an = table.AllowAddNew;
			if(an == AddNew.Yes)
				return true;
			if(table.AllowEdit == Edit.Yes)
				return true;
			Delete del = table.AllowDelete;
			if(del == Delete.Yes)
				return true;
			foreach(object o in table.ChildTables)
			{
				WebGridTable child = (WebGridTable)o;
				if(CanTableAddOrEdit(child))
					return true;
			}
			return false;
		}

		internal bool HasPreviewOrColumnSets(WebGridTable table)
		{
			// True as soon as any table in the tree uses column sets or shows preview rows.
			if(table.IsUseColumnSet || table.PreviewRowVisible)
				return true;

			foreach(object o in table.ChildTables)
			{
				WebGridTable child = (WebGridTable)o;
				if(HasPreviewOrColumnSets(child))
					return true;
			}
			return false;
		}

		internal bool HasCalendarEditors(WebGridTable table)
		{
			// With no table given the search starts at the root; a calendar edit type or a
			// calendar filter editor on any column in the tree counts.
			if(table == null)
			{
				table = RootTable;
			}

			foreach(object o in table.Columns)
			{
				WebGridColumn col = (WebGridColumn)o;
				if(col.EditType == EditType.CalendarCombo || col.EditType == EditType.CalendarDropdown)
				{
					return true;
				}
				if(col.FilterEditType == FilterEditType.CalendarCombo)
				{
					return true;
				}
			}

			foreach(object o in table.ChildTables)
			{
				WebGridTable childTable = (WebGridTable)o;
				if(HasCalendarEditors(childTable))
				{
					return true;
				}
			}
			return false;
		}

		internal bool HasMultilineEditors(WebGridTable table)
		{
			foreach(object o in table.Columns)
			{
				WebGridColumn col = (WebGridColumn)o;
				if(col.EditType == EditType.MultilineTextbox)
				{
					return true;
				}
			}

			foreach(object o in table.ChildTables)
			{
				WebGridTable child = (WebGridTable)o;
				if(HasMultilineEditors(child))
					return true;
			}
			return false;
		}

		internal bool HasNestedRows(WebGridTable table)
		{
			if(table == null)
			{
				table = RootTable;
			}

			// Grouped columns or a nested child table with grouped columns make rows nested; child
			// tables alone do not, since only grouping returns true.
			if(table.groupedColumns != null && table.groupedColumns.Count > 0)
				return true;

			if(table.childTables != null && table.childTables.Count > 0)
			{
				foreach(WebGridTable childTable in table.childTables)
				{
					if(HasNestedRows(childTable))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// This saves the tables structures to a particular file.
		/// </summary>
		/// <param name="fileName">Specify file name..</param>
		public void SaveTablesStructure(string fileName)
		{
			// Writes the current table tree to a new file, replacing any file of that name.
			System.IO.Stream stream = File.Open(fileName, FileMode.Create);
			SaveTablesStructure(stream);
			stream.Close();
		}

		/// <summary>
		/// This saves the tables structures to a particular stream.
		/// </summary>
		/// <param name="stream">stream where to save the tables structure.</param>
		public void SaveTablesStructure(System.IO.Stream stream)
		{
			BinaryFormatter bf = new BinaryFormatter();
			// Serializes the root table field as it stands, with its columns, child tables and
			// settings; LoadTablesStructure reads the same format.
			bf.Serialize(stream, webGridTable);
		}
		/// <summary>
		/// This method saves the WebGrid layout to a particular file.
		/// </summary>
		/// <param name="fileName">Specify file name..</param>
		public void SaveLayout(string fileName)
		{
			System.IO.Stream stream = File.Open(fileName, FileMode.Create);
			SaveLayout(stream);
			stream.Close();
		}
		/// <summary>
		/// This method saves the WebGrid layout to a particular stream.
		/// </summary>
		/// <param name="stream">stream where to save WebGrid layout.</param>
		public void SaveLayout(System.IO.Stream stream)
		{
			BinaryFormatter bf = new BinaryFormatter();
			// The simple assembly name is written into the stream; LoadLayout reads with the same
			// setting.
			bf.AssemblyFormat = FormatterAssemblyStyle.Simple ;
			bf.Serialize(stream, layoutSet);
		}
		/// <summary>
		/// This method loads the Tables Structure from a particular stream.
		/// </summary>
		/// <param name="stream">stream from where to load the tables structure.</param>
		public void LoadTablesStructure(System.IO.Stream stream)
		{
			BinaryFormatter bf = new BinaryFormatter();
			WebGridTable webTable = null;
			try
			{
				// At design time a bad file only shows messages; at run time the exception is
				// thrown again.
				webTable = (WebGridTable)bf.Deserialize(stream);
			}
			catch (Exception e) 
			{
				if(DesignMode)
				{
					System.Windows.Forms.MessageBox.Show("Error during Table deserialization. Make sure you specified correct Table Structure File.");
					System.Windows.Forms.MessageBox.Show(e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.InnerException.ToString());
				}
				else
				{
					throw e;
				}
			}

			// The loaded tree's back-references to its tables, layout and parents are set again
			// before it replaces the root.
			InitializeTableTree(webTable);

			webGridTable = webTable;
		}
		/// <summary>
		/// This loads the tables structures from a particular file.
		/// </summary>
		/// <param name="fileName">file that contains the tables structure.</param>
		public void LoadTablesStructure(string fileName)
		{
			System.IO.Stream stream = null;
			try
			{
				stream = File.Open(fileName, FileMode.Open);
			}
			catch (Exception e) 
			{
				if(DesignMode)
				{
					System.Windows.Forms.MessageBox.Show("Specified table structure file not found!!");
					return;
				}
				throw e;
			}
			LoadTablesStructure(stream);
			stream.Close();
		}

		/// <summary>
		/// For each table, recursively: the columns, groups and filters get their table, the table
		/// gets the grid's layout, and each child shares its parent's child list as its siblings
		/// before its parent is set.
		/// </summary>
		internal void InitializeTableTree(WebGridTable table)
		{	
			table.columns.SetTable(table);
			table.layout = layoutSet;

			foreach(WebGridColumn col in table.Columns)
			{
				col.setParentTable(table);
			}

			foreach(WebGridGroup group in table.GroupedColumns)
			{
				group.table = table;
			}

			foreach(WebGridFilter filter in table.FilteredColumns)
			{
				filter.table = table;
			}

			if(table.childTables != null && table.childTables.Count > 0)
			{
				foreach(WebGridTable tablechild in table.childTables)
				{
					tablechild.siblingTables = table.childTables;
					tablechild.SetParentTable(table);
					InitializeTableTree(tablechild);
				}
			}
		}

		public void LoadLayout(string fileName)
		{
			System.IO.Stream stream = null;
			try
			{
				// A missing file shows a message and returns at design time; at run time the
				// exception is thrown again.
				stream = File.Open(fileName, FileMode.Open);
			}
			catch (Exception e) 
			{
				if(DesignMode)
				{
					System.Windows.Forms.MessageBox.Show("Specified layout file not found!!");
					return;
				}
				throw e;
			}
			LoadLayout(stream);
			stream.Close();
		}

		public bool IsValidC1DataSource()
		{
			// True when the data source's type name contains "C1"; ResolveDataMember and the
			// DataSource setter treat such sources apart.
			if (DataSource!=null && DataSource.GetType().ToString().IndexOf("C1")>=0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// This method loads the WebGrid layout from a particular stream.
		/// </summary>
		/// <param name="stream">stream from where to load WebGrid layout settings.</param>
		public void LoadLayout(System.IO.Stream stream)
		{
			BinaryFormatter bf = new BinaryFormatter();
			bf.AssemblyFormat = FormatterAssemblyStyle.Simple ;
			LayoutSet layout = null;
			try
			{
				layout = (LayoutSet)bf.Deserialize(stream);
			}
			catch (Exception e) 
			{
				if(DesignMode)
				{
					System.Windows.Forms.MessageBox.Show("Error during Layout deserialization. Make sure you specified correct Layout File.");
					System.Windows.Forms.MessageBox.Show(e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.InnerException.ToString());
				}
				else
				{
					throw e;
				}
			}
			// The loaded layout is linked to this grid and replaces the current one; tables keep
			// the layout they point at until they are relinked.
			layout.grid = this;
			layoutSet = layout;
		}


		#region Retrieve Structure Functions

		public void RetrieveStructure()
		{
			DataTable dt = null;
			// Nothing happens without a data source; in the designer the root table reads from
			// this source.
			if(dataSourceValue == null)
				return;

			if(designer != null)
			{
				RootTable.dataSourceObject = dataSourceValue;
			}
			
			try
			{
				// If the data member cannot be resolved, it is cleared and the table is dispatched
				// again, so the first table of the source is used.
				dt = RootTable.DispatchDataTableFromDataSource();
			}
			catch
			{
				RootTable.DataMember = "";
				dt = RootTable.DispatchDataTableFromDataSource();
			}
			if(RootTable.DataMember == "")
				RootTable.DataMember = dt.TableName;

			// The root's columns, sorts, filters, groups, child tables, conditions and column sets
			// are cleared and rebuilt from the data table, one column per data column.
			RootTable.Columns.Clear();
			RootTable.FilteredColumns.Clear();
			RootTable.SortedColumns.Clear();
			RootTable.GroupedColumns.Clear();
			RootTable.ChildTables.Clear();
			RootTable.FormatConditions.Clear();
			RootTable.ColumnSets.Clear();
			RootTable.RowLayout = RowLayoutMode.PlainColumn;
			RootTable.DataKeyField = "";
				
			foreach(DataColumn cl in dt.Columns)
			{
				WebGridColumn wc = new WebGridColumn();
				if(cl.Caption != "" && cl.Caption != null)
					wc.Caption = cl.Caption;
				wc.DataMember = cl.ColumnName;
				wc.DataType = cl.DataType.ToString();
				// The first unique data column becomes the table's key field.
				if(cl.Unique && RootTable.DataKeyField == "")
				{
					RootTable.DataKeyField = cl.ColumnName;
				}
				
				RootTable.Columns.Add(wc);
			}
		}
		#endregion

		internal object ResolveDataMember(object dataSource,WebGridTable table,string dataMember,bool returnDataSet)
		{
			DataSet ds = null;
			DataTable dt = null;
			string dm = "";
			// A null source means the grid's own DataSource; a null dataMember means the table's
			// member.
			if(dataSource == null)
				dataSource = DataSource;

			if(table != null && dataMember == null)
				dm = table.DataMember;
			else
				dm = dataMember;

			if(dataSource is DataView)
			{
				ds = ((DataView)dataSource).Table.DataSet;
			}
			else if(dataSource is DataTable)
			{
				dt = (DataTable)dataSource;
				ds = dt.DataSet;
			}
			else if(dataSource is DataSet)
			{
				ds = (DataSet)dataSource;
			}
			else if(dataSource != null)
			{
				// Sources other than the ADO.NET types are accepted only from a "C1" namespace;
				// these are converted to a DataSet or DataTable once and the result reused through
				// cachedDataSource.
				if(dataSource.GetType().Namespace.IndexOf("C1") < 0)
					throw new Exception("Unsupported datasource type.");

				DataSetConverter converter = new DataSetConverter();
				converter.exportEnabled = DesignMode;
				object convertedSource = null;
				if(cachedDataSource != null)
				{
					convertedSource = cachedDataSource;
				}
				else
				{
					convertedSource = converter.ResolveDataSet(dataSource);
					cachedDataSource = convertedSource;
				}

				if(convertedSource is DataTable)
				{
					dt = (DataTable)convertedSource;
					// When the converted result is a single table and the source's type name
					// contains "Table" or "View", that table's name becomes the data member.
					if(dataSource.GetType().ToString().IndexOf("Table") >= 0 || dataSource.GetType().ToString().IndexOf("View") >= 0)
						dm = dt.TableName;
				}
				else if(convertedSource is DataSet)
				{
					if(dm == "" || dm == null)
						dt = ((DataSet)convertedSource).Tables[0];
					else
						dt = ((DataSet)convertedSource).Tables[dm];
				}

				if(dt != null)
					ds = dt.DataSet;
			}

			if(returnDataSet)
				return ds;

			if(ds == null)
				return dt;

			// A named member must exist in the DataSet, or an exception names the member and the
			// table; without a name only the root table falls back to the first table, e.g. a set
			// holding Orders and Lines gives the root Orders.
			if(dm != "" && dm != null)
			{
				dt = ds.Tables[dm];
				if(dt != null)
					return dt;

				string[] exception = new string[5]{"The specified DataMember '",dm,"' assigned for Table '",table.Name,"' can't be found in assigned DataSource."};
				throw new Exception(string.Concat(exception));
			}

			if(table == null || !table.IsRootTable)
				throw new Exception("Please specify the DataMember for this Table ('" + table.Name + "').");

			dt = ds.Tables[0];
			return dt;
		}

		public void RetrieveHierarchicalStructure()
		{
			DataSet ds = null;
			if(designer != null)
				RootTable.dataSourceObject = dataSourceValue;

			// The base DataMember is resolved to the DataSet that holds it; without one nothing
			// can be built.
			ds = (DataSet)ResolveDataMember(null, null, base.DataMember, true);
			if(ds == null)
				throw new Exception("No DataSource specified.");

			try
			{
				Hashtable createdTables = new Hashtable();
				// The first relation's parent table becomes the root and hierarchical mode is
				// turned on; relations already used are marked "Processed" so later passes skip
				// them, and remaining relations attach their children to their parent table, which
				// is created when not found.
				if(ds.Relations.Count > 0)
				{
					WebGridTable rootTable = CreateChildTable(ds, ds.Relations[0].ParentTable.TableName);
					webGridTable = rootTable;
					LayoutSettings.Hierarchical = true;
					createdTables.Add(rootTable.Name, rootTable);
					CreateChildTablesFromRelations(ds.Relations, rootTable, ds);

					for(int i = 1; i < ds.Relations.Count; i++)
					{
						if(ds.Relations[i].ExtendedProperties["Processed"] != null)
							continue;

						WebGridTable parentTable = GetTableByName(ds.Relations[i].ParentTable.TableName);
						if(parentTable == null)
						{
							parentTable = CreateChildTable(ds, ds.Relations[i].ParentTable.TableName);
							createdTables.Add(parentTable.Name, parentTable);
						}
						CreateChildTablesFromRelations(ds.Relations, parentTable, ds);
					}

					// The marks live on the caller's DataSet relations, so they are removed once
					// the tree is built.
					foreach(DataRelation relation in ds.Relations)
					{
						relation.ExtendedProperties.Remove("Processed");
					}

					// For "C1" sources the table named by DataMember becomes the root, falling
					// back to the table built first.
					if(dataSourceValue.GetType().Namespace.IndexOf("C1") >= 0)
					{
						WebGridTable memberTable = GetTableByName(base.DataMember);
						if(memberTable == null)
							memberTable = (WebGridTable)createdTables[base.DataMember];
						if(memberTable == null)
							memberTable = webGridTable;
						webGridTable = memberTable;
						webGridTable.SetParentTable(null);
					}
				}
				else
				{
					RetrieveStructure();
				}

				// When the root chosen has a parent, the table named by DataMember is detached and
				// used as the root instead.
				if(!RootTable.IsRootTable)
				{
					WebGridTable dataMemberTable = GetTableByName(base.DataMember);
					if(dataMemberTable == null)
						dataMemberTable = (WebGridTable)createdTables[base.DataMember];
					webGridTable = dataMemberTable;
					webGridTable.SetParentTable(null);
				}
			}
			catch
			{
			}
		}

		protected WebGridTable CreateChildTable(DataSet dataSet, string tableName)
		{
			// A table built from the named DataSet table, sharing the grid's layout, with its
			// columns read from the data.
			WebGridTable table = new WebGridTable();
			table.DataMember = tableName;
			table.dataSourceObject = dataSet;
			table.layout = LayoutSettings;
			table.RetrieveStructure();
			return table;
		}

		protected void CreateChildTablesFromRelations(DataRelationCollection relations, WebGridTable parentTable, DataSet dataSet)
		{
			if(dataSet == null)
				dataSet = relations[0].DataSet;

			// Only relations whose parent table is parentTable's data member are followed; a child
			// table already in the tree is reused, so a table with two parent relations is added
			// under both.
			foreach(DataRelation relation in relations)
			{
				if(relation.ParentTable.TableName != parentTable.DataMember)
					continue;

				WebGridTable childTable = GetTableByName(relation.ChildTable.TableName);
				if(childTable == null)
				{
					childTable = new WebGridTable();
					childTable.DataMember = relation.ChildTable.TableName;
					childTable.dataSourceObject = dataSet;
					childTable.layout = LayoutSettings;
					childTable.RetrieveStructure();
				}
				parentTable.ChildTables.Add(childTable);
				relation.ExtendedProperties["Processed"] = true;
			}
		}

		internal string GetInstallFolder()
		{	
			// The install folder is read from a vendor key under HKEY_LOCAL_MACHINE\Software; a
			// missing key, or any failure reading the product key, gives null, and InstallFolder
			// then falls back to the assembly's folder.
			RegistryKey wgKey = Registry.LocalMachine.OpenSubKey(@"Software\Intersoft Solutions");
			if(wgKey == null)
				return null;
			
			try 
			{
				RegistryKey pKey = wgKey.OpenSubKey(ProductInformation.GetProductRegistryPath());
				return (pKey.GetValue("InstallFolder") as string);
			}
			catch{}
			return null;
		}

		public DynARInfo GetDefaultReportInfo()
		{
			// Default export: HTML into the application's TempReports folder, published at
			// "/TempReports/", portrait, without parent rows; GetDefaultReportInfo needs a current
			// HttpContext.
			DynARInfo reportInfo = new DynARInfo("html", HttpContext.Current.Server.MapPath("~/TempReports") + "\\");
			reportInfo.IISReportPath = "/TempReports/";
			reportInfo.DynPageOrientation = PageOrientation.Portrait;
			reportInfo.IsShowParent = false;
			return reportInfo;
		}
		
		#region Export Methods
		/// <summary>
		/// Exports the contents of the webgrid to Excel/PDF/HTML/Text/Word/XML format.
		/// </summary>
		/// <returns>The Name or Path of File Exported</returns>
		public string ExportGrid()
		{
			return ExportGrid(GetDefaultReportInfo());
		}
		/// <summary>
		/// Exports the contents of the webgrid to Excel/PDF/HTML/Text/Word/XML format.
		/// </summary>
		/// <returns>The Name or Path of File Exported</returns>
		public string ExportGrid(DynARInfo reportInfo)
		{
			// The root table's data is read and, for a root table, its rows rendered so the
			// exporter has them; then OnExport decides whether the built-in exporter writes the
			// file.
			GridRenderer gridRenderer = new GridRenderer(this);
			WebGridTable exportTable = RootTable;

			DataTable dt = exportTable.DispatchDataTableFromDataSource();
			DataView dataView = dt.DefaultView;

			string outputFile = "";
			if(exportTable.IsRootTable)
			{
				gridRenderer.RenderGridTable(exportTable, exportTable.Columns, exportTable.Rows);
			}
			if(OnExport(exportTable, dataView, reportInfo, ref outputFile))
			{
				GridReportExporter exporter = new GridReportExporter(this, reportInfo);
				outputFile = exporter.CreateReport();
			}
			return outputFile;
		}

		#endregion

		#region override toplevel properties to hide in designer
		/// <summary>
		/// The frame look is kept in the layout's FrameStyle; a change made in the designer marks
		/// the designer dirty so the page markup is saved.
		/// </summary>
		[ Category("Appearance"),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get
			{
				return layoutSet.FrameStyle.BackColor;
			}
			set
			{
				WebGridFormatStyle FStyle = layoutSet.FrameStyle;
				FStyle.BackColor = value;
				if(Site != null && Site.DesignMode == true && designer != null)
				{
					designer.IsDirty = true;
				}
			}
		}

		[Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		NotifyParentProperty(true)]
		public override Color BorderColor
		{
			get
			{
				return layoutSet.FrameStyle.BorderColor;
			}
			set
			{
				layoutSet.FrameStyle.BorderColor = value;
				if(Site != null && Site.DesignMode == true && designer != null)
				{
					designer.IsDirty = true;
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		NotifyParentProperty(true),
		Category("Appearance")]
		public override System.Web.UI.WebControls.BorderStyle BorderStyle
		{
			get
			{
				return layoutSet.FrameStyle.BorderStyle;
			}
			set
			{
				layoutSet.FrameStyle.BorderStyle = value;
				if(Site != null && Site.DesignMode == true && designer != null)
				{
					designer.IsDirty = true;
				}
			}
		}

		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Category("Appearance"),
		NotifyParentProperty(true) ]
		public override System.Web.UI.WebControls.Unit BorderWidth
		{
			get
			{
				return layoutSet.FrameStyle.BorderWidth;
			}
			set
			{
				layoutSet.FrameStyle.BorderWidth = value;
				if(Site != null && Site.DesignMode == true && designer != null)
				{
					designer.IsDirty = true;
				}
			}
		}

		/// <summary>
		/// Font and ForeColor belong to the layout's row style, not the frame.
		/// </summary>
		[ NotifyParentProperty(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Category("Appearance") ]
		public override System.Web.UI.WebControls.FontInfo Font
		{
			get
			{
				return layoutSet.RowStyle.Font;
			}
		}

		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Category("Appearance"),NotifyParentProperty(true) ]
		public override System.Drawing.Color ForeColor
		{
			get
			{
				return layoutSet.RowStyle.ForeColor;
			}
			set
			{
				layoutSet.RowStyle.ForeColor = value;
				if(Site != null && Site.DesignMode == true && designer != null)
				{
					designer.IsDirty = true;
				}
			}
		}

		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public override string DataKeyField
		{
			// Always empty and ignores assignment; tables carry their own DataKeyField.
			get
			{
				return "";
			}
			set
			{
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),DefaultValueAttribute(NorroRa.WebUI.WebGrid.GridLines.Both),NotifyParentProperty(true),Category("Appearance")]
		public GridLines GridLines
		{
			get
			{
				return layoutSet.GridLines;
			}
			set
			{
				layoutSet.GridLines = value;
				if(Site != null && Site.DesignMode == true && designer != null)
				{
					designer.IsDirty = true;
				}
			}
		}
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Web.UI.WebControls.HorizontalAlign HorizontalAlign
		{
			// Always NotSet and ignores assignment.
			get
			{
				return System.Web.UI.WebControls.HorizontalAlign.NotSet;
			}
			set
			{	
			}
		}
		/// <summary>
		/// Spacing and padding are stored as the layout's default cell spacing and padding.
		/// </summary>
		[NotifyParentProperty(true),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Category("Appearance")]
		public override int CellSpacing
		{
			get
			{
				return layoutSet.cellSpacingDefault;
			}
			set
			{
				layoutSet.CellSpacingDefault = value;	
				if(Site != null && Site.DesignMode == true && designer != null)
				{
					designer.IsDirty = true;
				}
			}
		}
		[NotifyParentProperty(true),
		Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(2)]
		public override int CellPadding
		{
			get
			{
				return layoutSet.CellPaddingDefault;
			}
			set
			{
				layoutSet.CellPaddingDefault = value;
				if(Site != null && Site.DesignMode == true && designer != null)
				{
					designer.IsDirty = true;
				}
			}
		}
		#endregion
		/// <summary>
		/// A key set here is checked in PreRender before the application setting, and only when no
		/// licence was found.
		/// </summary>
		[NotifyParentProperty(true),Description("The runtime license key for xcopy deployment. Registered customers please obtain the key through Intersoft Developer Network."),DefaultValue("")]
		public string RuntimeLicenseKey
		{
			get
			{
				return runtimeLicenseKey;
			}
			set
			{
				runtimeLicenseKey = value;
			}
		}

		private string runtimeLicenseKey = "";

		/// <summary>
		/// The registry path is vendor key, product root, product key; any missing level or an
		/// empty "SID" value leaves the state unchanged. An SID matching the public key pattern
		/// gives Full, one matching the signature pattern RuntimeOnly, and otherwise the
		/// application's runtime key is tried against the signature pattern.
		/// </summary>
		private void LoadAssemblyProductInfo(string productRoot,string productKey)
		{
			RegistryKey wgKey = Registry.LocalMachine.OpenSubKey(@"Software\Intersoft Solutions");
			if(wgKey == null)
				return;

			RegistryKey rootKey = wgKey.OpenSubKey(productRoot);
			if(rootKey == null)
				return;

			RegistryKey pKey = rootKey.OpenSubKey(productKey);
			if(pKey == null)
				return;

			string sid = pKey.GetValue("SID") as string;
			if(sid == "" || sid == null)
				return;

			if(editableCheckSum(ProductInformation.PublicKeyBytes, sid))
			{
				licenseStat = LicenseStat.Full;
				return;
			}
			if(editableCheckSum(ProductInformation.SignatureBytes, sid))
			{
				licenseStat = LicenseStat.RuntimeOnly;
				return;
			}

			string runtimeKey = GetAppSetting("RuntimeLicenseKey");
			if(runtimeKey == null)
				return;

			if(editableCheckSum(ProductInformation.SignatureBytes, runtimeKey))
				licenseStat = LicenseStat.RuntimeOnly;
		}

		/// <summary>
		/// Walks the pattern one byte at a time against the code's bytes. Most pattern bytes
		/// require the next code byte to fall in a fixed range; 184 marks the next pattern byte as
		/// a literal whose half must equal the code byte, e.g. pattern {184, 100} accepts a code
		/// starting with byte 50. Running out of code bytes, or an unknown pattern byte with no
		/// literal pending, fails; code bytes past the pattern's end are not checked.
		/// </summary>
		private bool editableCheckSum(byte[] pattern, string code)
		{
			byte[] codeBytes = Encoding.ASCII.GetBytes(code);
			bool failed = false;
			bool literalNext = false;
			int codeIndex = 0;

			for(int i = 0; i < pattern.Length; i++)
			{
				byte mask = pattern[i];
				byte ch = 0;
				try
				{
					ch = (byte)codeBytes.GetValue(codeIndex);
				}
				catch
				{
					failed = true;
					break;
				}

				if(mask == 188)
				{
					if(ch < 76 || ch > 90)
					{
						failed = true;
						break;
					}
				}
				else if(mask == 190)
				{
					if(ch < 65 || ch > 75)
					{
						failed = true;
						break;
					}
				}
				else if(mask == 184)
				{
					literalNext = true;
					continue;
				}
				else if(mask == 74)
				{
					if(ch < 48 || ch > 57)
					{
						failed = true;
						break;
					}
				}
				else if(mask == 126)
				{
					if(ch < 65 || ch > 90)
					{
						failed = true;
						break;
					}
				}
				else if(mask == 90)
				{
					if(ch != mask / 2)
					{
						failed = true;
						break;
					}
				}
				else if(mask == 66)
				{
					if(ch < 48 || ch > 53)
					{
						failed = true;
						break;
					}
				}
				else if(mask == 128)
				{
					if(ch < 54 || ch > 57)
					{
						failed = true;
						break;
					}
				}
				else if(literalNext)
				{
					if(ch != mask / 2)
					{
						failed = true;
						break;
					}
					literalNext = false;
				}
				else
				{
					failed = true;
					break;
				}

				codeIndex++;
			}

			return !failed;
		}

		/// <summary>
		/// The chart engine's LicenseType maps Full and Trial across and every other state,
		/// RuntimeOnly included, to NoLicense.
		/// </summary>
		internal enum LicenseStat : int
		{
			NoLicense = -1,
			Full = 1,
			RuntimeOnly = 2,
			Trial = 3,
		}
	}
}
