/*
 * Backs the common settings page. It combines the grid's own RenderingMode with a global HTML5
 * switch, read from the app setting named by the grid's product key plus ".RenderingMode". While
 * the switch is on, RenderingMode reports HTML5 whatever the grid holds, and choosing another mode
 * turns the switch off. User changes to the switch are copied into the shared editor context; the
 * value loaded at construction is not.
 */
using Intersoft.Client.Framework.Input;
using NorroRa.WebUI;
using NorroRa.WebUI.Editor.Metro;
using System;
using System.Collections;
using System.Configuration;
using System.Windows;
using System.Web.UI;
using System.Web.UI.Design;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels
{
	public class CommonSettingsViewModel : ControlViewModelBase
	{
		#region Private members

		bool _enableHTML5Global;
		bool _isInitializing;

		#endregion

		#region Object Initialization

		/// <summary>
		/// Initializes a new instance of an instance of the <see cref="CommonSettingsViewModel"/> class.
		/// </summary>
		/// <param name="designer">An instance of the designer window.</param>
		public CommonSettingsViewModel(DesignerWindow designer)
			: base(designer)
		{
			// While set, the EnableHTML5Global setter skips writing to the editor context, so the
			// value loaded from configuration is not recorded as an edit.
			_isInitializing = true;
			SeeAllPropertiesCommand = new DelegateCommand(ExecuteSeeAllProperties);

			WebGrid grid = designer.OriginalObject as WebGrid;

			if (grid.Site != null)
			{
				IWebApplication service = grid.Site.GetService(typeof(IWebApplication)) as IWebApplication;
				System.Configuration.Configuration cfg = service.OpenWebConfiguration(true);

				if (!String.IsNullOrEmpty(cfg.FilePath))
				{
					System.Configuration.KeyValueConfigurationElement keyRenderingMode = cfg.AppSettings.Settings[grid.GetProductInfoKey() + ".RenderingMode"];
					// The match is exact and case-sensitive, so only the value "HTML5" turns the
					// switch on.
					if (keyRenderingMode != null && keyRenderingMode.Value == "HTML5")
					{
						EnableHTML5Global = true;
					}
				}
			}

			_isInitializing = false;
		}

		#endregion

		#region Properties

		public DelegateCommand SeeAllPropertiesCommand { get; set; }

		public IEnumerable PagingModes
		{
			get { return new EnumDataProvider<PagingMode>().Data; }
		}

		public IEnumerable BusyBehaviors
		{
			get { return new EnumDataProvider<InProgressUIBehavior>().Data; }
		}

		public WebGrid Grid
		{
			get { return this.Control as WebGrid; }
		}

		public RenderMode RenderingMode
		{
			get
			{
				if (EnableHTML5Global)
				{
					return RenderMode.HTML5;
				}

				return Grid.RenderingMode;
			}
			set
			{
				// The comparison goes through the getter. With the switch on, setting HTML5 does
				// nothing, while any other mode is stored on the grid and clears the switch.
				if (RenderingMode != value)
				{
					Grid.RenderingMode = value;
					if (value != RenderMode.HTML5)
					{
						EnableHTML5Global = false;
					}

					OnPropertyChanged("RenderingMode");
				}
			}
		}

		public bool EnableHTML5Global
		{
			get
			{
				return _enableHTML5Global;
			}
			set
			{
				if (_enableHTML5Global != value)
				{
					_enableHTML5Global = value;
					OnPropertyChanged("EnableHTML5Global");

					// RenderingMode is derived from this switch, so views bound to it are told to
					// refresh too.
					OnPropertyChanged("RenderingMode");

					if (!_isInitializing)
					{
						EditorInitializer editor = DesignerView.Container.Resolve<ISupportEditorTransaction>() as EditorInitializer;
						editor.Context.EnableHTML5Rendering = value;
						editor.Context.IsEnableHTML5RenderingChanged = true;
					}
				}
			}
		}

		#endregion

		#region Methods

		private void ExecuteSeeAllProperties(object parameter)
		{
			this.DesignerView.SetActiveTreeItem("Other Settings");
		}

		#endregion

		#region ControlViewModelBase Members

		public override void OnControlPropertyChanged(string propertyName, object newValue)
		{
			base.OnControlPropertyChanged(propertyName, newValue);

			// A changed binding path containing "RenderingMode" may carry a boolean or a RenderMode;
			// false, or any mode other than HTML5, cancels the global setting.
			if (propertyName.Contains("RenderingMode"))
			{
				if (newValue is bool ? !((bool)newValue) : (newValue is RenderMode && (RenderMode)newValue != RenderMode.HTML5))
				{
					EnableHTML5Global = false;
				}
			}
		}

		#endregion
	}
}
