using System;

namespace NorroRa.Serialization
{
	/// <summary>
	/// Marks a property that is written to the XML layout of a control.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true)]
	public sealed class XmlSerializableAttribute : Attribute
	{
		private bool _discardEmptyObject;
		private bool _useShouldSerialize;

		public bool DiscardEmptyObject
		{
			get { return this._discardEmptyObject; }
			set { this._discardEmptyObject = value; }
		}

		public bool UseShouldSerialize
		{
			get { return this._useShouldSerialize; }
			set { this._useShouldSerialize = value; }
		}
	}
}
