using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// For an enum where a value has a second name (an alias): lists each value once, under the
	/// first name Enum.GetNames gives for it.
	/// </summary>
	public class EnumAliasConverter : EnumConverter
	{
		public EnumAliasConverter(Type type) : base(type)
		{
		}

		/// <summary>The enum's names in the order of Enum.GetNames, without the aliases.</summary>
		public static string[] GetNames(Type type)
		{
			return Enum.GetNames(type).GroupBy(name => Enum.Parse(type, name)).Select(names => names.First()).ToArray();
		}

		/// <summary>The name GetNames lists for the value, or null.</summary>
		public static string GetName(Type type, object value)
		{
			return GetNames(type).FirstOrDefault(name => Enum.Parse(type, name).Equals(value));
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(GetNames(EnumType).Select(name => Enum.Parse(EnumType, name)).ToArray());
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			string name = destinationType == typeof(string) ? GetName(EnumType, value) : null;
			return name ?? base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
