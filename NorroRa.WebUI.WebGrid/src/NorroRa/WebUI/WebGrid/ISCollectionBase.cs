namespace NorroRa.WebUI
{
	using System;
	using System.Collections;
	using System.ComponentModel;

	/// <summary>
	/// A collection of named items that are looked up case-insensitively by name, with add and
	/// remove notifications sent to each item.
	/// </summary>
	public abstract class ISCollectionBase: CollectionBase
	{
		#region Private Members
			private Object	_prnt=null;
		#endregion
		public ISCollectionBase()
		{
		}

			public Object Parent{
				get{
					return _prnt;
				}
			}
			public void setParent(Object parent){
				_prnt=parent;
			}

			/// <summary>
			/// Throws for an out-of-range index, and also if the stored item is not an
			/// INamedObject.
			/// </summary>
			public virtual INamedObject GetItem(int index){
				return(INamedObject)(List[index]);
			}
			public virtual int IndexOf(string name){
				// A null or empty name never matches, even if an item has an empty name.
				if(name==null || name.Length<1){
					return -1;
				}
				for(int i=0;i<Count;i++){
					// The comparison ignores case and returns the first match, so duplicate names
					// are reachable only through the earlier item.
					if(string.Compare(GetItem(i).Name,name,true)==0){
						return i;
					}
				}
				return -1;
			}//End Method : IndexOf

			protected virtual INamedObject GetItem(string name){
				int index=IndexOf(name);
				if(index<0){
					// Unlike IndexOf, a name that is not found raises an exception instead of
					// returning -1.
					throw new System.ArgumentException("Name not found","name");
				}
				return(INamedObject)(List[index]);
			}//End Method : GetItem
			public bool Exists(string name){
				return IndexOf(name)>=0;
			}//End Method : Exists

		//-----------------------------------------------------------------------
		abstract public bool IsReadOnly
		{
			get;
		}//End Property : IsReadOnly
		//-----------------------------------------------------------------------
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
		public object[] All{
			get{
				// The result is an INamedObject[] sized to Count, so the copy needs items that are
				// INamedObject.
				object[] arr=ToArray();
				while(Count>0){
					// The loop runs at most once. It just skips the copy when the collection is
					// empty and returns a zero-length array.
					List.CopyTo(arr,0);
					break;
				}
				return arr;
			}
			set{
				// Read-only collections reject replacement before anything is cleared.
				if(IsReadOnly){
					throw new NotSupportedException();
				}
				// List.Clear here skips the OnItemRemove notifications that ItemClear sends.
				List.Clear();
				if(value!=null && value.Length>0){
					// A non-INamedObject element throws an invalid cast partway through, leaving
					// the items before it added.
					foreach (INamedObject obj in value) {
						ItemAdd(obj);
					}//next
				}
			}
		}//End Property : All
		//------------------------------------------------------------------
		protected object[] ToArray()
		{
			return new INamedObject[Count];
		}//End Method : ToArray
		//-----------------------------------------------------------------------
		public void CopyTo(INamedObject[] array,int index)
		{
			List.CopyTo(array,index);
		}//End Method : CopyTo
		//-----------------------------------------------------------------------
		public bool Contains(INamedObject value)
		{
			return List.Contains(value);
		}//End Method : Contains
		//-----------------------------------------------------------------------
		public int IndexOf(INamedObject value)
		{
			return List.IndexOf(value);
		}//End Method : IndexOf
		//-----------------------------------------------------------------------
		protected int ItemAdd(INamedObject Add)
		{
			// A null item is rejected before the list is touched.
			if(Add==null)
			{
				throw new ArgumentNullException("Add");
			}
			// The collection back-reference is set and OnItemAdd is raised only after a successful
			// add, so an item is never told about a list it is not in. The cast requires every
			// item to derive from NamedObjectBase.
			int nIndex=List.Add(Add);
			((NamedObjectBase)Add).Collection=this;
			Add.OnItemAdd(this);
			return nIndex;
		}//End Method : ItemAdd
		//-----------------------------------------------------------------------
		internal void ItemInsert(int index,INamedObject Insert)
		{
			// Always call base class method to permit validation
			List.Insert(index,Insert);
			((NamedObjectBase)Insert).Collection=this;
			// Same order as ItemAdd: first insert, then link the item to this collection, then
			// notify it.
			Insert.OnItemAdd(this);
		}//End Method : ItemInsert

		/// <summary>Inserts an item at index for editors outside this assembly (see ItemInsert).</summary>
		public void IntInsert(int index,INamedObject Insert)
		{
			ItemInsert(index,Insert);
		}
		//-----------------------------------------------------------------------
		protected void ItemClear()
		{
			// Always notify child collection items are being unapplied
			for(int iItem=0;iItem < Count;iItem++)
			{ 
				// Notify all accessible objects that the container is going away
				GetItem(iItem).OnItemRemove(this);
			}//end for
			// Always call base class method to permit validation
			List.Clear();
		}//end Method : ItemClear
		//-----------------------------------------------------------------------
		protected void ItemRemove(INamedObject Remove)
		{
			// Notify object collection is going away
			Remove.OnItemRemove(this);           
			// Always call base class method to permit validation
			List.Remove(Remove);
		}//End Method : Remove
		//-----------------------------------------------------------------------
		protected void ItemRemove(int iRemove)
		{
			// Notify object collection is going away
			GetItem(iRemove).OnItemRemove(this);           
			// Always call base class method to permit validation
			List.RemoveAt(iRemove);
		}//End Method : Remove
	}//End Class
}//End Namespace
