using System;
using System.Web.UI;
using System.Drawing;
using System.Reflection;
using System.Drawing.Design;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Runtime.Serialization; 

namespace NorroRa.WebUI.WebGrid {
	/// <summary>
	/// Manages all settings for group by box feature.
	/// </summary>
	[Serializable(),Description(""),PersistenceModeAttribute(PersistenceMode.InnerProperty)]
	public class GroupByBoxObject: ISerializable {
		/// <summary>
		/// This text must match the literal in Reset, CopyFromSerializable and
		/// ShouldSerializeInfoText, or defaults will be serialized.
		/// </summary>
		internal string InfoTextValue = "Drag a column header here to group by that column."; 
		private Color _ConnectorLineColor =	System.Drawing.Color.White;
		private System.Web.UI.WebControls.BorderStyle	_ConnectorLineStyle = System.Web.UI.WebControls.BorderStyle.Solid;
		internal WebGridFormatStyle StyleValue = null;
		internal WebGridFormatStyle LabelStyleValue = null;
		internal bool ContextMenuValue = true; 
        /// <summary>
        /// Initializes a new instance of the WebGrid.GroupByBoxObject class.
        /// </summary>
		public GroupByBoxObject() {}

		/// <summary>
		/// Reads back the entries GetObjectData writes; an absent entry keeps its default.
		/// </summary>
		protected GroupByBoxObject(SerializationInfo info, StreamingContext context) {
			foreach(SerializationEntry entry in info) {
				switch(entry.Name) {
					case nameof(InfoText): InfoTextValue = (string)entry.Value; break;
					case nameof(ConnectorLineColor): _ConnectorLineColor = Color.FromArgb((int)entry.Value); break;
					case nameof(ConnectorLineStyle): _ConnectorLineStyle = (System.Web.UI.WebControls.BorderStyle)Enum.Parse(typeof(System.Web.UI.WebControls.BorderStyle), (string)entry.Value); break;
					case nameof(Style): StyleValue = (WebGridFormatStyle)entry.Value; break;
					case nameof(LabelStyle): LabelStyleValue = (WebGridFormatStyle)entry.Value; break;
					case nameof(ContextMenu): ContextMenuValue = (bool)entry.Value; break;
				}
			}
		}
        /// <summary>
        /// Specifies the default info text when no group columns exist.
        /// </summary>
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never),DefaultValue("Drag a column header here to group by that column."),Description("Specifies the default info text when no group columns exist."),NotifyParentProperty(true)]
		public string InfoText {
			get {
				return InfoTextValue;
			}
			set {
				InfoTextValue = value;
			}
		}
		/// <summary>
		/// Specifies the line color of the connector which is used to display link between hierarchical's group columns.
		/// </summary>
		[Description("Specifies the line color of the connector which is used to display link between hierarchical's group columns."),NotifyParentProperty(true)]
		public Color ConnectorLineColor {
			get {
				return _ConnectorLineColor;
			}
			set {
				_ConnectorLineColor = value;
			}
		}
        /// <summary>
        /// Specifies the line style of the connector which is used to display link between hierarchical's group columns.
        /// </summary>
		[Description("Specifies the line style of the connector which is used to display link between hierarchical's group columns."),NotifyParentProperty(true)]
		public System.Web.UI.WebControls.BorderStyle ConnectorLineStyle {
			get {
				return _ConnectorLineStyle;
			}
			set {
				_ConnectorLineStyle = value;
			}
		}
		/// <summary>
		/// The style applied for the GroupBox appearance.
		/// </summary>
		[Description("The style applied for the GroupBox appearance."),DefaultValue(null),TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),PersistenceModeAttribute(PersistenceMode.InnerProperty),NotifyParentProperty(true)]
		public WebGridFormatStyle Style {
			get {
				if(StyleValue == null) {
					StyleValue = new WebGridFormatStyle();
				}
				return StyleValue;
			}
			set {
				StyleValue = value;
			}
		}
		/// <summary>
		/// The style applied to the table caption's label style.
		/// </summary>
		[Description("The style applied to the table caption's label style."),NotifyParentProperty(true),DefaultValue(null),TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),PersistenceModeAttribute(PersistenceMode.InnerProperty)]
		public WebGridFormatStyle LabelStyle {
			get {
				if(LabelStyleValue == null) {
					LabelStyleValue = new WebGridFormatStyle();
				}
				return LabelStyleValue;
			}
			set {
				LabelStyleValue = value;
			}
		}
		/// <summary>
		/// Specifies whether the GroupByBox menu is enabled or disabled in the column's context menu.
		/// </summary>
		[Description("Specifies whether the GroupByBox menu is enabled or disabled in the column's context menu."),NotifyParentProperty(true),DefaultValue(true)]
		public bool ContextMenu {
			get {
				return ContextMenuValue;
			}
			set {
				ContextMenuValue = value;
			}
		}

        /// <summary>
        /// Returns an empty <see cref="System.String"/> in order to be used in the designer property grid.
        /// </summary>
        /// <returns></returns>
		public override string ToString() {
			// An empty string keeps the expandable property grid row from showing the type name.
			return "";
		}
		/// <summary>
		/// Resets all settings to its default value.
		/// </summary>
		public void Reset() {
			InfoTextValue = "Drag a column header here to group by that column."; 
			_ConnectorLineColor = System.Drawing.Color.White;
			_ConnectorLineStyle = System.Web.UI.WebControls.BorderStyle.Solid;
			// A style is reset only when it already exists, so Reset never allocates a style that
			// was never used.
			if(StyleValue != null) {
				Style.Reset();
			}
			if(LabelStyleValue != null) {
				LabelStyle.Reset();
			}
			ContextMenuValue = true; 
		}
		/// <summary>
		/// Clones the GroupByBoxObject object.
		/// </summary>
		public void Clone() {
			// The copy is built and then dropped, because this method returns nothing and the
			// caller never gets the clone.
			GroupByBoxObject objClone = new GroupByBoxObject();
			objClone.CopyFrom(this);
		}
		/// <summary>
		/// Copies all setting from objSource.
		/// </summary>
		/// <param name="objSource">GroupByBoxObject object which provides settings.</param>
		public void CopyFrom(GroupByBoxObject objSource) {
			InfoTextValue = objSource.InfoText;  
			_ConnectorLineColor = objSource.ConnectorLineColor; 
			_ConnectorLineStyle = objSource.ConnectorLineStyle; 
			// A null StyleValue on the source means it was never touched, so nothing is copied and
			// this instance keeps its own style; reading Style here would create one on the
			// source.
			if(objSource.StyleValue != null) {
				Style.CopyFrom(objSource.Style);
			}
			if(objSource.LabelStyleValue != null) {
				LabelStyle.CopyFrom(objSource.LabelStyle);
			}
			// Only a false source value is copied, so CopyFrom can turn the context menu off but
			// never back on; a target already at false stays false.
			if(objSource.ContextMenu == false) {
				ContextMenuValue = objSource.ContextMenu; 
			}
		}
		/// <summary>
		/// Copies all setting from objSource except which contain values equal to their default value.
		/// </summary>
		/// <param name="objSource"></param>
		public void CopyFromSerializable(GroupByBoxObject objSource) {
			// Only values that differ from the defaults are copied, so a source holding a default
			// never overwrites a changed value already set here; the styles are not copied at all.
			if(objSource.InfoText != "Drag a column header here to group by that column.") {
				InfoTextValue = objSource.InfoText;
			}
			// The ARGB values are compared, so a white read back from a stream, which is not
			// the named White, also counts as the default.
			if(objSource.ConnectorLineColor.ToArgb() != System.Drawing.Color.White.ToArgb()) {
				_ConnectorLineColor = objSource.ConnectorLineColor;
			}
			if(objSource.ConnectorLineStyle.ToString() != "Solid") {
				_ConnectorLineStyle = objSource.ConnectorLineStyle; 
			}
			if(objSource.ContextMenu == false) {
				ContextMenuValue = objSource.ContextMenu;
			}
		}


		//All code after this comment, intended to work with serialization

		/// <summary>
		/// Gets the requeried GroupByBox settings for serialization.
		/// </summary>
		/// <param name="info">SerializationInfo object.</param>
		/// <param name="context">StreamingContext object.</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			// The assembly name is written without version details, so the stored data names only
			// this assembly's simple name.
			info.AssemblyName = Assembly.GetExecutingAssembly().GetName().Name;

			// Each value is written only when it differs from its default, so a reader has to fall
			// back to the default for any missing entry.
			if(this.ShouldSerializeInfoText()) {
				info.AddValue(nameof(InfoText), InfoText);
			}
			if(this.ShouldSerializeConnectorLineColor()) {
				// The colour is stored as a single ARGB integer, not as a Color, so a named colour
				// is written only as its numeric value.
				info.AddValue(nameof(ConnectorLineColor), ConnectorLineColor.ToArgb());
			}
			if(this.ShouldSerializeConnectorLineStyle()) {
				// The border style is stored as its enum name, such as "Dashed", so reading it
				// back needs a name-to-enum parse.
				string strValue = ConnectorLineStyle.ToString();
				info.AddValue(nameof(ConnectorLineStyle), strValue);
			}
			if(this.ShouldSerializeStyle()) {
				info.AddValue(nameof(Style), Style);
			}
			if(this.ShouldSerializeLabelStyle()) {
				info.AddValue(nameof(LabelStyle), LabelStyle);
			}
			if(this.ShouldSerializeContextMenu()) {
				info.AddValue(nameof(ContextMenu), ContextMenu);
			}
		}
		/// <summary>
		/// Defines whether the current instance contains anything requeried for serialization.
		/// </summary>
		/// <returns></returns>
		internal bool GetRequieredSerialization() {
			// This returns true on the first non-default value, with checks in the same order as
			// GetObjectData, so callers can skip serializing an all-default instance.
			if(this.ShouldSerializeInfoText()) {
				return true;
			}
			if(this.ShouldSerializeConnectorLineColor()) {
				return true;
			}
			if(this.ShouldSerializeConnectorLineStyle()) {
				return true;
			}
			if(this.ShouldSerializeStyle()) {
				return true;
			}
			if(this.ShouldSerializeLabelStyle()) {
				return true;
			}
			if(this.ShouldSerializeContextMenu()) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Defines whether is requeried the InfoText setting for serialization.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeInfoText() {
			return InfoText != "Drag a column header here to group by that column.";
		}
		/// <summary>
		/// Defines whether is requeried the ConnectorLineColor setting for serialization.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeConnectorLineColor() {
			return ConnectorLineColor.ToString() != "White";
		}
		/// <summary>
		/// Defines whether is requeried the ConnectorLineStyle setting for serialization.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeConnectorLineStyle() {
			return (ConnectorLineStyle.ToString() != "Solid");
		}
		/// <summary>
		/// Defines whether is requeried the Style setting for serialization.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeStyle() {
			// Reading Style creates a WebGridFormatStyle when none exists, so the null test never
			// fails and every check allocates both styles as a side effect.
			return (this.Style != null) && (this.Style.HasStyle());
		}
		/// <summary>
		/// Defines whether is requeried the LabelStyle setting for serialization.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeLabelStyle() {
			return (this.LabelStyle != null) && (this.LabelStyle.HasStyle());
		}
		/// <summary>
		/// Defines whether is requeried the ContextMenu setting for serialization.
		/// </summary>
		/// <returns></returns>
		protected   bool ShouldSerializeContextMenu() {
			bool defValue = true;
			return(!((ContextMenu==defValue)));
		}
	}
}
