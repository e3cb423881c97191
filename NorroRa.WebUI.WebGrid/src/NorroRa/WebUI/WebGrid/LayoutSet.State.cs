namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// The checks of the layout's flags that differ from their defaults.
	/// </summary>
	public partial class LayoutSet
	{
		/// <summary>
		/// Each check returns the flag as stored, so a flag counts as changed exactly when it is
		/// true; this assumes every one of these flags defaults to false.
		/// </summary>
		protected bool IsAutoWidthChanged() { return this.autoWidth; }
		protected bool IsAutoHeightChanged() { return this.autoHeight; }
		protected bool IsAlternatingColorsChanged() { return this.alternatingColors; }
		protected bool IsGroupByBoxVisibleChanged() { return this.groupByBoxVisible; }
		protected bool IsHierarchicalChanged() { return this.hierarchical; }
		protected bool IsRefreshUpdateChanged() { return this.refreshUpdate; }
		protected bool IsEditOnClickChanged() { return this.editOnClick; }
		protected bool IsAlwaysUseCachedDataChanged() { return this.alwaysUseCachedDataOnFirstLoad; }
		protected bool IsAutoFitColumnsChanged() { return this.autoFitColumns; }
		protected bool IsPromptBeforeDeleteChanged() { return this.promptBeforeDelete; }
	}
}
