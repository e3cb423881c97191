/// <summary>
/// Specifies the orientation.
/// </summary>
internal enum Orientation
{
	/// <remarks/>
	Vertical,
	/// <remarks/>
	Horizontal
}
