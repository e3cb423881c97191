namespace NorroRa.WebUI.WebCombo
{
	/// <summary>
	/// Defines the cursor to use when the mouse is over the control.
	/// </summary>
	public enum Cursors
	{
		/// <summary>
		/// NotSet is 0, so it is what an unassigned field of this type holds. The other members
		/// take their numbers from their order, so inserting or reordering members changes any
		/// value already saved as a number.
		/// </summary>
		NotSet,
		/// <summary>
		/// A cursor that represents the default cursor.
		/// </summary>
		Default,
		/// <summary>
		/// You can't defines this cursor.
		/// </summary>
		Auto,
		/// <summary>
		/// A cursor that represents the hand cursor.
		/// </summary>
		Hand,
		/// <summary>
		/// A cursor that consists of intersecting horizontal and vertical arrows.
		/// </summary>
		Move,
		/// <summary>
		/// A cursor that consists of a horizontal and vertical arrow, similar to that used by the Microsoft Paint cross cursor.
		/// </summary>
		Crosshair,
		/// <summary>
		/// A cursor that consists of an I-beam in the mouse pointer.
		/// </summary>
		Text,
		/// <summary>
		/// You can't defines this cursor.
		/// </summary>
		Wait,
		/// <summary>
		/// A cursor that consists of an arrow combined with a question mark.
		/// </summary>
		Help
	}
}
