/*
 * Drives the column editor's feature pane for one WebGridColumn. The sections built in
 * InitializeComponent are bound to the column, and handlers are attached by fixed section and item
 * index. These handlers fill dropdowns, build the custom edit-type control and keep the value-list
 * inputs consistent. Picking a value-list data source lists its views as data members. Picking a
 * member, or a source with exactly one view, loads that view's schema field names into both the
 * text-field and value-field dropdowns. The link at the bottom hides this editor and shows a
 * sibling property grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using System.Web.UI;
using System.Web.UI.Design;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using NorroRa.WebUI.Editor;
namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    public partial class WebGridColumnUI : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The column being edited; the constructor and AssignNewObject keep it equal to the pane's
        /// object.
        /// </summary>
        internal WebGridColumn _column;
        /// <summary>
        /// True while the feature view is shown; only the see-all link sets it false, and
        /// DetermineColumnContent reads it.
        /// </summary>
        internal bool _viewDesigner = true;
        /// <summary>
        /// Control found for the selected value-list data source ID; RepopulateMembers reads its
        /// designer schema and returns early when this is null.
        /// </summary>
        private System.Web.UI.Control _valueListDataSourceControl;
        public WebGridColumnUI(WebGridColumn column)
        {
            InitializeComponent();
            // A column with no Table gets its collection's Table before it is bound to the pane.
            EnsureTable(column);
            _column = column;
            _featurePane._object = column;

            // These indices follow the item order in InitializeComponent: section 0 item 2 is
            // DataMember, section 1 item 0 is EditType, and section 3 items 0 and 1 are
            // ValueList.DataSourceID and ValueList.DataMember. Reordering the designer items
            // breaks these bindings.
            this._featurePane.Features[0].Items[2].InitializeDropDown += new EventHandler(DataMember_InitializeDropDown);
            this._featurePane.Features[1].Items[0].InitializeControl += new EventHandler(EditType_InitializeControl);
            this._featurePane.Features[1].Items[0].QueryState += new EventHandler(EditType_QueryState);
            this._featurePane.Features[3].Items[0].InitializeDropDown += new EventHandler(DataSourceID_InitializeDropDown);
            this._featurePane.Features[3].Items[0].ValueChanged += new EventHandler<ValueChangedEventArgs>(DataSourceID_ValueChanged);
            this._featurePane.Features[3].Items[1].ValueChanged += new EventHandler<ValueChangedEventArgs>(DataMember_ValueChanged);
        }

        /// <summary>
        /// Rebinds the existing pane to another column without rebuilding it. Each item is reset
        /// with ResetObject, radio selectors are pointed at the new column, and dropdowns rerun
        /// their initialize handlers so their lists match it.
        /// </summary>
        internal void AssignNewObject(WebGridColumn column)
        {
            EnsureTable(column);
            _column = column;
            _featurePane._object = column;
            foreach (Feature feature in _featurePane.Features)
            {
                foreach (FeatureItem item in feature.Items)
                {
                    item.ResetObject();
                    if (item.InputType == InputType.Radio)
                    {
                        ((RadioSelector)item.InputControl)._currentObject = column;
                    }
                    else if (item.InputType == InputType.Dropdown)
                    {
                        item.OnInitializeDropDown();
                    }
                }
            }
        }

        internal void ReflectValues()
        {
            _featurePane.ReflectValues();
        }

        /// <summary>
        /// Hides every sibling in the parent's control collection, then shows one by its Name key.
        /// In designer view that is this control, named WebGridColumnUI; otherwise it is a sibling
        /// named _propertyGrid, which the parent must contain.
        /// </summary>
        private void DetermineColumnContent()
        {
            System.Windows.Forms.Control.ControlCollection cc = this.Parent.Controls;
            foreach (System.Windows.Forms.Control item in cc)
            {
                item.Visible = false;
            }
            if (this._viewDesigner)
            {
                cc["WebGridColumnUI"].Visible = true;
            }
            else
            {
                cc["_propertyGrid"].Visible = true;
            }
        }

        /// <summary>
        /// A column whose Table is null gets the Table of the collection holding it, which must be
        /// a WebGridColumnCollection or the cast throws.
        /// </summary>
        private void EnsureTable(WebGridColumn column)
        {
            if (column.Table == null)
            {
                column.setTable(((WebGridColumnCollection)column.Collection).Table);
            }
        }

        private void SeeAllLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this._viewDesigner = false;
            DetermineColumnContent();
        }

        /// <summary>
        /// Refills the DataMember dropdown from the Table.DataMember of the collection owning the
        /// pane's current column. Old entries are cleared first so repeated initialization does not
        /// duplicate them.
        /// </summary>
        private void DataMember_InitializeDropDown(object sender, EventArgs e)
        {
            FeatureItem item = (FeatureItem)sender;
            NComboBox dropDown = (NComboBox)item.InputControl;
            WebGridColumn colum = (WebGridColumn)item._feature._group._pane._object;
            dropDown.Items.Clear();
            Helper.FillDataField(this, ((WebGridColumnCollection)colum.Collection).Table.DataMember, dropDown);
        }

        private void DataSourceID_InitializeDropDown(object sender, EventArgs e)
        {
            FeatureItem item = (FeatureItem)sender;
            NComboBox dropDown = (NComboBox)item.InputControl;
            Helper.FillDataSourceID(this, dropDown);
        }

        private void DataSourceID_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            FeatureItem feature = _featurePane.Features[3].Items[1];
            NComboBox dataMember = (NComboBox)feature.InputControl;
            FeatureGroup group = feature._feature._group;
            string o = e.Value.ToString();
            // An empty selection changes nothing.
            if(string.IsNullOrEmpty(o))
            {
                return;
            }
            // Any value containing "None" clears the source ID and data member text. Each cleared
            // dropdown is passed to the group's DropDown_TextChanged as if its text had changed,
            // and then RepopulateMembers empties the field lists.
            if (o.Contains("None"))
            {
                NComboBox sourceID = (NComboBox)_featurePane.Features[3].Items[0].InputControl;
                sourceID.Text = string.Empty;
                group.DropDown_TextChanged(sourceID, EventArgs.Empty);
                dataMember.Items.Clear();
                dataMember.Text = string.Empty;
                group.DropDown_TextChanged(dataMember, EventArgs.Empty);
                RepopulateMembers("None");
            }
            else
            {
                // Otherwise the named control is looked up, and only an IDataSource supplies view
                // names; those replace the data member list.
                this._valueListDataSourceControl = Helper.GetControl(o,this);
                if (this._valueListDataSourceControl is IDataSource)
                {
                    string[] viewNames = ((IDataSource)this._valueListDataSourceControl).GetViewNames() as string[];
                    dataMember.Items.Clear();
                    if(viewNames!=null)
                    {
                        foreach (string item in viewNames)
                        {
                            dataMember.Items.Add(item);
                        }
                        // With exactly one view name returned by GetViewNames, its fields load at
                        // once, so the text and value field lists fill without the user picking a
                        // member.
                        if (viewNames.Length == 1)
                        {
                            RepopulateMembers(viewNames[0].ToString());
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Specified control is not a valid data source control.\nA control that implement IDataSource is expected.",
                        "Invalid control", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Rebuilds the DataTextField and DataValueField dropdowns (section 3 items 2 and 3) for
        /// the given view. Both are cleared and reported to the group first, so they end empty when
        /// viewName is "None" or no source control was found.
        /// </summary>
        private void RepopulateMembers(string viewName)
        {
            FeatureItem feature1 = _featurePane.Features[3].Items[2];
            FeatureItem feature2 = _featurePane.Features[3].Items[3];
            NComboBox dataTextField = (NComboBox)feature1.InputControl;
            NComboBox dataValueField = (NComboBox)feature2.InputControl;
            FeatureGroup group = feature1._feature._group;
            dataTextField.Items.Clear();
            dataTextField.Text = string.Empty;
            group.DropDown_TextChanged(dataTextField, EventArgs.Empty);
            dataValueField.Items.Clear();
            dataValueField.Text = string.Empty;
            group.DropDown_TextChanged(dataValueField, EventArgs.Empty);
            if (viewName == "None")
            {
                return;
            }
            else if(this._valueListDataSourceControl==null)
            {
                return;
            }
            else
            {
                // The designer host comes from the site of the control returned by
                // Helper.GetOriginalControl, and its designer for the source control provides the
                // named view.
                IDesignerHost host = (IDesignerHost)Helper.GetOriginalControl(this).Site.GetService(typeof(IDesignerHost));
                IDataSourceDesigner designer = null;
                IDataSourceViewSchema schema = null;
                designer = (IDataSourceDesigner)host.GetDesigner(this._valueListDataSourceControl);
                if (designer != null)
                {
                    DesignerDataSourceView dsView = designer.GetView(viewName);
                    if (dsView != null)
                    {
                        schema = dsView.Schema;
                        // A missing or field-less schema triggers RefreshSchema(true) and one
                        // re-read from the same view; if the schema is still null, the lists stay
                        // empty.
                        if (schema == null || schema.GetFields().Length == 0)
                        {
                            designer.RefreshSchema(true);
                            schema = dsView.Schema;
                        }
                    }
                }
                if (schema != null)
                {
                    // Each field name goes into both lists, so the text and value fields offer the
                    // same choices.
                    IDataSourceFieldSchema[] schemaFields = schema.GetFields();
                    foreach (IDataSourceFieldSchema schemaField in schemaFields)
                    {
                        dataTextField.Items.Add(schemaField.Name);
                        dataValueField.Items.Add(schemaField.Name);
                    }
                }
            }

        }
        
        /// <summary>
        /// Picking a value-list data member reloads the field lists for that view name.
        /// </summary>
        private void DataMember_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            RepopulateMembers(e.Value.ToString());
        }

        /// <summary>
        /// Supplies the custom input for EditType: an EditTypeUI built for the pane's current
        /// column, docked to the top with a size of 100 by 200.
        /// </summary>
        private void EditType_InitializeControl(object sender, EventArgs e)
        {
            FeatureItem item = (FeatureItem)sender;
            EditTypeUI editType = new EditTypeUI((WebGridColumn)item._feature._group._pane._object);
            editType.Size = new Size(100, 200);
            editType.Dock = DockStyle.Top;
            item.InputControl = editType;
        }

        /// <summary>
        /// Refreshes that EditTypeUI from the pane's current column; the cast requires that
        /// InitializeControl already installed it.
        /// </summary>
        private void EditType_QueryState(object sender, EventArgs e)
        {
            FeatureItem item = (FeatureItem)sender;
            EditTypeUI editType = (EditTypeUI)item.InputControl;
            editType.ReflectValues((WebGridColumn)item._feature._group._pane._object);
        }
    }
}
