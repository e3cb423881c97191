using System;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing.Design;


namespace NorroRa.WebUI.WebGrid {
	#region Margin
	/// <summary>
	/// ExpandableObjectConverter lets the designer edit the four sides as sub-properties, and
	/// InnerProperty persists them as an inner element of the control markup.
	/// </summary>
	[Serializable, TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty)]
	public class Margin : Rectangle, ISerializable {
		#region Constructors

		public Margin() {

		}

		/// <summary>
		/// This is the deserialization constructor, paired with GetObjectData. Entries are matched
		/// by the short keys written there. Absent entries leave that side as Unit.Empty, and
		/// unknown keys are ignored.
		/// </summary>
		private Margin(SerializationInfo info, StreamingContext context) {
			foreach(SerializationEntry entry in info) {
				switch(entry.Name) {
							case "MT":
								Top = new Unit((string)entry.Value);
								break;
							case "MB":
								Bottom = new Unit((string)entry.Value);
								break;
							case "ML":
								Left = new Unit((string)entry.Value);
								break;
							case "MR":
								Right = new Unit((string)entry.Value);
								break;
				}
			}
		}

		#endregion

		#region Methods

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) {
			// Setting AssemblyName makes the serialized type resolve against this assembly name
			// when it is read back.
			info.AssemblyName = "NorroRa.WebUI.WebGrid";

			// Empty sides are left out, so a round trip gives back Unit.Empty for them and not an
			// explicit value.
			if(HasTop())
				info.AddValue("MT", Top.ToString());

			if(HasBottom())
				info.AddValue("MB", Bottom.ToString());

			if(HasLeft())
				info.AddValue("ML", Left.ToString());

			if(HasRight())
				info.AddValue("MR", Right.ToString());
		}

		#endregion

		#region Internal methods

		protected bool HasTop() {
			if (Top.IsEmpty) return false;
			else return true;
		}
		protected bool HasBottom() {
			if (Bottom.IsEmpty) return false;
			else return true;
		}
		protected bool HasLeft() {
			if (Left.IsEmpty) return false;
			else return true;
		}
		protected bool HasRight() {
			if (Right.IsEmpty) return false;
			else return true;
		}
		#endregion
	}
	#endregion

	#region Rectangle
	/// <summary>
	/// Parent class of Margin and Padding
	/// </summary>
	public class Rectangle {
		private Unit top;
		private Unit left;
		private Unit right;
		private Unit bottom;

		[NotifyParentProperty(true), DefaultValue(typeof(Unit), "")]
		public Unit Top {
			get {
				return top;
			}
			set {
				top = value;
			}
		}

		[DefaultValue(typeof(Unit), ""), NotifyParentProperty(true)]
		public Unit Left {
			get {
				return left;
			}
			set {
				left = value;
			}
		}

		[DefaultValue(typeof(Unit), ""), NotifyParentProperty(true)]
		public Unit Right {
			get {
				return right;
			}
			set {
				right = value;
			}
		}

		[DefaultValue(typeof(Unit), ""), NotifyParentProperty(true)]
		public Unit Bottom {
			get {
				return bottom;
			}
			set {
				bottom = value;
			}
		}

		/// <summary>
		/// The output lists only non-empty sides, separated by ", ", e.g. "top=1px, right=2px". An
		/// all-empty rectangle gives "".
		/// </summary>
		public override string ToString() {
			string result = "";

			if(!top.IsEmpty) result += "top=" + top.ToString();
			if(!left.IsEmpty) {
				if(result.Length > 0) result += ", ";
				result += "left=" + left.ToString();
			}
			if(!right.IsEmpty) {
				result += (((result.Length > 0) && (result != ""))?", ":"") + "right=" + right.ToString();
			}
			if(!bottom.IsEmpty) {
				result += (((result.Length > 0) && (result != ""))?", ":"") + "bottom=" + bottom.ToString();
			}
			return result;
		}
			
		public bool IsEmpty(){
			return (top.IsEmpty && left.IsEmpty && right.IsEmpty && bottom.IsEmpty);
		}

		/// <summary>
		/// This is a merge, not a plain assignment. Only non-empty sides of the source overwrite
		/// this one, so an empty source changes nothing. Passing null throws.
		/// </summary>
		public void Copy(Rectangle rect) {
			if(!rect.Bottom.IsEmpty) bottom = rect.bottom;
			if(!rect.Right.IsEmpty) right = rect.right;
			if(!rect.Left.IsEmpty) left = rect.left;
			if(!rect.Top.IsEmpty) top = rect.top;
		}

		public void Reset() {
			bottom = Unit.Empty;
			left = Unit.Empty;
			top = Unit.Empty;
			right = Unit.Empty;
		}

		/// <summary>
		/// Equality compares the four sides. GetHashCode still uses object identity, so two equal
		/// rectangles can have different hash codes in hashed collections.
		/// </summary>
		public override bool Equals(object obj) {
			if (!(obj is Rectangle)) return false;
			Rectangle o = (Rectangle)obj;
			if (!Left.Equals(o.Left)) return false;
			if (!Right.Equals(o.Right)) return false;
			if (!Top.Equals(o.Top)) return false;
			if (!Bottom.Equals(o.Bottom)) return false;
			return true;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
	#endregion

	/// <summary>
	/// Currently supported page margins for printing purposes in Webgrid
	/// </summary>
	public class Margins {
		/// <summary>
		/// Left margin. Default value 0.4 inches.
		/// </summary>
		public float Left = 0.4f;

		/// <summary>
		/// Top margin. Default value 0.3 inches.
		/// </summary>
		public float Top = 0.3f;

		/// <summary>
		/// Right margin. Default value 0.3 inches.
		/// </summary>
		public float Right = 0.3f;

		/// <summary>
		/// Bottom margin. Default value 0.3 inches.
		/// </summary>
		public float Bottom = 0.3f;

		public Margins(float left, float top, float right, float bottom) {
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}


	#region Padding
	[Serializable, TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty)]
	public class Padding : Rectangle, ISerializable {
		#region Constructors

		public Padding() {

		}

		/// <summary>
		/// This mirrors Margin with "P" keys. The two key sets must stay apart and in step with
		/// GetObjectData.
		/// </summary>
		private Padding(SerializationInfo info, StreamingContext context) {
			foreach(SerializationEntry entry in info) {
				switch(entry.Name) {
							case "PT":
								Top = new Unit((string)entry.Value);
								break;
							case "PB":
								Bottom = new Unit((string)entry.Value);
								break;
							case "PL":
								Left = new Unit((string)entry.Value);
								break;
							case "PR":
								Right = new Unit((string)entry.Value);
								break;
				}
			}
		}

		#endregion

		#region Methods

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) {
			info.AssemblyName = "NorroRa.WebUI.WebGrid";

			if(HasTop())
				info.AddValue("PT", Top.ToString());

			if(HasBottom())
				info.AddValue("PB", Bottom.ToString());

			if(HasLeft())
				info.AddValue("PL", Left.ToString());

			if(HasRight())
				info.AddValue("PR", Right.ToString());
		}

		#endregion

		#region Internal methods

		protected bool HasTop() {
			if (Top.IsEmpty) return false;
			else return true;
		}
		protected bool HasBottom() {
			if (Bottom.IsEmpty) return false;
			else return true;
		}
		protected bool HasLeft() {
			if (Left.IsEmpty) return false;
			else return true;
		}
		protected bool HasRight() {
			if (Right.IsEmpty) return false;
			else return true;
		}
		#endregion
	}
	#endregion

	public class PostBackAction {
		/// <summary>
		/// The table's PagingSettings is in MoreData mode and the appropriate rows have been loaded
		/// </summary>
		public const string MoreData = "More";

		/// <summary>
		/// The table's DataGroupSettings.GroupRepeat is Repeated and the appropriate rows have been loaded
		/// </summary>
		public const string LoadGroup = "LoadGroup";

		/// <summary>
		/// A column was clicked to be sorted
		/// </summary>
		public const string ColumnSort = "ColumnSort";

		/// <summary>
		/// A column has been dragged in the DataGroupSettings.GroupByBox
		/// </summary>
		public const string ColumnGroup = "Group";

		/// <summary>
		/// A column has been removed from the DataGroupSettings.GroupByBox
		/// </summary>
		public const string ColumnUngroup = "Ungroup";

		/// <summary>
		/// The grouping has been changed due to repositioning of the columns in the DataGroupSettings.GroupByBox
		/// </summary>
		public const string ColumnGroupChange = "ChangeGroup";

		/// <summary>
		/// The user changed the WebGridTable.Columns collection in the browser
		/// </summary>
		public const string ColumnChange = "ColumnChange";

		/// <summary>
		/// A column filter has been clicked in the column menu
		/// </summary>
		public const string ColumnFilter = "ColumnFilter";

		/// <summary>
		/// A child table has been loaded
		/// </summary>
		public const string LoadChildTable = "LoadChild";

		/// <summary>
		/// The grid's data is refreshed after a database update/insert/delete operation
		/// </summary>
		public const string RefreshData = "Refresh";

		/// <summary>
		/// All WebGridTables are refreshed with the data from the database
		/// </summary>
		public const string RefreshAll = "RefreshAll";

		/// <summary>
		/// CustomActionData has been specified and the action will be performed on server
		/// </summary>
		public const string Custom = "Custom";

		/// <summary>
		/// A new row has been added in the edit mode
		/// </summary>
		public const string AddRow = "AddRow";

		/// <summary>
		/// A row's data has been updated
		/// </summary>
		public const string Update = "UpdateRow";

		/// <summary>
		/// A row's data has been deleted
		/// </summary>
		public const string Delete = "DeleteRow";

		/// <summary>
		/// The table's PagingSettings is in MoreData mode and the data needs to get exported
		/// </summary>
		public const string Export = "Export";

		/// <summary>
		/// A button has been clicked and the WebGrid actions were performed
		/// </summary>
		public const string ButtonClick = "ButtonClick";

		/// <summary>
		/// The child table's data is refreshed after an insert, update or delete operation
		/// </summary>
		public const string ChildTableRefresh = "ChildTableRefresh";

		/// <summary>
		/// A SelfReferencingSettings table exists and has not expanded tables
		/// </summary>
		public const string LoadSelfRefChild = "LoadSelfRefChild";
	}

	public class PostbackEventArgs : BaseEventArgs {
		private object _dataSource = null;
		private System.Xml.XmlDocument _xmlRequest = null;
		private WebGrid _grid = null;
		private string _action = null;
		private string _customActionData = "";

		/// <summary>
		/// The action is one of the PostBackAction names, and CustomActionData starts as "".
		/// </summary>
		internal PostbackEventArgs(WebGrid grid, object dataSource, System.Xml.XmlDocument xmlRequest, string action) {
			_dataSource = dataSource;
			_grid = grid;
			_xmlRequest = xmlRequest;
			_action = action;
		}

		public WebGrid Grid {
			get {
				return _grid;
			}
		}

		public object DataSource {
			get {
				return _dataSource;
			}
		}

		public System.Xml.XmlDocument XmlRequest {
			get {
				return _xmlRequest;
			}
		}

		public string Action {
			get {
				return _action;
			}
		}

		public string CustomActionData {
			get {
				return _customActionData;
			}
			set {
				_customActionData = value;
			}
		}
	}

	public class PrepareExportExecuteEventArgs : BaseEventArgs {
		public PrepareExportExecuteEventArgs(DataDynamics.ActiveReports.ActiveReport report) {
			_report = report;
		}

		private DataDynamics.ActiveReports.ActiveReport _report = null;
		public DataDynamics.ActiveReports.ActiveReport ReportObject {
			get {
				return _report;
			}
		}
	}

	#region PreviewRowSettings
	/// <summary>
	/// Specifies settings for the preview rows in WebGridTable
	/// </summary>
	[Serializable,
		PersistenceMode(PersistenceMode.InnerProperty),
		Description("")]
	public class PreviewRowSettings : ISerializable {
		private const string defaultDataMember = "";
		private const bool defaultExpandable = true;
		private const bool defaultExpanded = true;

		internal WebGridFormatStyle style;
		private Unit indentation;
		private Unit height;

		internal string dataMember;
		internal bool expandable;
		internal bool expandedByDefault;
		internal bool loadOnDemand;
		internal WebGridTable table;

		public PreviewRowSettings() {
		}

		/// <summary>
		/// Reads back the entries GetObjectData writes; an absent entry keeps its default.
		/// </summary>
		protected PreviewRowSettings(SerializationInfo info, StreamingContext context) {
			foreach(SerializationEntry entry in info) {
				switch(entry.Name) {
					case "Style": style = (WebGridFormatStyle)entry.Value; break;
					case "Indentation": indentation = Unit.Parse((string)entry.Value); break;
					case "Height": height = Unit.Parse((string)entry.Value); break;
					case "DataMember": dataMember = (string)entry.Value; break;
					case "Expandable": expandable = (bool)entry.Value; break;
					case "DefaultExpanded": expandedByDefault = (bool)entry.Value; break;
					case "LoadOnDemand": loadOnDemand = (bool)entry.Value; break;
				}
			}
		}

		/// <summary>
		/// Gets or sets the style of the preview row cell
		/// </summary>
		[NotifyParentProperty(true),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty),
		DefaultValue(null),
		Description("The style applied to the preview row area.")]
		public WebGridFormatStyle Style {
			get {
				if(style == null) style = new WebGridFormatStyle();
				return style;
			}
			set {
				style = value;
			}
		}

		[NotifyParentProperty(true), Description(""), DefaultValue(typeof(Unit), "18px")]
		public Unit Indentation {
			get {
				return indentation;
			}
			set {
				indentation = value;
			}
		}

		/// <summary>
		/// Gets or sets its browser height
		/// </summary>
		[NotifyParentProperty(true), Description(""), DefaultValue(typeof(Unit), "30px")]
		public Unit Height {
			get {
				return height;
			}
			set {
				height = value;
			}
		}

		/// <summary>
		/// Gets or sets the DataMember that will bind to this element.
		/// </summary>
		[DefaultValue(""), Description("The DataMember that will bind to this element."), Editor(typeof(DataFieldEditor), typeof(UITypeEditor)), NotifyParentProperty(true)]
		public string DataMember {
			get {
				return dataMember;
			}
			set {
				dataMember = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the preview row will be expandable/collapsable
		/// </summary>
		[NotifyParentProperty(true), DefaultValue(true), Description("")]
		public bool Expandable {
			get {
				return expandable;
			}
			set {
				expandable = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the preview row will be expanded by default at the data binding
		/// </summary>
		[NotifyParentProperty(true), Description(""), DefaultValue(true)]
		public bool DefaultExpanded {
			get {
				return expandedByDefault;
			}
			set {
				expandedByDefault = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the preview row's data is loaded when the row is expanded
		/// </summary>
		[NotifyParentProperty(true), Description("Load data on demand"), DefaultValue(false)]
		public bool LoadOnDemand {
			get {
				return loadOnDemand;
			}
			set {
				loadOnDemand = value;
			}
		}

		public override string ToString() {
			return "";
		}

		/// <summary>
		/// Clones the PreviewRowSettings object but not its child data
		/// </summary>
		public void Clone() {
			// The copy is built and filled, but it is neither returned nor stored.
			PreviewRowSettings p = new PreviewRowSettings();
			p.CopyFrom(this);
		}

		/// <summary>
		/// Copies the properties (excepting the data and the table) of the specified source into this object
		/// </summary>
		public void CopyFrom(PreviewRowSettings objSource) {
			// Style is copied when either side holds a style. Copying also leaves the
			// table reference untouched.
			if(style != null || objSource.style != null) Style.CopyFrom(objSource.Style);
			Indentation = objSource.Indentation;
			Height = objSource.Height;
			dataMember = objSource.DataMember;
			expandable = objSource.Expandable;
			expandedByDefault = objSource.DefaultExpanded;
			loadOnDemand = objSource.LoadOnDemand;
		}

		/// <summary>
		/// Copies the properties (exepting the data, the table, the Style and unmodified values) of the specified source into this object
		/// </summary>
		public void CopyFromSerializable(PreviewRowSettings objSource) {
			// Only values that differ from the declared defaults ("18px", "30px", "", true, true)
			// are taken, so a default in the source never overwrites a value already set here. The
			// Style is not copied.
			if(objSource.Indentation.ToString() != "18px") indentation = objSource.Indentation;
			if(objSource.Height.ToString() != "30px") height = objSource.Height;
			if(objSource.DataMember != "") dataMember = objSource.DataMember;
			if(objSource.Expandable != true) expandable = objSource.Expandable;
			if(objSource.DefaultExpanded != true) expandedByDefault = objSource.DefaultExpanded;
		}

		/// <summary>
		/// GetObject is supported for Clone operations.
		/// </summary>
		/// <param name="info">Serialization information</param>
		/// <param name="context">Serialization context</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			info.AssemblyName = "NorroRa.WebUI.WebGrid";

			// Only settings that differ from their defaults are written, which keeps the
			// serialized form small. These default checks must stay in step with the DefaultValue
			// attributes on the properties.
			if(HasCustomStyle()) info.AddValue("Style", Style);
			if(HasCustomIndentation()) info.AddValue("Indentation", Indentation.ToString());
			if(HasCustomHeight()) info.AddValue("Height", Height.ToString());
			if(HasCustomDataMember()) info.AddValue("DataMember", DataMember);
			if(HasCustomExpandable()) info.AddValue("Expandable", Expandable);
			if(HasCustomDefaultExpanded()) info.AddValue("DefaultExpanded", DefaultExpanded);
			if(LoadOnDemand) info.AddValue("LoadOnDemand", true);
		}

		/// <summary>
		/// Determines if any PreviewRowSettings member differs from its default value
		/// </summary>
		internal bool HasCustomSettings() {
			if(HasCustomStyle()) return true;
			if(HasCustomIndentation()) return true;
			if(HasCustomHeight()) return true;
			if(HasCustomDataMember()) return true;
			if(HasCustomExpandable()) return true;
			if(HasCustomDefaultExpanded()) return true;

			return false;
		}

		/// <summary>
		/// Determines if the PreviewRowSettings.Style differs from its default value
		/// </summary>
		protected bool HasCustomStyle() {
			// Reading Style creates an empty style on demand, so this check is never false for
			// null. Its result rests only on Style.HasCustomSettings.
			if(Style != null) {
				if(Style.HasStyle()) return true;
			}

			return false;
		}

		/// <summary>
		/// Determines if the PreviewRowSettings.Indentation differs from its default value
		/// </summary>
		protected bool HasCustomIndentation() {
			// The comparison is on the string form, so the same size written in another unit or
			// form, for example "18.0px", would still count as custom. Unset fields are Unit.Empty
			// and compare unequal too, so a fresh instance reports custom values for Indentation
			// and Height.
			if(Indentation.ToString() != "18px") return true;
			return false;
		}

		/// <summary>
		/// Determines if the PreviewRowSettings.Height differs from its default value
		/// </summary>
		protected bool HasCustomHeight() {
			if(Height.ToString() != "30px") return true;
			return false;
		}

		/// <summary>
		/// Determines if the PreviewRowSettings.DataMember differs from its default value
		/// </summary>
		protected bool HasCustomDataMember() {
			// A null DataMember is not equal to "" and so counts as custom. Because the
			// constructor sets no fields, this is the state of a fresh instance.
			if(DataMember != "") return true;
			return false;
		}

		/// <summary>
		/// Determines if the PreviewRowSettings.Expandable differs from its default value
		/// </summary>
		protected bool HasCustomExpandable() {
			// The field starts as false, and the declared default is true. A fresh instance
			// therefore reports Expandable as custom.
			bool p = true;
			if(Expandable != p) return true;
			return false;
		}

		/// <summary>
		/// Determines if the PreviewRowSettings.DefaultExpanded differs from its default value
		/// </summary>
		protected bool HasCustomDefaultExpanded() {
			bool p = true;
			if(DefaultExpanded != p) return true;
			return false;
		}
	}
	#endregion

	public class RowEventArgs : BaseEventArgs {
		private WebGridRow _row = null;

		internal RowEventArgs(WebGridRow row) {
			_row = row;
		}

		public WebGridRow Row {
			get {
				return _row;
			}
		}
	}

	#region SelectedObject
	/// <summary>
	/// The selection is found by Table, Type ("Row" or a cell), RowIndex, CellIndex,
	/// ParentRowIndex, or KeyValue for self-referencing tables.
	/// </summary>
	public class SelectedObject {
		public int RowIndex;
		public int CellIndex;
		public string Type;
		internal WebGridTable table = null;

		public object Element = null;

		internal string elementName = "";
		internal WebGrid grid = null;

		public string ParentRowIndex = "";
		internal string keyValue = "";
		// The key values of a row with a composite key, when the client sent them.
		internal System.Collections.ArrayList keyValueList = null;
		internal System.Collections.ArrayList keyValues = null;

		public SelectedObject() {
		}

		public SelectedObject(WebGridTable table, int rowIndex) {
			this.table = table;
			RowIndex = rowIndex;
		}

		/// <summary>
		/// Gets the corresponding WebGridTable
		/// </summary>
		public WebGridTable Table {
			get {
				return table;
			}
			set {
				table = value;
			}
		}

		/// <summary>
		/// Gets the WebGrid
		/// </summary>
		public WebGrid Grid {
			get {
				return grid;
			}
		}

		/// <summary>
		/// Gets the primary key value
		/// </summary>
		public string KeyValue {
			get {
				return keyValue;
			}
		}

		/// <summary>
		/// Gets the primary key values
		/// </summary>
		public System.Collections.ArrayList KeyValues {
			get {
				return keyValues;
			}
		}

		/// <summary>
		/// Returns the selected row or cell
		/// </summary>
		public object GetElement() {
			// The root table can be data-bound on demand when it has no rows yet. A child table
			// has no such path, so asking for its element before its rows exist throws.
			if(table.IsRootTable) {
				if(table.Rows.Count == 0) grid.DataBind();
			}
			else {
				if(table.Rows.Count == 0) throw new System.Exception("SelectedObject's Element is not available yet in this event.");
			}

			// A non-empty ParentRowIndex is a ';'-separated path of child indexes from the root
			// rows down to the parent row, e.g. "2;0" means table.Rows[2].Children[0]. RowIndex
			// then picks a child of that last row. Each part must parse as an int and be in range,
			// or int.Parse or the indexer throws.
			if(ParentRowIndex != "") {
				string[] indexes = ParentRowIndex.Split(new char[] {';'});
				WebGridRow r = null;
				WebGridRowCollection rows = table.Rows;
				for(int i = 0; i < indexes.Length; i++) {
					if(i == 0) r = rows[int.Parse(indexes[i])];
					else r = r.Children[int.Parse(indexes[i])];
				}
				r = r.Children[RowIndex];
				if(Type == "Row") return r;
				else return r.Cells[CellIndex];
			}

			// Without self-referencing, RowIndex is a direct index into the table's rows. Any Type
			// other than "Row" is read as a cell, so CellIndex must be valid then.
			if(!table.SelfReferencingSettings.Enabled) {
				if(Type == "Row") return table.rows[RowIndex];
				else return table.rows[RowIndex].Cells[CellIndex];
			}

			// Self-referencing rows are nested, so a flat index cannot find them and the primary
			// key is used instead. Each root row is tested first, then its whole subtree
			// depth-first, and the first match wins. An empty KeyValue falls through to null.
			if(KeyValue != "") {
				foreach(WebGridRow row in table.Rows) {
					if(table.IsKeyValueEqual(row, KeyValue)) return row;
					WebGridRow found = FindSelfRefRow(row.SelfRefChildren, KeyValue);
					if(found != null) return found;
				}
			}
			return null;
		}

		/// <summary>
		/// This is a depth-first search through SelfRefChildren at any depth. Each row's own table
		/// does the key comparison. It returns null when no row matches, including when the
		/// collection is empty.
		/// </summary>
		private WebGridRow FindSelfRefRow(WebGridRowCollection rows, string keyValue) {
			foreach(object o in rows) {
				WebGridRow r = (WebGridRow)o;
				if(r.table.IsKeyValueEqual(r, keyValue)) return r;
				WebGridRow t = FindSelfRefRow(r.SelfRefChildren, keyValue);
				if(t != null) return t;
			}
			return null;
		}
	}
	#endregion
}
