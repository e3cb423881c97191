/*
 * Hosts the component designer dialog for a grid. The constructor builds the GlobalDesigner from
 * an embedded XML config and an image list, subscribes to its events and has it load the custom
 * tabs, which places the Quick Start and localization pages around the designer's own pages. Show
 * runs the dialog modally and, on OK, writes the edited design-time grid back to the page control,
 * as the Apply event does while the dialog stays open. Selection events swap the properties area
 * between the generic property grid and dedicated table or column editors, each built once and
 * retargeted afterwards.
 */
using System;
using System.Collections.Generic;
using Nevron.UI.WinForm.Controls;
using System.Xml;
using NorroRa.WebUI.Editor;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Collections;
using System.Xml.XPath;
using System.Web.UI.Design;
using System.Drawing;
using NorroRa.WebUI.WebGrid.Editor.Dialogs;
using System.Web.UI;

namespace NorroRa.WebUI.WebGrid.Editor {
    public class WebGridEditor : IDisposable {
    	private NorroRa.WebUI.Editor.GlobalDesigner _designer;
        private ImageList _imageList;
        private WebGrid _originalControl;
		private NorroRa.WebUI.WebGrid.Editor.Dialogs.QuickStart _quickStartControl;
		
		private WebGridDesigner _designerWebGrid;

        private NorroRa.WebUI.WebGrid.Editor.Dialogs.WebGridTableUI _table;
        private NorroRa.WebUI.WebGrid.Editor.Dialogs.WebGridColumnUI _column;

        public WebGridEditor(WebGrid grid, WebGridDesigner designer) {
            new UILicense();

            NUIManager.Palette.Scheme = ColorScheme.Office2010Blue;
            _originalControl = grid;
            
            _designerWebGrid = designer;
            
            _imageList = CreateImageList();
            _designer = new NorroRa.WebUI.Editor.GlobalDesigner(GetXmlEditorConfig(),
                grid,
                _imageList);

            _designer.LoadCustomTab += new EventHandler(Designer_LoadCustomTab);
            _designer.Apply += new EventHandler(Designer_Apply);

            _designer.PropertiesViewer.CommonPropertyGrid.PropertyValueChanged +=
                new PropertyValueChangedEventHandler(CommonPropertyGrid_PropertyValueChanged);
            _designer.PropertiesViewer.AfterSelect +=
                new EventHandler<TreeViewEventArgs>(PropertiesViewer_AfterSelect);
            _designer.PropertiesViewer.CollectionViewer.AfterSelect +=
                new EventHandler(CollectionViewer_AfterSelect);
            _designer.LayoutManagerControl.GeneratePreview +=
                new EventHandler<NorroRa.WebUI.Design.GeneratePreviewArgs>(LayoutManagerControl_GeneratePreview);
            _designer.LayoutManagerControl.ApplySuccess +=
                new EventHandler(LayoutManagerControl_ApplySuccess);

            // Builds the custom tabs; _quickStartControl, which ApplyChanges, the ApplySuccess
            // handler and Dispose dereference, is only assigned in Designer_LoadCustomTab.
            _designer.OnLoadCustomTab();
            
            SetFormInfo(_designer, "WebGrid.ico", "Intersoft Component Designer 2.0 - WebGrid.NET Enterprise® 5.0");
        }

        /// <summary>
        /// Only OK applies here; any other result is returned without a further write, though
        /// earlier Apply events have already copied their changes to the page control.
        /// </summary>
        public DialogResult Show() {
            DialogResult result = _designer.ShowDialog();
            
            if (result == DialogResult.OK)
			    ApplyChanges();
            return result;
        }

        /// <summary>
        /// Disposes the QuickStart before the designer form; this needs the custom tab to have been
        /// loaded.
        /// </summary>
        public void Dispose() {
            _quickStartControl.Dispose();
            _designer.Dispose();
        }

        /// <summary>
        /// Returns null when the embedded config resource is missing; the stream is closed once the
        /// document has loaded.
        /// </summary>
        internal XmlDocument GetXmlEditorConfig() {
            Stream stream = typeof(WebGridEditor).Assembly.GetManifestResourceStream("NorroRa.WebUI.WebGrid.Editor.WebGridConfig.xml");

            if (stream != null) {
                XmlDocument doc = new XmlDocument();
                doc.Load(stream);
                stream.Close();

                return doc;
            }

            return null;
        }
        
        /// <summary>
        /// A missing icon resource keeps the form's current icon, and any exception from setting
        /// the caption is swallowed.
        /// </summary>
        internal void SetFormInfo(Form form, string iconName, string caption) {
            Stream stream = typeof(WebGridEditor).Assembly.GetManifestResourceStream("NorroRa.WebUI.WebGrid.Editor." + iconName);
            
            if (stream != null) {
                Icon icon = new Icon(stream);
                stream.Close();
                form.Icon = icon;
            }

            try {
                form.Text = caption;
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Slot 0 holds the grid icon and slots 1 to 9 the nine GIFs in the order of names, since
        /// images[i] takes names[i - 1]; images[5], for example, is wg5_groupby.gif. The array
        /// size, the loop bound and the names list must change together.
        /// </summary>
        private ImageList CreateImageList() {
            ImageList imageList = new ImageList();
            
            Bitmap[] images = new Bitmap[10];
            string[] names = 
            {
                "table_16.gif", 
                "columns_16.gif", 
                "columnset_16.gif", 
                "formatcondition_16.gif", 
                "wg5_groupby.gif", 
                "wg5_sortasc.gif", 
                "wg5_filterbar.gif",
                "rows_16.gif",
				"childtable_16.gif"
            };

            images[0] = new Bitmap(typeof(WebGridEditor), "WebGrid.ico");
            
            for(int i = 1; i < 10; i++) {
                images[i] = new Bitmap(typeof(WebGridEditor), names[i - 1]);
            }

            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.Images.AddRange(images);

            return imageList;
        }

        /// <summary>
        /// The order matters: the grid is copied first, then custom editors are taken from the
        /// QuickStart's working list and pruned, templates are synchronised, and only then is the
        /// design-time HTML rebuilt and the component marked dirty.
        /// </summary>
        private void ApplyChanges() {
            WebGrid outputGrid = (WebGrid)_designer.GetModifiedObject();

            // copy design time objects to the control on the page
            _originalControl.CopyFrom(outputGrid);

			_originalControl.CustomEditors.CopyFrom(_quickStartControl._customEditors);
            _RemoveUnusedCustomEditors(_originalControl);
            
            _originalControl.SynchronizeTemplatesFrom(outputGrid);
            _designerWebGrid.UpdateDesignTimeHtml();
            _designerWebGrid.SetDirty();
        }

        /// <summary>
        /// Collects matching editors first and removes them afterwards, because removing during the
        /// foreach would invalidate its enumerator. The editors removed are those whose persistence
        /// is not None and whose Installer is set.
        /// </summary>
        private void _RemoveUnusedCustomEditors(WebGrid grid) {
            ArrayList a = new ArrayList();
            foreach (WebGridCustomEditor editor in grid.CustomEditors) { 
                if (editor.Persistence != PersistenceType.None && !String.IsNullOrEmpty(editor.Installer)) {
                    a.Add(editor);
                }
            }

            for (int i = 0; i < a.Count; i++) {
                grid.CustomEditors.Remove((WebGridCustomEditor)a[i]);
            }
        }

        /// <summary>
        /// Reorders the designer's tabs to Quick Start, the first three existing pages (the first
        /// renamed "Advanced"), and Localization Manager, so the form must already have at least
        /// three pages. Both new pages edit the designer's modified object rather than the page
        /// control.
        /// </summary>
        private void Designer_LoadCustomTab(object sender, EventArgs e) {
			
			NTabControl control = _designer.ContentTab;
            NTabPage advancedPage = new NTabPage();
            NTabPage localizationPage = new NTabPage();
            
            TabPage[] pages;
            LocalizationManager localizationManager = null;

			WebGridColumnSet wgColumnSet = new WebGridColumnSet();

			wgColumnSet.headerHeight = 0;
		  
            control.ShowFocusRect = false;
		    control.TabPages[0].Text = "Advanced";

            // The two icons are appended, so Count - 2 and Count - 1 below address quickstart_16
            // and localization_16 respectively.
            _designer.TabImageList.Images.Add(new Bitmap(typeof(NorroRa.WebUI.WebGrid.Editor.WebGridEditor), "quickstart_16.png"));
            _designer.TabImageList.Images.Add(new Bitmap(typeof(NorroRa.WebUI.WebGrid.Editor.WebGridEditor), "localization_16.png"));


			_quickStartControl = new NorroRa.WebUI.WebGrid.Editor.Dialogs.QuickStart((WebGrid)_designer.GetModifiedObject(),_designerWebGrid);

           _quickStartControl._originalControl = _originalControl;
            _quickStartControl.Dock = DockStyle.Fill;


            localizationManager = new LocalizationManager((WebGrid)_designer.GetModifiedObject());
            localizationManager.Dock = DockStyle.Fill;

			advancedPage.Text = "Quick Start";
            advancedPage.ImageIndex = _designer.TabImageList.Images.Count - 2;
			advancedPage.Controls.Add(_quickStartControl);

			
            localizationPage.Text = "Localization Manager";
			localizationPage.Controls.Add(localizationManager);
            localizationPage.ImageIndex = _designer.TabImageList.Images.Count - 1;

            // The array keeps references to the existing pages, so clearing and re-adding reorders
            // them instead of losing them.
            pages = new TabPage[] { 
                advancedPage,
                control.TabPages[0],
                control.TabPages[1],
                control.TabPages[2],
				localizationPage
            };

            control.TabPages.Clear();
            control.TabPages.AddRange(pages);
		}

        private void Designer_Apply(object sender, EventArgs e) {
            ApplyChanges();
        }

        /// <summary>
        /// Only preview grids other than the designer's modified object lose the default style; the
        /// edited grid itself is left as it is.
        /// </summary>
        private void LayoutManagerControl_GeneratePreview(object sender, NorroRa.WebUI.Design.GeneratePreviewArgs e) {
            WebGrid control = e.Control as WebGrid;
            WebGrid masterGrid = (WebGrid)_designer.GetModifiedObject();
            if (control != masterGrid) {
                control.UseDefaultStyle = false;
            }
        }

        /// <summary>
        /// After a layout is applied, the edited grid stops using the default style and the
        /// designer form is flagged so Apply has something to write.
        /// </summary>
        private void LayoutManagerControl_ApplySuccess(object sender, EventArgs e) {
            WebGrid masterGrid = (WebGrid)_designer.GetModifiedObject();
            masterGrid.UseDefaultStyle = false;

            Helper.MarkDirty(_quickStartControl);
        }

        /// <summary>
        /// Records that the advanced grid changed a value, so ShowDialog refreshes reused
        /// QuickStart dialogs through OnShow.
        /// </summary>
        private void CommonPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e) {
            _quickStartControl._changedInAdvancedSetting = true;
        }

        private void PropertiesViewer_AfterSelect(object sender, TreeViewEventArgs e) {
			// Only the layout tree's nodes (ISTreeNode) that carry a Tag are handled; every other selection is
			// ignored.
			if (!(e.Node is NorroRa.WebUI.Editor.Classes.ISTreeNode)) return;
			if (e.Node.Tag == null) return; 

			// The table editor is built once, named so DetermineTableContent can find it by key,
			// and later retargeted only when a different table is selected.
			object instance = e.Node.Tag;
			if (instance is WebGridTable) {
				if (_table == null) {
					_table = new WebGridTableUI((WebGridTable)instance);
					_table.Name = "WebGridTableUI";
					_table.Dock = System.Windows.Forms.DockStyle.Fill;

					_designer.PropertiesViewer.ViewerContainer.Add(_table);

				}
				else {
					if (instance != _table._table)
						_table.AssignNewObject((WebGridTable)instance);
				}
				DetermineTableContent();

                // ReflectValues runs inside SuspendLayout so the editor's controls are laid out
                // once after all values are loaded.
                _table.SuspendLayout();
                _table.ReflectValues();
                _table.ResumeLayout();
			}
			else {
				// Any other tagged node hides the column editor if it is showing.
				if (_column != null && _column.Visible) {
					_column.Visible = false;
				}
			}
        }

        /// <summary>
        /// Mirrors the table handling for the collection list: a column selection shows the column
        /// editor, and any other item forces the generic property grid back.
        /// </summary>
        private void CollectionViewer_AfterSelect(object sender, EventArgs e) {
			NListBox listBox = (NListBox)sender;

			object instance = ((NListBoxItem)listBox.SelectedItem).Tag;
            
           if (instance is WebGridColumn) {
				if (_column == null) {
					_column = new WebGridColumnUI((WebGridColumn)instance);
					_column.Name = "WebGridColumnUI";
					_column.Dock = System.Windows.Forms.DockStyle.Fill;

					_designer.PropertiesViewer.CollectionViewer.ViewerContainer.Add(_column);
				}
				else {
					if (instance != _column._column)
						_column.AssignNewObject((WebGridColumn)instance);
				}	

				DetermineColumnContent(false);
                _column.SuspendLayout();
                _column.ReflectValues();
				_column.ResumeLayout();
			}
			else {
				DetermineColumnContent(true);
			}
        }

		/// <summary>
		/// Shows the column editor in place of the property grid when it exists, its _viewDesigner
		/// flag is set and no hide is forced; otherwise the property grid is shown. DoEvents lets
		/// pending messages, such as paints, run before the editor's parent is refreshed.
		/// </summary>
		private void DetermineColumnContent(bool forceHide) {
			System.Windows.Forms.Control.ControlCollection controls = _designer.PropertiesViewer.CollectionViewer.ViewerContainer;

			if ((_column != null && _column._viewDesigner) && !forceHide) {
				if (controls["_propertyGrid"].Visible) {
					controls["_propertyGrid"].Visible = false;
					_column.Visible = true;
				}
				else {
					if (!_column.Visible)
						_column.Visible = true;
				}
			}
			else {
				if (!controls["_propertyGrid"].Visible) {
					_column.Visible = false;
					controls["_propertyGrid"].Visible = true;

				}
			}
            
		    System.Windows.Forms.Application.DoEvents();
		    if (_column != null) _column.Parent.Refresh();
		}

		/// <summary>
		/// Same swap for tables, using the CommonPropertiesViewer and WebGridTableUI keys; each
		/// branch changes visibility only when the other panel is the one showing.
		/// </summary>
		private void DetermineTableContent() {
			System.Windows.Forms.Control.ControlCollection controls = _designer.PropertiesViewer.ViewerContainer;
			if (_table._viewDesigner) {
				if (controls["CommonPropertiesViewer"].Visible) {
					controls["CommonPropertiesViewer"].Visible = false;
					controls["WebGridTableUI"].Visible = true;
				}
			}
			else {
				if (!controls["CommonPropertiesViewer"].Visible) {
					controls["WebGridTableUI"].Visible = false;
					controls["CommonPropertiesViewer"].Visible = true;
				}
			}
		}
	}
}
