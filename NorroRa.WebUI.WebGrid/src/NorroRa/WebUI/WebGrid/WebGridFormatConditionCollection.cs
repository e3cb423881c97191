namespace NorroRa.WebUI.WebGrid
{
	#region using directives

	using System;
	using System.Collections;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Runtime.Serialization;
	using System.Reflection;

	#endregion

	/// <summary>
	/// A strongly typed collection of <see cref="WebGridFormatCondition" /> instances.
	/// </summary>
	[Serializable]
	public class WebGridFormatConditionCollection: ISCollectionBase, ISerializable, IEnumerable
	{
		internal WebGridTable Table = null;
		
		internal System.Data.DataTable BackingData = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="NorroRa.WebUI.WebGrid.WebGridFormatConditionCollection" />.
		/// </summary>
		public WebGridFormatConditionCollection()
		{
		}

		/// <summary>
		/// Returns an enumerator over the format conditions of the collection.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
		   // Enumerates by index over the live collection, so items added or removed while
		   // iterating are seen or skipped instead of throwing as a list enumerator would.
		   return new FormatConditionEnumerator(this);
		}

		/// <inheritdoc />
		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets the <see cref="NorroRa.WebUI.WebGrid.WebGridFormatCondition" /> at the specified index.
		/// </summary>
		public WebGridFormatCondition this[int index]
		{
			get
			{
				// An index outside 0..Count-1 returns null rather than throwing, so callers must
				// check for null.
				if (((index >= 0) && (index < this.Count)))
				{
					System.Collections.IList __list = this.List;
					return (WebGridFormatCondition)__list[index];
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary> 
		/// Gets the <see cref="NorroRa.WebUI.WebGrid.WebGridFormatCondition" /> with the specified key. 
		/// </summary> 
		public WebGridFormatCondition GetNamedItem(string name)
		{
			// Linear search by Name; with duplicate names the first match wins, and a name not
			// found gives null.
			for (int __index = 0; (__index < this.Count); __index = (__index + 1))
			{
				if ((this[__index].Name == name))
				{
					if (((__index >= 0) && (__index < this.Count)))
					{
						return (WebGridFormatCondition)(this.List[__index]);
					}
					else
					{
						return null;
					}
				}
			}
			return null;
		}

		/// <summary> 
		/// Adds an instance of type <see cref="NorroRa.WebUI.WebGrid.WebGridFormatCondition" /> to the end of this <see cref="WebGridFormatConditionCollection" />.
		/// </summary>
		/// <param name="webGridFormatCondition">An instance of <see cref="NorroRa.WebUI.WebGrid.WebGridFormatCondition" /> to be added to the end of this <see cref="WebGridFormatConditionCollection" />.</param> 
		virtual public int Add(WebGridFormatCondition webGridFormatCondition)
		{
            // The same instance is never added twice; a duplicate returns -1 and leaves its
            // gridTable and Index unchanged.
            if (this.IndexOf(webGridFormatCondition) == -1)
            {
                // Goes through InnerList, so the List insert and validation hooks are not raised
                // for items added here, unlike Insert and Remove.
                int num = this.InnerList.Add(webGridFormatCondition);
                webGridFormatCondition.gridTable = this.Table;
                webGridFormatCondition.Collection = this;
                // Index is set only on add; a later Insert or Remove shifts positions without
                // updating the Index of other items.
                webGridFormatCondition.Index = num;
                return num;
            }
            return -1;
		}

		/// <summary>
		/// Copy the Collection
		/// </summary>
		public WebGridFormatConditionCollection CopyFrom(WebGridFormatConditionCollection passIn)
		{
			// Clears first, so copying a collection into itself leaves it empty.
			this.Clear();
			foreach (WebGridFormatCondition item in passIn)
			{
				// Each item is copied into a new instance, so changes to the result do not reach
				// passIn's conditions.
				WebGridFormatCondition cItem = new WebGridFormatCondition();
				cItem.CopyFrom(item);
				this.Add(cItem);
			}
			return this;
		}

		/// <summary> 
		/// Adds an instance of type <see cref="NorroRa.WebUI.WebGrid.WebGridFormatCondition" /> to the end of this <see cref="WebGridFormatConditionCollection" />.
		/// </summary>
		/// <param name="name">The WebGridFormatCondition Name to add to the end of this <see cref="WebGridFormatConditionCollection" />.</param> 
		public int Add(string  name)
		{
			// A name already present is not added again and returns -1; a new condition gets only
			// its Name set.
			WebGridFormatCondition webGridFormatCondition = this.GetNamedItem(name);
			if (webGridFormatCondition == null)
			{
				webGridFormatCondition = new WebGridFormatCondition();
				
				webGridFormatCondition.Name = name;
	
				return this.Add(webGridFormatCondition);
			}
			return -1;
		}
		
		/// <summary>
		/// Inserts an instance of type <see cref="NorroRa.WebUI.WebGrid.WebGridFormatCondition" /> into this <see cref="WebGridFormatConditionCollection" /> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index to insert <see cref="webGridFormatCondition" />.</param>
		/// <param name="webGridFormatCondition">An instance of <see cref="NorroRa.WebUI.WebGrid.WebGridFormatCondition" /> to insert.</param>
		public void Insert(int index, WebGridFormatCondition webGridFormatCondition)
		{
			// Unlike Add, this sets neither gridTable nor Index on the inserted condition.
			this.List.Insert(index, webGridFormatCondition);
		}

		/// <summary> 
		/// Removes a specific instance of type <see cref="NorroRa.WebUI.WebGrid.WebGridFormatCondition" /> from this <see cref="WebGridFormatConditionCollection" />. 
		/// </summary> 
		/// <param name="webGridFormatCondition">The instance of type <see cref="NorroRa.WebUI.WebGrid.WebGridFormatCondition" /> to remove from this <see cref="WebGridFormatConditionCollection" />.</param> 
		public void Remove(WebGridFormatCondition webGridFormatCondition)
		{
			this.List.Remove(webGridFormatCondition);
		}

		/// <summary>
		/// Called when the item at the specified index is removed.
		/// </summary>
		protected void OnRemoveAt(int index)
		{
			base.OnRemoveComplete (index, null);
		}

		/// <inheritdoc />
		public void Clear()
		{
			base.Clear();
		}

		internal int IndexOf(WebGridFormatCondition webGridFormatCondition)
		{
			return this.List.IndexOf(webGridFormatCondition);
		}

		private WebGridFormatConditionCollection(SerializationInfo info, StreamingContext context)
		{
			// Every entry whose value is a WebGridFormatCondition is added in the order the
			// SerializationInfo yields it; "Count" is written but not needed for rebuilding.
			foreach(SerializationEntry e in info)
			{
				switch(e.Name)
				{
					case "Count":
						break;
					default:
						// Add drops a second reference to the same instance, so duplicates in the
						// stream are not restored twice.
						if (e.ObjectType == typeof(WebGridFormatCondition)) this.Add((WebGridFormatCondition)e.Value);
						break;
				}
			}
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "NorroRa.WebUI.WebGrid";

			info.AddValue("Count", Count);
			for(int i = 0; i < Count; i++)
			{
				// Keys are "0", "1", ... so they never clash with the "Count" entry.
				info.AddValue(i.ToString(), this[i]);
			}
		}

		private class FormatConditionEnumerator : IEnumerator
		{
			private WebGridFormatConditionCollection collection;
			private int position;

			public FormatConditionEnumerator(WebGridFormatConditionCollection formatConditions)
			{
				collection = formatConditions;
				position = -1;
			}

			public bool MoveNext()
			{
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
					if (position >= collection.Count)
					{
						return null;
					}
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
