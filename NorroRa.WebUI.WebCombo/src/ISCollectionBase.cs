namespace NorroRa.WebUI.WebCombo
{
	using System;
	using System.Collections;

	/// <summary>
	/// A collection of <see cref="INamedObject"/> items that tells each item when it is added to or
	/// removed from the collection.
	/// </summary>
	public abstract class ISCollectionBase : CollectionBase
	{
		public INamedObject GetItem(int index)
		{
			return (INamedObject)List[index];
		}

		protected int ItemAdd(INamedObject item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			int index = List.Add(item);
			item.OnItemAdd(this);
			return index;
		}

		protected void ItemRemove(INamedObject item)
		{
			item.OnItemRemove(this);
			List.Remove(item);
		}
	}
}
