using System.Collections;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// The row's render state: the format conditions that matched it, its place in the row tree
	/// and the checks that decide which of its flags are serialized.
	/// </summary>
	public partial class WebGridRow
	{
		/// <summary>The format conditions that matched this row.</summary>
		internal ArrayList AppliedFormatConditions = new ArrayList();

		/// <summary>A group row whose group starts collapsed and that was not expanded.</summary>
		internal bool IsCollapsed
		{
			get { return this.groupValue != null && this.groupValue.EffectiveGroupMode == GroupMode.Collapsed && !this.Expanded; }
		}

		/// <summary>A row of the root table's own rows (no parent row).</summary>
		internal bool IsRoot
		{
			get { return this.parentRow == null; }
		}

		protected bool HasChildrenLoadedToSerialize() {
			return this.ChildrenLoaded;
		}

		protected bool HasExpandedToSerialize() {
			return this.Expanded;
		}

		protected bool HasSelectedToSerialize() {
			return this.Selected;
		}

		protected bool HasDataChangedToSerialize() {
			return this.DataChanged;
		}

		protected bool HasForceNoEditToSerialize() {
			return this.ForceNoEdit;
		}
	}
}
