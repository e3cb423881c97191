namespace NorroRa.WebUI.WebCombo
{
	using System;
	using System.Web.UI.WebControls;

	/// <summary>
	/// A style of one part of the WebCombo (frame, textbox, buttons, result box, rows...).
	/// </summary>
	[Serializable]
	public class WebStyle : Style
	{
		/// <summary>
		/// True when any value of the style has been set.
		/// </summary>
		internal bool isWebStyleSet()
		{
			return !IsEmpty;
		}
	}
}
