namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// Represents the method that will handle the value changed event of a RowBindedCombo.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A ValueChangedEventArgs that contains the event data.</param>
	public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);
}
