namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Captions of an exported report: the date caption and the .NET format of the date printed
	/// beside it in the page header, and the page caption and the format of the page number in the
	/// page footer. A null caption prints as empty; a null format gives the default format.
	/// </summary>
	public class DynRptCaptions
	{
		public string TitleCaption;
		public string DateCaption;
		public string DateCaptionFormat;
		public string PageCountCaption;
		public string PageCountCaptionFormat;

		public DynRptCaptions(string titleCaption,
							string dateCaption,
							string dateCaptionFormat,
							string pageCountCaption,
							string pageCountCaptionFormat)
		{
			this.TitleCaption = titleCaption;
			this.DateCaption = dateCaption;
			this.DateCaptionFormat = dateCaptionFormat;
			this.PageCountCaption = pageCountCaption;
			this.PageCountCaptionFormat = pageCountCaptionFormat;
		}
	}
}
