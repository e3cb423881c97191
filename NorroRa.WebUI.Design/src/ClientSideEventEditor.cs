/*
 * Property-grid drop-down that lists the JavaScript functions already on the page and offers to
 * add a new handler named after the control and the edited event. EditValue collects the functions
 * through Helper, fills a shared ListBox and blocks in the editor service's drop-down until a
 * click closes it. GetValue then turns the selected row into a bare function name. Choosing the
 * add row makes GetValue insert a stub, through the root designer when the version check passes or
 * as a new head script block otherwise. It also starts a one-shot timer that later moves the
 * source view to that stub.
 */
using System;
using System.Reflection;
using System.Drawing.Design;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using NorroRa;
using mshtml;

namespace NorroRa.WebUI.Design
{
	/// <summary>
	/// Drop-down editor for selecting or creating client-side event handlers.
	/// </summary>
	public class ClientSideEventEditor : System.Drawing.Design.UITypeEditor
	{
		/// <summary>
		/// Set on each EditValue call and read by GetValue and list_Click, so one editor instance
		/// carries this state from opening the drop-down to closing it.
		/// </summary>
		IWindowsFormsEditorService edSvc;
	
		ITypeDescriptorContext ctx;
		private IHTMLDocument3 doc; 
		private System.Web.UI.WebControls.WebControl curCtrl;
		object  curInstance;
		System.Windows.Forms.ListBox list = new System.Windows.Forms.ListBox();
		ArrayList scripts = new ArrayList();
		System.Threading.Timer stateTimer;
		System.Web.UI.Design.ControlDesigner ctlDesigner;
		/// <summary>
		/// Chooses which stub insertion path GetValue takes.
		/// </summary>
		bool isVS2008OrLater = false;

		/// <summary>
		/// The ListBox is built once and reused; EditValue clears its items on each open, and a
		/// click anywhere in it closes the drop-down.
		/// </summary>
		public ClientSideEventEditor(){
			list.BorderStyle = System.Windows.Forms.BorderStyle.None;
			list.Click += new System.EventHandler(list_Click);
			list.Width = 250;
			list.ItemHeight = 25;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value){
			string svalue = "";
			if (context != null && context.Instance != null && provider != null) { 
				ctx = context;
				curInstance=context.Instance;
				IDesignerHost designer = (IDesignerHost) provider.GetService(typeof(IDesignerHost));
				if(designer == null) {
					MessageBox.Show("Event editor can't be accessed inside Designer window. Please apply from IDE's property window.", "Designer window not supported");
					return value;
				}

				this.ctlDesigner = (System.Web.UI.Design.ControlDesigner)Helper.GetSelectedComponentDesigner(designer, provider);
				doc = Helper.GetDocument3((IHTMLElement) this.ctlDesigner.Behavior.DesignTimeElement);
				this.curCtrl = Helper.GetSelectedComponent(provider);
				// GetVisualStudioVersion is invoked by reflection on the designer, and
				// IsVersion2008OrLater scans the string it returns.
				this.isVS2008OrLater = IsVersion2008OrLater(ctlDesigner.GetType().InvokeMember("GetVisualStudioVersion", BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.Public, null, this.ctlDesigner, null).ToString());

				// Base name for a new handler: ID Button1 and event OnClick give Button1_OnClick.
				String newFunction = curCtrl.ID + "_" + ctx.PropertyDescriptor.DisplayName;
				bool isNew=false;
				int count = 1;

				string scriptStr = Helper.GetScriptsString(ctlDesigner);
				this.scripts = Helper.ParseScripts(scriptStr);

				if(value!=null){
					svalue = value.ToString();
				}

				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null) {
					list.Items.Clear();
					// Each script becomes one row, and the row whose name equals the current value
					// is preselected.
					foreach(Script script in scripts){
						int pos = list.Items.Add(script.Name + "(" + script.Parameters + ")");
						if(script.Name == svalue)
							list.SelectedIndex = pos;
						if(newFunction == script.Name)
							isNew=true;

						// Once the base name is taken, later names of the form base_N push count
						// past N. With Button1_OnClick followed by Button1_OnClick_3, count
						// becomes max(1,3)+1 = 4 and the new handler is Button1_OnClick_4.
						// Suffixes that are not integers are ignored.
						if(isNew && script.Name.Length >= newFunction.Length && script.Name.Substring(0, newFunction.Length) == newFunction){
							string subname = script.Name.Substring(newFunction.Length);
							if(subname.Length > 1 && subname.Substring(0, 1) == "_"){
								string scount = subname.Substring(1);
								int curCount = 0;
								try{
									curCount = int.Parse(scount);
									count = Math.Max(count, curCount) + 1;
								}
								catch{}
							}
						}
					}

					if(isNew)
						newFunction = newFunction + "_" + count;

					// The parameter list of the stub comes from the EventParameterAttribute on the
					// edited property.
					System.Attribute attr = context.PropertyDescriptor.Attributes[typeof(EventParameterAttribute)];
					EventParameterAttribute evParAttr = (EventParameterAttribute)attr;
					newFunction = newFunction + "(" + evParAttr.Parameters + ")";
					// The add row is always last and starts with the fixed 18-character prefix
					// that GetValue strips.
					list.Items.Add("Add New Handler - " + newFunction);
					// Blocks until list_Click or the host closes the drop-down.
					edSvc.DropDownControl(list);

					return GetValue(value, provider);					
				}
			}
			return value;
		}


		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context){
			if (context != null && context.Instance != null) {
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context){
			return false;
		}

		/// <summary>
		/// Looks for a V followed by exactly four digits that form a year of 2008 or more. V2008
		/// gives true, while V10 or V20081 do not match at that V, and the search moves on to the
		/// next V.
		/// </summary>
		private static bool IsVersion2008OrLater(string version){
			int pos = version.IndexOf("V");
			while(pos >= 0){
				int end = pos + 1;
				while(end < version.Length && char.IsDigit(version[end]))
					end++;
				int year;
				if(end - pos - 1 == 4 && int.TryParse(version.Substring(pos + 1, 4), out year) && year >= 2008)
					return true;
				pos = version.IndexOf("V", pos + 1);
			}
			return false;
		}

		Object GetValue(Object sValue, IServiceProvider provider){	
			bool bNewFunction = false;
			if (edSvc != null){
				string s = "";
				// When nothing is selected, for example because the drop-down was dismissed
				// without a click, the old value is kept.
				if(list.SelectedIndex == -1)
					return sValue;

				s = list.Items[list.SelectedIndex].ToString();
				if(s.Length>7 && s.Substring(0, 7) == "Add New"){
					// Removes "Add New Handler - ", leaving for example Button1_OnClick(sender,
					// e).
					s = s.Remove(0, 18);
					bNewFunction = true; 
					if(this.isVS2008OrLater)
						Helper.InsertFunctionToScriptBlock(this.ctlDesigner, this.curCtrl.ID, s);
					else
						Helper.AddNewScriptBlock(this.doc, this.curCtrl.ID, s);					
				}
				// The returned value is the name without its parameter list, the same form
				// EditValue compares against Script.Name when preselecting a row.
				if(s.IndexOf("(") > 0)
					s = s.Substring(0, s.IndexOf("("));

				if(bNewFunction){
					// Fires once, 500 ms later on a thread-pool thread, after the new name has
					// been returned to the property grid; the state carries the provider and the
					// function name.
					stateTimer = new System.Threading.Timer(new System.Threading.TimerCallback(SwitchToHtml), new object[]{provider, s}, 500, -1);
				}

				return s;
			}
			return sValue;
		}

		/// <summary>
		/// Errors while switching views are swallowed, and the timer is disposed after its single
		/// run.
		/// </summary>
		private void SwitchToHtml(object stateInfo){
			object[] state = stateInfo as object[];
			try{
				Helper.SwitchToHTMLView(state.GetValue(0) as IServiceProvider, state.GetValue(1) as string);
			}catch{}
			if(stateTimer != null)
				stateTimer.Dispose();
		}

		private void list_Click(object sender, System.EventArgs e){
			if(edSvc!=null)
				edSvc.CloseDropDown();
		}
	}
}
