using System.Collections;

/// <summary>
/// Lookup tables (name to case number) that the style, layout and renderer code builds lazily on
/// first use and shares through these slots.
/// </summary>
internal static class ObjectTables
{
	internal static Hashtable Table01;
	internal static Hashtable Table05;
	internal static Hashtable Table06;
	internal static Hashtable Table07;
	internal static Hashtable Table08;
	internal static Hashtable Table12;
	internal static Hashtable Table14;
	internal static Hashtable Table17;
}
