/*
 * Design-time drop-down editor that lets a property be picked from the bound column names of a
 * grid table. EditValue finds the table behind the object being edited, fills a reused list box
 * with the names of that table's bound columns, preselects the current value and opens the
 * drop-down. A click on the list runs OnButton2Clicked, which writes the chosen name straight into
 * the edited object and closes the drop-down. The fields set in EditValue (service, table, group,
 * type name, context) are what the click handler reads, so it relies on EditValue having run
 * first.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;

namespace NorroRa.WebUI.WebGrid
{
	public class FieldTypeEditor: UITypeEditor
	{
		private IWindowsFormsEditorService editorService;
		private WebGridTable table;
		private WebGridGroup group;
		private string instanceTypeName;
		private System.Windows.Forms.ListBox listBox;
		private System.ComponentModel.ITypeDescriptorContext typeContext;

		public FieldTypeEditor()
		{
			listBox = new System.Windows.Forms.ListBox();
			listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			listBox.Click += new EventHandler(OnButton2Clicked);
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			string sSelectedIndex = "";

			if (context != null)
			{
				if ((context.Instance == null) || 
					(provider == null))
				{
					return value;
				}

				// Only these four object types are handled; for any other instance the value is
				// returned unchanged and no list is shown.
				if (!(context.Instance is WebGridTable) &&
					!(context.Instance is WebGridGroup) &&
					!(context.Instance is SelfReferencingSettings) &&
					!(context.Instance is WebGridFormatCondition))
				{
					return value;
				}

				if (context.Instance is WebGridTable)
					table = (WebGridTable) context.Instance;
				else

				if (context.Instance is WebGridGroup)
				{
					group = (WebGridGroup) context.Instance;
					table = group.Table;
				}
				else
				if (context.Instance is WebGridFormatCondition)
					table = ((WebGridFormatCondition) context.Instance).gridTable;
				else

				if (context.Instance is SelfReferencingSettings)
					table = ((SelfReferencingSettings) context.Instance).table;

				// Kept as a full type name because the click handler compares against name
				// strings.
				instanceTypeName = context.Instance.GetType().ToString();
		
				typeContext = context;

				if (value != null)
				{	
					// The current value's string form is matched against column names to preselect
					// one.
					sSelectedIndex = value.ToString();
				}

				// Use the provider to request an IWindowsFormsEditorService 
				editorService = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));

				if (editorService != null)
				{
					// The same ListBox is reused for every edit, so earlier entries must be
					// removed.
					listBox.Items.Clear();

					int col =0;
					int index = -1;

					while (col < table.Columns.Count)
					{
						// Unbound columns are skipped, so they can never be chosen.
						if (table.Columns[col].Bound)
						{
							index = listBox.Items.Add(table.Columns[col].Name);

							if (table.Columns[col].Name == sSelectedIndex)
							{
								listBox.SelectedIndex = index;
							}
						}
			
						col++;
					}

					// Opens the list; the drop-down stays open until the click handler calls
					// CloseDropDown.
					editorService.DropDownControl(listBox);
				}
			}

			// The value is returned unchanged; a pick takes effect through the direct assignment
			// in the click handler.
			return value;
		}
		
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if ((context != null) && (context.Instance != null))
			{
				// A drop-down is offered only when there is an instance to resolve a table from.
				return UITypeEditorEditStyle.DropDown;
			}
			// Otherwise, return the default style (no editor). 
			return base.GetEditStyle(context);
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{ 
			return false; 
		}

		void OnButton2Clicked(object s, EventArgs e)
		{
			if (editorService != null)
			{
				System.Windows.Forms.ListBox.ObjectCollection a = listBox.Items;
				string selectedColumn = a[listBox.SelectedIndex].ToString();

				if (instanceTypeName == "NorroRa.WebUI.WebGrid.WebGridGroup")
				{
					group.ColumnMember = selectedColumn;
				}
				else
				if (instanceTypeName == "NorroRa.WebUI.WebGrid.WebGridFilter")
				{
					group.ColumnMember = selectedColumn;
				}
				else
				if (typeContext.Instance is WebGridFormatCondition)
				{
					WebGridFormatCondition WFC = (WebGridFormatCondition) typeContext.Instance;

					// A format condition has two column properties, so the name of the property
					// being edited decides which one receives the selection.
					if (typeContext.PropertyDescriptor.Name == "ColumnMember")
					{
						WFC.ColumnMember = selectedColumn;
					}
					else
						if (typeContext.PropertyDescriptor.Name == "TargetColumnMember")
					{
						WFC.TargetColumnMember = selectedColumn;
					}
				}
				else
				if (typeContext.Instance is SelfReferencingSettings)
				{
					SelfReferencingSettings SRSX = (SelfReferencingSettings) typeContext.Instance;
					SRSX.ExpandColumnMember = selectedColumn;
				}

				// Close the drop-down control
				editorService.CloseDropDown();
			}
		}
	}
}
