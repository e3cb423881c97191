using System;

namespace NorroRa.Serialization
{
	/// <summary>
	/// Marks a property that WebUIBaseClass and NorroRaControl save and restore in their binary
	/// serialization. A get-only property is restored through the method named by SetterMethod.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true)]
	public sealed class BinarySerializableAttribute : Attribute
	{
		private string _setterMethod;

		public string SetterMethod
		{
			get { return this._setterMethod; }
			set { this._setterMethod = value; }
		}
	}
}
