using System;

namespace NorroRa.WebUI.Design
{
	/// <summary>
	/// Raised for each control a preview is generated for, before it is rendered, so the host can
	/// adjust it.
	/// </summary>
	public class GeneratePreviewArgs : EventArgs
	{
		private readonly System.Web.UI.Control _control;

		public GeneratePreviewArgs(System.Web.UI.Control control)
		{
			_control = control;
		}

		public System.Web.UI.Control Control
		{
			get { return _control; }
		}
	}
}
