/*
 * Holds the state of one grid cell: its text, value, tag, image, tooltip, style, flags and links
 * to its row and column. Most properties are thin wrappers over internal fields, which other grid
 * code can also read and write directly. Reset returns those fields to their defaults, CopyFrom
 * copies them from another cell, and CopyFromSerializable copies only the source values that
 * differ from the defaults. Custom serialization writes only the entries whose Has check passes.
 * The serialization constructor starts from the defaults and then applies whichever named entries
 * are present, so any omitted entry reads back as its default.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.IO;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents cell object for NorroRaWebGrid
	/// </summary>
	[Serializable()]
	[Description("")]
	public partial class WebGridCell : NamedObjectBase, ISerializable
	{
		/// <summary>
		/// The owning row; the cell collection's Add sets it to that collection's Row, CopyFrom
		/// copies it, and the serialization constructor clears it.
		/// </summary>
		internal WebGridRow Row = null;

		public WebGridCell()
		{
		}

		/// <summary>
		/// Gets the position of the cell from its Collection.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Gets the position of the cell from its Collection.")]
		[NotifyParentProperty(true)]
		[DefaultValue(0)]
		public int Position
		{
			get {
				// Backed by PositionIndex, which the cell collection's Add sets to the index at
				// which the cell was stored.
				return this.PositionIndex;
			}
			set {
				this.PositionIndex = value;
			}
		}

		private const string DefaultText = "";
		internal string TextData = DefaultText;
		/// <summary>
		/// Gets or sets the string shown in cell.
		/// </summary>
		[DefaultValue(DefaultText)]
		[NotifyParentProperty(true)]
		[Description("Gets or sets the text that will be displayed in cell.")]
		public string Text
		{
			get {
				return TextData;
			}
			set {
				TextData = value;
			}
		}
		
		/// <summary>
		/// Gets or sets custom attributes for cell.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(DefaultTag)]
		[NotifyParentProperty(true)]
		[Description("Gets or sets custom attributes that will be written in the cell's tag.")]
		public string CustomAttributes
		{
			get {
				return this.CustomAttributesData;
			}
			set {
				this.CustomAttributesData = value;
			}
		}
		
		/// <summary>
		/// Gets or sets custom attributes for cell object.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(DefaultTag)]
		[NotifyParentProperty(true)]
		[Description("Gets or sets custom attributes that will be written in the cell object's tag.")]
		public string CustomObjectAttributes
		{
			get {
				return this.CustomObjectAttributesData;
			}
			set {
				this.CustomObjectAttributesData = value;
			}
		}

		private const string DefaultTag = "";
		internal string TagData = DefaultTag;
		/// <summary>
		/// Gets or sets custom data of the cell.
		/// </summary>
		[DefaultValue(DefaultTag)]
		[NotifyParentProperty(true)]
		[Description("Gets or sets custom data for the cell object.")]
		public string Tag
		{
			get {
				return this.TagData;
			}
			set {
				this.TagData = value;
			}
		}

		internal object ValueData = null;
		/// <summary>
		/// Gets or sets the value of the cell's data.
		/// </summary>
		[DefaultValue(null)]
		[NotifyParentProperty(true)]
		[Description("Gets or sets the cell's value.")]
		public object Value
		{
			get {
				return ValueData;
			}
			set {
				ValueData = value;
			}
		}

		internal WebGridColumn ColumnData = null;
		/// <summary>
		/// Gets the column of which this cell belongs to
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		[NotifyParentProperty(true)]
		[Description("Gets the WebGridColumn object of which this cell belongs to.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public WebGridColumn Column
		{
			get {
				// The column is created on first read, so this getter never returns null, and any
				// read of Column leaves ColumnData set, including the one in HasColumnSettings.
				if(ColumnData == null)
					ColumnData = new WebGridColumn();

				return ColumnData;
			}
		}

		internal bool DataChangedFlag = false;
		/// <summary>
		/// Gets a value indicating whether the cell has been changed.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[Description("Returns whether cell's data has been changed.")]
		public bool DataChanged
		{
			get {
				return DataChangedFlag;
			}
			set {
				this.DataChangedFlag = value;
			}
		}

		internal bool SelectedFlag = false;
		/// <summary>
		/// Gets or sets a value indicating whether the cell is selected.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[Description("")]
		internal bool Selected
		{
			get {
				return SelectedFlag;
			}
			set {
				this.SelectedFlag = value;
			}
		}

		internal WebGridFormatStyle StyleData = null;
		/// <summary>
		/// Gets the format style for this cell.
		/// </summary>
		[DefaultValue(null)]
		[NotifyParentProperty(true)]
		[Description("Gets or sets the style applied to the cell object.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public WebGridFormatStyle Style
		{
			get {
				// Created lazily like Column; assigning null through the setter makes the next
				// read create a fresh default style.
				if(StyleData == null)
					StyleData = new WebGridFormatStyle();
			
				return StyleData;
			}
			set {
				StyleData = value;
			}
		}

		private const string DefaultImage = "";
		internal string ImageFile = DefaultImage;
		/// <summary>
		/// Gets or sets the image the filename of the image that will be displayed in the cell (Image and ImageAndText Cell).
		/// </summary>
		[Description("Gets or sets the image filename that will be used to display image of an Image or ImageAndText Column.")]
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultImage)]
		public string Image
		{
			get {
				return this.ImageFile;
			}
			set {
				this.ImageFile = value;
			}
		}
		private const string DefaultTooltipText = "";
		internal string TooltipData = DefaultTooltipText;
		/// <summary>
		/// Gets or sets a string that will be displayed as a tooltip when the mouse cursor hovers over the cell.
		/// </summary>
		[DefaultValue(DefaultTooltipText)]
		[NotifyParentProperty(true)]
		[Description("Gets or sets the tooltip text of cell object.")]
		public string TooltipText
		{
			get {
				return this.TooltipData;
			}
			set {
				this.TooltipData = value;
			}
		}

		internal int PositionIndex = 0;

		public string OldText = "";
		public object OldValue = null;

		internal string CustomAttributesData = "";
		internal string CustomObjectAttributesData = "";

		private const bool DefaultForceNoEdit = false;
		internal bool ForceNoEditFlag = DefaultForceNoEdit;
		/// <summary>
		/// Determines whether this cell will be forced to not allow editing.
		/// </summary>
		[DefaultValue(DefaultForceNoEdit)]
		[NotifyParentProperty(true)]
		[Description("Determines whether this cell will be forced to not allow editing.")]
		public bool ForceNoEdit
		{
			get {
				return ForceNoEditFlag;
			}
			set {
				ForceNoEditFlag = value;
			}
		}


		/// <summary>
		/// Renders the WebControl into the cell.
		/// </summary>
		/// <param name="control"></param>
		public void RenderControl(WebControl control)
		{
			// The control's HTML goes into a string buffer and is appended to the existing Text
			// rather than replacing it: with Text "A", rendering a control whose markup is
			// "<b>x</b>" gives "A<b>x</b>", and a second call appends the markup again.
			StringWriter sw = new StringWriter();
			HtmlTextWriter htw = new HtmlTextWriter(sw);
			control.RenderControl(htw);
			this.Text += sw.ToString();
			htw.Close();
			sw.Close();
			
			htw = null;
			sw = null;
		}

		/// <summary>
		/// Gets the string representation of the object.
		/// </summary>
		/// <returns>Returns a string representation of the object.</returns>
		public override string ToString()
		{
			return "";
		}
		
		public void Reset()
		{
			// CustomAttributesData, CustomObjectAttributesData, Row and PositionIndex are not
			// touched here.
			this.TextData = DefaultText;
			this.TagData = DefaultTag;
			this.ValueData = null;
		
			// Column and Style are reset in place only if they already exist, checked through the
			// backing fields so that resetting does not create them through their lazy getters.
			if(this.ColumnData != null)
				this.Column.Reset();

			this.DataChangedFlag = false;
			this.SelectedFlag = false;

			if(this.StyleData != null)
			{
				this.Style.Reset();
			}

			this.ImageFile = DefaultImage;
			this.TooltipData = DefaultTooltipText;
			this.ForceNoEditFlag = DefaultForceNoEdit;
		}

		public void Clone()
		{
			WebGridCell target = new WebGridCell();
			target.CopyFrom(this);
		}

		public void CopyFrom(WebGridCell objSource)
		{
			// Copies every field from the source cell; the Row and the column are shared by
			// reference with the source, not duplicated.
			this.TextData = objSource.Text;
			this.TagData = objSource.Tag;
			this.ValueData = objSource.Value;

			if(objSource.ColumnData != null)
				this.ColumnData = objSource.Column;

			this.DataChangedFlag = objSource.DataChanged;
			this.SelectedFlag = objSource.Selected;

			// The source style is read only if it exists; its settings are copied into this cell's
			// own style object, which the getter creates if needed, so the two cells do not share
			// a style.
			if(objSource.StyleData != null)
				this.Style.CopyFrom(objSource.Style);

			this.ImageFile = objSource.Image;
			this.TooltipData = objSource.TooltipText;
			this.CustomAttributesData = objSource.CustomAttributesData;
			this.CustomObjectAttributesData = objSource.CustomObjectAttributesData;

			this.Row = objSource.Row;

			// Assigned without a condition, so this cell ends up with the source's column
			// reference even when the source has none.
			this.ColumnData = objSource.ColumnData;

			this.ForceNoEditFlag = objSource.ForceNoEdit;
		}
		
		public void CopyFromSerializable(WebGridCell objSource)
		{
			// Overlays only values that differ from their defaults: a source Text of "" leaves
			// this cell's "abc" as it is, and the flags can be switched on but never off. Column,
			// Style, the custom attributes and Row are not copied here.
			if(objSource.Text != DefaultText)
				this.TextData = objSource.Text;
			if(objSource.Tag != DefaultTag)
				this.TagData = objSource.Tag;
			if(objSource.Value != null)
				this.ValueData = objSource.Value;
			if(objSource.DataChanged)
				this.DataChangedFlag = objSource.DataChanged;
			if(objSource.Selected)
				this.SelectedFlag = objSource.Selected;
			if(objSource.Image != DefaultImage)
				this.ImageFile = objSource.Image;
			if(objSource.TooltipText != DefaultTooltipText)
				this.TooltipData = objSource.TooltipText;
			if(objSource.ForceNoEdit)
				this.ForceNoEditFlag = objSource.ForceNoEdit;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Records the assembly name under which the stored type is resolved when the data is
			// read back.
			info.AssemblyName ="NorroRa.WebUI.WebGrid";

			// Each entry is written only when its value differs from the default, which keeps the
			// stream small; the serialization constructor fills in defaults for any entry that is
			// missing.
			if(this.HasText())
				info.AddValue ( "Text", this.Text );
			if(this.HasTag())
				info.AddValue ( "Tag", this.Tag );
			if(this.HasValue())
				info.AddValue ( "Value", this.Value );
			// The HasColumnSettings and HasStyleSettings checks read the lazy getters, so
			// serializing leaves a Column and a Style object on this cell.
			if(this.HasColumnSettings())
				info.AddValue ( "Column", this.Column );
			if(this.HasDataChanged())
				info.AddValue ( "DataChanged", this.DataChanged );
			if(this.HasSelected())
				info.AddValue ( "Selected", this.Selected );
			if(this.HasStyleSettings())
				info.AddValue ( "Style", this.Style );
			if(this.HasImage())
				info.AddValue ( "Image", this.Image );
			if(this.HasTooltipText())
				info.AddValue ( "TooltipText", this.TooltipText );
			if(this.HasForceNoEdit())
				info.AddValue ( "ForceNoEdit", this.ForceNoEdit );
		}

		protected WebGridCell(SerializationInfo info, StreamingContext context)
		{
			// Every field is first set to its default so that any entry absent from the stream,
			// because GetObjectData skipped it, leaves that default in place.
			this.Row = null;
			this.TextData = DefaultText;
			this.TagData = DefaultTag;
			this.ValueData = null;
			this.ColumnData = null;
			this.DataChangedFlag = false;
			this.SelectedFlag = false;
			this.StyleData = null;
			this.ImageFile = DefaultImage;
			this.TooltipData = DefaultTooltipText;
			this.ForceNoEditFlag = DefaultForceNoEdit;

			// Entries are matched by the names GetObjectData writes; any entry whose name is not
			// listed is ignored.
			foreach (SerializationEntry entry in info)
			{
				switch(entry.Name)
				{
					case "Text":
						// Most entries are assigned through their property setters, which store
						// the value straight into the backing field.
						Text = (string)entry.Value;
					break;
					case "Tag":
						Tag = (string)entry.Value;
					break;
					case "Value":
						// The stored value is restored as the object that was written.
						Value = entry.Value;
					break;
					case "Column":
						// Assigned to the field, because Column has no setter.
						ColumnData = (WebGridColumn)entry.Value;
					break;
					case "DataChanged":
						DataChanged = (bool)entry.Value;
					break;
					case "Selected":
						Selected = (bool)entry.Value;
					break;
					case "Style":
						// A null stored style would make the next read of Style create a default
						// one.
						Style = (WebGridFormatStyle)entry.Value;
					break;
					case "Image":
						Image = (string)entry.Value;
					break;
					case "TooltipText":
						TooltipText = (string)entry.Value;
					break;
					case "ForceNoEdit":
						ForceNoEdit = (bool)entry.Value;
					break;
				}
			}
		}

		internal bool ShouldSerialize()
		{
			// Returns true as soon as one of the same checks GetObjectData uses passes, so a cell
			// that is still at its defaults reports false. Because the column and style checks use
			// the lazy getters, calling this creates those objects.
			if(this.HasText())
				return true;
	
			if(this.HasTag())
				return true;

			if(this.HasValue())
				return true;

			if(this.HasColumnSettings())
				return true;

			if(this.HasDataChanged())
				return true;

			if(this.HasSelected())
				return true;

			if(this.HasStyleSettings())
				return true;

			if(this.HasImage())
				return true;

			if(this.HasTooltipText())
				return true;

			if(this.HasForceNoEdit())
				return true;

			return false;
		}

		protected bool HasText()
		{
			return this.Text != DefaultText;
		}

		protected bool HasTag()
		{
			return this.Tag != DefaultTag;
		}

		protected bool HasValue()
		{
			return this.Value != null;
		}

		protected bool HasColumnSettings()
		{
			// Reading Column creates a column if there is none, so only a column whose
			// isPropModified returns true counts as settings to keep.
			return this.Column != null && this.Column.isPropModified();
		}

		protected bool HasStyleSettings()
		{
			// Same pattern as the column check: the style is created if missing, and it counts
			// only when HasStyle returns true.
			return this.Style != null && this.Style.HasStyle();
		}

		protected bool HasImage()
		{
			return this.Image != DefaultImage;
		}

		protected bool HasTooltipText()
		{
			return this.TooltipText != DefaultTooltipText;
		}


	}
}
