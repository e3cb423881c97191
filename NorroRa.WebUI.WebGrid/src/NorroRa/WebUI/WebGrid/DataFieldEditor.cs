/*
 * Supplies a design-time drop-down of the column names in the grid's design-time data source, for
 * field-name properties of columns, tables, preview-row settings and self-referencing settings.
 * EditValue works out the table and grid from whichever of those four instance types is being
 * edited. It then looks up the data source component by the ID held in the grid designer, stores
 * it on the table and lists the column names of the DataTable the table returns. OnSelect writes
 * the chosen name into the property picked by instance type and property name, then closes the
 * drop-down.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Summary description for DataFieldEditor.
	/// </summary>
	public class DataFieldEditor : System.Drawing.Design.UITypeEditor
	{
		private IWindowsFormsEditorService	editorService = null;
		private WebGrid						grid = null;
		private	WebGridTable				table = null;
		private	WebGridColumn				column;
		private	string						lastInstance = "";
		private	string						propertyName = "";
		private	ListBox						list = new ListBox();
		private	ITypeDescriptorContext		currentContext = null;

		public DataFieldEditor()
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
				this.currentContext = context;

				if (value != null)
				{
					currentValueEditor = value.ToString();
				}

				if (context.Instance is WebGridColumn)
				{
					column = (WebGridColumn)context.Instance;
					table = column.Table;
					// Columns reach the grid through table.layout.Grid, while the two settings
					// types below use table.Grid.
					this.grid = table.layout.Grid;
				}
				else if (context.Instance is WebGridTable)
				{
					table = (WebGridTable)context.Instance;
					grid = table.layout.Grid;
					propertyName = context.PropertyDescriptor.Name;
				}
				else if (context.Instance is PreviewRowSettings)
				{
					table = ((PreviewRowSettings)context.Instance).table;
					grid = table.Grid;
				}
				else if (context.Instance is SelfReferencingSettings)
				{
					table = ((SelfReferencingSettings)context.Instance).table;
					grid = table.Grid;
				}
				else
				{
					// Any other instance type gets no drop-down and a null result.
					return null;
				}

				this.lastInstance = context.Instance.GetType().ToString();

				this.editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (this.editorService != null)
				{
					this.list.Items.Clear();

					string dataSourceId = this.grid.Designer.DataSource;
					ISite site = ((ComponentDesigner)this.grid.Designer).Component.Site;
					IContainer container = (IContainer)site.GetService(typeof(IContainer));
					// The table keeps this data source object after the editor closes, so the
					// lookup changes the table's state.
					this.table.dataSourceObject = container.Components[dataSourceId];

					DataTable dataTable = this.table.DispatchDataTableFromDataSource();
					// When the table yields no DataTable, nothing is listed and no drop-down is
					// shown.
					if (dataTable != null)
					{
						for (int i=0; i < dataTable.Columns.Count; i++)
						{
							int idx = this.list.Items.Add(dataTable.Columns[i].ColumnName);
							if (currentValueEditor == dataTable.Columns[i].ColumnName)
							{
								this.list.SelectedIndex = idx;
							}
						}

						this.editorService.DropDownControl(this.list);
					}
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
			if (this.editorService != null && this.list.SelectedIndex >= 0)
			{
				ListBox.ObjectCollection oc = this.list.Items;
				string enteredValue;
				enteredValue = oc[this.list.SelectedIndex].ToString();

				if (this.currentContext.Instance is WebGridColumn)
				{
					// For columns the target is chosen by property name; an unmatched name leaves
					// the column unchanged, though the drop-down still closes.
					if (this.currentContext.PropertyDescriptor.Name == "DataMember")
					{
						column.DataMember = enteredValue;
					}

					else if (this.currentContext.PropertyDescriptor.Name == "SortKeyField")
					{
						column.SortKeyField = enteredValue;
					}
					else if (this.currentContext.PropertyDescriptor.Name == "FilterKeyField")
					{
						column.FilterKeyField = enteredValue;
					}
					else if (this.currentContext.PropertyDescriptor.Name == "HiddenDataMember")
					{
						column.HiddenDataMember = enteredValue;
					}
				}
				else if (this.currentContext.Instance is WebGridTable)
				{						
					// For tables the choice always goes to DataKeyField, whatever property was
					// edited.
					this.table.DataKeyField = enteredValue;
				}
				else if (currentContext.Instance is PreviewRowSettings)
				{
					PreviewRowSettings prvRow;
					prvRow = (PreviewRowSettings)currentContext.Instance;
					prvRow.DataMember = enteredValue;
				}
				else if (currentContext.Instance is SelfReferencingSettings)
				{
					SelfReferencingSettings selfRef = (SelfReferencingSettings)currentContext.Instance;

					// Only ParentDataMember and ChildDataMember are mapped; other property names
					// are ignored.
					switch (currentContext.PropertyDescriptor.Name)
					{
						case ("ParentDataMember"):
							selfRef.ParentDataMember = enteredValue;
							break;
						case ("ChildDataMember"):
							selfRef.ChildDataMember = enteredValue;
							break;
					}
				}
				editorService.CloseDropDown();
			}
		}
	}
}
