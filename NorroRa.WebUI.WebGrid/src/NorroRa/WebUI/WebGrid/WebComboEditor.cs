/*
 * Design-time drop-down editor for a grid column that lists the IDs of the WebCombo controls on
 * the design surface. EditValue stores the column, its table and grid, the context and the editor
 * service in fields, fills the shared list box, and opens it. The selection handler then reads
 * those fields to set the column's WebComboID and switch its EditType to WebComboNET before
 * closing the drop-down. The value passed to EditValue is returned unchanged, so the selection
 * reaches the column only through the handler.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Web.UI.WebControls;
using System.Xml.Serialization;

namespace NorroRa.WebUI.WebGrid
{
	public class WebComboEditor: System.Drawing.Design.UITypeEditor    
	{
		private IWindowsFormsEditorService edSvc = null;
		private WebGrid _Grid = null;
		private WebGridTable Table = null;
		private WebGridColumn _col = null;
		private string _colType = "";
		//enumerable items
		private System.Windows.Forms.ListBox lbValue = new System.Windows.Forms.ListBox();
		private ITypeDescriptorContext WorkingContext = null;
        
		public WebComboEditor()
		{
			lbValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			lbValue.SelectedValueChanged += new EventHandler(lbValue_SelectedValueChanged);
		}

		// Displays the UI for value selection. 
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			string temp = "";
			// Without a context instance and a service provider, no list is shown and the incoming
			// value is returned as is.
			if (context != null && context.Instance != null && provider != null)
			{
				if (value != null) 
					temp = value.ToString();
				WorkingContext = context;
				// Only column instances are handled; any other instance type makes EditValue
				// return null.
				if (context.Instance is WebGridColumn)
				{
					_col = (WebGridColumn)context.Instance;
					Table = _col.Table;
					_Grid = Table.layout.Grid;
				}
				else
					return null;

				_colType = context.Instance.GetType().ToString();
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null)
				{
					// drop down a list box with the available WebCombo controls
					lbValue.Items.Clear();

					IComponent comp;
					ISite comSite;

					// The designer container is reached through the site of the grid's main
					// designer component, and its components are scanned.
					comSite = Table.layout.Grid.MainDesigner.Component.Site;
					IContainer container = (IContainer)comSite.GetService(typeof(IContainer));

					WebControl wc;
					foreach (IComponent curComponent in container.Components) 
					{
						comp = curComponent;
						// A component is listed when its full type name contains this namespace
						// text. If the current value is "combo1" and a matching control has that
						// ID, its list index is preselected.
						if (comp.GetType().ToString().IndexOf("NorroRa.WebUI.WebCombo") >= 0)
						{
							wc = (WebControl)curComponent;
							int i = lbValue.Items.Add(wc.ID);
							if (temp == wc.ID)
								lbValue.SelectedIndex = i;
						}
					}

					// This call blocks until the drop-down is closed, which the selection handler
					// does.
					edSvc.DropDownControl(lbValue);
				}
			}
			return value;
		}

		// Indicates whether the UITypeEditor provides a form-based (modal) dialog, 
		// drop down dialog, or no UI outside of the properties window.
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null && context.Instance != null)
				return UITypeEditorEditStyle.DropDown;
			else
				return base.GetEditStyle(context);
		}

		// Draws a representation of the property's value.
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return false;
		}

		private void lbValue_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (edSvc != null)
			{
				// An index of -1 means no row is selected, so nothing is written.
				if (lbValue.SelectedIndex < 0)
					return;
				string nextValue = lbValue.Items[lbValue.SelectedIndex].ToString();

				if (WorkingContext.Instance is WebGridColumn) 
				{
					// Setting the combo ID also switches the column to the WebCombo edit type, so
					// the two always change together.
					_col.WebComboID = nextValue;
					_col.EditType = EditType.WebComboNET;
				}

				edSvc.CloseDropDown();	
			}		
		}
	}
}
