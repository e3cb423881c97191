using System;
using System.ComponentModel;

namespace NorroRa.WebUI.WebGrid
{
	public enum ColumnFreezing
	{
		Default,
		Yes,
		No
	}

	/// <summary>How the row under the mouse is highlighted.</summary>
	public enum RowHighlightType
	{
		None,
		FullRow,
		RowIndicator
	}

	/// <summary>What happens when the current row's values were changed and another row is selected.</summary>
	public enum RowChangedAction
	{
		None,
		OnTheFlyPostback,
		FullPostback
	}

	/// <summary>The frozen-columns pane: scrolling mode, context-menu command and column counts.</summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FreezePaneSettings
	{
		public bool AbsoluteScrolling { get; set; }
		public bool ShowInContextMenu { get; set; }
		public int ActiveFrozenColumns { get; set; }
		public int MaxFrozenColumns { get; set; }

		public void CopyFrom(FreezePaneSettings source)
		{
			AbsoluteScrolling = source.AbsoluteScrolling;
			ShowInContextMenu = source.ShowInContextMenu;
			ActiveFrozenColumns = source.ActiveFrozenColumns;
			MaxFrozenColumns = source.MaxFrozenColumns;
		}
	}

	/// <summary>The layout settings the WebGrid editor's pages show beside the older ones.</summary>
	public partial class LayoutSet
	{
		private FreezePaneSettings freezePaneSettings;

		public ColumnFreezing AllowColumnFreezing { get; set; }
		public RowHighlightType RowHighlightType { get; set; }
		public RowChangedAction RowChangedAction { get; set; }
		public bool VerboseEditingInformation { get; set; }
		public bool DisplayDetailsOnUnhandledError { get; set; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FreezePaneSettings FreezePaneSettings
		{
			get
			{
				if (freezePaneSettings == null)
					freezePaneSettings = new FreezePaneSettings();
				return freezePaneSettings;
			}
		}

		internal void CopyEditorSettingsFrom(LayoutSet source)
		{
			AllowColumnFreezing = source.AllowColumnFreezing;
			RowHighlightType = source.RowHighlightType;
			RowChangedAction = source.RowChangedAction;
			VerboseEditingInformation = source.VerboseEditingInformation;
			DisplayDetailsOnUnhandledError = source.DisplayDetailsOnUnhandledError;
			FreezePaneSettings.CopyFrom(source.FreezePaneSettings);
		}
	}
}
