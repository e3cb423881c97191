/*
 * Enumerates input kinds with explicit numeric values, Dropdown being 4.
 */
namespace NorroRa.WebUI.WebGrid.Editor.Dialogs {
	public enum InputType {
		Textbox = 0,
		Checkbox = 1,
		Radio = 2,
		Custom = 3,
		Dropdown = 4
	}
}
