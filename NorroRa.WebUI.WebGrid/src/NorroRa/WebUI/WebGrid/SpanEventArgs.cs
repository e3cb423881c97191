using System;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	///		Arguments for an event where the span of <see cref="WebGridRow"/> or a <see cref="WebGridColumn"/> has changed.
	/// </summary>
	public class SpanEventArgs : EventArgs
	{
		private int fNewValue;

		/// <summary>
		///		Initializes a new instance of the <see cref="SpanEventArgs"/> class.
		/// </summary>
		/// <param name="newValue">The new Span value.</param>
		public SpanEventArgs(int newValue)
		{
			// The value is fixed at construction; handlers can read it but cannot change it.
			this.fNewValue = newValue;
		}

		/// <summary>
		///		Retrieves the new Span value.
		/// </summary>
		public int NewValue
		{
			get{return this.fNewValue;}
		}
	}
}
