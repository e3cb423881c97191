using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Web.UI;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Collection of the columns of a table. Add links each new column to the owning table and gives it its position.
	/// </summary>
	[Serializable()]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class WebGridColumnCollection : ISCollectionBase, ISerializable, IEnumerable
	{
		internal WebGridTable owner = null;

		public WebGridColumnCollection()
		{
		}

		public IEnumerator GetEnumerator()
		{
			return new ColumnEnumerator(this);
		}

		public override bool IsReadOnly
		{
			get { return false; }
		}

		public WebGridColumn this[int index]
		{
			get
			{
				if (index >= this.Count || index < 0)
				{
					return null;
				}
				return (WebGridColumn)this.List[index];
			}
		}

		public WebGridTable Table
		{
			get { return this.owner; }
		}

		internal void SetOwner(WebGridTable table)
		{
			this.owner = table;
		}

		/// <summary>
		/// Sets the owning table of the collection and of each column in it.
		/// </summary>
		internal void SetTable(WebGridTable table)
		{
			this.owner = table;
			foreach (WebGridColumn column in this)
			{
				column.setParentTable(table);
			}
		}

		/// <summary>
		/// Linear search by Name. The first match wins, and null means no column has that name.
		/// </summary>
		public WebGridColumn GetNamedItem(string name)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i].Name == name)
				{
					return this[i];
				}
			}
			return null;
		}

		/// <summary>
		/// A column already in the list is not added again: the call returns -1.
		/// </summary>
		public virtual int Add(WebGridColumn column)
		{
			if (this.List.IndexOf(column) != -1)
			{
				return -1;
			}
			int index = this.ItemAdd(column);
			column.position = index;
			if (this.owner != null)
			{
				column.setParentTable(this.owner);
			}
			return index;
		}

		public void Insert(int index, WebGridColumn column)
		{
			if (this.owner != null)
			{
				column.setParentTable(this.owner);
			}
			this.ItemInsert(index, column);
		}

		public void Remove(WebGridColumn column)
		{
			this.ItemRemove(column);
		}

		public void Clear()
		{
			this.ItemClear();
		}

		/// <summary>
		/// Clears first, then adds a fresh copy of each source column.
		/// </summary>
		public WebGridColumnCollection CopyFrom(WebGridColumnCollection passIn)
		{
			this.Clear();
			foreach (WebGridColumn column in passIn)
			{
				WebGridColumn copy = new WebGridColumn();
				copy.CopyFrom(column);
				this.Add(copy);
			}
			return this;
		}

		/// <summary>
		/// Adds a copy of each column of the given table.
		/// </summary>
		internal void LoadFromTable(WebGridTable table)
		{
			if (table == null)
			{
				return;
			}
			foreach (WebGridColumn column in table.Columns)
			{
				WebGridColumn copy = new WebGridColumn();
				copy.CopyFrom(column);
				this.Add(copy);
			}
		}

		public int GetVisibleColumnsCount()
		{
			int count = 0;
			foreach (WebGridColumn column in this)
			{
				if (column.Visible)
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Only WebGridColumn entries are restored; they are re-added through Add in stored order.
		/// </summary>
		private WebGridColumnCollection(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
			{
				if (entry.ObjectType == typeof(WebGridColumn))
				{
					this.Add((WebGridColumn)entry.Value);
				}
			}
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			info.AddValue("Count", this.Count);
			for (int i = 0; i < this.Count; i++)
			{
				info.AddValue(i.ToString(), this[i]);
			}
		}

		private class ColumnEnumerator : IEnumerator
		{
			private WebGridColumnCollection collection;
			private int index;

			public ColumnEnumerator(WebGridColumnCollection columns)
			{
				collection = columns;
				index = -1;
			}

			public bool MoveNext()
			{
				index++;
				return index < collection.Count;
			}

			public void Reset()
			{
				index = -1;
			}

			public object Current
			{
				get { return collection[index]; }
			}
		}
	}
}
