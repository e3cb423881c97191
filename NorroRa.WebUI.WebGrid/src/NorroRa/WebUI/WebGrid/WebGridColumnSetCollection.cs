using System;
using System.Collections;


using System.Runtime.Serialization;

namespace NorroRa.WebUI.WebGrid
{
    /// <summary>
    /// Represents a collection of ColumnSets.
    /// </summary>
    [Serializable]
    public class WebGridColumnSetCollection : ISCollectionBase, ISerializable, IEnumerable
    {
		// Internal variables
		internal WebGridTable OwnerTable = null ;
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="WebGridColumnSetCollection"/> class.
        /// </summary>
        public WebGridColumnSetCollection()
        {
        }
        #endregion

        #region Getting the Enumerator

        /// <summary>
        /// Returns an explicit enumerator for the collection.
        /// </summary>
        /// <returns>The IEnumerator for collection.</returns>
        #region Instance IEnumerator GetEnumerator()
        public IEnumerator GetEnumerator()
        {
            return new ColumnSetEnumerator(this);
        }
        #endregion

        #endregion

        #region Properties (1)

        /// <summary>
        /// 	 Returns false (the collection is not read-only).
        /// </summary>
        #region override Boolean IsReadOnly
        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }
        #endregion

        #endregion

        #region Items

        /// <summary>
        /// Gets the WebGridColumnSet for the specified index.
        /// </summary>
        /// <value></value>
        #region WebGridColumnSet this[int index]
        public WebGridColumnSet this[int index]
        {
            get
            {
                if (index < this.Count && index >= 0)
                    return ((WebGridColumnSet)(List[index]));
                else
                    return null;
            }
        }
        #endregion

		/// <summary>
		/// Gets a WebGridColumnSet by its Name property.
		/// </summary>
		/// <param name="name">The item's Name property.</param>
		/// <returns>A WebGridColumnSet object.</returns>
		#region WebGridColumnSet GetNamedItem(string name)
		public WebGridColumnSet GetNamedItem( string name )
		{
			int i;
			for( i = 0; i < Count; i++ )
				if(this[i].Name == name ) break;
			if(i >= Count || i < 0  )
				return null;
			else
				return ((WebGridColumnSet)(List[i]));
		}
		#endregion
		
		#endregion Items


		#region List Methods (5)

		/// <summary>
		/// Adds a WebGridColumnSet to the collection.
		/// </summary>
		/// <param name="webGridColumnSet">The new WebGridColumnSet.</param>
		/// <returns>The position into which the new element was inserted.</returns>
		#region virtual Int32 Add(ColumnSet columnSet)
		public virtual int Add( WebGridColumnSet webGridColumnSet )
		{

			int i = IndexOf( webGridColumnSet );
			if(i == -1)
			{
				i = ItemAdd(webGridColumnSet);
				webGridColumnSet.Position = i;
				webGridColumnSet.table = OwnerTable;
				return i;
			}
			return -1;
		}
		#endregion
        public WebGridColumnSetCollection CopyFrom(WebGridColumnSetCollection passIn)
        {
            this.Clear();
            foreach (WebGridColumnSet columnSet in passIn)
            {
                WebGridColumnSet element = new WebGridColumnSet();
                element.CopyFrom(columnSet);
                this.Add(element);
            }
            return this;
        }
		public void Reorder()
		{
			
			foreach( WebGridColumnSet webGridColumnSet in this.List )
			{
                WebGridRowLayoutCollection layouts = new WebGridRowLayoutCollection();
                layouts.OwnerColumnSet = webGridColumnSet;
                for (int row = 0; row < this.OwnerTable.ColumnSetRowCount; ++row)
                    for (int col = 0; col < webGridColumnSet.ColumnCount; ++col)
                        layouts.Add(webGridColumnSet.FindLayout(row, col));

				webGridColumnSet.layout = layouts ;
			}
		}

		/// <summary>
		/// Adds a WebGridColumnSet to the collection.
		/// </summary>
		/// <param name="name">The name of the new WebGridColumnSet.</param>
		/// <returns>The position into which the new element was inserted.</returns>
		#region Int32 Add(String name)
		public int Add(string name)
		{
			if(GetNamedItem(name) == null)
			{
				WebGridColumnSet webGridColumnSet = new WebGridColumnSet( ) ;
				webGridColumnSet.Name = name ;
                webGridColumnSet.table = this.OwnerTable;
				return this.Add(webGridColumnSet) ;
			}
			else
				return -1;
		}

		#endregion
		
		/// <summary>
		/// Inserts a WebGridColumnSet into the collection at a specified position.
		/// </summary>
		/// <param name="index">Position into which the new element is to inserted.</param>
		/// <param name="webGridColumnSet">The new WebGridColumnSet.</param>
		#region virtual void Insert(int index, ColumnSet columnSet)
		public void Insert(int index, WebGridColumnSet webGridColumnSet)
		{
			ItemInsert(index, webGridColumnSet);
		}
		#endregion
		
		/// <summary>
		/// Removes a element from the collection.
		/// </summary>
		/// <param name="webGridColumnSet">The WebGridColumnSet to remove from the list.</param>
		#region virtual void Remove(ColumnSet columnSet)
		public void Remove(WebGridColumnSet webGridColumnSet)
		{
			ItemRemove(webGridColumnSet);
		}
		#endregion

		#region virtual void RemoveItemAt(int index)
		protected void RemoveItemAt(int index)
		{
			ItemRemove(index);
		}
		#endregion
		
		#region  virtual void Clear()
		public void Clear()
		{
			ItemClear();
		}
		#endregion
		
		#region int IndexOf(ColumnSet columnSet)
		internal int IndexOf(WebGridColumnSet webGridColumnSet)
		{
			return List.IndexOf(webGridColumnSet);
		}
		#endregion
		#endregion List Methods

		#region Serialization

		private WebGridColumnSetCollection(SerializationInfo info, StreamingContext context)
		{
			SerializationInfoEnumerator info_enum = info.GetEnumerator();
			while (info_enum.MoveNext()) 
			{
				SerializationEntry entry = info_enum.Current;
				switch (entry.Name)
				{
					default:
						if (entry.ObjectType == typeof(WebGridColumnSet))
						{	
							WebGridColumnSet objColumnSet = (WebGridColumnSet) (entry.Value);
							this.Add(objColumnSet);
						} 
						break;
				}
			}
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			info.AddValue("Count",Count);
			for(int i=0; i<this.Count; i++)
			{
				info.AddValue(i.ToString(), this[i]);
			}
		}

		#endregion

		#region ColumnSet Enumerator Class
		private  class ColumnSetEnumerator : IEnumerator
		{
			#region Variables Declaration
			WebGridColumnSetCollection _Collection;
			int _Pos = -1;
			#endregion

			#region Constructor
			public ColumnSetEnumerator (WebGridColumnSetCollection coll)
			{
				_Collection = coll;
				_Pos = -1;
			}
			#endregion

			#region IEnumerator IEnumerator Members

			public bool MoveNext()
			{
				_Pos++;
				if (_Pos >= _Collection.Count)
					return false;
				else
					return true;
			}

			public object Current
			{
				get 
				{
					if (_Pos >= _Collection.Count)
						return null;
					else
						return _Collection[_Pos];
				}
			}

			public void Reset()
			{
				_Pos = -1;
			}

			#endregion

		}
		#endregion
    }
}
