// Stand-in for the controls of the Nevron UI for WinForms library (Nevron.UI.WinForm.Controls).
// Each control derives from the matching Windows Forms control, so forms built on them really work;
// only the members that the callers use are added, with plain Windows Forms looks.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
	public class NForm : Form
	{
		private readonly NPalette palette = new NPalette();

		public NPalette Palette { get { return palette; } }

		/// <summary>Whether the user can resize the window.</summary>
		public bool Sizable
		{
			get { return FormBorderStyle == FormBorderStyle.Sizable; }
			set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
		}
	}

	public class NButton : Button
	{
		private readonly NPalette palette = new NPalette();

		public NPalette Palette { get { return palette; } }
		public PaletteInheritance PaletteInheritance { get; set; }
	}

	public class NCheckBox : CheckBox
	{
		private readonly NPalette palette = new NPalette();

		public NPalette Palette { get { return palette; } }
		public PaletteInheritance PaletteInheritance { get; set; }
	}

	public class NButtonProperties
	{
		public bool ShowFocusRect { get; set; }
	}

	public class NRadioButton : RadioButton
	{
		private readonly NPalette palette = new NPalette();
		private readonly NButtonProperties buttonProperties = new NButtonProperties();

		public NPalette Palette { get { return palette; } }
		public PaletteInheritance PaletteInheritance { get; set; }
		public NButtonProperties ButtonProperties { get { return buttonProperties; } }
	}

	public class NTextBox : TextBox
	{
		private readonly NPalette palette = new NPalette();

		public NPalette Palette { get { return palette; } }
		public PaletteInheritance PaletteInheritance { get; set; }
		/// <summary>Message shown (as a tooltip-style hint) when the text is invalid.</summary>
		public string ErrorMessage { get; set; }
		public TextBoxInputMode InputMode { get; set; }

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Int32 mode takes digits and a leading minus sign only.
			if (InputMode == TextBoxInputMode.Int32 && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
				&& !(e.KeyChar == '-' && SelectionStart == 0))
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}
	}

	/// <summary>An item of NComboBox/NListBox: display text, image index and a user tag.</summary>
	public class NListBoxItem
	{
		internal object value;
		internal bool wraps;

		public NListBoxItem()
		{
		}

		public NListBoxItem(int imageIndex, string text)
		{
			ImageIndex = imageIndex;
			Text = text;
		}

		public string Text { get; set; }
		public int ImageIndex { get; set; }
		public object Tag { get; set; }

		/// <summary>The tag's text when a tag is set, else the display text.</summary>
		public override string ToString()
		{
			return Tag != null ? Tag.ToString() : Text;
		}
	}

	/// <summary>Items of an NComboBox: every value added is held as an NListBoxItem.</summary>
	public class NListBoxItemCollection : IEnumerable
	{
		private readonly ComboBox.ObjectCollection inner;

		internal NListBoxItemCollection(ComboBox.ObjectCollection inner)
		{
			this.inner = inner;
		}

		public int Count { get { return inner.Count; } }

		public NListBoxItem this[int index] { get { return (NListBoxItem)inner[index]; } }

		/// <summary>The first item with this display text, or null.</summary>
		public NListBoxItem this[string text]
		{
			get
			{
				foreach (NListBoxItem item in inner)
				{
					if (item.Text == text)
						return item;
				}
				return null;
			}
		}

		internal static NListBoxItem Wrap(object value)
		{
			NListBoxItem item = value as NListBoxItem;
			if (item == null)
			{
				item = new NListBoxItem();
				item.Text = Convert.ToString(value);
				item.value = value;
				item.wraps = true;
			}
			return item;
		}

		public int Add(object value)
		{
			return inner.Add(Wrap(value));
		}

		public void AddRange(object[] values)
		{
			foreach (object value in values)
				Add(value);
		}

		public void Clear()
		{
			inner.Clear();
		}

		public int IndexOf(object value)
		{
			for (int i = 0; i < inner.Count; i++)
			{
				NListBoxItem item = (NListBoxItem)inner[i];
				if (item == value || (item.wraps && object.Equals(item.value, value)))
					return i;
			}
			return -1;
		}

		public IEnumerator GetEnumerator()
		{
			return inner.GetEnumerator();
		}
	}

	public class NListProperties
	{
		public bool ColumnOnLeft { get; set; }
	}

	public class NComboBox : ComboBox
	{
		private readonly NPalette palette = new NPalette();
		private readonly NListBoxItemCollection items;
		private readonly NListProperties listProperties = new NListProperties();

		public NComboBox()
		{
			items = new NListBoxItemCollection(base.Items);
			DropDownStyle = ComboBoxStyle.DropDownList;
			DisplayMember = "Text";
		}

		public NPalette Palette { get { return palette; } }
		public PaletteInheritance PaletteInheritance { get; set; }
		public NListProperties ListProperties { get { return listProperties; } }

		public new NListBoxItemCollection Items { get { return items; } }

		/// <summary>Whether text can be typed in the box besides picking an item.</summary>
		public bool Editable
		{
			get { return DropDownStyle == ComboBoxStyle.DropDown; }
			set { DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
		}

		/// <summary>The selected value: a value added as is comes back as is, else its NListBoxItem.</summary>
		public new object SelectedItem
		{
			get
			{
				NListBoxItem item = base.SelectedItem as NListBoxItem;
				return item != null && item.wraps ? item.value : item;
			}
			set { SelectedIndex = value == null ? -1 : items.IndexOf(value); }
		}

		/// <summary>Fills the list with the names of an enum's members.</summary>
		public void FillFromEnum(Type enumType)
		{
			items.Clear();
			foreach (object value in Enum.GetValues(enumType))
				items.Add(value);
		}
	}

	public class NListBox : ListBox
	{
		private readonly NPalette palette = new NPalette();

		public NListBox()
		{
			DisplayMember = "Text";
		}

		public NPalette Palette { get { return palette; } }
		public ImageList ImageList { get; set; }
	}

	public class NTreeView : TreeView
	{
		private readonly NPalette palette = new NPalette();
		private readonly NBorder border = new NBorder();

		public NPalette Palette { get { return palette; } }
		public PaletteInheritance PaletteInheritance { get; set; }
		public NBorder Border { get { return border; } }
	}

	public class NSplitter : Splitter
	{
	}

	public class NGroupBox : GroupBox
	{
		private readonly NPalette palette = new NPalette();

		public NPalette Palette { get { return palette; } }
		public int ImageIndex { get; set; }
	}

	/// <summary>A panel with a painted fill and border; the base of NGroupBoxEx.</summary>
	public class NDecorator : Panel, ISupportInitialize
	{
		private readonly NPalette palette = new NPalette();
		private readonly NFillInfo fillInfo = new NFillInfo();
		private readonly NStrokeInfo strokeInfo = new NStrokeInfo();
		private readonly NShadowInfo shadowInfo = new NShadowInfo();
		private readonly NPadding clientPadding = new NPadding();

		public NPalette Palette { get { return palette; } }
		public PaletteInheritance PaletteInheritance { get; set; }
		public NFillInfo FillInfo { get { return fillInfo; } }
		public NStrokeInfo StrokeInfo { get { return strokeInfo; } }
		public NShadowInfo ShadowInfo { get { return shadowInfo; } }
		public NPadding ClientPadding { get { return clientPadding; } }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			Invalidate();
		}

		/// <summary>
		/// This stub draws only a one-pixel frame in the stroke colour, and none when that colour
		/// is empty; the fill, shadow, rounding and client padding set on it are kept but never
		/// painted or applied, whereas the Nevron decorator paints its fill and shadow.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!strokeInfo.Color.IsEmpty)
			{
				using (Pen pen = new Pen(strokeInfo.Color))
					e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
			}
		}
	}

	/// <summary>A group panel with a header bar showing HeaderItem.Text.</summary>
	public class NGroupBoxEx : NDecorator
	{
		private readonly NFillInfo headerFillInfo = new NFillInfo();
		private readonly NStrokeInfo headerStrokeInfo = new NStrokeInfo();
		private readonly NShadowInfo headerShadowInfo = new NShadowInfo();
		private readonly NHeaderItem headerItem = new NHeaderItem();

		public NFillInfo HeaderFillInfo { get { return headerFillInfo; } }
		public NStrokeInfo HeaderStrokeInfo { get { return headerStrokeInfo; } }
		public NShadowInfo HeaderShadowInfo { get { return headerShadowInfo; } }
		public NHeaderItem HeaderItem { get { return headerItem; } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// In this stub the header is a flat bar in Gradient2, or the system dark control
			// colour when that is empty, 22 pixels high unless HeaderItem.Size gives a height; the
			// header gradient style, stroke and shadow are not painted, unlike in the Nevron group
			// box.
			int height = headerItem.Size.Height > 0 ? headerItem.Size.Height : 22;
			Color back = headerFillInfo.Gradient2.IsEmpty ? SystemColors.ControlDark : headerFillInfo.Gradient2;
			using (Brush brush = new SolidBrush(back))
				e.Graphics.FillRectangle(brush, 0, 0, Width, height);
			TextRenderer.DrawText(e.Graphics, headerItem.Text, Font, new Rectangle(4, 0, Width - 8, height), ForeColor,
				TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
	}

	public class NTabPage : TabPage
	{
	}

	public class NTabControl : TabControl
	{
		private readonly NPalette palette = new NPalette();

		public NPalette Palette { get { return palette; } }
		public PaletteInheritance PaletteInheritance { get; set; }
		/// <summary>Space around the pages (a Windows Forms Padding, unlike TabControl's own Point).</summary>
		public new Padding Padding { get; set; }
		public bool Selectable { get; set; }
		public bool ShowFocusRect { get; set; }
		public bool UseDefaultStyle { get; set; }
		public TabStyle TabStyle { get; set; }

		public TabAlign TabAlign
		{
			get { return (TabAlign)(int)Alignment; }
			set { Alignment = (TabAlignment)(int)value; }
		}

		/// <summary>Raised when another page is selected.</summary>
		public event EventHandler SelectedTabChanged;

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (SelectedTabChanged != null)
				SelectedTabChanged(this, e);
		}
	}

	public class CommandEventArgs : EventArgs
	{
		public CommandEventArgs(NCommand command)
		{
			Command = command;
		}

		public NCommand Command { get; private set; }
	}

	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	public class NImageInfo
	{
		private readonly ToolStripButton button;

		internal NImageInfo(ToolStripButton button)
		{
			this.button = button;
		}

		public Image Image
		{
			get { return button.Image; }
			set { button.Image = value; }
		}
	}

	/// <summary>Text, tooltip, image and style of a command, shown on its toolbar button.</summary>
	public class NCommandProperties
	{
		private readonly ToolStripButton button;
		private readonly NImageInfo imageInfo;
		private CommandStyle style;

		internal NCommandProperties(ToolStripButton button)
		{
			this.button = button;
			imageInfo = new NImageInfo(button);
		}

		public NImageInfo ImageInfo { get { return imageInfo; } }

		public string Text
		{
			get { return button.Text; }
			set { button.Text = value; }
		}

		public string TooltipText
		{
			get { return button.ToolTipText; }
			set { button.ToolTipText = value; }
		}

		public CommandStyle Style
		{
			get { return style; }
			set
			{
				style = value;
				button.DisplayStyle = value == CommandStyle.Text ? ToolStripItemDisplayStyle.Text
					: value == CommandStyle.Image ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
			}
		}
	}

	/// <summary>A toolbar command: a button that raises Click with CommandEventArgs.</summary>
	public class NCommand : Component
	{
		private readonly ToolStripButton button = new ToolStripButton();
		private readonly NCommandProperties properties;

		public NCommand()
		{
			properties = new NCommandProperties(button);
			button.Click += delegate
			{
				if (Click != null)
					Click(this, new CommandEventArgs(this));
			};
		}

		internal ToolStripButton Button { get { return button; } }

		public NCommandProperties Properties { get { return properties; } }

		public bool Enabled
		{
			get { return button.Enabled; }
			set { button.Enabled = value; }
		}

		public event CommandEventHandler Click;

		/// <summary>Raises Click as a user click does.</summary>
		public void PerformClick()
		{
			button.PerformClick();
		}
	}

	public class NCommandCollection
	{
		private readonly NToolbar owner;
		private readonly ArrayList commands = new ArrayList();

		internal NCommandCollection(NToolbar owner)
		{
			this.owner = owner;
		}

		public int Count { get { return commands.Count; } }

		public NCommand this[int index] { get { return (NCommand)commands[index]; } }

		public void Add(NCommand command)
		{
			commands.Add(command);
			owner.Items.Add(command.Button);
		}

		public void AddRange(NCommand[] commands)
		{
			foreach (NCommand command in commands)
				Add(command);
		}
	}

	public class NToolbar : ToolStrip
	{
		private readonly NPalette palette = new NPalette();
		private readonly NCommandCollection commands;

		public NToolbar()
		{
			commands = new NCommandCollection(this);
		}

		public NPalette Palette { get { return palette; } }
		public NCommandCollection Commands { get { return commands; } }
		public BackgroundType BackgroundType { get; set; }
		public PaletteInheritance PaletteInheritance { get; set; }

		public bool HasGripper
		{
			get { return GripStyle == ToolStripGripStyle.Visible; }
			set { GripStyle = value ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden; }
		}
	}

	/// <summary>A button that picks a colour (through the standard colour dialog) and shows it.</summary>
	public class NColorButton : Button
	{
		private Color color;

		public Color Color
		{
			get { return color; }
			set
			{
				color = value;
				BackColor = value;
				if (ColorChanged != null)
					ColorChanged(this, EventArgs.Empty);
			}
		}

		public bool ArrowClickOptions { get; set; }
		public int ArrowWidth { get; set; }

		public event EventHandler ColorChanged;

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = color;
				if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
					Color = dialog.Color;
			}
		}
	}
}
