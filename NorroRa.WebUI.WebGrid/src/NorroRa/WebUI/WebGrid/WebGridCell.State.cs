namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// The checks that decide which of the cell's flags are serialized.
	/// </summary>
	public partial class WebGridCell
	{
		protected bool HasDataChanged()
		{
			return this.DataChangedFlag;
		}

		protected bool HasSelected()
		{
			return this.SelectedFlag;
		}

		protected bool HasForceNoEdit()
		{
			return this.ForceNoEditFlag != DefaultForceNoEdit;
		}
	}
}
