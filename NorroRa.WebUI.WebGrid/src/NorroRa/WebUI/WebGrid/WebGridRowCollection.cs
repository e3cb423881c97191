using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace NorroRa.WebUI.WebGrid
{
	#region WebGridRowCollection (Collection)

	/// <summary>
	/// A collection of WebGridRow objects that supports custom serialization
	/// </summary>
	[ Serializable() ]
	public class WebGridRowCollection : ISCollectionBase, ISerializable, IEnumerable
	{

		// Fields...
		internal WebGridTable		OwnerTable = null;

		public string				tblSubID = "";
		internal string				mvarName	= "";
		internal string				SortKey	= "";
		internal int				ParentRowPosition = 0;
		internal WebGridRowCollection ParentCollection = null;

		internal ChildrenType		ChildrenType = ChildrenType.Collection;
		internal WebGridRow			RelationshipRow = null;
		internal int				ClonedChildWebGridRowCollection_PageIndex = 0;
		internal WebGridRow			ClonedChildWebGridRow = null;

		/// <summary>
		/// Default constructor for a WebGridRowCollection.
		/// </summary>
		public WebGridRowCollection()
		{
		}

		/// <summary>
		/// Returns the WebGridTable of the WebGridRowCollection.
		/// </summary>
		[ Browsable(false) ]
		public WebGridTable Table
		{
			get { return OwnerTable; }
		}

		/// <summary>
		/// Implements GetEnumerator so collection can be enumerated.
		/// </summary>
		/// <returns>Enumerator.</returns>
		public IEnumerator GetEnumerator()
		{
			return new WebGridRowCollectionEnumerator(this);
		}

		/// <summary>
		/// Returns whether the WebGridRowCollection can be modified.
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Returns WebGridRow at the specified index. 
		/// </summary>
		public WebGridRow this[int index]
		{
			get 
			{
				// Out-of-range indexes, including negatives, return null instead of throwing, so
				// callers must check the result for null.
				if (index >= Count || index < 0)
					return null;
				return (WebGridRow)List[index];
			}
		}

		/// <summary>
		/// Returns an WebGridRow based on it's name
		/// </summary>
		public WebGridRow GetNamedItem(string name)
		{
			// This is a linear scan that returns the first row whose Name matches, so with
			// duplicate names only the earliest one is found.
			for (int i=0; i < Count; i++)
			{
				bool result = this[i].Name == name;
				if (result)
					if(i >=0 && i < Count)
						return (WebGridRow)List[i];
			}
			return null;
		}


		/// <summary>
		/// Adds an already-constructed WebGridRow.
		/// </summary>
		public virtual int Add(WebGridRow webGridRow)
		{ 
			// A row instance that is already in the collection is not added twice, and the caller
			// gets -1 instead of a position.
			if (CollectionBaseIndexOf(webGridRow) == -1)
			{
				int position = ItemAdd(webGridRow);
				// Both position fields are set to the index the row was added at. For example,
				// adding to a collection of three rows gives both fields the value 3.
				webGridRow.Position = position;
				webGridRow.positionValue = position;
				return position;
			}
			else
				return -1;
		}

		/// <summary>
		/// Replaces the contents of this collection with copies of the rows in another collection.
		/// </summary>
		/// <param name="passIn">The collection to copy from.</param>
		/// <returns>This collection.</returns>
		public WebGridRowCollection CopyFrom(WebGridRowCollection passIn)
		{
			// Clear Items
			Clear();

			// And iterate through our source collection
			foreach (WebGridRow item in passIn)
			{
				// Create new Item
				WebGridRow newItem = new WebGridRow();

				// Then copy values...
				newItem.CopyFrom(item);
				
				// Add it to our collection
				this.Add(newItem);
			}

			return this;
		}

		/// <summary>
		/// Creates and adds an WebGridRow.
		/// </summary>
		/// <param name="name">The name of the WebGridRow to create.</param>
		public int Add(string name)
		{
			// Creating a row is refused with -1 when the name is already in use, so names added
			// through this overload stay unique.
			if (this.GetNamedItem(name) == null)
			{
				// Create new
				WebGridRow newItem = new WebGridRow();
				newItem.Name = name;

				// Add to collection.
				return Add(newItem);
			}
			else
				return -1;
		}

		/// <summary>
		/// Inserts at a position an existing WebGridRow.
		/// </summary>
		public void Insert(int index, WebGridRow webGridRow)
		{
			// Unlike Add, this does not check for duplicates and does not update the row's
			// position fields.
			ItemInsert(index, webGridRow);
		}

		/// <summary>
		/// Removes the specified WebGridRow.
		/// </summary>
		public void Remove(WebGridRow webGridRow)
		{
			ItemRemove(webGridRow);
		}

		protected void RemoveAtIndex(int nIndex)
		{
			ItemRemove(nIndex);
		}

		/// <summary>
		/// Removes all WebGridRows.
		/// </summary>
		public void Clear()
		{
			ItemClear();
		}


		// Private
		
		/// <summary>
		/// Internal version of IndexOf. Returns the index of a WebGridRow, or -1.
		/// </summary>
		internal int CollectionBaseIndexOf(WebGridRow webGridRow)
		{
			return List.IndexOf(webGridRow);
		}




		/// <summary>
		/// Rebuilds a WebGridRowCollection from its SerializationInfo.
		/// </summary>
		private WebGridRowCollection(SerializationInfo info, StreamingContext context)
		{
			// Entries are matched by their type, not by name, so the "Count" entry is skipped.
			// Rows are re-added in the order the entries are enumerated.
			foreach (SerializationEntry item in info)
			{
				if (item.ObjectType == typeof(WebGridRow))
				{
					WebGridRow o = ((WebGridRow)item.Value);	
					this.Add(o);
				}
			}

		}

		/// <summary>
		/// Gets the SerializationInfo of the WebGridRowCollection object.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			// The count is written alongside the rows, which are keyed "0", "1", ... in index
			// order.
			info.AddValue("Count", Count);
			for(int i=0; i < Count; i++)
				info.AddValue(i.ToString(), this[i]);
		}

		private class WebGridRowCollectionEnumerator : IEnumerator
		{
			private WebGridRowCollection collection;
			private int position;

			public WebGridRowCollectionEnumerator(WebGridRowCollection collection)
			{
				this.collection = collection;
				position = -1;
			}

			public bool MoveNext()
			{
				// The enumerator reads the live collection on every step and keeps no snapshot, so
				// adding or removing rows during a foreach changes what is visited.
				position++;
				if (position >= collection.Count)
					return false;
				return true;
			}

			public object Current
			{
				get
				{
					// Reading Current past the end returns null rather than throwing.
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
	#endregion

}
