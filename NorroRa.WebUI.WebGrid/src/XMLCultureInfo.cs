using System.Globalization;
using System.Xml;

/// <summary>
/// The culture the grid edits dates and numbers in, as the xml island the client reads
/// (see WebGridControlRenderer.RegisterCultureXml).
/// </summary>
internal class XMLCultureInfo
{
	private CultureInfo culture;

	internal XMLCultureInfo(CultureInfo culture)
	{
		this.culture = culture;
	}

	/// <summary>
	/// Builds the culture node with its date-time and number formats.
	/// </summary>
	internal XmlNode CreateXMLCultureInfo()
	{
		// The returned node belongs to this new document; another document must import it before
		// appending it.
		XmlDocument document = new XmlDocument();
		XmlElement root = document.CreateElement("CultureInfo");
		root.SetAttribute("name", culture.Name);
		document.AppendChild(root);

		DateTimeFormatInfo dateFormat = culture.DateTimeFormat;
		XmlElement date = document.CreateElement("DateTimeFormat");
		date.SetAttribute("ShortDatePattern", dateFormat.ShortDatePattern);
		date.SetAttribute("LongDatePattern", dateFormat.LongDatePattern);
		date.SetAttribute("ShortTimePattern", dateFormat.ShortTimePattern);
		date.SetAttribute("DateSeparator", dateFormat.DateSeparator);
		date.SetAttribute("TimeSeparator", dateFormat.TimeSeparator);
		// Written as a number, with Sunday as 0 through Saturday as 6.
		date.SetAttribute("FirstDayOfWeek", ((int)dateFormat.FirstDayOfWeek).ToString());
		date.SetAttribute("AMDesignator", dateFormat.AMDesignator);
		date.SetAttribute("PMDesignator", dateFormat.PMDesignator);
		// MonthNames has 13 entries to allow for 13-month calendars, so the list always has 13
		// comma-separated items.
		date.SetAttribute("MonthNames", string.Join(",", dateFormat.MonthNames));
		date.SetAttribute("AbbreviatedMonthNames", string.Join(",", dateFormat.AbbreviatedMonthNames));
		date.SetAttribute("DayNames", string.Join(",", dateFormat.DayNames));
		date.SetAttribute("AbbreviatedDayNames", string.Join(",", dateFormat.AbbreviatedDayNames));
		root.AppendChild(date);

		NumberFormatInfo numberFormat = culture.NumberFormat;
		XmlElement number = document.CreateElement("NumberFormat");
		number.SetAttribute("NumberDecimalSeparator", numberFormat.NumberDecimalSeparator);
		number.SetAttribute("NumberGroupSeparator", numberFormat.NumberGroupSeparator);
		number.SetAttribute("CurrencySymbol", numberFormat.CurrencySymbol);
		number.SetAttribute("NegativeSign", numberFormat.NegativeSign);
		root.AppendChild(number);
		return root;
	}
}
