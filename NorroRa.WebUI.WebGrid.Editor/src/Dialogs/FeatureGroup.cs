/*
 * A collapsible panel that builds one row of input controls for each item of its feature, fills
 * them from the pane's object, and writes user edits back to that object. Load sets the caption
 * and height and then calls CreateRowItems, so _pane and _feature must be assigned before the
 * control loads. ReflectValues copies property values into the controls while _isLoading is set,
 * so the change handlers that check the flag skip their writes. Each change handler finds its
 * FeatureItem through the control's Tag and funnels into Control_Changed. Control_Changed converts
 * the input to the property's type and calls FeatureItem.SetValue. Clicking the header toggles
 * between header-only and full height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using System.Reflection;
using NorroRa.WebUI.WebGrid;
using Unit = System.Web.UI.WebControls.Unit;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	using Padding = System.Windows.Forms.Padding;

	public partial class FeatureGroup : UserControl
	{
		#region Members

		/// <summary>
		/// Shown in the header while the group is expanded. Header_Click swaps it with
		/// _expandImage.
		/// </summary>
		Bitmap _collapseImage;
		Bitmap _expandImage;
		string _headerText;
		/// <summary>
		/// Doubles as the collapsed height. The expanded height is this plus ContentHeight, so a
		/// ContentHeight of 134 gives 164.
		/// </summary>
		int _headerHeight = 30;
		int _contentHeight;
		internal bool _isExpanded = true;
		/// <summary>
		/// True only inside ReflectValues. Handlers that check it then ignore the change events
		/// raised by filling the controls.
		/// </summary>
		internal bool _isLoading;

		/// <summary>
		/// Supplies _object, the instance whose properties every row reads and writes.
		/// </summary>
		internal FeaturePane _pane;
		internal Feature _feature;

		#endregion //Members

		#region Constructors

		public FeatureGroup()
		{
			InitializeComponent();

			// Both images are read from embedded resources resolved against the WebGridEditor
			// type.
			_collapseImage = new Bitmap(typeof(WebGridEditor), "collapse.gif");
			_expandImage = new Bitmap(typeof(WebGridEditor), "expand.gif");
		}

		#endregion //Constructors


		#region Properties

		public string HeaderText
		{
			get { return _headerText; }
			set { _headerText = value; }
		}

		public int ContentHeight
		{
			get { return _contentHeight; }
			set { _contentHeight = value; }
		}

		#endregion //Properties

		/// <summary>
		/// Sets the height to expanded size, which matches the initial _isExpanded value of true.
		/// </summary>
		private void FeatureGroup_Load(object sender, EventArgs e)
		{
			_headerLabel.Text = HeaderText;
			this.Height = _headerHeight + ContentHeight;
			CreateRowItems();
		}

		/// <summary>
		/// count is the item index and the row used by most inputs. tmpcount is the next free row
		/// in the second column for two-column checkbox layouts.
		/// </summary>
		private void CreateRowItems()
		{
			int count = 0;
			int tmpcount = 0;

			// One row per item plus a final filler row, whose 100% style is appended after the
			// loop.
			_tableLayout.RowCount = _feature.Items.Count + 1;
			// Drops the designer's single absolute row style, so the styles added below line up
			// with the rows created here.
			_tableLayout.RowStyles.Clear();

			foreach (FeatureItem item in _feature.Items)
			{
				// The caption is the Description when it is set, otherwise the raw property name.
				string name = item.PropertyName;
				if (!string.IsNullOrEmpty(item.Description))
				{
					name = item.Description;
				}
				// Back-reference that DropDown_LostFocus follows (_feature._group._pane) to reach
				// the edited object.
				item._feature = _feature;
				if (item.InputType == InputType.Textbox)
				{
					Label label = new Label();
					label.Padding = new Padding(0, 4, 0, 0);
					label.Text = name;
					label.AutoSize = true;
					label.Margin = new Padding(0);
					label.ForeColor = Color.Black;
					NTextBox textbox = new NTextBox();
					textbox.Height = 18;
					textbox.Margin = new Padding(0);
					// TextChanged only flags the item; the value is written on LostFocus. This
					// means a write happens once per edit, not per keystroke.
					textbox.TextChanged += new EventHandler(Text_TextChanged);
					textbox.LostFocus += new EventHandler(Control_Changed);
					// Every handler recovers the item from Tag, so each input control must carry
					// it.
					textbox.Tag = item;
					textbox.Palette.Scheme = ColorScheme.Office2007Silver;
					// A width of zero or less keeps the control's default width.
					if (item.TextboxWidth > 0)
					{
						textbox.Width = item.TextboxWidth;
					}

					item.InputControl = textbox;
					_tableLayout.Controls.Add(label, 0, count);
					_tableLayout.Controls.Add(textbox, 1, count);
					_tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
				}
				else if (item.InputType == InputType.Checkbox)
				{
					CheckBox checkBox = new CheckBox();
					checkBox.Padding = new Padding(4, 4, 0, 0);
					checkBox.Text = name;
					checkBox.Margin = new Padding(0);
					checkBox.AutoSize = true;
					checkBox.Tag = item;
					checkBox.ForeColor = Color.Black;
					checkBox.CheckedChanged += new EventHandler(Control_Changed);
					item.InputControl = checkBox;
					// Items are split by their index among all items. For example, with 5 items
					// half is 2: items 0 and 1 go to column 0 rows 0–1, and items 2–4 go to column
					// 1 rows 0–2.
					if(_feature.UseTwoColumnsLayout)
					{
						int half = _feature.Items.Count / 2;
						if (count < half)
						{
							_tableLayout.Controls.Add(checkBox, 0, count);
						}
						else
						{
							_tableLayout.Controls.Add(checkBox, 1, tmpcount);
							tmpcount++;
						}

						// Replaces the designer's autosize-plus-100% columns with two equal
						// columns.
						_tableLayout.ColumnStyles[0] = new ColumnStyle(SizeType.Percent, 50);
						_tableLayout.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 50);
					}
					else
					{
						// Without two columns the checkbox spans both columns, since it carries
						// its own caption.
						_tableLayout.Controls.Add(checkBox, 0, count);
						_tableLayout.SetColumnSpan(checkBox, 2);
					}
					_tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
				}
				else if (item.InputType == InputType.Radio)
				{
					// The radio caption and selector share one panel that spans both columns.
					Panel panel = new Panel();
					Label label = new Label();
					panel.Margin = new Padding(0);
					panel.Dock = DockStyle.Fill;
					label.Padding = new Padding(0, 4, 0, 0);
					label.Text = name;
					label.ForeColor = Color.Black;
					label.Dock = DockStyle.Top;
					RadioSelector selector = new RadioSelector();
					// The selector binds itself to the object that holds the (possibly dotted)
					// property, so the pane must have its object set before the group loads.
					selector._currentProperty = item.GetPropertyInfo(_pane._object);
					selector._currentObject = Helper.GetRootObject(_pane._object, item.PropertyName);


					selector.Dock = DockStyle.Fill;
					// The top padding of 25 keeps the options below the caption, which is 25
					// pixels tall when images are off.
					selector.Padding = new Padding(10, 25, 0, 0);
					selector._featureItem = item;
					if (item.SupportImages)
					{
						label.AutoSize = true;
						selector._useTableLayout = true;
						selector._imageOptions = item.ImageOptions;
					}
					else
					{
						label.Size = new Size(100, 25);
						selector.Dock = DockStyle.Bottom;
					}
					panel.Controls.Add(label);
					panel.Controls.Add(selector);
					// A positive RadioSelectorHeight fixes the panel at 100 wide by that height.
					// Otherwise it is 500 by 50.
					if (item.RadioSelectorHeight > 0)
					{
						panel.Size = new Size(100, item.RadioSelectorHeight);
					}
					else
					{
						panel.Size = new Size(500, 50);
					}

					item.InputControl = selector;

					// An AutoSize row lets the panel's own height decide the row height.
					_tableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
					_tableLayout.Controls.Add(panel, 0, count);
					_tableLayout.SetColumnSpan(panel, 2);
				}
				else if (item.InputType == InputType.Custom)
				{
					// The InitializeControl handler is expected to assign item.InputControl, which
					// is returned here. A null result adds no control and no row style.
					Control ctrl = item.OnInitializeControl();
					if (ctrl != null)
					{
						_tableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
						_tableLayout.Controls.Add(ctrl, 0, count);
						_tableLayout.SetColumnSpan(ctrl, 2);
					}
				}
				else if (item.InputType == InputType.Dropdown)
				{
					Label label = new Label();
					label.Text = name;
					label.AutoSize = true;
					label.ForeColor = Color.Black;
					label.Padding = new Padding(0, 4, 0, 0);
					label.Margin = new Padding(0);

					NComboBox combo = new NComboBox();
					combo.Margin = new Padding(0, 0, 0, 3);
					// A selection from the list is written at once. Typed text is written on
					// Leave, and only if it differs from the property value.
					combo.SelectedIndexChanged += new EventHandler(DropDown_SelectedIndexChanged);
					combo.Leave += new EventHandler(DropDown_LostFocus);
					combo.Tag = item;
					// The combo stays editable unless the enum fill below makes it a fixed list.
					combo.Editable = true;
					combo.ListProperties.ColumnOnLeft = false;
					combo.Palette.Scheme = ColorScheme.Office2007Silver;
					if (item.TextboxWidth > 0)
					{
						combo.Width = item.TextboxWidth;
					}
					item.InputControl = combo;
					// Only when no InitializeDropDown handler is attached is an enum property's
					// combo filled from its members and locked. Non-enum properties get an empty,
					// editable combo.
					if (!item.OnInitializeDropDown())
					{
						PropertyInfo info = item.GetPropertyInfo(_pane._object);
						if (info != null)
						{
							if (info.PropertyType.IsEnum)
							{
								combo.FillFromEnum(info.PropertyType);
								combo.Editable = false;
							}
						}
					}
					
					_tableLayout.Controls.Add(label, 0, count);
					_tableLayout.Controls.Add(combo, 1, count);
					_tableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
				}
				
				count++;
			}
			// The filler row takes whatever height the item rows leave over.
			_tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
		}

		/// <summary>
		/// Raising _textChanged around the call makes Control_Changed accept the combo value, which
		/// it otherwise rejects. The flag is cleared afterwards.
		/// </summary>
		internal void DropDown_TextChanged(object sender, EventArgs e)
		{
			if (!_isLoading)
			{
				Control c = sender as Control;
				FeatureItem item = c.Tag as FeatureItem;
				item._textChanged = true;
				Control_Changed(sender, e);
				item._textChanged = false;
			}
		}

		/// <summary>
		/// Only flags the item, so the next Leave commits the typed text.
		/// </summary>
		private void DropDown_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!_isLoading)
			{
				Control c = sender as Control;
				FeatureItem item = c.Tag as FeatureItem;
				item._textChanged = true;
			}
		}

		private void DropDown_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_isLoading)
			{
				Control c = sender as Control;
				FeatureItem item = c.Tag as FeatureItem;
				item._textChanged = true;
				Control_Changed(sender, e);
				item._textChanged = false;
			}
		}

		/// <summary>
		/// With no pending flag, the combo text is compared to the property value's ToString. A
		/// null value with empty text, or equal strings (property 5, text "5"), writes nothing.
		/// Text "6" against 5 raises the flag and commits.
		/// </summary>
		private void DropDown_LostFocus(object sender, EventArgs e)
		{
			if (!_isLoading)
			{
				Control c = sender as Control;
				FeatureItem item = c.Tag as FeatureItem;

				NComboBox combo = (NComboBox)sender;
				if (!item._textChanged)
				{
					object objValue = item.GetValue(item._feature._group._pane._object);
					object currentValue = combo.Text;

					if (objValue == null)
					{
						if (currentValue == null || string.IsNullOrEmpty(currentValue.ToString()))
						{
							return;
						}
					}

					if (objValue == null || objValue.ToString() != currentValue.ToString())
					{
						item._textChanged = true;
					}
				}
				if (item._textChanged)
				{
					Control_Changed(sender, e);
					item._textChanged = false;
				}	
			}
		}

		/// <summary>
		/// Only flags the item; Control_Changed commits on LostFocus. It does not check _isLoading,
		/// so text set by ReflectValues also raises the flag.
		/// </summary>
		private void Text_TextChanged(object sender, EventArgs e)
		{
			NTextBox txt = (NTextBox)sender;
			FeatureItem item = ((FeatureItem)txt.Tag);
			item._textChanged = true;
		}

		/// <summary>
		/// Relies on item._propertyInfo being resolved already, as GetValue in ReflectValues does.
		/// If a conversion fails, an error box is shown and no write happens.
		/// </summary>
		private void Control_Changed(object sender, EventArgs e)
		{
			if (!_isLoading)
			{
				Control c = sender as Control;
				FeatureItem item = c.Tag as FeatureItem;

				object value = null;
				bool valid = true;

				if (c is NTextBox)
				{
					if (item._textChanged)
					{
						value = c.Text;
						if (item._propertyInfo.PropertyType != typeof(string))
						{
							// For non-string properties, empty text counts as zero: "" on an int
							// property becomes 0, "12" becomes 12, and "abc" shows the conversion
							// error.
							if (string.IsNullOrEmpty(value.ToString()))
							{
								value = "0";
							}
							try
							{
								// Unit values such as "100px" need Unit.Parse, since
								// Convert.ChangeType cannot produce a Unit.
								if (item._propertyInfo.PropertyType == typeof(Unit))
								{
									value = Unit.Parse(value.ToString());
								}
								else
								{
									value = Convert.ChangeType(value, item._propertyInfo.PropertyType);
								}
							}
							catch (Exception ex)
							{
								valid = false;
								MessageBox.Show(ex.Message, "Error while setting value", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
					else
					{
						valid = false;
					}
				}
				else if (c is CheckBox)
				{
					// A tri-state property must be an enum with members named Yes and Default.
					// Checked maps to Yes and unchecked to Default.
					if (!item.IsTriState)
					{
						value = ((CheckBox)c).Checked;
					}
					else
					{
						if (((CheckBox)c).Checked)
						{
							value = Enum.Parse(item._propertyInfo.PropertyType, "Yes");
						}
						else
						{
							value = Enum.Parse(item._propertyInfo.PropertyType, "Default");
						}
					}
					
					
				}
				else if (c is NComboBox)
				{
					if (item._textChanged)
					{

						// Enum combos take the member named by the selected item. Other combos
						// take the typed text when editable, else the selected item's text,
						// falling back to Text when nothing is selected.
						if (item._propertyInfo.PropertyType.IsEnum)
						{
							value = Enum.Parse(item._propertyInfo.PropertyType,((NComboBox)c).SelectedItem.ToString());
						}
						else
						{
							NComboBox combo = (NComboBox)c;
							if (combo.Editable)
							{
								value = combo.Text;
							}
							else if (combo.SelectedItem == null)
							{
								value = combo.Text;
							}
							else
							{
								value = combo.SelectedItem.ToString();
							}
						}
					}
					else
					{
						valid = false;
					}
				}
				// SetValue targets the nested object for dotted property names. The control is
				// then passed to Helper.MarkDirty.
				if (valid)
				{
					item.SetValue(_pane._object, value);
					Helper.MarkDirty(this);
				}
			}
		}

		/// <summary>
		/// Wired to the decorator, its image and its label, so a click anywhere on the header
		/// toggles. Layout is suspended while the height and image change. The pane then
		/// recalculates so the groups below move.
		/// </summary>
		private void Header_Click(object sender, EventArgs e)
		{
			SuspendLayout();

			if (_isExpanded)
			{
				_isExpanded = false;
				this.Height = _headerHeight;
				_headerImage.Image = _expandImage;
			}
			else
			{
				_isExpanded = true;
				this.Height = _headerHeight + ContentHeight;
				_headerImage.Image = _collapseImage;
			}
			_pane.RecalculateHeight();
			ResumeLayout();
		}

		/// <summary>
		/// Non-tri-state values must parse as a bool ("True"/"False"). Tri-state values show as
		/// checked for either "Yes" or "True".
		/// </summary>
		private void ReflectCheckBoxValue(FeatureItem item, object value)
		{
			CheckBox checkBox = (CheckBox)item.InputControl;
			if (!item.IsTriState)
			{
				checkBox.Checked = (bool.Parse(value.ToString()));
			}
			else
			{
				checkBox.Checked = value.ToString() == "Yes" || value.ToString() == "True";
			}
		}


		/// <summary>
		/// Null property values become empty strings before being shown.
		/// </summary>
		internal void ReflectValues()
		{

			_isLoading = true;

			foreach (FeatureItem item in _feature.Items)
			{
				object value = item.GetValue(_pane._object);
				if (value == null)
				{
					value = string.Empty;
				}

				if (item.InputType == InputType.Textbox)
				{
					item.InputControl.Text = value.ToString();

					// Int properties switch the textbox to integer-only input.
					if (item._propertyInfo.PropertyType == typeof(int))
					{
						((NTextBox)item.InputControl).InputMode = TextBoxInputMode.Int32;
					}
				}
				else if (item.InputType == InputType.Checkbox)
				{

					ReflectCheckBoxValue(item, value);
				}
				else if (item.InputType == InputType.Radio)
				{
					((RadioSelector)item.InputControl).ReflectValue();
				}
				else if (item.InputType == InputType.Custom)
				{
					// Custom controls refresh themselves through the item's QueryState handlers.
					item.OnQueryState();
				}
				else if (item.InputType == InputType.Dropdown)
				{
					((NComboBox)item.InputControl).Text = value.ToString();
					// For enums the matching list entry is also selected, looked up by the value's
					// text.
					if (item._propertyInfo.PropertyType.IsEnum)
					{
						NComboBox combo = (NComboBox)item.InputControl;
						combo.SelectedItem = combo.Items[value.ToString()];
					}
				}

			}
			_isLoading = false;
		}
	
	}
}
