using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.Serialization;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// A collection of WebGridGroup objects.
	/// </summary>
	[Serializable()]
	public class WebGridGroupCollection : NorroRa.WebUI.ISCollectionBase, System.Runtime.Serialization.ISerializable, 		System.Collections.IEnumerable
	{
		/// <summary>
		/// Collection of groups for one table; each item's Index records its intended position,
		/// which SortByIndex uses to reorder the list.
		/// </summary>
		private NorroRa.WebUI.WebGrid.WebGridTable table;
		
		#region Constructors
		public WebGridGroupCollection() : base(){}
		#endregion Constructors

		#region System.Collections.IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			return new WebGridGroupCollection.WebGridGroupEnumerator(this);
		}

		
		public override bool IsReadOnly
		{
			get{return false;}
		}

		#endregion


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public NorroRa.WebUI.WebGrid.WebGridTable Table
		{
			get{return this.table;}
		}
		
		internal void SetTable(NorroRa.WebUI.WebGrid.WebGridTable table)
		{
			this.table = table;
		}

		#region Methods
		
		/// <summary>
		/// Gets the element WebGridGroup at the zero-based index position from WebGridGroupCollection.
		/// </summary>
		/// <value>The element WebGridGroup at the zero-based index position from WebGridGroupCollection.</value>
		public new NorroRa.WebUI.WebGrid.WebGridGroup this[int index]
		{
			get
			{
				// Out-of-range indexes return null instead of throwing.
				if (index < base.Count && index >= 0)
				{										
					return (NorroRa.WebUI.WebGrid.WebGridGroup)base.List[index];											
				}
				return null;
			}
		}
			
		/// <summary>
		/// Gets the element WebGridGroup in a collection of WebGridGroup objects having the name passed as argument.
		/// </summary>
		/// <param name="name">A WebGridGroup name.</param>
		/// <value>The element WebGridGroup in a collection of WebGridGroup objects having the name passed as argument, or a null reference(Nothing in Visual Basic) if not found.</value>
		public NorroRa.WebUI.WebGrid.WebGridGroup GetNamedItem(string name)
		{
			int i;
			// After the loop, i equals Count when no name matched, which the range check below
			// turns into null.
			for (i = 0; i < base.Count;i++)
			{
				if (this[i].Name == name)
				{
					break;
				}
			}
			if (i < base.Count && i >= 0)
			{										
				System.Collections.IList subject = base.List;
				int itemIndex = i;
				return (NorroRa.WebUI.WebGrid.WebGridGroup)subject[itemIndex];					
			}
			return null;
		}

		/// <summary>
		/// Adds a WebGridGroup at the end of WebGridGroupCollection object.
		/// </summary>
		/// <param name="webGridGroup">A WebGridGroup object reference.</param>
		/// <returns>The index of the WebGridGroup object added, or -1 if the WebGridGroup is already in the collection.</returns>
		public virtual int Add(NorroRa.WebUI.WebGrid.WebGridGroup webGridGroup)
		{
			// Duplicates are detected by reference, not by name; the same instance is never added
			// twice.
			int existingIndex = this.IndexOfGroup(webGridGroup);
			if (existingIndex == -1)
			{
				int newIndex = this.ItemAdd(webGridGroup);
				// Index is set to the list position at the moment of adding, so later inserts or
				// removals can leave it stale until SortByIndex runs.
				webGridGroup.Index = newIndex;
				if (this.table != null)
				{
					webGridGroup.table = this.table; 
				}
				return newIndex;
			}
			return -1;
		}

		/// <summary>
		/// Clone WebGridGroup objects in the WebGridGroupCollection object, and sets this collection with the provided collection.
		/// </summary>
		/// <param name="passIn">A WebGridGroupCollection object which will cloned in this collection.</param>
		/// <returns>This WebGridGroupCollection object.</returns>
		public WebGridGroupCollection CopyFrom(WebGridGroupCollection passIn)
		{
			// Groups are rebuilt through CopyFrom, so they keep the source's column and table
			// references but are separate group objects.
			this.Clear();
			foreach(WebGridGroup grpSource in passIn)
			{
				WebGridGroup newGroup = new WebGridGroup();
				newGroup.CopyFrom(grpSource);				
				this.Add(newGroup);
			}
			return this;
		}

		/// <summary>
		/// Adds a new WebGridGroup where the NamedObjectBase.Name property value is set to the name passed as argument.
		/// </summary>
		/// <param name="name">The name of the WebGridGroup added.</param>
		/// <returns>The zero-based index of the WebGridGroup added. Returns -1 if the name value is not unique within the collection.</returns>
		public int Add(string name)
		{			
			// Names must be unique here, unlike Add(WebGridGroup), which allows two groups with
			// the same name.
			if (this.GetNamedItem(name) == null)
			{
				WebGridGroup objNewGroup = new WebGridGroup();
				objNewGroup.Name = name;
				return this.Add(objNewGroup);
			}
			return -1;
		}

		/// <summary>
		/// Inserts a WebGridGroup into WebGridGroupCollection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which the WebGridGroup should be inserted.</param>
		/// <param name="webGridGroup">The WebGridGroup to insert.</param>
		public void Insert(int index,NorroRa.WebUI.WebGrid.WebGridGroup webGridGroup)
		{
			this.ItemInsert(index,webGridGroup);	
		}

		/// <summary>
		/// Removes the first occurrence of a specific WebGridGroup from the WebGridGroupCollection.
		/// </summary>
		/// <param name="webGridGroup">The WebGridGroup to remove from WebGridGroupCollection.</param>
		public void Remove(NorroRa.WebUI.WebGrid.WebGridGroup webGridGroup)
		{	
			// Clears the column's grouped flag before removal so the column is no longer shown as
			// grouped.
			if (webGridGroup.column != null)
			{
				webGridGroup.column.IsGrouped = false;
			}
			this.ItemRemove(webGridGroup);	
		}

		/// <summary>
		/// Removes the item at the specified index of the WebGridGroupCollection.
		/// </summary>
		/// <param name="index">The zero-based index of the item to remove from.</param>
		protected void RemoveGroupAt(int index)
		{
			WebGridGroup objCur = this[index];
			if (objCur.column != null)
			{
				objCur.column.IsGrouped = false;
			}
			this.ItemRemove(index);
		}

		/// <summary>
		/// Removes all items from WebGridGroupCollection.
		/// </summary>
		public void Clear()
		{
			this.ItemClear();
		}

		/// <summary>
		/// Sort WebGridGroupCollection by index.
		/// </summary>
		public void SortByIndex()
		{
			// Moves the remaining group with the smallest Index into position i, so gaps in the
			// Index values are tolerated.
			for (int i = 0;i<this.List.Count;i++)
			{
				WebGridGroup objTmp = this[i];
				for (int j = i + 1; j < this.List.Count; j++)
				{
					if (this[j].Index < objTmp.Index)
					{
						objTmp = this[j];
					}
				}
				// Removes the item directly so the column keeps its IsGrouped flag while the
				// group is reinserted straight away.
				this.ItemRemove(this.IndexOfGroup(objTmp)); 
				this.Insert(i,objTmp);
			}
		}

		internal WebGridGroup GetGroupByIndex(int index)
		{
			for (int i=0; i < this.List.Count;i++)
			{
				WebGridGroup objTmp = this[i];
				if (objTmp.Index == index)
				{
					return objTmp;
				}
			}
			return null;
		}

		internal int IndexOfGroup(WebGridGroup group)
		{
			return this.List.IndexOf(group);
		}

		/// <summary>
		/// Gets the string used for OLE-DB and Odbc query construction.
		/// </summary>
		public string GetSortExpression()
		{
			// Builds "[Field] ASC" terms joined by commas, in list order, skipping unbound,
			// unsorted or disabled columns. The sort key field is used when set, the data member
			// otherwise. Example: two groups give "[A] ASC,[B] DESC".
			string strRet = "";
			foreach(WebGridGroup objCur in this)
			{
				// Reads the column field directly, so every group must already have its column
				// resolved.
				if (objCur.column.SortOrder != SortOrder.Disabled && objCur.column.SortOrder != SortOrder.None && objCur.column.Bound)
				{
					string[] strsRet = new string[6];
					strsRet[0] = strRet;
					strsRet[1] = "[";
					strsRet[2] = (objCur.column.SortKeyField == ""?objCur.column.DataMember:objCur.column.SortKeyField);
					strsRet[3] = "] ";
					strsRet[4] = (objCur.column.SortOrder == SortOrder.Ascending?"ASC":"DESC");
					strsRet[5] = ",";
					strRet = string.Concat(strsRet);
				}
			}
			if (strRet != "")
			{
				// Drops the trailing comma left by the last term.
				strRet = strRet.Substring(0,strRet.Length - 1);
			}
			return strRet;
		}

		#endregion

		#region ISerializable Members

		private WebGridGroupCollection(SerializationInfo info, StreamingContext context)
		{
			// Only WebGridGroup entries are read; the "Count" entry is skipped by the type check,
			// and each group's Index is overwritten by Add.
			foreach(SerializationEntry entry in info)
			{
				if (entry.ObjectType != typeof(WebGridGroup))
				{
					continue;
				}
				WebGridGroup theObject = (WebGridGroup)entry.Value;
				this.Add(theObject);	
			}
		}

		void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			info.AddValue("Count",base.Count);
			for (int i=0;i < base.Count;i++)
			{
				// Items are keyed by their position as a string, for example "0" and "1".
				info.AddValue(i.ToString(),this[i]);
			}
		}
		#endregion
	
		private class WebGridGroupEnumerator : IEnumerator 
		{
			private  NorroRa.WebUI.WebGrid.WebGridGroupCollection collection;
			private int position;
			public WebGridGroupEnumerator(WebGridGroupCollection _WebGridGroup) 
			{
				collection = _WebGridGroup;
				position = -1;
			}
			public bool MoveNext() 
			{				
				// Advances before checking, so the first MoveNext lands on item 0 and an empty
				// collection returns false immediately.
				position++;
				if (position >= collection.Count)
				{
					return false;
				}
				return true;
			}
 
			public object Current
			{
				get
				{
					if (position >= this.collection.Count)
					{
						return null;
					}
					return this.collection[position];
				}
			}
		 
			public void Reset() 
			{	
				position = -1;
			}
		}
	}
}
