/*
 * Supplies a design-time drop-down for a WebGridColumn that lists the IDs of web server controls
 * on the design surface matching the column's named custom editor. EditValue resolves the column's
 * table and grid, fills a ListBox from the designer container and shows it through the Windows
 * Forms editor service. Picking an entry runs OnSelect, which sets the column's
 * CustomEditorServerId, switches EditType to Custom and closes the drop-down. EditValue itself
 * returns the value it received.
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
	/// Summary description for CustomEditorEditor.
	/// </summary>
	public class CustomEditorEditor : System.Drawing.Design.UITypeEditor
	{
		private	IWindowsFormsEditorService		editorService = null;
		private	WebGrid							grid = null;
		private	WebGridTable					table = null;
		private	WebGridColumn					column;
		private	string							lastInstance = "";
		/// <summary>
		/// One list is reused for every edit and cleared before each fill; its selection handler is
		/// attached once, here in the constructor.
		/// </summary>
		private ListBox							list = new ListBox();
		private ITypeDescriptorContext			currentContext = null;

		public CustomEditorEditor()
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
					grid = table.layout.Grid;
				}
				else
				{
					// Any instance other than a WebGridColumn gets no drop-down and a null result.
					return null;
				}

				lastInstance = context.Instance.GetType().ToString();

				editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (editorService != null)
				{
					list.Items.Clear();

					if (this.column.CustomEditorName != "")
					{
						ISite site;
						IContainer container;
						string serverControlType;

						site = ((ComponentDesigner)this.grid.Designer).Component.Site;
						container = (IContainer)site.GetService(typeof(IContainer));

						foreach (IComponent item in container.Components)
						{
							WebGridCustomEditor wgce = this.grid.GetCustomEditorByName(this.column.CustomEditorName);
							if (wgce.ControlType == ControlType.WebServer &&
								wgce.ServerControlFullName != "")
							{
								// Keeps the part of ServerControlFullName before the last dot. For
								// example, Ns.Sub.Ctrl gives Ns.Sub, and every container component
								// whose type name contains that text is listed.
								serverControlType = wgce.ServerControlFullName.Substring(0,wgce.ServerControlFullName.LastIndexOf("."));

								if (item.GetType().ToString().IndexOf(serverControlType) >= 0)
								{
									System.Web.UI.WebControls.WebControl wc;
									// Matching components are cast to WebControl to read their ID;
									// the entry equal to the current value is preselected.
									wc = (System.Web.UI.WebControls.WebControl)item;
									int itemIndex = list.Items.Add(wc.ID);
									if (currentValueEditor == wc.ID)
									{
										list.SelectedIndex = itemIndex;
									}
								}
							}
						}
					}

					// Shows the list and returns once the drop-down closes, either through
					// OnSelect or when the user dismisses it.
					editorService.DropDownControl(list);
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
			if (editorService != null && list.SelectedIndex >= 0)
			{
				// Only a real selection (index 0 or higher) is applied, and it is written straight
				// onto the column saved by EditValue.
				ListBox.ObjectCollection oc = list.Items;
				string editorName;
				editorName = oc[list.SelectedIndex].ToString();
				if ((this.currentContext.Instance is WebGridColumn))
				{
					column.CustomEditorServerId = editorName;
					column.EditType = EditType.Custom;
				}
				editorService.CloseDropDown();
			}
		}
	}
}
