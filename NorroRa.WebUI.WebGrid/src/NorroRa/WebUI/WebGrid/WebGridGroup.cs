/*
 * Describes one grouping level of a web grid: the column to group by (held as a member name), its
 * sort order, interval, collapse mode and row value format string. The Effective properties
 * resolve fallbacks: interval and format fall back to the column's, and mode falls back to the
 * table's. Setting ColumnMember finds the column among the owning table's columns and also sets
 * Name, and setting SortOrder is pushed onto that column, so the column link forms only once a
 * table is assigned. Serialization writes only the settings that differ from their defaults, and
 * the protected constructor reads back whichever entries are present.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.Serialization;

namespace NorroRa.WebUI.WebGrid
{
	[Serializable(),
	 DescriptionAttribute("")]
	public class WebGridGroup : NorroRa.WebUI.NamedObjectBase, ISerializable 
	{
		/// <summary>
		/// Stays null until ColumnMember is set while a table is present, Column is read, or it is
		/// assigned or copied.
		/// </summary>
		internal WebGridColumn column = null;
		/// <summary>
		/// Position in the owning group collection; zero is treated as unset by HasIndex and by
		/// serialization.
		/// </summary>
		internal int index = 0;
		internal WebGridTable table = null;
		internal GroupInterval interval = GroupInterval.Default;
		internal GroupMode groupMode = GroupMode.Default;
		internal string rowValueFormatString = "";
		private SortOrder sortOrder = SortOrder.None;
		/// <summary>
		/// Column name used to look the column up in the table's columns; an empty string means no
		/// column.
		/// </summary>
		internal string columnMember = "";
		
	#region Constructor(s)/Destructor
		public WebGridGroup():base()
		{
		}
		
		/// <summary>
		/// At construction the table is still null, so the ColumnMember setter only stores the name
		/// and sets Name, and the column is found later by the Column getter.
		/// </summary>
		public WebGridGroup(string columnMember, SortOrder sortOrder):base()
		{
			this.ColumnMember = columnMember;
			this.SortOrder = sortOrder;
		}

		
		public WebGridGroup(string columnMember, 
			SortOrder sortOrder,
			GroupMode groupMode) : base()
		{
			this.ColumnMember = columnMember;
			this.SortOrder = sortOrder;
			this.GroupMode = groupMode;
		}

		public WebGridGroup(string columnMember, 
			SortOrder sortOrder,
			GroupMode groupMode,
			GroupInterval groupInterval):base()
		{
			this.ColumnMember = columnMember;
			this.SortOrder = sortOrder;
			this.GroupMode = groupMode;
			this.GroupInterval = groupInterval;
		}

	#endregion Constructor/Destructor

		[DescriptionAttribute("Gets or sets a value that determines how groups should be calculated.")]
		[DefaultValue(GroupInterval.Default),
		NotifyParentProperty(true)]
		public GroupInterval GroupInterval
		{
			get{return this.interval;}
			set{this.interval = value;}
		}


		[DescriptionAttribute("Gets or sets a value indicating whether groups should be collapsed or expanded when groups are calculated.")]
		[DefaultValue(GroupMode.Default),
		NotifyParentProperty(true)]
		public GroupMode GroupMode
		{
			get{return this.groupMode;}
			set{this.groupMode = value;}
		}

		[DefaultValue(""),
		DescriptionAttribute("Gets or sets the string format for the group row's value."),
		NotifyParentProperty(true)]
		public string GroupRowValueFormatString
		{
			get{return this.rowValueFormatString;}
			set{this.rowValueFormatString = value;}
		}

		/// <summary>
		/// The one-based level of the group (the first grouped column is level 1).
		/// </summary>
		internal int Level
		{
			get { return this.Index + 1; }
		}

		internal GroupInterval EffectiveGroupInterval
		{
			get
			{
				// When this group's interval is Default the column's interval is used, otherwise
				// this group's own. This reads the column field directly, so the column must
				// already be resolved.
				return (this.GroupInterval == GroupInterval.Default ? this.column.GroupInterval : this.GroupInterval);
			}
		}

		internal string EffectiveRowValueFormatString
		{
			get
			{
				// An empty format string defers to the column's format string.
				return (this.GroupRowValueFormatString == "" ? this.column.GroupRowValueFormatString : this.GroupRowValueFormatString);
			}
		}

		internal GroupMode EffectiveGroupMode
		{
			get
			{
				// A Default mode defers to the owning table's mode, so Table must be set when the
				// mode is left at Default.
				return (this.GroupMode == GroupMode.Default ? this.Table.GroupMode : this.GroupMode);
			}
		}

		[DefaultValue(SortOrder.None),
		DescriptionAttribute("Gets or sets the sort order of the WebGridGroup object."),
		NotifyParentProperty(true)]
		public SortOrder SortOrder
		{
			get{return this.sortOrder;}
			set
			{
				// The order is also pushed onto the column so both agree; if the column is not
				// resolved yet, only the group keeps it.
				this.sortOrder = value;
				if (this.column != null)
				{
					this.column.SortOrder = value;
				}
			}
		}

		
		[DefaultValue(null),
		DescriptionAttribute("Gets the WebGridColumn object of which the WebGridGroup object belongs to."),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public NorroRa.WebUI.WebGrid.WebGridColumn Column
		{
			get
			{
				// The column is resolved by name on the first read and then cached; this step
				// needs Table to be set, and a later change of table does not re-resolve it until
				// ColumnMember is set again.
				if (this.column == null)
				{
					this.column = this.Table.Columns.GetNamedItem(this.columnMember);
				}
				return this.column;
			}
			set{this.column = value;}
		}
		
		[DefaultValue(0),
		DescriptionAttribute("Gets or sets the index of the WebGridGroup object based on WebGridGroupCollection object."),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public int Index
		{
			get{return this.index;}
			set{this.index = value;}
		}
		
		[DefaultValue(""),
		DescriptionAttribute("Gets or sets the column name of which its column will be grouped or sorted."),
		Editor(typeof(NorroRa.WebUI.WebGrid.FieldTypeEditor),typeof(System.Drawing.Design.UITypeEditor)),
		NotifyParentProperty(true)]
		public string ColumnMember
		{
			get{return this.columnMember;}
			set
			{
				this.columnMember = value;
				// Without a table the column field keeps whatever column it held before.
				if (this.Table != null)
				{
					this.column = this.Table.Columns.GetNamedItem(this.columnMember);
				}
				// Name mirrors the column member, and Name is what the group collection's
				// GetNamedItem matches against.
				this.Name = value;
			}
		}

		

		[Browsable(false),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(null),
		DescriptionAttribute("Gets the WebGridTable of which the object belongs to.")]
		public NorroRa.WebUI.WebGrid.WebGridTable Table
		{
			get{return this.table;}
			set{this.table = value;}
		}

		public override string ToString()
		{
			return "";
		}
			
		/// <summary>
		/// Puts the group's own settings back to their defaults and also resets the resolved column
		/// and the owning table, while keeping the references to both.
		/// </summary>
		public void Reset()
		{
			if (column != null)
			{
				this.Column.Reset();
			}
			this.index = 0;
			this.sortOrder = SortOrder.None;
			this.interval = GroupInterval.Default;
			this.groupMode = GroupMode.Default;
			this.rowValueFormatString = "";
			if (this.table != null)
			{
				this.Table.Reset();
			}
		}

		public WebGridGroup Clone()
		{
			WebGridGroup objNewGrp = new WebGridGroup();
			objNewGrp.CopyFrom(this);
			return objNewGrp;
		}

		/// <summary>
		/// Shares the source's column and table references rather than copying those objects.
		/// </summary>
		public void CopyFrom(WebGridGroup objSource)
		{
			if (objSource.column != null)
			{
				this.column = objSource.column;
			}
			this.Index = objSource.Index;
			if (objSource.table != null)
			{
				this.table = objSource.table;
			}
			this.column = objSource.column;
			// This runs after the table is assigned, so the setter can re-resolve the column by
			// name from the source's table and set Name.
			this.ColumnMember = objSource.columnMember;
			this.sortOrder = objSource.sortOrder;
			this.interval = objSource.interval;
			this.groupMode = objSource.groupMode;
			this.rowValueFormatString = objSource.rowValueFormatString;
			this.table = objSource.table;
		}
		
		/// <summary>
		/// Copies only the index, and only when it is nonzero, so a source index of zero leaves
		/// this group's index unchanged.
		/// </summary>
		public void CopyFromSerializable(WebGridGroup objSource)
		{
			if (objSource.Index != 0)
			{
				this.index = objSource.Index;
			}			
		}

		#region ISerializable Members

		/// <summary>
		/// Reads back the entries GetObjectData writes; an absent entry keeps its default.
		/// </summary>
		protected WebGridGroup(SerializationInfo info, StreamingContext context)
		{
			// Fields are set directly, so Name and column stay unset here and SortOrder is not
			// pushed to any column.
			foreach (SerializationEntry entry in info)
			{
				switch (entry.Name)
				{
					case "Index": this.index = (int)entry.Value; break;
					case "ColumnMember": this.columnMember = (string)entry.Value; break;
					case "SortOrder": this.sortOrder = (SortOrder)entry.Value; break;
					case "GroupInterval": this.interval = (GroupInterval)entry.Value; break;
					case "GroupMode": this.groupMode = (GroupMode)entry.Value; break;
					// This key has to match the one GetObjectData writes for the row format
					// string.
					case "GroupRowInfoFormat": this.rowValueFormatString = (string)entry.Value; break;
				}
			}
		}

		/// <summary>
		/// Only non-default values are written. For example, a group with Index 0 and SortOrder
		/// None writes neither the Index entry nor the SortOrder entry.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			if (this.HasIndex())
			{
				info.AddValue("Index", this.Index);
			}
			if (this.HasColumnMember())
			{
				info.AddValue("ColumnMember", this.ColumnMember);
			}
			if (this.HasSortOrder())
			{
				info.AddValue("SortOrder", this.SortOrder);
			}
			if (this.HasGroupInterval())
			{
				info.AddValue("GroupInterval", this.GroupInterval);
			}
			if (this.HasGroupMode())
			{
				info.AddValue("GroupMode", this.GroupMode);
			}
			if (this.HasRowValueFormatString())
			{
				info.AddValue("GroupRowInfoFormat", this.GroupRowValueFormatString);
			}
		}

		#endregion

		/// <summary>
		/// Returns true when the column or the table reports changes, or when any of index,
		/// interval, mode or format differs from its default; ColumnMember and SortOrder are not
		/// checked.
		/// </summary>
		internal bool HasCustomSettings()
		{
			if (this.ColumnHasCustomSettings())
			{
				return true;
			}
			if (this.HasIndex())
			{
				return true;
			}
			if (this.TableHasCustomSettings())
			{
				return true;
			}
			if (this.HasGroupInterval())
			{
				return true;
			}
			if (this.HasGroupMode())
			{
				return true;
			}
			if (this.HasRowValueFormatString())
			{
				return true;
			}
			return false;
		}

		protected bool ColumnHasCustomSettings()
		{			
			// Goes through the Column property, so it may look the column up by name in the table.
			if (this.Column != null)
			{
				return this.Column.isPropModified();
			}
			return false;
		}
		protected bool HasIndex()
		{
			return this.Index != 0;
		}
		protected bool TableHasCustomSettings()
		{
			if (this.Table != null)
			{
				return this.Table.HasChanges();
			}
			return false;
		}
		protected bool HasColumnMember()
		{
			return this.ColumnMember != "";
		}
		protected bool HasSortOrder()
		{
			return this.SortOrder != SortOrder.None;
		}
		protected bool HasGroupInterval()
		{
			return this.GroupInterval != GroupInterval.Default;
		}
		protected bool HasGroupMode()
		{
			return this.GroupMode != GroupMode.Default;
		}
		protected bool HasRowValueFormatString()
		{
			return this.GroupRowValueFormatString != "";
		}
	
	}
}
