/*
 * Groups nine font slots, from TitleFont through PageCountCaptionFont, in one value type so they
 * can be passed together. Fields are typed as object, and the constructor assigns each argument to
 * the field of the same position. A default-constructed instance has every slot null.
 */
namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Summary description for DynARFonts.
	/// </summary>
	public struct DynARFonts
	{
		public object	TitleFont;
		public object	ParentInfoFont;
		public object HeaderFont;
		public object GroupHeaderFont;
		public object DetailFont;
		public object GroupFooterFont;
		public object FooterFont;
		public object DateCaptionFont;
		public object PageCountCaptionFont;

		public DynARFonts(object titleFont,
						object parentInfoFont,
						object headerFont,
						object groupHeaderFont,
						object detailFont,
						object groupFooterFont,
						object footerFont,
						object dateCaptionFont,
						object pageCountCaptionFont)
		{
			this.TitleFont = titleFont;
			this.ParentInfoFont = parentInfoFont;
			this.HeaderFont = headerFont;
			this.GroupHeaderFont = groupHeaderFont;
			this.DetailFont = detailFont;
			this.GroupFooterFont = groupFooterFont;
			this.FooterFont = footerFont;
			this.DateCaptionFont = dateCaptionFont;
			this.PageCountCaptionFont = pageCountCaptionFont;
		}
	}
}
