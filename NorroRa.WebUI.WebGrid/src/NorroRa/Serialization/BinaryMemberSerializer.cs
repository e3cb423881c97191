using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace NorroRa.Serialization
{
	/// <summary>
	/// Saves and restores the properties declared on one type that carry [BinarySerializable].
	/// A property without a setter is restored through the method its SetterMethod names.
	/// </summary>
	internal static class BinaryMemberSerializer
	{
		/// <summary>
		/// Only members declared on the given type are used, so each type in a hierarchy handles
		/// its own properties under its own name.
		/// </summary>
		private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static void Save(object owner, Type type, SerializationInfo info)
		{
			foreach (PropertyInfo property in type.GetProperties(Declared))
			{
				// Keys take the form "<TypeName>.<PropertyName>"; indexed properties are skipped.
				if (Attribute.IsDefined(property, typeof(BinarySerializableAttribute), false) && property.GetIndexParameters().Length == 0)
					info.AddValue(type.Name + "." + property.Name, property.GetValue(owner, null), property.PropertyType);
			}
		}

		public static void Restore(object owner, Type type, SerializationInfo info)
		{
			foreach (PropertyInfo property in type.GetProperties(Declared))
			{
				BinarySerializableAttribute attribute = (BinarySerializableAttribute)Attribute.GetCustomAttribute(property, typeof(BinarySerializableAttribute), false);
				if (attribute == null || property.GetIndexParameters().Length != 0)
					continue;
				object value;
				try
				{
					value = info.GetValue(type.Name + "." + property.Name, property.PropertyType);
				}
				catch (SerializationException)
				{
					// A missing key leaves the property unchanged, so data saved without it still
					// restores. A property with no setter and no SetterMethod is skipped.
					continue;
				}
				MethodInfo setter = property.GetSetMethod(true);
				if (setter != null)
					setter.Invoke(owner, new object[] { value });
				else if (attribute.SetterMethod != null)
					type.GetMethod(attribute.SetterMethod, Declared).Invoke(owner, new object[] { value });
			}
		}
	}
}
