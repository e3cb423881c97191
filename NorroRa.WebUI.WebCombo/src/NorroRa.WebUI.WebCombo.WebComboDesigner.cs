/*
 * Supplies design-surface behavior for the combo control: it builds the preview HTML, offers two
 * context-menu verbs, and exposes the DataSource and DataMember pair used by the designer's
 * data-binding pickers. GetDesignTimeHtml captures the component into _WebCombo and registers
 * itself on it, so the verb handlers that read _WebCombo depend on a render having happened first.
 * DataSource is stored as a "DataSource" data binding rather than as a control property. Both
 * IDataSourceProvider methods read the expression back from that binding and resolve it through
 * DesignTimeData.
 */
namespace NorroRa.WebUI.WebCombo {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Data;
	using System.Web.UI;
	using System.Web.UI.Design;
	using NorroRa.WebUI.WebCombo;
	//===================================================================
	/// <summary>	
	/// Provides design-time support for <see cref="NorroRa.WebUI.WebCombo.WebCombo">WebCombo</see> control.
	/// </summary>
	//===================================================================
	public sealed class WebComboDesigner : ControlDesigner, IDataSourceProvider {

		/// <summary>
		/// Built once in the constructor and returned unchanged by Verbs, so both menu entries
		/// exist for the designer's whole lifetime.
		/// </summary>
		private System.ComponentModel.Design.DesignerVerbCollection _Verbs;
    
		/// <summary>
		/// Sample table cached by GetResolvedDataSourceInternal; once filled, later calls reuse it
		/// instead of rebuilding it from the current binding.
		/// </summary>
		private System.Data.DataTable _DataTable ;

		/// <summary>
		/// Null until GetDesignTimeHtml runs, which is the only place it is assigned.
		/// </summary>
		private WebCombo _WebCombo = null;
		//---------------------------------------------------------
		/// <summary>	
		/// Initializes a new instance of the designer class.
		/// </summary>
		//---------------------------------------------------------
		public WebComboDesigner() {
			
			#region "designer's verb"
		
			// The order of the Add calls is the order the entries appear in the designer's menu;
			// the ampersand marks each entry's access key.
			_Verbs = new System.ComponentModel.Design.DesignerVerbCollection();
			// Set up the first designer Verb (About)
			_Verbs.Add(new System.ComponentModel.Design.DesignerVerb( "&About",
				new System.EventHandler(this.OnAboutClick)));
			// Set up the second designer Verb (WebCombo designer)
			_Verbs.Add(new System.ComponentModel.Design.DesignerVerb( "&WebCombo.NET Designer...", 
				new System.EventHandler(this.OnComboDesignerClick)));
			#endregion
		}//end constructor


		public void OnComboDesignerClick(Object sender, EventArgs e) {
			ComboDesigner fDesigner = new ComboDesigner(_WebCombo);
			fDesigner.ShowDialog();
			// Only an OK result refreshes the preview and marks the designer dirty so the host
			// persists the dialog's edits; any other result leaves both untouched.
			if (fDesigner.DialogResult==System.Windows.Forms.DialogResult.OK) {
				UpdateDesignTimeHtml();
				this.IsDirty=true;
			}
			fDesigner.Dispose();
		}//end OnComboDesignerClick

		public void OnAboutClick(Object sender, EventArgs e) {
			frmAbout fAbout = new frmAbout();
			fAbout.WebCombo = _WebCombo;
			fAbout._InUseLicenceInfo = _WebCombo._InUseLicenceInfo;
			fAbout.ShowDialog();
			fAbout.Dispose();
		}//end OnAboutClick


		//---------------------------------------------------------
		/// <summary>	
		/// Indicates whether the component can be resized using the designer.
		/// </summary>
		//---------------------------------------------------------
		public override bool AllowResize 
		{					
			get 
			{
				return true;
			}
		}


		public override System.ComponentModel.Design.DesignerVerbCollection Verbs
		{
			get 
			{
				return _Verbs;
			}
		}



		public void OnStylePresets(object o, EventArgs e) {			
		}

		//---------------------------------------------------------
		/// <summary>	
		/// Called by the designer host when the component has been resized.
		/// </summary>
		//---------------------------------------------------------
		protected override void OnControlResize()
		{											
			UpdateDesignTimeHtml();
		}
		//---------------------------------------------------------
		/// <summary>	
		/// Gets the HTML that displays the new <see cref="NorroRa.WebUI.WebCombo.WebCombo">WebCombo</see> control.
		/// </summary>
		//---------------------------------------------------------
		public override string GetDesignTimeHtml() 
		{	
			_WebCombo = (WebCombo)this.Component ;	
			_WebCombo._WebComboDesigner = this ;		
			
			// A Full licence skips both checks, and a Trial licence renders normally unless the
			// trial has expired; any other state returns a notice instead of the control preview.
			if (_WebCombo._InUseLicenceInfo != WebCombo.LicenceInfo.Full) {
				if (_WebCombo._InUseLicenceInfo != WebCombo.LicenceInfo.Trial) {
					return "<span style='color:red; font-family: verdana; font-size: 8pt; font-weight:bold'> WebCombo.NET Version 2.0.2500 - Unlicensed version</span><br>" 
						+ "<span style='color:navy; font-family: verdana; font-size: 8pt'>The system is unable to find the license needed to run this component.</span><br>" 
						+ "<span style='color:navy; font-family: verdana; font-size: 8pt'>For more information about the License Agreement of this component, please visit http://www.vendor.example or send email to accounts@vendor.example</span>";
				}
				if (_WebCombo._TrialExpired) {
					return "<span style='color:red; font-family: verdana; font-size: 8pt; font-weight:bold'> WebCombo.NET Version 2.0.2500 - Trial period has expired.</span><br>" 
						+ "<span style='color:navy; font-family: verdana; font-size: 8pt'>The system is unable to find the design time license needed to use this component.</span><br>" 
						+ "<span style='color:navy; font-family: verdana; font-size: 8pt'>For more information to order this product, please visit <a href='http://www.vendor.example'>http://www.vendor.example</a> or send your inquiry to sales@vendor.example</span>";
				}
			}
				
			// A new renderer is built on every call, so the preview reflects current property
			// values, including after each resize through OnControlResize.
			WebComboRenderer oRenderer = new WebComboRenderer(_WebCombo);
			oRenderer.Render();
				
			return oRenderer.GetHtmlString();				
		}

		public string DataMember {
			get {
				return ((WebCombo)this.Component).DataMember;
			}
			set {
				if (this.Component is WebCombo) {
					WebCombo s = (WebCombo)this.Component;
					s.DataMember = value;
				}
			}
		}


		public string DataSource {
			get {
				// The expression lives in the DataBindings collection, not on the control, so an
				// unbound control reports an empty string rather than null.
				DataBinding _DataBinding = base.DataBindings["DataSource"];
				if (_DataBinding != null) {
					return _DataBinding.Expression;
				}
				return string.Empty;
			}
			set {
				// Null or empty clears the binding; any other value either creates the binding or
				// updates its existing expression.
				if ((value == null) || (value.Length == 0)) {
					base.DataBindings.Remove("DataSource");
				} else {
					DataBinding _DataBinding = base.DataBindings["DataSource"];
					if (_DataBinding==null) {
						_DataBinding = new DataBinding("DataSource", typeof(object), value);						
					}else {
						_DataBinding.Expression = value;
					}
					base.DataBindings.Add(_DataBinding);
				}
				// Raised on both branches so the host refreshes its binding view after either a
				// removal or an update.
				this.OnBindingsCollectionChanged("DataSource");
			}
		}
		private IEnumerable GetResolvedDataSourceInternal(int dataSourceIndex) {
			// Goes through the explicit interface implementation, so resolution uses the
			// DataSource binding expression together with DataMember.
			IEnumerable enumerable1 = ((IDataSourceProvider)this).GetResolvedSelectedDataSource();
			DataTable tableB = _DataTable;
			if (tableB == null) {
				if (enumerable1 != null) {
					_DataTable = DesignTimeData.CreateSampleDataTable(enumerable1);
					tableB = _DataTable;
				}
				// Reached when no table is cached; if nothing resolved either, there is no schema
				// to sample and null is returned.
				if (tableB == null) {
					return null;
				}
			}
			// The integer is passed as the minimum number of rows the sample view should hold.
			return DesignTimeData.GetDesignTimeDataSource(tableB, dataSourceIndex);
		}
	
	
		object IDataSourceProvider.GetSelectedDataSource() {
			object obj1 = null;
			DataBinding binding1 = base.DataBindings["DataSource"];
			if (binding1 != null) {
				// Returns the raw selected object without DataMember narrowing; with no binding
				// the result stays null.
				object obj2 = DesignTimeData.GetSelectedDataSource(this.Component, binding1.Expression);
				obj1 = obj2;
			}
			return obj1;
		}
	
		IEnumerable IDataSourceProvider.GetResolvedSelectedDataSource() {
			IEnumerable enumerable1 = null;
			DataBinding binding1 = base.DataBindings["DataSource"];
			if (binding1 != null) {
				IComponent component1 = this.Component;
				string text1 = binding1.Expression;
				// Unlike GetSelectedDataSource, this passes DataMember, so a source with several
				// members resolves to the chosen member's enumerable.
				enumerable1 = DesignTimeData.GetSelectedDataSource(component1, text1, DataMember);
			}
			return enumerable1;
		}


		/// <summary>
		/// Names the Visual Studio that hosts this designer ("V2005", "V2008", "V2010"), read from
		/// the version of its automation object; "Unknown" without one. The client-side event
		/// editor calls this by reflection.
		/// </summary>
		public string GetVisualStudioVersion() {
			// Loading by partial assembly name yields null when the automation assembly is absent,
			// which leads to the Unknown result instead of an exception.
			Type dteType = Type.GetType("EnvDTE.DTE, envdte");
			object dte = (dteType == null || Component.Site == null) ? null : Component.Site.GetService(dteType);
			// Version is read by reflection, so no compile-time reference is needed; for example
			// "9.0" maps to V2008, while null or any other string reaches the final return.
			string version = dte == null ? null : dteType.GetProperty("Version").GetValue(dte, null) as string;
			switch (version) {
				case "8.0": return "V2005";
				case "9.0": return "V2008";
				case "10.0": return "V2010";
			}
			return "Unknown";
		}


	}//end WebComboDesigner class

}//end namespace
