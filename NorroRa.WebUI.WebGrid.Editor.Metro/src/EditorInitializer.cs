/*
 * Registers the WebGrid designer's editor pages in the designer window's container and shows a
 * column set panel while the "ColumnSets" tree item is selected. After the first complete layout
 * it opens the page that WebGridDesigner.InitialDialog asks for. It also acts as the edit
 * transaction: Initialize copies custom editors and rows from the original grid into the design
 * copy and fixes parent links. Apply copies them back and writes web.config changes. Apply reads
 * DesignerView and Context, which only Initialize sets, so Initialize must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Windows;
using System.Web.Configuration;
using System.Web.UI.Design;
using Intersoft.Client.Framework;
using Intersoft.Client.Framework.Containers;
using Intersoft.Client.UI.Aqua.UXCollection;
using Intersoft.Client.UI.Controls;
using Intersoft.Client.UI.Navigation;
using NorroRa.WebUI.Editor.Metro;
using NorroRa.WebUI.Editor.Metro.Views;
using NorroRa.WebUI.WebGrid.Editor.Metro.Models;
using NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels;
using NorroRa.WebUI.WebGrid.Editor.Metro.Views;

namespace NorroRa.WebUI.WebGrid.Editor.Metro
{
    public class EditorInitializer : ISupportEditorTransaction
    {
        private DesignerWindow DesignerView { get; set; }
        /// <summary>
        /// Found on the first "ColumnSets" selection and reused for the rest of the session.
        /// </summary>
        private DockPanel RootPanel { get; set; }
        /// <summary>
        /// Built on the first "ColumnSets" selection, then only shown or hidden, never rebuilt.
        /// </summary>
        private ColumnsetPanel ColumnsetPanel { get; set; }
        /// <summary>
        /// Set in Initialize; RegisterGlobalConfig and RegisterChartHttpHandler read its flags and
        /// the pivot charting snapshot.
        /// </summary>
        internal DesignerContext Context { get; set; }
       

        public void Initialize(IDesignerForm designer)
        {
            DesignerWindow window = designer as DesignerWindow;
            IDependencyContainer container = window.Container;

            // Unlike the other pages, this registration sets no ContainerLifetime manager. The
            // AfterSelect handler is attached inside the factory, so every manager it builds gets
            // one.
            container.Register<IEditorContent>("PropertyManager", c =>
               {
                   PropertyManager manager = new PropertyManager(window);

                   manager.AfterSelect += (o, e) =>
                   {                      
                       // Only the first newly selected tree item counts; a selection with no
                       // UXTreeViewItem changes nothing.
                       var item = e.AddedItems.OfType<UXTreeViewItem>().FirstOrDefault();
                       if (item != null)
                       {
                           if (item.Header.ToString() == "ColumnSets")
                           {    
                               
                               // show containing panel                           
                               if (RootPanel == null)
                               {                                   
                                   PropertyViewer viewer = (manager.FindName("ComponentPropertyViewer") as PropertyViewer);
                                   RootPanel = viewer.FindName("ContainerRoot") as DockPanel;
                               }
                               
                               if (ColumnsetPanel == null)
                               {
                                   ColumnsetPanel = new ColumnsetPanel();
                                   DockPanel.SetDock(ColumnsetPanel, Dock.Top);
                                   // Inserting at index 0 with Dock.Top places the panel above the
                                   // viewer's existing content.
                                   RootPanel.Children.Insert(0, ColumnsetPanel);
                               }
                               else
                               {
                                   ColumnsetPanel.Visibility = Visibility.Visible;
                               }

                               // need to find the proper object since it is changed via edit functions
                               IEnumerable enumerable = manager.GetSelectionDataContext() as IEnumerable;
                               
                               // The collection is re-read and a new view model is made on each
                               // selection, so the panel never keeps a stale table. OwnerTable is
                               // set by InitializeParent.
                               WebGridColumnSetCollection ColumnSets = enumerable as WebGridColumnSetCollection;
                              
                               WebGridTable table = ColumnSets.OwnerTable;

                               ColumnsetPanel.DataContext = new TableSettingsViewModel(DesignerView, table);

                           }
                           else
                           {
                               if (ColumnsetPanel != null)
                               {
                                   // Any other tree item hides the panel but keeps it for reuse.
                                   ColumnsetPanel.Visibility = Visibility.Collapsed;
                               }
                           }
                       }
                   };

                   return manager;
               });

            // These pages use ContainerLifetime, unlike the PropertyManager registration above.
            container.Register<IEditorContent>("DataSource", c => new DataSource(window))
                .WithLifetimeManager(new ContainerLifetime());

            container.Register<IEditorContent>("CommonSettings", c => new CommonSettings(window))
               .WithLifetimeManager(new ContainerLifetime());

            container.Register<IEditorContent>("StylesSettings", c => new StylesSettings(window))
               .WithLifetimeManager(new ContainerLifetime());

            container.Register<IEditorContent>("AdvancedSettings", c => new AdvancedSettings(window))
               .WithLifetimeManager(new ContainerLifetime());

            container.Register<IEditorContent>("PivotChartSettings", c => new PivotChartSettings(window))
               .WithLifetimeManager(new ContainerLifetime());
            
            // Lets the container hand out this object as the transaction, so its Apply and Cancel
            // handle the editor's confirm and cancel.
            container.RegisterInstance<ISupportEditorTransaction>(this);

            // DesignerView and Context must be set before InitializeWebGridVariables, which writes
            // Context.InitialAllowPivotCharting.
            DesignerView = window;
            Context = new DesignerContext();
            InitializeWebGridVariables(window);           

            // LayoutUpdated fires on every layout pass; the handler removes itself once the tabs
            // are ready.
            window.LayoutUpdated += new EventHandler(Window_LayoutUpdated);
            
        }

        private void Window_LayoutUpdated(object sender, EventArgs e)
        {
            DesignerWindow window = DesignerView;
            WebGridDesigner webGridDesigner = window.Designer as WebGridDesigner;

            UXTabControl tabControl = window.FindName("MainTabControl") as UXTabControl;

            // Until the main tab control has a selected tab with content, it returns and waits for
            // a later pass.
            if (tabControl == null || tabControl.SelectedElement == null ||
                ((UXTabItem)tabControl.SelectedElement).TabContent == null)
            {
                return;
            }

            // A new delegate for the same target and method compares equal, so this removes the
            // handler added in Initialize.
            window.LayoutUpdated -= new EventHandler(Window_LayoutUpdated);

            // Each InitialDialog value maps to a tree item header; any other value keeps the
            // default selection.
            if (webGridDesigner.InitialDialog == WebGridDesigner.DialogType.DataSource)
            {
                window.SetActiveTreeItem("Data Source");
            }
            else if (webGridDesigner.InitialDialog == WebGridDesigner.DialogType.Styles)
            {
                window.SetActiveTreeItem("Styles");
            }
            else if (webGridDesigner.InitialDialog == WebGridDesigner.DialogType.CommonSettings)
            {
                window.SetActiveTreeItem("Common Settings");
            }
            else if (webGridDesigner.InitialDialog == WebGridDesigner.DialogType.PivotChart)
            {
                window.SetActiveTreeItem("Pivot Charting");
            }

        }

        /// <summary>
        /// Applies the changes made in the design object to the original object.
        /// </summary>
        /// <param name="originalObject">Grid being edited .</param>
        /// <param name="designObject">Copy of the edited grid.</param>
        public void Apply(System.Web.UI.WebControls.WebControl originalObject, System.Web.UI.WebControls.WebControl designObject)
        {
            // Order matters: editors are copied, then rows, then editors with persistence and an
            // installer are pruned from the original. Configuration is written last, along with
            // templates.
            WebGrid grid = originalObject as WebGrid;
            WebGrid designGrid = designObject as WebGrid;

            grid.CustomEditors.CopyFrom(designGrid.CustomEditors);
            SynchronizeRows(designGrid, grid);
            RemoveUnusedCustomEditors(grid);


            RegisterChartHttpHandler(grid, designGrid);
            RegisterGlobalConfig(grid, designGrid);
            grid.SynchronizeTemplatesFrom(designGrid);
        }

        /// <summary>
        /// Registers important global configuration elements.
        /// </summary>
        /// <param name="originalGrid">Grid being edited .</param>
        /// <param name="modifiedGrid">Copy of the edited grid.</param>
        private void RegisterGlobalConfig(WebGrid originalGrid, WebGrid modifiedGrid)
        {
            // register smart web res
            if (Context.RegisterSmartWebResources)
            {
                try
                {
                    // A failure here only shows a message; Apply goes on with the other steps.
                    DesignerView.Designer.RegisterSmartWebResources();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An exception has occurred when registering SmartWebResources: " + ex.Message, 
                        "Information", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }

            // web.config is opened only when compression or HTML5 rendering was toggled in this
            // session.
            if (Context.IsEnableCompressionChanged || Context.IsEnableHTML5RenderingChanged)
            {
                IWebApplication webApp = originalGrid.Site.GetService(typeof(IWebApplication)) as IWebApplication;
                if (webApp == null)
                {
                    throw new Exception("Unable to register web resources. IWebApplication cannot be obtained from Service.");
                }

                System.Configuration.Configuration config = webApp.OpenWebConfiguration(false);
                // The app setting key is the grid's product info key plus ".RenderingMode";
                // turning HTML5 on stores the value "HTML5".
                string keyName = originalGrid.GetProductInfoKey() + ".RenderingMode";

                // Entries are only added when missing or removed when present, and an existing
                // value is never rewritten. For example, turning compression on when the key
                // already exists leaves wasModified false and saves nothing.
                bool wasModified = false;

                // ads setting for Compression in web.config
                if (Context.IsEnableCompressionChanged)
                {
                    if (Context.EnableCompression)
                    {
                        if (config.AppSettings.Settings["NorroRa.WebUI.ISRes_Compressed"] == null)
                        {
                            config.AppSettings.Settings.Add(new KeyValueConfigurationElement("NorroRa.WebUI.ISRes_Compressed", "true"));
                            wasModified = true;
                        }
                    }
                    else if (config.AppSettings.Settings["NorroRa.WebUI.ISRes_Compressed"] != null)
                    {
                        // Turning a feature off removes the key whatever value it holds.
                        config.AppSettings.Settings.Remove("NorroRa.WebUI.ISRes_Compressed");
                        wasModified = true;
                    }
                }
                if (Context.IsEnableHTML5RenderingChanged)
                {
                    if (Context.EnableHTML5Rendering)
                    {

                        if (config.AppSettings.Settings[keyName] == null)
                        {
                            config.AppSettings.Settings.Add(new KeyValueConfigurationElement(keyName, "HTML5"));
                            wasModified = true;
                        }
                    }
                    else if (config.AppSettings.Settings[keyName] != null)
                    {
                        config.AppSettings.Settings.Remove(keyName);
                        wasModified = true;
                    }
                }

                // setting has to be modified for smart res
                if (wasModified)
                {
                    // ConfigurationSaveMode.Modified writes only the settings marked as changed.
                    config.Save(ConfigurationSaveMode.Modified);
                }
            }
        }

        /// <summary>
        /// Cancels the editing; nothing has to be undone.
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// Initializes the designer view
        /// </summary>
        /// <param name="designer">The grid designer</param>
        private void InitializeWebGridVariables(DesignerWindow designer)
        {
            WebGrid designGrid = designer.DesignObject as WebGrid;
            WebGrid origGrid = designer.OriginalObject as WebGrid;

            // This copies original to design, the reverse of the direction Apply uses.
            designGrid.CustomEditors.CopyFrom(origGrid.CustomEditors);
            SynchronizeRows(origGrid, designGrid);
            InitializeTextSettings(designGrid);
            // Restores the back-references from columns, groups, filters, sorts, conditions and
            // column sets to their tables, starting at the root table.
            InitializeParent(designGrid, designGrid.RootTable);

            // A snapshot that RegisterChartHttpHandler compares against when deciding whether the
            // pivot charting flag changed.
            Context.InitialAllowPivotCharting = origGrid.AllowPivotCharting;
        }

        /// <summary>
        /// Initializes the parent of the grid subobjects.
        /// </summary>
        /// <param name="grid">Parent grid.</param>
        /// <param name="table">Parent table.</param>
        private void InitializeParent(WebGrid grid, WebGridTable table)
        {
            // Each collection is linked to the table, and each of its items, only when it is
            // non-empty.
            if (table.Columns.Count > 0)
            {
                table.Columns.SetTable(table);
                foreach (WebGridColumn column in table.Columns)
                {
                    column.setParentTable(table);
                }
            }
            if (table.GroupedColumns.Count > 0)
            {
                table.GroupedColumns.SetTable(table);
                foreach (WebGridGroup group in table.GroupedColumns)
                {
                    group.table = table;
                }
            }
            if (table.FilteredColumns.Count > 0)
            {
                table.FilteredColumns.CorrectRefs(table);
                foreach (WebGridFilter group in table.FilteredColumns)
                {
                    group.table = table;
                }
            }
            if (table.SortedColumns.Count > 0)
            {
                table.SortedColumns.SetTable(table);
                foreach (WebGridGroup group in table.SortedColumns)
                {
                    group.table = table;
                }
            }
            if (table.FormatConditions.Count > 0)
            {
                table.FormatConditions.Table = table;
                foreach (WebGridFormatCondition format in table.FormatConditions)
                {
                    format.gridTable = table;
                }
            }
            if (table.ColumnSets.Count > 0)
            {
                table.ColumnSets.OwnerTable = table;
                foreach (WebGridColumnSet columnSet in table.ColumnSets)
                {
                    columnSet.table = table;
                }
            }
            // A table with no Layout takes the grid-wide LayoutSettings.
            if (table.Layout == null)
            {
                table.layout = grid.LayoutSettings;
            }
            if (table.HasChildTable)
            {
                // Recurses depth-first so every nested child table gets the same fix-up against
                // the same grid.
                foreach (WebGridTable childTable in table.ChildTables)
                {
                    InitializeParent(grid, childTable);
                }
            }
        }

        /// <summary>
        /// Initializes the text items settings.
        /// </summary>
        /// <param name="grid">Parent grid.</param>
        private void InitializeTextSettings(WebGrid grid)
        {
            // Points the text settings, their item collection and each text item back at the grid.
            grid.LayoutSettings.TextSettings._Grid = grid;
            grid.LayoutSettings.TextSettings.TextItems.grid = grid;
            if (grid.LayoutSettings.TextSettings.TextItems.Count > 0)
            {
                foreach (WebGridTextItem item in grid.LayoutSettings.TextSettings.TextItems)
                {
                    item.grid = grid;
                }
            }
        }

        /// <summary>
        /// Synchronizes the cell values of the rows inside the source grid
        /// with the rows inside the destination grid.
        /// </summary>
        /// <param name="srcGrid">Source grid.</param>
        /// <param name="destGrid">Destination grid.</param>
        private void SynchronizeRows(WebGrid srcGrid, WebGrid destGrid)
        {
            // Only root table rows are synchronized, and a source with no rows leaves the
            // destination rows untouched.
            if (srcGrid.RootTable.Rows != null && srcGrid.RootTable.Rows.Count > 0)
            {
                destGrid.RootTable.Rows.CopyFrom(srcGrid.RootTable.Rows);
                int rowIdx = 0;

                foreach (WebGridRow row in destGrid.RootTable.Rows)
                {
                    // Rows are paired by position: destination row i takes the cells of source row
                    // i.
                    WebGridRow srcRow = srcGrid.RootTable.Rows[rowIdx];
                    row.Cells.CopyFrom(srcRow.Cells);
                    rowIdx++;
                }
            }
        }

        /// <summary>
        /// When PivotChart is enabled then this method will initiate a save of the configuration file. 
        /// As a result the runtime's configuration infrastructure will update the configuration context
        /// causing new instances of httpHandlingSection to pickup the Chart handler. If this is
        /// not done the developer will be forced to compile or modify the web.config file manually
        /// in either of these cases the Runtime DLL's will be reregistered at ASP.NET Compilation Time.
        /// </summary>
        /// <param name="grid">Parent grid.</param>
        /// <param name="designGrid">Copy of the edited grid.</param>
        private void RegisterChartHttpHandler(WebGrid grid, WebGrid designGrid)
        {
            // Runs only when the original grid allows pivot charting and the design grid's flag
            // differs from the snapshot taken in Initialize.
            if (grid.AllowPivotCharting && Context.InitialAllowPivotCharting != designGrid.AllowPivotCharting)
            {
                IWebApplication webApp = grid.Site.GetService(typeof(IWebApplication)) as IWebApplication;
                if (webApp == null)
                {
                    throw new Exception("Unable to register web resources. IWebApplication cannot be obtained from Service.");
                }
                System.Configuration.Configuration config = webApp.OpenWebConfiguration(false);
                // A configuration without a file path is skipped entirely.
                if (!string.IsNullOrEmpty(config.FilePath))
                {
                    HttpHandlersSection section = config.GetSection("system.web/httpHandlers") as HttpHandlersSection;
                    // The chart handler is added only when the section already lists handlers; the
                    // file is saved in either case.
                    if (section.Handlers.Count != 0)
                    {
                        section.Handlers.Add(new HttpHandlerAction("ISChart.axd",
                            "NorroRa.WebUI.WebGrid.Chart.ChartRequestHandler, NorroRa.WebUI.WebGrid", "GET, POST"));
                    }
                    config.Save(ConfigurationSaveMode.Modified);
                }
            }
        }

        /// <summary>
        /// This method will remove the unused custom editors from the parent grid's collection before actually
        /// making the updates.
        /// </summary>
        /// <param name="grid">The WebGrid object to update.</param>
        private void RemoveUnusedCustomEditors(WebGrid grid)
        {
            // Editors to remove are gathered first and removed in a second loop, so
            // grid.CustomEditors is not changed while it is enumerated.
            ArrayList al = new ArrayList();
            // Create a list of Removable Editors.
            foreach (WebGridCustomEditor editor in grid.CustomEditors)
            {
                // An editor counts as removable when its Persistence is not None and it names an
                // Installer.
                if (editor.Persistence != PersistenceType.None && !String.IsNullOrEmpty(editor.Installer))
                {
                    al.Add(editor);
                }
            }
            for (int i = 0; i < al.Count; i++)
            {
                grid.CustomEditors.Remove((WebGridCustomEditor)al[i]);
            }
        }
    }
}
