/*
 * Design-time drop-down editor that shows a borderless list box and, when an entry is picked,
 * writes that entry's text into the edited text item's TextItem and closes the drop-down. The
 * selection handler reads edSvc, WorkingContext and _item, so these must hold the current edit
 * session; while edSvc is null, a selection change does nothing.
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
	public class TextItemEditor: System.Drawing.Design.UITypeEditor    
	{
		private IWindowsFormsEditorService edSvc = null;
		private WebGrid _Grid = null;
		private WebGridTextItem _item = null;
		private string oldvalue = "";
		private string _colType = "";
		//enumerable items
		private System.Windows.Forms.ListBox lbValue = new System.Windows.Forms.ListBox();
		private ITypeDescriptorContext WorkingContext = null;
        
		public TextItemEditor()
		{
			// The one list box is reused across edits, so the handler is attached only once, here.
			lbValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			lbValue.SelectedValueChanged += new EventHandler(lbValue_SelectedValueChanged);
		}

		// Indicates whether the UITypeEditor provides a form-based (modal) dialog, 
		// drop down dialog, or no UI outside of the properties window.
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// A drop-down is offered only when a live instance is being edited; otherwise the base
			// editor's style applies.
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
				string nextValue = lbValue.Items[lbValue.SelectedIndex].ToString();

				// The text is written only when the edited instance is a text item; in every case
				// the drop-down is then closed.
				if (WorkingContext.Instance is WebGridTextItem) 
				{
					_item.TextItem = nextValue;
				}

				edSvc.CloseDropDown();	
			}		
		}
	}
}
