/// <summary>
/// Holds five static Hashtable fields shared by all code in the application domain; each starts
/// null, so callers must create a table before adding entries.
/// </summary>
internal class DesignTimeCache
{
	internal static System.Collections.Hashtable TypeConverters = null;

	internal static System.Collections.Hashtable ExpandableObjectConverters = null;

	internal static System.Collections.Hashtable ArrayConverters = null;

	internal static System.Collections.Hashtable UITypeEditors = null;

	internal static System.Collections.Hashtable CollectionEditors = null;
}
