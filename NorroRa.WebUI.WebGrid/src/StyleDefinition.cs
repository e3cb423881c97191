/*
 * Record tying a CSS class name and its text to a grid style.
 */
using System;
using System.Windows.Forms;

	internal class StyleDefinition
	{
		public String ClassName;
		public String CssText;
		public String CssCompleteText;
		public NorroRa.WebUI.WebGrid.WebGridFormatStyle Style;
		public bool UseParent;
	}
