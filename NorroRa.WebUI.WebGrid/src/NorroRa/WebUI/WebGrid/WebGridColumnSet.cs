using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// A column set: a block of columns laid out by its row layouts (one per row and column of the set).
	/// </summary>
	[Serializable, PersistenceMode(PersistenceMode.InnerProperty)]
	public partial class WebGridColumnSet : NamedObjectBase, ISerializable
	{
		/// <summary>
		/// Not written by GetObjectData or copied by CopyFrom, so the owning table must be set
		/// again after either.
		/// </summary>
		internal WebGridTable table = null;
		internal string name = "";
		internal string caption = "";
		internal string captionImage = "";
		internal int columnCount = 1;
		/// <summary>
		/// Holds the count from before the last ColumnCount set; it is never read in this file.
		/// </summary>
		internal int previousColumnCount = 1;
		internal Unit width = Unit.Empty;
		internal int position = 0;
		internal bool visible = true;
		internal bool allowSizing = true;
		internal ColumnVisibility headerVisibility = ColumnVisibility.Default;
		internal WebGridRowLayoutCollection layout = null;
		internal WebGridFormatStyle headerStyle = null;

		public WebGridColumnSet()
		{
		}

		[Browsable(false)]
		public override string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		[DefaultValue(""), NotifyParentProperty(true)]
		public string Caption
		{
			get { return this.caption; }
			set { this.caption = value; }
		}

		[DefaultValue(""), NotifyParentProperty(true)]
		public string CaptionImage
		{
			get { return this.captionImage; }
			set { this.captionImage = value; }
		}

		/// <summary>
		/// The number of columns in the set; the previous count is kept for the column set designer.
		/// </summary>
		[DefaultValue(1), NotifyParentProperty(true)]
		public int ColumnCount
		{
			get { return this.columnCount; }
			set
			{
				// Recorded on every set, even when the new count equals the old one, so setting
				// the same value twice leaves both counts equal.
				this.previousColumnCount = this.columnCount;
				this.columnCount = value;
			}
		}

		[NotifyParentProperty(true)]
		public Unit Width
		{
			get { return this.width; }
			set { this.width = value; }
		}

		[Browsable(false)]
		public int Position
		{
			get { return this.position; }
			set { this.position = value; }
		}

		[DefaultValue(true), NotifyParentProperty(true)]
		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; }
		}

		[DefaultValue(true), NotifyParentProperty(true)]
		public bool AllowSizing
		{
			get { return this.allowSizing; }
			set { this.allowSizing = value; }
		}

		[DefaultValue(ColumnVisibility.Default), NotifyParentProperty(true)]
		public ColumnVisibility HeaderVisibility
		{
			get { return this.headerVisibility; }
			set { this.headerVisibility = value; }
		}

		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WebGridRowLayoutCollection Layout
		{
			get
			{
				// Created on first read so callers never see null; the new collection is tied back
				// to this set as its owner.
				if (this.layout == null)
				{
					this.layout = new WebGridRowLayoutCollection();
					this.layout.OwnerColumnSet = this;
				}
				return this.layout;
			}
		}

		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WebGridFormatStyle HeaderStyle
		{
			get
			{
				// Created on first read, which means IsEmpty and CopyFrom below always have a
				// style to work on.
				if (this.headerStyle == null)
				{
					this.headerStyle = new WebGridFormatStyle();
				}
				return this.headerStyle;
			}
		}

		/// <summary>
		/// The header rule of the set: its own class "{table}CS-{set}" when it has a header style, else the table's header.
		/// </summary>
		internal StyleDefinition HeaderCssStyle
		{
			get
			{
				// With no own header style the table's shared header rule is reused; a set with no
				// table falls through and gets its own rule.
				if (this.HeaderStyle.IsEmpty() && this.table != null)
				{
					return this.table.HeaderCellStyle;
				}
				StyleDefinition definition = new StyleDefinition();
				// For example, table "Orders" and set "Main" give the class "OrdersCS-Main"; with
				// no table it is "CS-Main".
				definition.ClassName = (this.table != null ? this.table.Name : "") + "CS-" + this.Name;
				definition.Style = this.HeaderStyle;
				definition.UseParent = false;
				return definition;
			}
		}

		/// <summary>
		/// The row layout at the given row and column of the set, or null.
		/// </summary>
		public WebGridRowLayout FindLayout(int row, int col)
		{
			// Linear scan in collection order; if two layouts share a row and column, the first
			// one wins.
			foreach (WebGridRowLayout rowLayout in this.Layout)
			{
				if (rowLayout.Row == row && rowLayout.Col == col)
				{
					return rowLayout;
				}
			}
			return null;
		}

		/// <summary>
		/// The column of the row layout at the given row and column, or null.
		/// </summary>
		public WebGridColumn GetColumnAt(int row, int col)
		{
			WebGridRowLayout rowLayout = this.FindLayout(row, col);
			return rowLayout == null ? null : rowLayout.Column;
		}

		public override string ToString()
		{
			return this.Name;
		}

		/// <summary>
		/// Name and position are kept; everything else returns to the defaults that isPropModified
		/// checks against.
		/// </summary>
		public void Reset()
		{
			this.caption = "";
			this.captionImage = "";
			this.columnCount = 1;
			this.previousColumnCount = 1;
			this.width = Unit.Empty;
			this.visible = true;
			this.allowSizing = true;
			this.headerVisibility = ColumnVisibility.Default;
			this.headerStyle = null;
			// Goes through the Layout getter, so a missing collection is created empty rather than
			// left null.
			this.Layout.Clear();
		}

		/// <summary>
		/// The source must not be null. The table reference is not copied, and the header style and
		/// layouts are copied into this set's own objects.
		/// </summary>
		public void CopyFrom(WebGridColumnSet objSource)
		{
			this.name = objSource.Name;
			this.caption = objSource.Caption;
			this.captionImage = objSource.CaptionImage;
			this.columnCount = objSource.ColumnCount;
			this.previousColumnCount = objSource.previousColumnCount;
			this.width = objSource.Width;
			this.position = objSource.Position;
			this.visible = objSource.Visible;
			this.allowSizing = objSource.AllowSizing;
			this.headerVisibility = objSource.HeaderVisibility;
			this.HeaderStyle.CopyFrom(objSource.HeaderStyle);
			this.Layout.CopyFrom(objSource.Layout);
		}

		/// <summary>
		/// True when any setting differs from its default.
		/// </summary>
		internal bool isPropModified()
		{
			// Name, position and the previous count are not counted. Reading HeaderStyle and
			// Layout here creates both objects if they are missing.
			return this.caption != "" || this.captionImage != "" || this.columnCount != 1 || !this.width.IsEmpty
				|| !this.visible || !this.allowSizing || this.headerVisibility != ColumnVisibility.Default
				|| !this.HeaderStyle.IsEmpty() || this.Layout.Count > 0;
		}

		protected WebGridColumnSet(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
			{
				switch (entry.Name)
				{
					case "Name": this.name = (string)entry.Value; break;
					case "Caption": this.caption = (string)entry.Value; break;
					case "CaptionImage": this.captionImage = (string)entry.Value; break;
					// Only one count is stored, so after deserializing both counts are equal.
					case "ColumnCount": this.columnCount = this.previousColumnCount = (int)entry.Value; break;
					// Width travels as its string form and is read back with Unit.Parse, for
					// example "120px".
					case "Width": this.width = Unit.Parse((string)entry.Value); break;
					case "Position": this.position = (int)entry.Value; break;
					case "Visible": this.visible = (bool)entry.Value; break;
					case "AllowSizing": this.allowSizing = (bool)entry.Value; break;
					case "HeaderVisibility": this.headerVisibility = (ColumnVisibility)entry.Value; break;
					case "HeaderStyle": this.headerStyle = (WebGridFormatStyle)entry.Value; break;
					case "Layout":
						this.layout = (WebGridRowLayoutCollection)entry.Value;
						// The owner links are not stored, so both the collection and each row
						// layout are pointed at this set again.
						this.layout.OwnerColumnSet = this;
						foreach (WebGridRowLayout rowLayout in this.layout) rowLayout.OwnerColumnSet = this;
						break;
				}
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Names the assembly to load the type from, so deserializing does not depend on the
			// writer's assembly identity.
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			info.AddValue("Name", this.name);
			info.AddValue("Caption", this.caption);
			info.AddValue("CaptionImage", this.captionImage);
			info.AddValue("ColumnCount", this.columnCount);
			info.AddValue("Width", this.width.ToString());
			info.AddValue("Position", this.position);
			info.AddValue("Visible", this.visible);
			info.AddValue("AllowSizing", this.allowSizing);
			info.AddValue("HeaderVisibility", this.headerVisibility);
			info.AddValue("HeaderStyle", this.HeaderStyle);
			info.AddValue("Layout", this.Layout);
		}
	}
}
