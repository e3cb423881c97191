/*
 * Kinds of editor tree node; CollectionObj creates Normal nodes and checks NestedColletion.
 */
namespace NorroRa.WebUI.Editor.Classes
{
	public enum NodeType
	{
		Text,
		Normal,
		Collection,
		NestedColletion
	}
}
