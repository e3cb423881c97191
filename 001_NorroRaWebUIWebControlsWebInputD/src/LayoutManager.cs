using System.Windows.Forms;

namespace NorroRa.WebUI.Editor
{
	/// <summary>
	/// The "Layout Manager" tab of the designer dialog: shows the working copy of the control in a
	/// property grid, so its layout settings are edited there with the other tabs.
	/// </summary>
	internal class LayoutManager : UserControl
	{
		private readonly PropertyGrid propertyGrid = new PropertyGrid();
		private object working;

		public LayoutManager()
		{
			Dock = DockStyle.Fill;
			propertyGrid.Dock = DockStyle.Fill;
			Controls.Add(propertyGrid);
		}

		/// <summary>Takes the control being designed and the copy that the dialog edits.</summary>
		public void Initialize(object original, object working)
		{
			this.working = working;
		}

		public void OnLoad()
		{
			propertyGrid.SelectedObject = working;
		}
	}
}

namespace NorroRa.WebUI.Editor.WebInput
{
	internal static class NamespacePlaceholder { }
}
