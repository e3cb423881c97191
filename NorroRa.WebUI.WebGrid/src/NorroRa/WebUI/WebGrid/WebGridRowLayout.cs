/*
 * Describes where one cell sits in a column set's layout: its row, column, spans, size and the
 * data column it shows. It also keeps an ordered collection of such layouts. Row, Col,
 * ColumnMember, Width and Height raise PropertyChanged when their value changes, and some also
 * raise a specific event. In design mode the span setters also raise a before-event, and they roll
 * the value back if the after-event handler throws. Column resolves ColumnMember lazily through
 * OwnerColumnSet, which the collection's Add(WebGridRowLayout) assigns. On serialization a layout
 * writes only values that differ from their defaults, and the collection writes its items under
 * index keys.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Web.UI;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary> 
	/// A Row Layout object
	/// </summary>
	[ 
		Serializable, 
		PersistenceMode(PersistenceMode.InnerProperty),
		Description("")
	]
	public class WebGridRowLayout : NamedObjectBase, ISerializable
	{
		/// <summary>
		/// Set by the owning collection's Add. Column and OwnerGrid reach the table and grid
		/// through it. While it is null, both span setters assign directly, with no checks and no
		/// events.
		/// </summary>
		internal WebGridColumnSet	OwnerColumnSet		= null;

		/// <summary>
		/// Defaults that Reset restores and that the Has* tests compare against when deciding what
		/// gets serialized.
		/// </summary>
		private const int					PreferredRow			= 0;
		private const int					PreferredCol			= 0;
		private const string				PreferredColumnMember	= "";
		private const int					PreferredRowSpan		= 1;
		private const int					PreferredColSpan		= 1;
		internal const int					DefaultWidth			= 100;
		internal const int					DefaultHeight    		= 20;

		/// <summary>
		/// Backing fields. CopyFrom and the deserialization paths write them directly, which
		/// bypasses the setters and their events.
		/// </summary>
		internal int						RowIndex					= 0;
		internal int						ColIndex					= 0;
		internal string						ColumnMemberName		= "";
		/// <summary>
		/// Filled lazily by Column from ColumnMember. It is cleared when ColumnMember changes, so
		/// the next read looks the column up again.
		/// </summary>
		internal WebGridColumn				CachedColumn				= null; 
		internal int						RowSpanCount				= 1; 
		internal int						ColSpanCount				= 1; 
		internal int						WidthValue				= 100;
		internal RowLayoutSpan				SpanMode				= RowLayoutSpan.None;

		/// <summary>
		/// Holds the value before the latest design-mode span change. OlderRowSpan and OlderColSpan
		/// hold one step further back, so a failed change can restore both the span and this
		/// history.
		/// </summary>
		internal int  						PreviousRowSpan				= PreferredRowSpan;
        internal int						PreviousColSpan				= PreferredColSpan;

		internal int						OlderRowSpan;
		internal int						OlderColSpan;
		internal int						Ordinal;
		internal int						SpanOffset;

		internal int						BaseHeight			= DefaultHeight;
		internal int						BaseWidth			= DefaultWidth;
		/// <summary>
		/// The Width and Height setters store the replaced value here before raising their events.
		/// </summary>
		internal int						PreviousHeight = DefaultHeight;
		internal int						PreviousWidth	= DefaultWidth;
		internal int                        HeightValue                      = DefaultHeight;
 		
		// Events
        internal event RowLayoutSpanEventHandler RowSpanBeforeChanged = null;
		internal event RowLayoutSpanEventHandler ColSpanBeforeChanged = null;
		/// <summary>
		/// These span events run after the new value is stored. An exception from a handler undoes
		/// the change and is rethrown to the caller of the setter.
		/// </summary>
		internal event RowLayoutSpanEventHandler RowSpanChanged = null;
		internal event RowLayoutSpanEventHandler ColSpanChanged = null;
		internal event EventHandler ColumnMemberChanged = null;
		internal event EventHandler PropertyChanged = null;
		internal event EventHandler WidthChanged = null;
		internal event EventHandler HeightChanged = null;

		/// <summary>
		/// One SpanEventArgs is built per design-mode span change and passed to both the
		/// before-event and the after-event.
		/// </summary>
		private SpanEventArgs args = null;
		internal string NameValue		= "";

		/// <summary>
		/// A public default constructor.
		/// </summary>
		public WebGridRowLayout()
		{
		}

		[ 
			Browsable(false)
		]
		public override string Name
		{
			get { return NameValue; }
			set { NameValue = value; }
		}

		/// <summary>
		/// Gets or sets the row number of the row layout. The row layout will occupy the specified row in the <see cref="WebGridColumnSet"/>.
		/// </summary>
		[ 
			DefaultValue(PreferredRow),
			ReadOnly(true),
			NotifyParentProperty(true),
			Description("")
		]
		public int Row
		{
			get { return RowIndex; }
			set 
			{
				// Only a real change raises PropertyChanged, so assigning the same value does
				// nothing.
				if(RowIndex != value)
				{
					RowIndex = value;
					OnPropertyChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the column number of the row layout. The row layout will occupy the specified column in the <see cref="WebGridColumnSet"/>.
		/// </summary>
		[ 
			DefaultValue(PreferredCol),
			ReadOnly(true),
			NotifyParentProperty(true),
			Description("")
		]
		public int Col
		{
			get { return ColIndex; }
			set 
			{
				if(ColIndex != value)
				{
					ColIndex = value;
					OnPropertyChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the data column to display into the cell.
		/// </summary>
		[ 
			DefaultValue(PreferredColumnMember),
			ReadOnly(true),
			NotifyParentProperty(true),
			Description("")
		]
		public string ColumnMember
		{
			get { return ColumnMemberName; }
			set 
			{
				if(ColumnMemberName != value)
				{
					// The replaced member name is kept in PreviousColumnMember before the new one
					// is stored and the events are raised.
					PreviousColumnMember = ColumnMemberName;
					ColumnMemberName = value;
					// The cached column is dropped so that Column does not keep returning the old one.
					CachedColumn = null;
					OnColumnMemberChanged(EventArgs.Empty);
					OnPropertyChanged(EventArgs.Empty);
				}
			}
		}

		[ 
			DefaultValue(DefaultWidth),
			NotifyParentProperty(true),
			Description("")
		]
		public int Width
		{			
			get { return WidthValue; }
			set 
			{
				int oldValue = WidthValue;
				int newValue = value;

				if (oldValue != newValue)
				{
					PreviousWidth = WidthValue;
					WidthValue = value;
					OnWidthChanged(EventArgs.Empty);
					OnPropertyChanged(System.EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the height of the row layout. The default value is 20.
		/// </summary>
		[ 
			Description(""),
			NotifyParentProperty(true),
			DefaultValue(DefaultHeight)
		]
		public int Height
		{
			get { return HeightValue; }
			set 
			{
				if (HeightValue != value)
				{
					PreviousHeight = HeightValue;
					HeightValue = value;
					OnHeightChanged(EventArgs.Empty);
					OnPropertyChanged(System.EventArgs.Empty);
				}
			}
		}

		[ 
			Browsable(false), 
			DefaultValue(RowLayoutSpan.None), 
			NotifyParentProperty(true),
			Description("")
		]
		public RowLayoutSpan Spanned
		{
			get { return SpanMode; }
			set
			{
				// Unlike the other setters, this one raises PropertyChanged even when the value is
				// unchanged.
				SpanMode = value;
				OnPropertyChanged(System.EventArgs.Empty);
			}
		}

		[ 
			NotifyParentProperty(true),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			DefaultValue(null),
			Browsable(false), 
			Description("")
		]
		public WebGridColumn Column
		{
			get 
			{ 
				// The lookup runs only when nothing is cached and an owner exists. A name with no
				// matching column leaves the cache null, so the search repeats on every read.
				// Without an owner, whatever was cached, for example by deserialization, is
				// returned.
				if (CachedColumn == null && OwnerColumnSet != null)
					CachedColumn = OwnerColumnSet.table.columns.GetNamedItem(this.ColumnMember);
				return CachedColumn; 
			}
		}

		internal WebGrid OwnerGrid
		{
			get 
			{ 
				if(OwnerColumnSet != null)
					return OwnerColumnSet.table.Grid; 
				return null;
			}
		}

		[ 
			NotifyParentProperty(true), 
			Description(""),
			DefaultValue(PreferredRowSpan)
		]
		public int RowSpan
		{
			get { return RowSpanCount; }
			// The checked path, with its events and rollback, runs only while an owning grid is in
			// design mode. Otherwise the value is stored as given, including zero.
			set 
			{
				// when value has been changed...
				if (OwnerGrid != null)
				{
					if (OwnerGrid.DesignMode)
					{
						int oldValue = RowSpanCount;
						int newValue = value;

						if (oldValue != newValue)
						{
							// Only zero is rejected here. The before-event is raised before any
							// field changes, so a handler that throws cancels the change with
							// nothing to undo.
							if (newValue == 0)
								throw new Exception("Minimum value of RowSpan is 1");
							this.args = new SpanEventArgs(newValue);
							OnRowSpanBeforeChanged(this.args);
							// Example: setting RowSpan from 1 to 3 makes PreviousRowSpan 1 and
							// RowSpanCount 3, while OlderRowSpan keeps the earlier
							// PreviousRowSpan. If RowSpanChanged throws, RowSpanCount goes back to
							// 1 and PreviousRowSpan to that older value before the exception is
							// rethrown.
							OlderRowSpan = PreviousRowSpan;
							PreviousRowSpan = RowSpanCount;
							RowSpanCount = value;
							try
							{
								OnRowSpanChanged(this.args);
							}
							catch (Exception challenged)
							{
                                RowSpanCount = PreviousRowSpan;
								PreviousRowSpan = OlderRowSpan;
								throw challenged;
							}
							// Raised only after the span handlers have accepted the change.
							OnPropertyChanged(System.EventArgs.Empty);
						}
					}
					else
						RowSpanCount = value;
				}
				else
					RowSpanCount = value;
			}
		}


		[ 
			NotifyParentProperty(true), 
			DefaultValue(PreferredColSpan),
			Description("")
		]
		public int ColSpan
		{
			get { return ColSpanCount; }
			set 
			{
				// Same design-mode protocol as RowSpan, using the ColSpan fields and events.
				WebGrid objWebGrid = this.OwnerGrid;
					
				if (objWebGrid != null)
				{
					if (objWebGrid.DesignMode)
					{
						int oldValue = ColSpanCount;
						int newValue = value; 
						if (oldValue != newValue)
						{
							if (newValue == 0)
								throw new Exception("Minimum value of ColSpan is 1");
							this.args = new SpanEventArgs(newValue);
							OnColSpanBeforeChanged(this.args);
							OlderColSpan = PreviousColSpan;
							PreviousColSpan = ColSpanCount;
							ColSpanCount = value; 
							try
							{
								OnColSpanChanged(this.args);
							}
							catch (Exception challenged)
							{
                                ColSpanCount = PreviousColSpan;
								PreviousColSpan = OlderColSpan;
								throw challenged;
							}
							OnPropertyChanged(System.EventArgs.Empty);
						}
					}
					else
						ColSpanCount = value;
				}
				else
					ColSpanCount = value;
			}
		}

		public override string ToString()
		{
			return "";
		}

		/// <summary>
		/// Puts position, member and spans back to their defaults; Width, Height and Spanned keep
		/// their values. A cached column is reset in place and remains cached.
		/// </summary>
		public void Reset()
		{
			RowIndex = PreferredRow;
			ColIndex = PreferredCol;
			ColumnMemberName = PreferredColumnMember;
			if (CachedColumn != null)
				Column.Reset();
			RowSpanCount = PreferredRowSpan;
			ColSpanCount = PreferredColSpan;
		}

		public void Clone()
		{
			WebGridRowLayout clon = new WebGridRowLayout();
			clon.CopyFrom(this);
		}

		/// <summary>
		/// Copies values into the backing fields without raising events. Name, owner and cached
		/// column are not copied, so the copy resolves Column afresh from ColumnMember once it has
		/// an owner.
		/// </summary>
		public void CopyFrom(WebGridRowLayout objSource)
		{
			this.RowIndex = objSource.Row;
			this.ColIndex = objSource.Col;
			this.ColumnMemberName = objSource.ColumnMember;
			this.RowSpanCount = objSource.RowSpan;
			this.ColSpanCount = objSource.ColSpan;
			this.WidthValue = objSource.Width;
			this.SpanMode = objSource.Spanned;
			this.HeightValue = objSource.Height;
		}


		/// <summary>
		/// Overwrites position, member and spans only when the source holds a non-default value, so
		/// defaults in the source leave this layout's values in place. For example, a source with
		/// RowSpan 1 keeps an existing RowSpan of 2. Width, Height and Spanned are always copied.
		/// </summary>
		public void CopyFromSerializable(WebGridRowLayout objSource)
		{
			if (objSource.Row != 0)
				this.RowIndex = objSource.Row;
			if (objSource.Col != 0)
				this.ColIndex = objSource.Col;
			if (objSource.ColumnMember != "")
				this.ColumnMemberName = objSource.ColumnMember;
			if (objSource.RowSpan != 1)
				this.RowSpanCount = objSource.RowSpan;
			if (objSource.ColSpan != 1)
				this.ColSpanCount = objSource.ColSpan;
			this.WidthValue = objSource.Width;
			this.SpanMode = objSource.Spanned;
			this.HeightValue = objSource.Height;
		}

		/// <summary>
		/// Each On* method raises its event only if a handler is attached; with none it does
		/// nothing.
		/// </summary>
		public void OnRowSpanBeforeChanged(SpanEventArgs e)
		{
			RowSpanBeforeChanged?.Invoke(this, e);
		}

		public void OnColSpanBeforeChanged(SpanEventArgs e)
		{
			ColSpanBeforeChanged?.Invoke(this, e);
		}

		public void OnRowSpanChanged(SpanEventArgs e)
		{
            RowSpanChanged?.Invoke(this, e);
		}

		public void OnColSpanChanged(SpanEventArgs e)
		{
            ColSpanChanged?.Invoke(this, e);
		}

		public void OnColumnMemberChanged(System.EventArgs e)
		{
			ColumnMemberChanged?.Invoke(this, e);
		}

		public void OnPropertyChanged(System.EventArgs e)
		{
			PropertyChanged?.Invoke(this, e);
		}

		public void OnWidthChanged(System.EventArgs e)
		{
			WidthChanged?.Invoke(this, e);
		}

		public void OnHeightChanged(System.EventArgs e)
		{
			HeightChanged?.Invoke(this, e);
		}

		internal string PreviousColumnMember = "";


	
		/// <summary>
		/// Gets the SerializationInfo of the WebGridRowLayout object.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Sets the assembly recorded for the serialized type.
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			// don't put the default values in XML
			if (this.HasRow())
				info.AddValue("Row", this.Row);
			if (this.HasCol())
				info.AddValue("Col", this.Col);
			if (this.HasColumnMember())
				info.AddValue("ColumnMember", this.ColumnMember);
			// Reading Column here can trigger the lazy lookup through the owner. Width, Height and
			// Spanned are never written, so after deserialization they hold their initial 100, 20
			// and None.
			if (this.HasColumn())
				info.AddValue("Column", this.Column);
			if (this.HasRowSpan())
				info.AddValue("RowSpan", this.RowSpan);
			if (this.HasColSpan())
				info.AddValue("ColSpan", this.ColSpan);
		}

		/// <summary>
		/// Rebuilds a WebGridRowLayout from its SerializationInfo.
		/// </summary>
		protected WebGridRowLayout(SerializationInfo info, StreamingContext context)
		{
			// Entries are applied through the property setters. OwnerColumnSet is still null here,
			// so the span setters store values directly, and no handlers are attached yet, so the
			// raised events go nowhere.
			foreach (SerializationEntry Item in info)
			{
				switch(Item.Name)
				{
					case "Row":
						this.Row = (int)Item.Value;
						break;
					case "Col":
						this.Col = (int)Item.Value;
						break;
					case "ColumnMember":
						this.ColumnMember = (string)Item.Value;
						break;
					// The ColumnMember setter clears CachedColumn, so the restored column survives
					// only when its entry comes after ColumnMember. That is the order
					// GetObjectData writes them in.
					case "Column":
						CachedColumn = (WebGridColumn)Item.Value;
						break;
					case "RowSpan":
						this.RowSpan = (int)Item.Value;
						break;
					case "ColSpan":
						this.ColSpan = (int)Item.Value;
						break;
				}
			}
		}


		/// <summary>
		/// True when at least one of position, member, column or span differs from its default;
		/// these are the same tests GetObjectData uses.
		/// </summary>
		internal bool ShouldSerialize()
		{
			if (this.HasRow() || this.HasCol() || this.HasColumnMember() || this.HasColumn() || this.HasRowSpan() || this.HasColSpan())
				return true;
			else
				return false;
		}

		protected bool HasRow()
		{
			return this.Row != PreferredRow;
		}

		protected bool HasCol()
		{
			return this.Col != PreferredRow;
		}

		protected bool HasColumnMember()
		{
			return this.ColumnMember != PreferredColumnMember;
		}

		protected bool HasColumn()
		{
			// A column counts only when it resolves and reports its own properties as modified.
			return this.Column != null && Column.isPropModified();
		}
		
		protected bool HasRowSpan()
		{
			return this.RowSpan != PreferredRowSpan;
		}

		protected bool HasColSpan()
		{
			return this.ColSpan != PreferredColSpan;
		}
	}

	/// <summary>
	/// A collection of WebGridRowLayout objects that supports custom serialization
	/// </summary>
	[ Serializable() ]
	public class WebGridRowLayoutCollection : ISCollectionBase, ISerializable, IEnumerable
	{
		/// <summary>
		/// Passed on to every layout added through Add(WebGridRowLayout).
		/// </summary>
		internal WebGridColumnSet OwnerColumnSet = null;

		// class constructors

		public WebGridRowLayoutCollection() 
		{
		}

		#region Collection Members

		public IEnumerator GetEnumerator()
		{
			return new WebGridRowLayoutCollectionEnumerator(this);
		}

		public override bool IsReadOnly
		{
			get	{	return false; }
		}

		public WebGridRowLayout this[int index]
		{
			get 
			{
				// Out-of-range indexes return null rather than throwing, so the enumerator's
				// Current before the first MoveNext also yields null.
				if(index >= Count || index < 0)
					return null;
				else
					return (WebGridRowLayout)List[index];
			}
		}

		/// <summary>
		/// Linear search that returns the first layout whose Name matches, or null.
		/// </summary>
		public WebGridRowLayout GetNamedItem(String name)
		{
			// Iterate through items
			for(int i = 0; i < this.Count; i++)
				// Return item if name match
				if(this[i].Name == name)
					if(i >=0 && i < Count)
						return (WebGridRowLayout)List[i];

			// Return null if item is not found
			return null;
		}

		public virtual int Add(WebGridRowLayout webGridRowLayout)
		{ 
			// Duplicates are detected by reference, not by name, so two layouts with the same Name
			// can both be added here. A repeated instance returns -1 and is not given a new owner.
			if(CollectionBaseIndexOf(webGridRowLayout) == -1)
			{
				int position = ItemAdd(webGridRowLayout);
				webGridRowLayout.OwnerColumnSet = OwnerColumnSet;
				return position;
			}
			else
				return -1;
		}
		
		/// <summary>
		/// Replaces the contents of this collection with copies of the row layouts in another collection.
		/// </summary>
		/// <param name="passIn">The collection to copy from.</param>
		/// <returns>This collection.</returns>
		public WebGridRowLayoutCollection CopyFrom(WebGridRowLayoutCollection passIn)
		{
			// Clear Items
			Clear();

			// And iterate through our source collection
			foreach (WebGridRowLayout item in passIn)
			{
				// Create new Item
				WebGridRowLayout newItem = new WebGridRowLayout();

				// Then copy values...
				newItem.CopyFrom(item);
				
				// Add it to our collection
				this.Add(newItem);
			}

			// Each added copy gets this collection's OwnerColumnSet but not its source's Name,
			// because the layout CopyFrom leaves Name empty.
			return this;
		}

		public int Add(String name)
		{
			// The name must be unique here; an existing name returns -1 without creating anything.
			if(this.GetNamedItem(name) == null)
			{
				// Create new column, set name
				WebGridRowLayout newItem = new WebGridRowLayout();
				newItem.Name = name;

				// Add to collection.
				return(this.Add(newItem));
			}
			else
				return(-1);
		}
		
		public void Insert(int index, WebGridRowLayout webGridRowLayout)
		{
			// Goes straight to ItemInsert, with no duplicate check and no OwnerColumnSet
			// assignment.
			ItemInsert(index, webGridRowLayout);
		}

		public void Remove(WebGridRowLayout webGridRowLayout)
		{
			ItemRemove(webGridRowLayout);
		}	

		protected void RemoveAtIndex(int nIndex) 
		{
			ItemRemove(nIndex); 
		}

		public void Clear()
		{
			ItemClear();
		}
	
		internal int CollectionBaseIndexOf(WebGridRowLayout objWebGridRowLayout)
		{
			return List.IndexOf(objWebGridRowLayout);
		}
		
		#endregion

		/// <summary>
		/// Rebuilds a WebGridRowLayoutCollection from its SerializationInfo.
		/// </summary>
		private WebGridRowLayoutCollection(SerializationInfo info, StreamingContext context)
		{
			// Only WebGridRowLayout entries become items; the Count entry is skipped. Items are
			// added in the enumeration order of the info, and OwnerColumnSet is still null at that
			// point.
			foreach (SerializationEntry Item in info)
			{
				if (Item.ObjectType == typeof(WebGridRowLayout))
				{
					WebGridRowLayout wgc = ((WebGridRowLayout)Item.Value);	
					switch (wgc.Name)
					{
						default:
							Add(wgc);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Gets the SerializationInfo of the WebGridRowLayoutCollection object.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			info.AddValue("Count", Count);
			// Each layout is stored with its index as the key, "0", "1" and so on, alongside
			// Count.
			for(int i=0; i < Count; i++)
				info.AddValue(i.ToString(), this[i]);
		}

		private class WebGridRowLayoutCollectionEnumerator : IEnumerator
		{
			private WebGridRowLayoutCollection collection;
			private int position;

			public WebGridRowLayoutCollectionEnumerator(WebGridRowLayoutCollection collection)
			{
				this.collection = collection;
				position = -1;
			}

			public bool MoveNext()
			{
				// Count is read on each call, so the enumerator follows items added or removed
				// during enumeration instead of failing. Current past the end returns null rather
				// than throwing.
				position++;
				if (position >= collection.Count)
					return false;
				return true;
			}

			public object Current
			{
				get
				{
					if (position >= collection.Count)
						return null;
					return collection[position];
				}
			}

			public void Reset()
			{
				position = -1;
			}
		}
	}
}
