/*
 * Holds a pair of strings, TextItem and TextValue, in which an empty string stands for unset;
 * WebGridTextItemCollection can look items up by TextItem. Custom serialization writes only the
 * non-empty strings, and the deserializing constructor reads back whichever of the two keys are
 * present, so an empty value comes back as the default empty string. CopyFrom copies both strings
 * as they are, while CopyFromSerializable lays only the non-empty ones over this item.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.Windows.Forms.Design;
using System.Windows.Forms;

using Microsoft.Win32;

using NorroRa.WebUI.WebGrid;

namespace NorroRa.WebUI.WebGrid {
	[Serializable()]	
	[DescriptionAttribute("")]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class WebGridTextItem:NamedObjectBase, ISerializable {
		internal WebGrid grid = null;
		internal string textItem = "";
		internal string textValue = "";
		/// <summary>
		/// Backing field for Name; serialization, CopyFrom and Reset do not touch it.
		/// </summary>
		internal string name = "";

		#region WebGridTextItem
		public WebGridTextItem() {
		}

		/// <summary>
		/// Goes through the property setters, which store the values unchanged.
		/// </summary>
		public WebGridTextItem(string textItem, string textValue) {
			this.TextItem = textItem;
			this.TextValue = textValue;
		}
		#endregion

		#region Name
		[Browsable(false)]
		public override string Name {
			get{
				return this.name;
			}
			set {
				this.name = value;
			}
		}
		#endregion

		#region TextItem
		[
		NotifyParentProperty(true),
		DescriptionAttribute(""),
		DefaultValue(""),
		Editor(typeof(TextItemEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public string TextItem {
			get {
				return this.textItem;
			}
			set {
				this.textItem = value;
			}
		}
		#endregion

		#region TextValue
		[
		NotifyParentProperty(true),
		DescriptionAttribute(""),
		DefaultValue("")
		]
		public string TextValue {
			get {
				return this.textValue;
			}
			set {
				this.textValue = value;
			}
		}
		#endregion

		#region ToString()
		public override string ToString() {
			return "";
		}
		#endregion

		#region Reset
		/// <summary>
		/// Sets both strings back to empty, which makes HasValues false; Name keeps its value.
		/// </summary>
		public void Reset() {
			this.textItem = "";
			this.textValue = "";
		}
		#endregion

		#region Clone
		public void Clone() {
			WebGridTextItem oGridTextItem = new WebGridTextItem();
			oGridTextItem.CopyFrom(this);
		}
		#endregion

		#region CopyFrom
		/// <summary>
		/// Copies both strings even when they are empty, so the source fully replaces this item's
		/// text; Name is not copied.
		/// </summary>
		public void CopyFrom(WebGridTextItem objSource) {
			this.textItem = objSource.TextItem;
			this.textValue = objSource.TextValue;
		}
		#endregion

		#region CopyFromSerializable
		/// <summary>
		/// Copies only the non-empty strings, so an empty source field leaves this item's value in
		/// place; a source of ("A", "") laid over ("X", "Y") gives ("A", "Y").
		/// </summary>
		public void CopyFromSerializable(WebGridTextItem objSource) {
			if (objSource.TextItem != "") {
				this.textItem = objSource.TextItem;
			}
			if (objSource.TextValue != "") {
				this.textValue = objSource.TextValue;
			}
		}
		#endregion

		#region ISerializable.GetObjectData
		/// <summary>
		/// Omits empty strings, so an item whose two strings are both empty writes only the
		/// assembly name.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			if (this.HasTextItem()) {
				info.AddValue("TextItem", this.TextItem);
			}
			if (this.HasTextValue()) {
				info.AddValue("TextValue", this.TextValue);
			}
		}
		#endregion

		#region Deserializer
		/// <summary>
		/// Matches entry names against the two keys that GetObjectData writes and ignores any other
		/// name; a missing key leaves its field at the initial empty string.
		/// </summary>
		protected WebGridTextItem(SerializationInfo info, StreamingContext context) {
			foreach (SerializationEntry entry in info) {
				string check = entry.Name;
				if (check != null) {
					check = string.IsInterned(check);
					switch(check) {
						default:
							if (check == "TextItem") {
								this.TextItem = (string)entry.Value;
								break;
							}
							if (check == "TextValue") {
								this.TextValue = (string)entry.Value;
								break;
							}
							break;
					}
				}
			}
		}
		#endregion

		#region HasValues()
		/// <summary>
		/// True when at least one of the two strings is non-empty, which are the cases where
		/// GetObjectData writes a value.
		/// </summary>
		internal bool HasValues() {
			if (this.HasTextItem())	
				return true;
			if (this.HasTextValue())	
				return true;

			return false;
		}
		#endregion
	
		#region HasTextItem
		/// <summary>
		/// Compares against "" only, so a null TextItem counts as set.
		/// </summary>
		protected bool HasTextItem() {
			return (this.TextItem != "");
		}
		#endregion

		#region HasTextValue
		protected bool HasTextValue() {
			return (this.TextValue != "");
		}
		#endregion

	}
}
