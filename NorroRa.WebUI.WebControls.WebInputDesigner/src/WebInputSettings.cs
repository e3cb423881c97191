using System;
using System.ComponentModel;
using System.Globalization;

namespace NorroRa.WebUI.WebInput
{
	/// <summary>The calculator that pops up to enter a number.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CalculatorEditor
	{
		public bool IsEnabled { get; set; }
		public bool IsCollaborateWithHighLight { get; set; }
		public string AccessKey { get; set; }
		public string EnterValueKey { get; set; }

		internal void CopyFrom(CalculatorEditor source)
		{
			IsEnabled = source.IsEnabled;
			IsCollaborateWithHighLight = source.IsCollaborateWithHighLight;
			AccessKey = source.AccessKey;
			EnterValueKey = source.EnterValueKey;
		}
	}

	/// <summary>The calendar that pops up to pick a date.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DateTimeEditor
	{
		public DateTimeEditor()
		{
			ShowHeader = ShowHeaderDay = ShowFooter = true;
			FooterTodayText = "Today";
		}

		public bool IsEnabled { get; set; }
		public bool ShowHeader { get; set; }
		public bool ShowHeaderDay { get; set; }
		public bool ShowOtherMonthDay { get; set; }
		public bool ShowFooter { get; set; }
		public bool SkipNavigateHoliday { get; set; }
		public bool IsCollaborateWithHighLight { get; set; }
		public string AccessKey { get; set; }
		public string EnterValueKey { get; set; }
		public string SwitchKey { get; set; }
		public string FooterTodayText { get; set; }

		internal void CopyFrom(DateTimeEditor source)
		{
			IsEnabled = source.IsEnabled;
			ShowHeader = source.ShowHeader;
			ShowHeaderDay = source.ShowHeaderDay;
			ShowOtherMonthDay = source.ShowOtherMonthDay;
			ShowFooter = source.ShowFooter;
			SkipNavigateHoliday = source.SkipNavigateHoliday;
			IsCollaborateWithHighLight = source.IsCollaborateWithHighLight;
			AccessKey = source.AccessKey;
			EnterValueKey = source.EnterValueKey;
			SwitchKey = source.SwitchKey;
			FooterTodayText = source.FooterTodayText;
		}
	}

	/// <summary>
	/// The culture the value is formatted in: its name and, for numbers, a writable copy of that
	/// culture's number format, which the control may change (group separator, negative pattern).
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class InputCultureInfo
	{
		private string cultureName;

		public InputCultureInfo()
		{
			CultureName = "en-US";
		}

		/// <summary>Setting a name also takes that culture's number format (null for an unknown name).</summary>
		public string CultureName
		{
			get { return cultureName; }
			set
			{
				cultureName = value;
				NumberFormatInfo = null;
				CultureInfo culture = GetCulture(value);
				if (culture != null)
					NumberFormatInfo = (NumberFormatInfo)culture.NumberFormat.Clone();
			}
		}

		[Browsable(false)]
		public NumberFormatInfo NumberFormatInfo { get; set; }

		/// <summary>The number format in use: the own one, else the culture's, else the invariant one.</summary>
		public NumberFormatInfo GetInternalNumberFormatInfo()
		{
			if (NumberFormatInfo != null)
				return NumberFormatInfo;
			CultureInfo culture = GetCulture(cultureName);
			return culture != null ? culture.NumberFormat : System.Globalization.NumberFormatInfo.InvariantInfo;
		}

		private static CultureInfo GetCulture(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			try
			{
				return CultureInfo.GetCultureInfo(name);
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

		internal void CopyFrom(InputCultureInfo source)
		{
			cultureName = source.cultureName;
			NumberFormatInfo = source.NumberFormatInfo == null ? null : (NumberFormatInfo)source.NumberFormatInfo.Clone();
		}
	}

	/// <summary>Names of the client-side (script) functions that handle an object's events.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ClientSideEvents
	{
		public string OnFocus { get; set; }
		public string OnBlur { get; set; }
		public string OnChange { get; set; }

		internal void CopyFrom(ClientSideEvents source)
		{
			OnFocus = source.OnFocus;
			OnBlur = source.OnBlur;
			OnChange = source.OnChange;
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ImageSettings
	{
		public string ImagesDirectory { get; set; }

		internal void CopyFrom(ImageSettings source)
		{
			ImagesDirectory = source.ImagesDirectory;
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TextSettings
	{
		public string ErrorWindowTitle { get; set; }

		internal void CopyFrom(TextSettings source)
		{
			ErrorWindowTitle = source.ErrorWindowTitle;
		}
	}

	/// <summary>CSS classes of the input in its states.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class StyleSettings
	{
		public string FocusCssClass { get; set; }
		public string ErrorCssClass { get; set; }

		internal void CopyFrom(StyleSettings source)
		{
			FocusCssClass = source.FocusCssClass;
			ErrorCssClass = source.ErrorCssClass;
		}
	}
}
