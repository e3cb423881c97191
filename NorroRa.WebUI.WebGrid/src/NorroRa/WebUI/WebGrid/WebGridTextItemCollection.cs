/*
 * Keeps an ordered list of WebGridTextItem objects and will not add an item that List.IndexOf
 * already finds; items can be looked up by index, by Name and by TextItem. CopyFrom replaces the
 * contents with fresh copies, made through WebGridTextItem.CopyFrom, of another collection's
 * items. Serialization writes a Count entry and then one entry per item keyed by its index, and
 * the private deserializing constructor adds back each entry whose type is WebGridTextItem, in
 * enumeration order. Unlike the table collection, adding an item sets no references on that item.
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
	public class WebGridTextItemCollection : ISCollectionBase, ISerializable, System.Collections.IEnumerable {

		internal WebGrid grid = null;

		#region WebGridTextItemCollection()
		public WebGridTextItemCollection() {
		}
		#endregion

		#region GetEnumerator()
		public IEnumerator GetEnumerator() {
			return new TextItemEnumerator(this);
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
		/// An index below 0 or at or past Count returns null instead of throwing.
		/// </summary>
		public WebGridTextItem this[int index] {
			get {
				if (index >= this.Count || index < 0)
					return null;
				else
					return (WebGridTextItem) this.List[index];
			}
		}
		#endregion

		#region GetByTextItem(string textItem)
		/// <summary>
		/// Returns the first item whose TextItem equals the argument exactly, so the match is
		/// case-sensitive, or null when none does; it iterates base.List directly rather than going
		/// through the indexer.
		/// </summary>
		public WebGridTextItem GetByTextItem(string textItem) {
			foreach (WebGridTextItem item in base.List) {
				if (item.TextItem == textItem) {
					return item;
				}
			}
			return null;
		}
		#endregion

		#region GetNamedItem(string name)
		/// <summary>
		/// Name is not carried by WebGridTextItem.CopyFrom or by serialization, so items that came
		/// in that way have an empty Name and match only a search for the empty string.
		/// </summary>
		public WebGridTextItem GetNamedItem(string name) {
			for(int i = 0; i < this.Count; i++) {
				if (this[i].Name == name) {
					return (WebGridTextItem) this.List[i];
				}
			}
			return null;
		}
		#endregion

		#region method Add(WebGridTextItem webGridTextItem)
		/// <summary>
		/// Returns the index that ItemAdd gives, or -1 without adding when List.IndexOf already
		/// finds the item.
		/// </summary>
		public virtual int Add(WebGridTextItem webGridTextItem)  {
			if (this.IndexOfTextItem(webGridTextItem) == -1) {
				return this.ItemAdd(webGridTextItem);	
			}
			return -1;
		}
		#endregion

		/// <summary>
		/// Clears first, then adds one new item per source item holding copies of both strings; the
		/// source items' Name values are not carried over. Returns this.
		/// </summary>
		public WebGridTextItemCollection CopyFrom(WebGridTextItemCollection passIn) {
			this.Clear();
			foreach (WebGridTextItem tempItem in passIn) {
				WebGridTextItem newItem = new WebGridTextItem();
				newItem.CopyFrom(tempItem);
				this.Add(newItem);
			}
			return this;
		}

		#region Add(string name)
		/// <summary>
		/// Adds a new item with only Name set and both strings empty; if GetNamedItem already finds
		/// that name, it returns -1 and adds nothing.
		/// </summary>
		public int Add(string name) {
			if (this.GetNamedItem(name) == null) {
				WebGridTextItem item = new WebGridTextItem();
				item.Name = name;
				return this.Add(item);
			}
			return -1;
		}
		#endregion

		#region Insert(int index, WebGridTextItem webGridTextItem)
		/// <summary>
		/// Inserts without the duplicate check that Add performs.
		/// </summary>
		public void Insert(int index, WebGridTextItem webGridTextItem) {
			this.ItemInsert(index, webGridTextItem);
		}
		#endregion

		#region Remove(WebGridTextItem webGridTextItem)
		public void Remove(WebGridTextItem webGridTextItem) {
			this.ItemRemove(webGridTextItem);
		}
		#endregion

		#region Remove(int index)
		protected void RemoveAtCore(int index) {
			this.ItemRemove(index);
		}
		#endregion
		
		#region Clear()
		public void Clear() {
			this.ItemClear();
		}
		#endregion

		#region method IndexOfTextItem(WebGridTextItem item)
		internal int IndexOfTextItem(WebGridTextItem item) {
			return this.List.IndexOf(item);
		}
		#endregion

		#region Deserializing
		/// <summary>
		/// Only entries whose type is WebGridTextItem reach the switch, so the type check alone
		/// already skips the int Count entry.
		/// </summary>
		private WebGridTextItemCollection(SerializationInfo info, StreamingContext context) {
			foreach (SerializationEntry entry in info) {
				if (entry.ObjectType == typeof(WebGridTextItem)) {
					string objName = entry.Name;
					WebGridTextItem item = (WebGridTextItem)entry.Value;
					if (objName != null) {
						objName = string.IsInterned(objName);
						switch(objName) {
							default:
								this.Add(item);
								break;	
							case "Count":
								break;
						}
					}
				}
			}		
		}
		#endregion

		#region ISerializable Members
		/// <summary>
		/// Keys are the item indexes as strings, "0" and "1" for two items, written after the Count
		/// entry.
		/// </summary>
		void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			info.AddValue("Count", this.Count);
			for (int count = 0; count < this.Count; count++) {
				info.AddValue(count.ToString(), this[count]);
			}
		}
		#endregion

		/// <summary>
		/// Reads Count on each step, so items added or removed while enumerating change what it
		/// yields rather than raising an error.
		/// </summary>
		private class TextItemEnumerator:IEnumerator {

			#region Variables
			private WebGridTextItemCollection collection;
			private int index;
			#endregion

			#region WebGridTextItemEnumerator
			public TextItemEnumerator(WebGridTextItemCollection _WebGridTextItem) {
				this.collection = _WebGridTextItem;
				this.index = -1;
			}
		
			/// <summary>
			/// Moves first and then tests against Count, so on an empty collection the first call
			/// returns false.
			/// </summary>
			public bool MoveNext() {
				this.index++;
				if (this.index >= this.collection.Count) {
					return false;
				}
				return true;
			}


			/// <summary>
			/// Null past the end, and also null before the first MoveNext, since the indexer
			/// returns null for -1.
			/// </summary>
			public object Current {
				get {
					return (this.index >= this.collection.Count) ? null : this.collection[this.index];
				}
			}

			public void Reset() {
				this.index = -1;
			}
			#endregion

		}

	}
}
