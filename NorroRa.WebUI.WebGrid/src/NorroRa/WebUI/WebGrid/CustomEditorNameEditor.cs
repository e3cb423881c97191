/*
 * Supplies a design-time drop-down for a WebGridColumn that lists the names of every custom editor
 * defined on the grid. EditValue reaches the grid through the column's table, fills a ListBox from
 * GetAllCustomEditors, preselects the current value and shows the list through the Windows Forms
 * editor service. Choosing a name runs OnSelect, which sets CustomEditorName, switches EditType to
 * Custom and closes the drop-down. EditValue returns its input unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Summary description for CustomEditorNameEditor.
	/// </summary>
	public class CustomEditorNameEditor : System.Drawing.Design.UITypeEditor
	{
		private IWindowsFormsEditorService editorService = null;
		private WebGrid grid = null;
		private	WebGridTable table = null;
		private	WebGridColumn column;
		private string lastInstance = "";
		private ListBox list = new ListBox();
		private ITypeDescriptorContext currentContext = null;

		public CustomEditorNameEditor()
		{

			list.BorderStyle = BorderStyle.None;

			list.SelectedValueChanged += new System.EventHandler(this.OnSelect);
		}

		public override object EditValue(ITypeDescriptorContext context,
			IServiceProvider provider,
			object value)
		{
			string	currentValueEditor = "";

			if (context != null && context.Instance != null && provider != null)
			{
				currentContext = context;
				if (value != null)
				{
					currentValueEditor = value.ToString();
				}

				if (context.Instance is WebGridColumn)
				{
					column = (WebGridColumn)context.Instance;
					table = column.Table;
					this.grid = table.layout.Grid;
				}
				else
				{
					// Instances other than WebGridColumn get no drop-down and a null result.
					return null;
				}

				this.lastInstance = context.Instance.GetType().ToString();

				this.editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (this.editorService != null)
				{
					this.list.Items.Clear();

					WebGridCustomEditorCollection customEditors = this.grid.GetAllCustomEditors();
					foreach(WebGridCustomEditor wgce in customEditors)
					{
						// Names are added in collection order; if several equal the current value,
						// the last one ends up selected.
						int idx = this.list.Items.Add(wgce.Name);

						if (currentValueEditor == wgce.Name)
						{
							this.list.SelectedIndex = idx;
						}
					}
					// Blocks until the drop-down is closed, either by OnSelect or by the user.
					this.editorService.DropDownControl(this.list);
				}
			}

			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null && context.Instance != null)
			{
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle (context);
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return false;
		}

		private void OnSelect(object sender, System.EventArgs e)
		{
			// Apply the selection and close the DropDownControl
			if (this.editorService != null)
			{
				ListBox.ObjectCollection oc = this.list.Items;
				string editorName;
				// A cleared selection (index -1) changes nothing and leaves the drop-down open.
				if (list.SelectedIndex < 0)
				{
					return;
				}
				editorName = oc[list.SelectedIndex].ToString();
				if ((this.currentContext.Instance is WebGridColumn))
				{
					column.CustomEditorName = editorName;
					column.EditType = EditType.Custom;
				}
				this.editorService.CloseDropDown();
			}
		}
	}
}
