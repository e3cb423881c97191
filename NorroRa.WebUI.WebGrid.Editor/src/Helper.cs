/*
 * Static helpers for the editor's dialogs, nearly all starting from a dialog UserControl. FindForm
 * leads to the GlobalDesigner, whose first content tab's first control is the QuickStart, and that
 * holds the design-time grid copy, the original page control and the WebGridDesigner. ShowDialog
 * switches the QuickStart's content panel between dialogs, creating each by reflection the first
 * time and reusing it afterwards. The Fill methods load combo boxes from the designer's schema, a
 * hierarchical DataSet, the site container or framework type converters. The remaining members
 * resolve dotted property paths, controls by ID and project information through IWebApplication.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web.UI.Design;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Nevron.UI.WinForm.Controls;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Reflection;
using Nevron.UI.WinForm.TreeGrid;
using NorroRa.WebUI.WebGrid.Editor.Dialogs;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.ComponentModel.Design;
using TypeDescriptorContext = NorroRa.WebUI.WebGrid.Editor.Dialogs.DataSource.TypeDescriptorContext;


namespace NorroRa.WebUI.WebGrid.Editor {
	public class Helper {
		/// <summary>
		/// Precondition: the control must sit on a GlobalDesigner form; a null or other form makes
		/// the cast or the property set throw.
		/// </summary>
		internal static void MarkDirty(UserControl control) {
			NorroRa.WebUI.Editor.GlobalDesigner designer = (NorroRa.WebUI.Editor.GlobalDesigner)control.FindForm();
			designer.ApplyState = true;
		}

		/// <summary>
		/// Switches the QuickStart content to the dialog named by link.Tag. The previous link gets
		/// the regular font and standard link colour back, the new one turns dark red and becomes
		/// current, and the target dialog is then shown from the loaded list or created. Layout
		/// stays suspended for the whole switch so hiding and showing do not each trigger a
		/// relayout.
		/// </summary>
		internal static void ShowDialog(Dialogs.QuickStart form,
										LinkLabel link,
										ISite site,
										WebGridDesigner designer) {

			string stateCaption = string.Empty;

			form.SuspendLayout();

			if (form._currentLink != null) {
				form._currentLink.Font = new Font(link.Font, FontStyle.Regular);
				form._currentLink.LinkColor = Color.FromArgb(0, 21, 110);
			}

			link.LinkColor = Color.DarkRed;
			form._currentLink = link;

			// Hiding every loaded dialog first leaves only the target visible among them once it
			// is shown or added below.
			HideAllDialogs(form._loadedDialogs);

			UserControl dialog = form.GetDialogByName(link.Tag.ToString());

			if (dialog == null)	{
				Cursor.Current = Cursors.WaitCursor;
				// The tag doubles as the class name: a tag of "Styles" resolves to Dialogs.Styles
				// in the QuickStart's assembly. OnInitialized, OnLoad and OnShow are optional
				// public hooks found by name, so dialogs need no shared base type.
				Type dialogType = form.GetType().Assembly.GetType("NorroRa.WebUI.WebGrid.Editor.Dialogs." + link.Tag.ToString());
				dialog = Activator.CreateInstance(dialogType) as UserControl;
                dialog.Dock = DockStyle.Fill;
                
                // OnInitialized receives the QuickStart before the dialog is parented; OnLoad runs
                // only after it has been added to the content panel.
                if ((dialog.GetType().GetMethod("OnInitialized") != null)) {
                    dialog.GetType().InvokeMember("OnInitialized",
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                        null,
                        dialog,
                        new object[] { form });
                }

				// Registering the dialog in _loadedDialogs lets HideAllDialogs hide it on later
				// switches.
				form._loadedDialogs.Add(dialog);
				form._contentPanel.Controls.Add(dialog);
                
                
                if (dialog.GetType().GetMethod("OnLoad") != null) {
					dialog.GetType().InvokeMember("OnLoad",
						BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.Public,
						null,
						dialog,
						null);
				}
				
				Cursor.Current = Cursors.Default;
			}
			else {
				dialog.Visible = true;

                // A dialog shown again is refreshed through OnShow only when a value was changed
                // in the advanced property grid, the flag WebGridEditor sets; otherwise it
                // reappears as it was left.
                if (form._changedInAdvancedSetting && dialog.GetType().GetMethod("OnShow") != null) {
					dialog.GetType().InvokeMember("OnShow",
						BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.Public,
						null,
						dialog,
						null);
				}
			}

			// A tag outside these eight cases leaves the description empty.
			switch (link.Tag.ToString()) {
				case "DataSource":
					stateCaption = "Provides settings to configure the data source used by WebGrid for displaying data.";
			        break;
				case "UserInterface":
					stateCaption = "Customizes user interface settings such as row header, group box, status bar and more.";
					break;
				case "PopularSettings":
					stateCaption = "Provides quick access to most popular settings in WebGrid.";
					break;
				case "TextSettings":
					stateCaption = "Customizes the textual elements used in WebGrid.";
					break;
				case "CustomEditors":
					stateCaption = "Manages custom editors used for editing.";
					break;
				case "Styles":
					stateCaption = "Customizes individual element style of WebGrid.";
					break;
				case "Cache":
					stateCaption = "Configures cache related settings of WebGrid.";
					break;
				case "PerformanceTuning":
					stateCaption = "Fine-tune WebGrid to increase application response and to improve AJAX performance.";
					break;
			}

			form._description.Text = stateCaption;

			form.ResumeLayout();
		}

		/// <summary>
		/// Returns the QuickStart that WebGridEditor puts on the first tab page, or null when the
		/// control is not on a form yet; the Get helpers below dereference the result, so they need
		/// a hosted control.
		/// </summary>
		internal static NorroRa.WebUI.WebGrid.Editor.Dialogs.QuickStart GetQuickStart(UserControl control) {
			NorroRa.WebUI.Editor.GlobalDesigner designer =
				(NorroRa.WebUI.Editor.GlobalDesigner)control.FindForm();

            if (designer != null)
            {
                return (NorroRa.WebUI.WebGrid.Editor.Dialogs.QuickStart)designer.ContentTab.TabPages[0].Controls[0];
            }

			return null;
		}

		internal static WebGrid GetDesignControl(UserControl control) {
			return GetQuickStart(control).DesignControl;
		}

		internal static WebGrid GetOriginalControl(UserControl control) {
			return GetQuickStart(control).OriginalControl;
		}

		internal static WebGridDesigner GetDesigner(UserControl control) {
			return GetQuickStart(control).Designer;
		}

		/// <summary>
		/// Fills from the designer's field schema; when forcing and nothing came back, the schema
		/// is refreshed once and the fill repeated. A second empty result is left as is.
		/// </summary>
		internal static void FillDataField(UserControl control,
				NComboBox comboBox,
				bool forceRetrieveSchema) {
			
			FillDataField(control,
				comboBox);

			if (forceRetrieveSchema && comboBox.Items.Count == 0) {
				GetDesigner(control).RefreshSchema(true);
				FillDataField(control, comboBox);
			}
		}

		/// <summary>
		/// The list is cleared first, so it ends empty when there is no view, no schema or no
		/// fields.
		/// </summary>
		internal static void FillDataField(UserControl control, NComboBox comboBox) {
			IDataSourceFieldSchema[] fieldSchemas =
				GetFieldSchemas(GetDesigner(control));

			comboBox.Items.Clear();

			if (fieldSchemas != null && fieldSchemas.Length > 0) {
				foreach (IDataSourceFieldSchema schema in fieldSchemas) {
					comboBox.Items.Add(schema.Name);
				}
			}
		}

		/// <summary>
		/// Non-hierarchical grids, and an empty or "DefaultView" table name, fall back to the flat
		/// schema with a forced refresh. Otherwise columns come from the named table of the
		/// design-time DataSet; if the name matches none but the set holds exactly one table, that
		/// table is used. This branch appends without clearing the combo box.
		/// </summary>
		internal static void FillDataField(UserControl control,
				string tableName,
				NComboBox comboBox) {

			WebGrid grid = GetDesignControl(control);

			if (!grid.LayoutSettings.Hierarchical || 
				string.IsNullOrEmpty(tableName) || tableName == "DefaultView") {
				FillDataField(control,
					comboBox,
					true);
				return;
			}

			WebGridDesigner designer = GetDesigner(control);

            DataSet ds = designer.GetDesignTimeHierarchicalDataSource();
			
			if (ds != null) {
				DataTable table = ds.Tables[tableName];

				if (table == null && ds.Tables.Count == 1)
					table = ds.Tables[0];

				if (table != null) {
					foreach (DataColumn column in table.Columns) {
						comboBox.Items.Add(column.ColumnName);
					}
				}
			}
		}

		/// <summary>
		/// Appends the ID of every WebGrid in the designer's site container, including the grid
		/// being edited, without clearing existing items.
		/// </summary>
		internal static void FillControlID(UserControl control, NComboBox comboBox) {
			WebGridDesigner designer = GetDesigner(control);
			ISite site = designer.Component.Site;

			foreach (object comp in site.Container.Components) {
				if (comp is WebGrid)
					comboBox.Items.Add(((WebGrid)comp).ID);
			}
		}

		/// <summary>
		/// DataSourceIDConverter is given a context around the original page control, so the
		/// standard values are resolved through that control's site. Any entry whose text contains
		/// "New" is skipped.
		/// </summary>
		internal static void FillDataSourceID(UserControl control, NComboBox comboBox) {
			System.Web.UI.Design.WebControls.DataSourceIDConverter converter = new System.Web.UI.Design.WebControls.DataSourceIDConverter();

			ITypeDescriptorContext context = new TypeDescriptorContext(GetOriginalControl(control));
			ICollection collValues = converter.GetStandardValues(context);

			comboBox.Items.Clear();

			foreach (string s in collValues) {
				if (!s.Contains("New"))
					comboBox.Items.Add(s);
			}
		}

        /// <summary>
        /// Same pattern with ISDataMemberConverter, adding every returned value without filtering.
        /// </summary>
        internal static void FillViewName(UserControl control, NComboBox comboBox) {
            ISDataMemberConverter converter = new ISDataMemberConverter();
            
            ITypeDescriptorContext context = new TypeDescriptorContext(GetOriginalControl(control));
            ICollection collValues = converter.GetStandardValues(context);

            comboBox.Items.Clear();
            
            foreach (string s in collValues) {
                comboBox.Items.Add(s);
            }
        }

        /// <summary>
        /// Walks a dotted property path and returns the object that owns its last segment. For
        /// "LayoutSettings.Hierarchical" it reads control.LayoutSettings and returns that; a name
        /// with no dot returns the control itself. Every intermediate segment must be a public
        /// property with a non-null value.
        /// </summary>
        internal static object GetRootObject(object control, string name) {
			if (name.IndexOf(".") == -1)
				return control;
			{
				string[] names = name.Split('.');
				object returnVal = control;
				for(int i = 0; i< names.Length - 1; i++){
					returnVal = returnVal.GetType().GetProperty(names[i]).GetValue(returnVal, null);
				}
				return returnVal;
			}
		}

        /// <summary>
        /// Looks the component up by name in the designer's site container and returns it only if
        /// it is a web control; otherwise, or with no container, null.
        /// </summary>
        internal static System.Web.UI.Control GetControl(string controlId, UserControl control) {
            
            WebGridDesigner designer = GetDesigner(control);
            
            IContainer container = designer.Component.Site.Container;
            if (container != null) return container.Components[controlId] as System.Web.UI.Control;


            
            return null;
        }

		/// <summary>
		/// The project counts as file-system based when the lower-cased name of its root item
		/// contains no "http"; an unsited control or a missing IWebApplication service gives false.
		/// </summary>
		internal static bool IsFileSystemProject(UserControl control) {
			WebControl hostControl = GetOriginalControl(control);

			if (hostControl.Site == null) 
				return false;

			IWebApplication webApp = 
				hostControl.Site.GetService(typeof(IWebApplication)) as IWebApplication;

            if (webApp != null)
            {
                return !webApp.RootProjectItem.Name.ToLower().Contains("http");
            }

			return false;
		}

		/// <summary>
		/// Returns the root project item's physical path, or null when the control is unsited or
		/// the service is absent.
		/// </summary>
		internal static string GetProjectPhysicalPath(UserControl control) {
			WebControl hostControl = GetOriginalControl(control);

			if (hostControl.Site == null)
				return null;

			IWebApplication webApp = 
				hostControl.Site.GetService(typeof(IWebApplication)) as IWebApplication;

			if (webApp != null) {
				return webApp.RootProjectItem.PhysicalPath;
			}

			return null;
		}

		/// <summary>
		/// Reads the schema of the designer's data source view. An exception from the Schema getter
		/// is reported to the designer debug service if one exists and then swallowed, so callers
		/// get null just as when there is no view or schema.
		/// </summary>
		private static IDataSourceFieldSchema[] GetFieldSchemas(WebGridDesigner designer) {
            
            IDataSourceViewSchema viewSchema = null;
            System.Web.UI.Design.DesignerDataSourceView view = designer.DesignerView;
            
            if (view != null) {
                try {
                    viewSchema = view.Schema;
                } catch(Exception) {
                    IComponentDesignerDebugService debugService =
                        (IComponentDesignerDebugService)designer.Component.Site.GetService(typeof(IComponentDesignerDebugService));
                    if(debugService != null) {
                        debugService.Fail("DataSource_DebugService_FailedCall");
                    }
                }
            }

            if (viewSchema != null)
                return viewSchema.GetFields();

            return null;
		}

		private static void HideAllDialogs(List<UserControl> dialogs) {
            foreach (UserControl dialog in dialogs)
				dialog.Visible = false;
		}
	}
}
