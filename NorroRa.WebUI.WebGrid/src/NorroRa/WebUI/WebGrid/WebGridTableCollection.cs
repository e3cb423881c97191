/*
 * Keeps an ordered list of WebGridTable objects and will not add a table that List.IndexOf already
 * finds. Each table added through Add is given the collection's shared Layouts, its index, the
 * owner table as its parent and this collection as its siblings, so Layouts and owner should be
 * set before tables are added. CopyFrom rebuilds the list from fresh copies of another
 * collection's tables. Serialization writes a Count entry and then one entry per table keyed by
 * its index. The private deserializing constructor adds back, through Add, each entry whose type
 * is WebGridTable.
 */
using System;
using System.Collections;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Runtime.Serialization;

namespace NorroRa.WebUI.WebGrid
{
	[Serializable()]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class WebGridTableCollection : ISCollectionBase, ISerializable, System.Collections.IEnumerable {
		/// <summary>
		/// Layout set handed to each table that goes through Add or Insert; it stays null unless it
		/// is assigned from outside this class.
		/// </summary>
		internal LayoutSet Layouts = null;
		/// <summary>
		/// Table that these tables belong to; Add passes it to each table as its parent, and Owner
		/// exposes it.
		/// </summary>
		internal WebGridTable owner = null;

		#region WebGridTableCollection()
		public WebGridTableCollection() {
		}
		#endregion

		#region GetEnumerator()
		public IEnumerator GetEnumerator() {
			return new TableEnumerator(this);
		}
		#endregion

		#region IsReadOnly
		public override bool IsReadOnly {
			get {
				return false;
			}
		}
		#endregion

		#region this[int index]
		/// <summary>
		/// An index below 0 or at or beyond Count returns null instead of throwing; with 3 tables,
		/// index 3 gives null.
		/// </summary>
		public WebGridTable this[int index] {
			get {
				if (index >= this.Count || index < 0) {
					return null;
				}
				return (WebGridTable)this.List[index];
			}
		}
		#endregion

		#region Owner
		public WebGridTable Owner {
			get {
				return this.owner;
			}
		}
		#endregion
		
		#region GetNamedItem(string name)
		/// <summary>
		/// Linear search that returns the first table whose Name equals the argument under ==, so
		/// the match is case-sensitive; returns null when nothing matches.
		/// </summary>
		public WebGridTable GetNamedItem(string name) {
			for(int i = 0; i < this.Count; i++) {
				WebGridTable table = this[i];
				if (table.Name == name) {
					return (WebGridTable)this.List[i];
				}
			}
			return null;
		}
		#endregion

		#region Add(WebGridTable webGridTable)
		/// <summary>
		/// Returns the new index, or -1 without adding when List.IndexOf already finds the table.
		/// Layout, position, parent and siblings are set only after the item is stored, so position
		/// takes the value that ItemAdd returned.
		/// </summary>
		public virtual int Add(WebGridTable webGridTable) {
			if (this.IndexOfTable(webGridTable) == -1) {
				int val;
				val = this.ItemAdd(webGridTable);
				webGridTable.layout = this.Layouts;
				webGridTable.position = val;
				webGridTable.SetParentTable(this.owner);
				webGridTable.SetSiblingTables(this);
				return val;	
			}
			return -1;
		}
		#endregion

		/// <summary>
		/// Clears this collection first, then adds a new WebGridTable filled by CopyFrom for each
		/// source table, so the result holds copies rather than the source's instances; returns
		/// this.
		/// </summary>
		public WebGridTableCollection CopyFrom(WebGridTableCollection passIn) {
			this.Clear();
			foreach (object check in passIn) {
				WebGridTable myCheck = (WebGridTable) check;
				WebGridTable newCheck = new WebGridTable();
				newCheck.CopyFrom(myCheck);
				this.Add(newCheck);
			}
			return this;
		}

		#region Add(string name)
		/// <summary>
		/// Creates a table with the given name unless GetNamedItem already finds one, in which case
		/// it returns -1 and adds nothing.
		/// </summary>
		public int Add(string name) {
			if (this.GetNamedItem(name) == null) {
				WebGridTable table = new WebGridTable();
				table.Name = name;
				return this.Add(table);
			}
			return -1;
		}
		#endregion

		#region Insert(int index, WebGridTable webGridTable)
		/// <summary>
		/// Sets the shared layout and then inserts at index; unlike Add, it makes no duplicate
		/// check and sets no position, parent or siblings.
		/// </summary>
		public void Insert(int index, WebGridTable webGridTable) {
			webGridTable.layout = this.Layouts;
			this.ItemInsert(index, webGridTable);
		}
		#endregion

		#region Remove(WebGridTable webGridTable)
		public void Remove(WebGridTable webGridTable) {
			this.ItemRemove(webGridTable);
		}
		#endregion

		#region Remove(int index)
		protected void RemoveAtInternal(int index) {
			this.ItemRemove(index);
		}
		#endregion
		
		#region Clear()
		public void Clear() {
			this.ItemClear();
		}
		#endregion

		internal int IndexOfTable(WebGridTable table) {
			return this.List.IndexOf(table);

		}
		#region Deserializing
		/// <summary>
		/// Only entries whose type is WebGridTable are added, so the type check alone skips the int
		/// Count entry; the tables go through Add in the order the entries are enumerated.
		/// </summary>
		private WebGridTableCollection(SerializationInfo info, StreamingContext context) {
			foreach (SerializationEntry entry in info) {
				if (entry.ObjectType == typeof(WebGridTable)) {
					string objName = entry.Name;
					WebGridTable item = (WebGridTable)entry.Value;
					if (objName != null) {
						objName = string.IsInterned(objName);
						switch(objName) {
							default:
								this.Add(item);
								break;	
						}
					}
				}
			}
		}
		#endregion

		#region ISerializable Members
		/// <summary>
		/// Writes Count and then each table with its index as the key; three tables become the
		/// entries "0", "1" and "2".
		/// </summary>
		void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			info.AddValue("Count", this.Count);
			for(int i = 0; i < this.Count; i++) {
				info.AddValue(i.ToString(), this[i]);
			}
		}
		#endregion

		/// <summary>
		/// Walks the collection by index and reads Count on every step, so tables added or removed
		/// during enumeration change what it yields rather than raising an error.
		/// </summary>
		private class TableEnumerator:IEnumerator {

			#region Variables
			private WebGridTableCollection collection;
			private int index;
			#endregion

			#region TableEnumerator
			public TableEnumerator(WebGridTableCollection _WebGridTable) {
				collection = _WebGridTable;
				index = -1;
			}
		
			/// <summary>
			/// Advances before it checks, so the first call moves from -1 to 0; it returns false
			/// once the index reaches Count, which on an empty collection happens on the first
			/// call.
			/// </summary>
			public bool MoveNext() {
				index++;
				if (index >= collection.Count) {
					return false;
				}
				return true;
			}

			public void Reset() {
				index = -1;
			}

			/// <summary>
			/// Null past the end, and also null before the first MoveNext, because the indexer
			/// returns null for -1.
			/// </summary>
			public object Current {
				get {
					if (index >= collection.Count)
						return null;

					return collection[index];
				}
			}
			#endregion

		}

	}
}
