namespace NorroRa.WebUI
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Interface for Nested Object
	/// </summary>
	public interface INamedObject
	{
		/// <summary>
		/// The Name of the nested object instance .
		/// </summary>
		[DefaultValue(null)]
		string Name {get; set;}
		/// <summary>
		/// Both members receive the collection the item is being added to or removed from.
		/// </summary>
		void OnItemAdd(ISCollectionBase collection);
		void OnItemRemove(ISCollectionBase collection);
	}
}
