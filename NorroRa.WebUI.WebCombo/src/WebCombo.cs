namespace NorroRa.WebUI.WebCombo
{
	using System;
	using System.ComponentModel;
	using System.Configuration;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// The WebCombo server control: owns the <see cref="LayoutSet"/> and the licence state that
	/// <see cref="WebComboDesigner"/> reads.
	/// </summary>
	[Designer(typeof(WebComboDesigner))]
	[ToolboxData("<{0}:WebCombo runat=server></{0}:WebCombo>")]
	[ParseChildren(true)]
	[PersistChildren(false)]
	public class WebCombo : WebControl
	{
		/// <summary>
		/// Licence states of the control; the designer shows its preview for Full, or for a Trial
		/// that has not expired.
		/// </summary>
		public enum LicenceInfo
		{
			Unlicensed,
			Trial,
			Full
		}

		// The control starts unlicensed; nothing in this class raises the state.
		internal LicenceInfo _InUseLicenceInfo = LicenceInfo.Unlicensed;
		internal bool _TrialExpired = false;
		internal bool _IsInitialized = false;
		internal WebComboDesigner _WebComboDesigner = null;

		private string _DataMember = "";
		private LayoutSet _LayoutSettings = null;

		[DefaultValue("")]
		[Description("Gets or sets the table or view of the data source to bind to.")]
		public string DataMember
		{
			get { return _DataMember; }
			set { _DataMember = value; }
		}

		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Description("Represents the layout settings of the WebCombo.")]
		public LayoutSet LayoutSettings
		{
			get
			{
				if (_LayoutSettings == null)
				{
					_LayoutSettings = CreateLayoutSet(this);
				}
				return _LayoutSettings;
			}
			set
			{
				_LayoutSettings = value;
			}
		}

		/// <summary>
		/// LayoutSet has no constructor, so its owner gives it its defaults: every property whose
		/// value differs from its DefaultValue attribute is set to that value.
		/// </summary>
		internal static LayoutSet CreateLayoutSet(WebCombo combo)
		{
			LayoutSet layout = new LayoutSet();
			layout.Combo = combo;
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(layout))
			{
				DefaultValueAttribute def = (DefaultValueAttribute)property.Attributes[typeof(DefaultValueAttribute)];
				if (def != null && def.Value != null && !property.IsReadOnly && !def.Value.Equals(property.GetValue(layout)))
				{
					property.SetValue(layout, def.Value);
				}
			}
			return layout;
		}

		/// <summary>
		/// Returns the application setting "WebCombo.&lt;key&gt;" of the site's configuration, or ""
		/// when it is not set.
		/// </summary>
		internal string GetGlobalSetting(string key)
		{
			string value = ConfigurationManager.AppSettings["WebCombo." + key];
			return value == null ? "" : value;
		}
	}
}
