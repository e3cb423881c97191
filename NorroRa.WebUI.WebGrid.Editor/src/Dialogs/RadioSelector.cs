/*
 * Builds a group of radio buttons that edit a single bool or enum property of an object reached
 * from the QuickStart editor's design grid, and writes the chosen value back by reflection. On
 * Load the control finds the owner object and PropertyInfo, makes one option per value, and lays
 * the buttons out in the flow panel or in a generated table layout. It then checks the button
 * whose Tag equals the property's current value. A user's change sets the property, tells the
 * feature item and marks the editor dirty, while ReflectValue re-syncs the checks after outside
 * edits, with _isLoading muting the handler meanwhile.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Security.Permissions;
using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	using Padding = System.Windows.Forms.Padding;

    /// <summary>
    /// RadioSelector
    /// </summary>
    public partial class RadioSelector : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioSelector"/> class.
        /// </summary>
        public RadioSelector()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Owner of the edited property; radio_CheckedChanged and ReflectValue do nothing while it
        /// is null. If it is set together with _currentProperty before Load, Load uses it instead
        /// of resolving PropertyName.
        /// </summary>
        internal object _currentObject;
        internal Type _currentType;
        /// <summary>
        /// When still null at Load, it is resolved by name on the owner's runtime type.
        /// </summary>
        internal PropertyInfo _currentProperty;
        /// <summary>
        /// True while code sets Checked, so that radio_CheckedChanged neither writes the value back
        /// nor marks the editor dirty.
        /// </summary>
        internal bool _isLoading;
        internal bool _loadCalled;
        /// <summary>
        /// When true, buttons go into a one-row TableLayoutPanel, or two rows when _imageOptions is
        /// set, instead of flowLayoutPanel1.
        /// </summary>
        internal bool _useTableLayout;
        /// <summary>
        /// Matched to options by OptionName; gives tooltips when there are no Hints, and pictures
        /// under the buttons in table layout.
        /// </summary>
        internal List<ImageOption> _imageOptions;
        /// <summary>
        /// Supplies the flow direction used in Load and receives OnValueChanged after each user
        /// change.
        /// </summary>
        internal FeatureItem _featureItem;
        /// <summary>
        /// Created by Load only when _useTableLayout is true.
        /// </summary>
        TableLayoutPanel tableLayout;
        /// <summary>
        /// Tooltips matched by Name against each button's text; when any exist, image descriptions
        /// are not used as tooltips.
        /// </summary>
        private Collection<Hint> _hints = new Collection<Hint>();
        string _propertyName;
        /// <summary>
        /// Gets or sets the name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }
        /// <summary>
        /// Gets or sets the hints.
        /// </summary>
        /// <value>The hints.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Collection<Hint> Hints
        {
            get { return _hints; }
            set { _hints = value; }
        }
        /// <summary>
        /// Gets the name of the unique property.
        /// </summary>
        /// <returns></returns>
        private string GetUniquePropertyName()
        {
            // Keeps only the segment after the last dot, e.g. "A.B.C" gives "C", the name looked
            // up on the owner object.
            if (PropertyName.IndexOf(".") == -1)
            {
                return PropertyName;
            }
            else
            {
                return PropertyName.Substring(PropertyName.LastIndexOf(".") + 1);
            }
        }
        /// <summary>
        /// Handles the Load event of the RadioSelector control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        internal void RadioSelector_Load(object sender, EventArgs e)
        {
            // Returns at once on a design surface or when the control is not hosted under a
            // QuickStart, so no buttons are built then.
            if (DesignMode)
                return;
            QuickStart quickStart = Helper.GetQuickStart(this);
            if (quickStart == null)
                return;
            
            Type rootType = null;
            WebGrid rootGrid = quickStart.DesignControl;

            Collection<object[]> options = new Collection<object[]>();

            object ownerObject = null;
            _isLoading = true;
            // First load: Helper.GetRootObject walks the full PropertyName from the design grid,
            // then the last segment is looked up on that owner.
            if (_currentProperty == null)
            {
                ownerObject = Helper.GetRootObject(rootGrid, PropertyName);
                rootType = ownerObject.GetType();
                _currentProperty = rootType.GetProperty(GetUniquePropertyName());
            }
            else
            {
                ownerObject = _currentObject;
                rootType = ownerObject.GetType();
            }
            // Read once, before any button is made, and compared against each button's Tag below.
            object currentValue = _currentProperty.GetValue(ownerObject, null);
            Type currentPropertyType = _currentProperty.PropertyType;
            // Only bool and enum properties yield options; any other type leaves the option list
            // empty and no buttons are added.
            if (currentPropertyType == typeof(bool))
            {
                options.Add(new object[] { "True", true });
                options.Add(new object[] { "False", false });
            }
            else if (currentPropertyType.IsEnum)
            {
                // Each display name is parsed back with Enum.Parse, so it must be a member name of
                // the enum or Parse throws.
                string[] values = EnumAliasConverter.GetNames(currentPropertyType);
                foreach (string value in values)
                {
                    options.Add(new object[] { value, Enum.Parse(currentPropertyType, value) });
                }
            }
            if (_useTableLayout)
            {
                flowLayoutPanel1.Visible = false;

                tableLayout = new TableLayoutPanel();
                tableLayout.Dock = DockStyle.Fill;
                // One column per option; row 0 is a fixed 20 pixels for the buttons and the
                // optional row 1 sizes itself to the images.
                tableLayout.ColumnCount = options.Count;
                tableLayout.RowCount = 1;
                tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
                if (_imageOptions != null)
                {
                    tableLayout.RowCount = 2;
                    tableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                }
                this.Controls.Add(tableLayout);
            }
            // Stacked options take the space under the item's caption, wrapping into a further
            // column when they need more height.
            flowLayoutPanel1.FlowDirection = _featureItem.FlowDirection;
            // Top-down flow fills the parent so the stacked buttons get the full height.
            if (flowLayoutPanel1.FlowDirection == FlowDirection.TopDown)
            {
                Dock = DockStyle.Fill;
                flowLayoutPanel1.Dock = DockStyle.Fill;
            }
            // Column index in the table layout; it is advanced only in table layout, so option n
            // lands in column n.
            int cnt = 0;
            foreach (object[] option in options)
            {
                string optionName = option.GetValue(0).ToString();
                NRadioButton rb = new NRadioButton();
                rb.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.Blue;
                rb.Text = optionName;
                rb.CheckedChanged += new EventHandler(radio_CheckedChanged);
                rb.AutoSize = true;
                rb.ButtonProperties.ShowFocusRect = false;
                // The real bool or enum value, which radio_CheckedChanged writes to the property
                // and the equality checks compare against.
                rb.Tag = option.GetValue(1);
                rb.Padding = new Padding(0, 0, 20, 0);
                // The option holding the current value is checked. A null current value throws here.
                if (currentValue.Equals(rb.Tag))
                {
                    rb.Checked = true;
                }
                //Match the Radio name with the Tooltip Name and tag.
                if (Hints != null && Hints.Count > 0)
                {
                    foreach (Hint hint in Hints)
                    {
                        if (hint.Name == optionName)
                        {
                            toolTip1.SetToolTip(rb, hint.HintText);
                        }
                    }
                }
                else if (_imageOptions != null)
                {
                    foreach (ImageOption imgOption in _imageOptions)
                    {
                        if (!string.IsNullOrEmpty(imgOption.Description) && imgOption.OptionName == optionName)
                        {
                            toolTip1.SetToolTip(rb, imgOption.Description);
                        }
                    }
                }
                if (_useTableLayout)
                {
                    rb.Margin = new Padding(3, 3, 10, 3);
                    // Each option gets its own auto-size column; the first image whose OptionName
                    // matches is loaded as an embedded resource named relative to WebGridEditor's
                    // namespace under "Dialogs." and placed in row 1 under its button.
                    tableLayout.Controls.Add(rb, cnt, 0);
                    tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                    if (_imageOptions != null)
                    {
                        foreach (ImageOption imgOption in _imageOptions)
                        {
                            if (imgOption.OptionName == optionName)
                            {
                                PictureBox pb = new PictureBox();
                                pb.SizeMode = PictureBoxSizeMode.AutoSize;
                                pb.Image = new Bitmap(typeof(WebGridEditor), "Dialogs." + imgOption.Image);
                                pb.Dock = DockStyle.Fill;
                                pb.Padding = new Padding(15, 0, 0, 0);
                                tableLayout.Controls.Add(pb, cnt, 1);
                                break;
                            }
                        }
                    }
                    cnt++;
                }
                else
                {
                    flowLayoutPanel1.Controls.Add(rb);
                }
            }
            // Stored only after all buttons exist; from here the CheckedChanged handler and
            // ReflectValue act on this owner.
            _currentObject = ownerObject;
            _currentType = rootType;
            _loadCalled = true;
            _isLoading = false;
        }
        /// <summary>
        /// Reflects the value.
        /// </summary>
        internal void ReflectValue()
        {
            if (_currentObject == null)
                return;
            object currentValue = _currentProperty.GetValue(_currentObject, null);
            
            // Uses whichever container Load filled; the type test below skips the PictureBoxes
            // that sit in the table layout.
            ControlCollection controls = flowLayoutPanel1.Controls;
            if (_useTableLayout)
            {
                controls = tableLayout.Controls;
            }
            // Setting Checked raises CheckedChanged; the flag keeps the handler from writing the
            // same value back and marking the editor dirty.
            _isLoading = true;
            foreach (object con in controls)
            {
                if (con is NRadioButton)
                {
                    NRadioButton rb = (NRadioButton)con;
                    // Every button is set explicitly, checked on a match and unchecked otherwise,
                    // so exactly the matching option shows as selected; a null property value
                    // throws here.
                    if (currentValue.Equals(rb.Tag))
                    {
                        rb.Checked = true;
                    }
                    else
                        rb.Checked = false;
                }
            }
            _isLoading = false;
        }
        /// <summary>
        /// Handles the CheckedChanged event of the radio control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            NRadioButton rb = (NRadioButton)sender;
            // Outside loading, any state change on a button writes that button's Tag into the
            // property by reflection, notifies the feature item if present, then marks the editor
            // dirty through Helper.
            if (_currentObject != null && !_isLoading)
            {
                _currentProperty.SetValue(_currentObject, rb.Tag, null);
                if (!_isLoading)
                {
                    if (_featureItem != null)
                        _featureItem.OnValueChanged(_currentObject, rb.Tag);
                }
                Helper.MarkDirty(this);
            }
        }
    }

    /// <summary>
    /// Hint
    /// </summary>
    public class Hint
    {
        /// <summary>
        /// Name must equal a button's text, such as "True" or an enum display name, for HintText to
        /// become that button's tooltip.
        /// </summary>
        private string _name;
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _hintText;
        /// <summary>
        /// Gets or sets the hint text.
        /// </summary>
        [Editor(typeof(MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string HintText
        {
            get { return _hintText; }
            set { _hintText = value; }
        }
    }
}
