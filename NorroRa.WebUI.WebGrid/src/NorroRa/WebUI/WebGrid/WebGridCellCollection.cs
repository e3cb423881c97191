using System;
using System.ComponentModel.Design;
using System.Collections;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a collection of cells to show data inside of a WebGrid.
	/// </summary>
	[Serializable()]
	public class WebGridCellCollection : ISCollectionBase, ISerializable, IEnumerable
	{
		/// <summary>
		/// The enumerator keeps no snapshot and checks Count on every step, so cells added or
		/// removed while iterating change what is visited instead of raising an error.
		/// </summary>
		private class WebGridCellEnumerator: IEnumerator
		{
			int position;
			WebGridCellCollection collection;
			public WebGridCellEnumerator(WebGridCellCollection _WebGridCell)
			{
				this.collection = _WebGridCell;
				this.position = -1;
			}
			public bool MoveNext( )
			{
				this.position ++;
				if(this.position >= this.collection.Count)
					return false;
				return true;
			}
			public object Current
			{
				get {
					// Past the end this returns null instead of throwing, and before MoveNext it
					// asks the indexer for position -1, which also gives null.
					if(this.position >= this.collection.Count)
						return null;
					else
						return this.collection[this.position];
				}
			}

			public void Reset( )
			{
				this.position = -1;
			}
		}
		/// <summary>
		/// Returns an enumerator that can iterate through the WebGridCellCollection.
		/// </summary>
		/// <returns>Returns an IEnumerator for this WebGridCellCollection.</returns>
		public IEnumerator GetEnumerator()
		{
			return new WebGridCellEnumerator(this);
		}

		internal WebGridRow Row = null;
		internal WebGridTable Table = null;

		public WebGridCellCollection()
		{
		}

		/// <summary>
		/// Gets a value that indicates if collection is read only.
		/// </summary>
		public override bool IsReadOnly
		{
			get { 
				return false; 
			}
		}

		/// <summary>
		/// Gets a WebGridCell object stored in the collection.
		/// </summary>
		public WebGridCell this[int index]
		{
			// An out-of-range index returns null rather than throwing.
			get {  
                if (index >= Count || index < 0) 
                { 
                   return null; 
                } 

                return (WebGridCell)(List[index]); 
			}
		}

		/// <summary>
		/// Gets the WebGridCell that belongs to this collection and has the specified name.
		/// </summary>
		/// <param name="name">Specifies the name of the cell to get.</param>
		/// <returns>Returns the WebGridCell requested, if not found, returns a null reference (Nothing in VB.NET).</returns>
		public WebGridCell GetNamedItem(string name)
		{
			// Linear search; the first cell whose Name matches wins, so duplicate names after it
			// are unreachable here.
			for(int i = 0; i < base.Count; i++)
			{
				if(this[i].Name == name)
				{
					if(i >= Count)
						return null;
					return (WebGridCell)(List[i]);
				}
			}
			
			return null;
		}
		/// <summary>
		/// The same instance is never added twice; Position and Row are set only on a real add, and
		/// -1 means the cell was already present.
		/// </summary>
		public virtual int Add(WebGridCell webGridCell)
		{
			if(this.IndexOfCell(webGridCell) == -1)
			{
				int i = ItemAdd(webGridCell);
				webGridCell.PositionIndex = i;
				webGridCell.Row = this.Row;
				return i;
			}	
			return -1;
		}

		/// <summary>
		/// Each cell is copied into a fresh instance so the two collections do not share cell
		/// objects, but the copies still share each source cell's column.
		/// </summary>
		public WebGridCellCollection CopyFrom(WebGridCellCollection passIn)
		{
			this.Clear();

			foreach (WebGridCell c in passIn)
			{
				WebGridCell target = new WebGridCell();
				target.CopyFrom(c);
				this.Add(target);
			}
		
			return this;
		}

		/// <summary>
		/// Creates a new WebGridCell object, inside the WebGridCellCollection, with the name specified and adds it to the collection, if not found.
		/// </summary>
		/// <param name="name">Specifies the name assigned to the new WebGridCell.</param>
		/// <returns>Returns the index of the new WebGridCell.</returns>
		public int Add(string name)
		{
			// Returns -1 without adding when a cell with that name already exists, so names added
			// this way stay unique.
			if(this.GetNamedItem(name) == null)
			{
				WebGridCell webGridCell = new WebGridCell();
				webGridCell.Name = name;
				return this.Add(webGridCell);
			}
			return -1;
		}

		/// <summary>
		/// Insets a WebGridCell and places it in a particular position inside the WebGridCellCollection.
		/// </summary>
		/// <param name="index">The position in the collection.</param>
		/// <param name="webGridCell">The object to insert.</param>
		public void Insert(int index, WebGridCell webGridCell)
		{
			// Unlike Add, inserting sets neither Position nor Row, and later cells keep their old
			// Position values.
			this.ItemInsert(index, webGridCell);
		}

		/// <summary>
		/// Deletes the specified object from the WebGridCellCollection
		/// </summary>
		/// <param name="webGridCell"></param>
		public new void Remove(WebGridCell webGridCell)
		{
			this.ItemRemove(webGridCell);
		}

		/// <summary>
		/// Deletes a WebGridCell from its specified position.
		/// </summary>
		/// <param name="index">Gets the zero-based index of the WebGridCell to remove.</param>
		protected void RemoveItemAt(int index)
		{
			base.ItemRemove(index);
		}

		/// <summary>
		/// Deletes all the WebGridCell contained in the collection.
		/// </summary>
		public new void Clear()
		{
			base.ItemClear();
		}
		
		internal int IndexOfCell(WebGridCell cell)
		{
			return base.List.IndexOf(cell);
		}

		/// <summary>
		/// Creates a new instance of the WebGridCellCollection class from serialized data.
		/// </summary>
		/// <param name="info">The SerializationInfo that holds the serialized object data.</param>
		/// <param name="context">The StreamingContext that contains the source and destination of the serialized stream.</param>
		private WebGridCellCollection(SerializationInfo info, StreamingContext context)
		{
			// Get the set of serialized members.
			foreach (SerializationEntry entry in info)
			{
				// Dispatch the serialized member to the appropriate object.
				Type childType = entry.ObjectType;

				// Entries are told apart by type and not by key, so the "Count" entry written by
				// GetObjectData is skipped and cells are re-added in the order they were stored.
				if(childType == typeof(WebGridCell))
				{
					WebGridCell child = (WebGridCell)entry.Value;
					this.Add(child);
				}
			}
		}

		#region Serialization and Deserialization
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName ="NorroRa.WebUI.WebGrid";
			
			// Cells are keyed by their index as text, which keeps each key unique; Count is
			// written for reference only.
			info.AddValue("Count", base.Count);

			for(int i=0; i < base.Count; i++)
			{
				info.AddValue(i.ToString(), this[i]);
			}
		}
		#endregion

	}
}
