/*
 * Models one column of a grid table. It stores display, editing, grouping, sorting and filtering
 * settings in fields that start at the DEF_ constants, and it creates its style, value-list and
 * column-set objects the first time they are read. The parent table is attached through
 * setParentTable, and the style-rule properties, the value list's owner and the key-field and date
 * branches of the filter builder all read through that link. buildColumnSelectContent turns
 * FilterType and FilterText into a bracketed System.Data filter expression and rewrites some of
 * that filter state as it goes. Reset and the copy methods restore or transfer settings.
 * GetObjectData and the deserialization constructor persist only values that differ from their
 * defaults, using the same Is*Set checks that isPropModified runs.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Drawing.Design;
using System.Runtime.Serialization;

namespace NorroRa.WebUI.WebGrid {
	/// <summary>
	/// Displays data from a field within a data source in a column of a WebGrid.NET.
	/// </summary>
	[Serializable, PersistenceMode(PersistenceMode.InnerProperty),
	Description("")]
	public partial class WebGridColumn : NamedObjectBase, ISerializable 
	{		
		//Defaults
		private const AggregateFunctions DEF_AGGREGATEFUNCTION = AggregateFunctions.None;
		/// <summary>
		/// These constants seed the fields and feed the DefaultValue attributes of the properties.
		/// They are also the values Reset writes back and the values CopyFromSerializable skips.
		/// Many Is*Set methods repeat them as literals, so changing a default here means changing
		/// the matching Is*Set check too; otherwise GetObjectData starts writing or dropping that
		/// property.
		/// </summary>
		private const Grouping DEF_ALLOWGROUPING = Grouping.Default;
		private const ColumnSizing DEF_ALLOWSIZING = ColumnSizing.Default;
		private const Sorting DEF_ALLOWSORTING = Sorting.Default;
		private const bool DEF_BOUND = true;
		private const string DEF_CAPTION = "";
		private const string DEF_DATAMEMBER = "";
		private const string DEF_DEFAULTVALUE = "";
		/// <summary>
		/// This is the one text default besides the data type that is not empty.
		/// IsGroupEmptyStringSet compares against the same "(none)" literal, so a column that keeps
		/// it writes no GroupEmptyString entry.
		/// </summary>
		private const string DEF_GROUPEMPTYSTRING = "(none)";
		private const string DEF_GROUPROWINFOFORMAT = "";
		private const EditType DEF_EDITTYPE = NorroRa.WebUI.WebGrid.EditType.TextBox;
		private const GroupInterval DEF_GROUPINTERVAL = NorroRa.WebUI.WebGrid.GroupInterval.Value;
		private const string DEF_GROUPROWVALUEFORMATSTRING = "";
		private const ColumnType DEF_COLUMNTYPE = NorroRa.WebUI.WebGrid.ColumnType.Text;
		private const bool DEF_ISSELECTABLE = true;
		private const string DEF_HEADERIMAGE = "";
		private const HideColumns DEF_HIDESTATE = HideColumns.Default;
		private const string DEF_HEADERTOOLTIP = "";
		private const string DEF_CELLIMAGE = "";
		private const string DEF_NULLTEXT = "";
		private const SelectColumns DEF_SHOWINSELECTCOLUMNS = SelectColumns.Yes;
		private const bool DEF_ISGROUPED = false;
		private const bool DEF_ISSORTED = false;
		private const int DEF_POSITION = 0;
		private const SortOrder DEF_PRESERVESORTORDER = NorroRa.WebUI.WebGrid.SortOrder.None;
		private const bool DEF_VISIBLE = true;
		/// <summary>
		/// The filter builder picks its quoting from this type name. "System.String" and
		/// "System.Guid" get single quotes, "System.DateTime" gets # marks, and any other name is
		/// written bare. A column left at this default is therefore filtered as text.
		/// </summary>
		private const string DEF_DATATYPE = "System.String";
		private const int DEF_MAXLENGTH = 0;
		private const string DEF_FOOTERTEXT = "";
		private const string DEF_TAG = "";
		private const bool DEF_AUTOFITCONTENT = false;
		private const string DEF_FILTERTEXT = "";
		private const ColumnFilterType DEF_FILTERTYPE = ColumnFilterType.NotSet;
		private const bool DEF_ALLOWMULTILINE = false;
		private const string DEF_DATAFORMATSTRING = "";
		private const string DEF_BUTTONTEXT = "";
		private const string DEF_DEFAULTTEXT = "";
		private const string DEF_SORTKEYFIELD = "";
		private const string DEF_FILTERKEYFIELD = "";
		private const string DEF_COLUMNSETID = "";
		private const bool DEF_ISROWCHECKER = false;
		private const bool DEF_ISAUTOWIDTH = false;
		private const FilterEditType DEF_FILTEREDITTYPE = NorroRa.WebUI.WebGrid.FilterEditType.SameAsEditType;
		private const HyperlinkTarget DEF_HYPERLINKTARGET = NorroRa.WebUI.WebGrid.HyperlinkTarget.Blank;
		private const bool DEF_BUTTONAUTOPOSTBACK = false;
		private const PostbackMode DEF_BUTTONPOSTBACKMODE = PostbackMode.OnTheFly;
		private const string DEF_HIDDENDATAMEMBER = "";
		private const string DEF_IMAGEFORMATSTRING = "";
		private const string DEF_HYPERLINKDISPLAYTEXT = "";
		private const string DEF_HYPERLINKFORMATSTRING = "";
		private const string DEF_CUSTOMEDITORNAME = "";
		private const string DEF_CUSTOMEDITORSERVERID = "";
		private const string DEF_CUSTOMEDITORPROPERTIES = "";
		
		//Variables
		private WebGridTable __Table = null;
		internal string spareTextA = "";
		internal string spareTextB = "";
		/// <summary>
		/// Receives the user's original FilterText when buildColumnSelectContent rewrites a date
		/// filter into MM/dd/yyyy form. Reset leaves it untouched.
		/// </summary>
		internal string _XMLPERIOD = "";
		internal string _GroupRowValueFormatString = DEF_GROUPROWVALUEFORMATSTRING;
		internal AggregateFunctions _AggregateFunction = DEF_AGGREGATEFUNCTION;
		internal Grouping _AllowGrouping = DEF_ALLOWGROUPING;
		internal ColumnSizing columnSizing = DEF_ALLOWSIZING;
		internal Sorting sorting = DEF_ALLOWSORTING;
		internal bool bound = DEF_BOUND;
		/// <summary>
		/// The four WebGridFormatStyle fields stay null until their property getter is first read.
		/// Reset and CopyFrom test these fields rather than the properties, so they do not create
		/// empty styles as a side effect.
		/// </summary>
		internal WebGridFormatStyle cellStyle = null;
		internal string dataMember = DEF_DATAMEMBER;
		internal string defaultValue = DEF_DEFAULTVALUE;
		internal string caption = DEF_CAPTION;
		internal string groupEmptyString = DEF_GROUPEMPTYSTRING;
		internal string groupRowInfoFormat = DEF_GROUPROWINFOFORMAT;
		internal EditType editType = DEF_EDITTYPE;
		internal GroupInterval groupInterval = DEF_GROUPINTERVAL;
		internal WebGridFormatStyle headerStyle = null;
		internal string headerImage = DEF_HEADERIMAGE;
		internal ColumnType columnType = DEF_COLUMNTYPE;
		internal bool selectable = DEF_ISSELECTABLE;
		internal string headerTooltip = DEF_HEADERTOOLTIP;
		internal HideColumns hideWhenGrouped = DEF_HIDESTATE;
		internal string cellImage = DEF_CELLIMAGE;
		internal string nullText = DEF_NULLTEXT;
		internal SelectColumns showInSelectColumns = DEF_SHOWINSELECTCOLUMNS;
		internal bool isGrouped = DEF_ISGROUPED;
		internal bool _IsSorted = DEF_ISSORTED;
		internal int position = DEF_POSITION;
		internal SortOrder sortOrder = DEF_PRESERVESORTORDER;
		internal bool visible = DEF_VISIBLE;
		/// <summary>
		/// _Width and _MaxHeight start as Unit.Empty, whose ToString() is an empty string.
		/// IsWidthSet, IsMaxHeightSet and CopyFromSerializable treat that empty text as "not set".
		/// </summary>
		private Unit _Width = Unit.Empty;
		internal string dataType = DEF_DATATYPE;
		internal int textboxMaxlength = DEF_MAXLENGTH;
		internal WebGridFormatStyle footerStyle = null;
		internal string footerText = DEF_FOOTERTEXT;
		/// <summary>
		/// The ValueList getter creates this on first read and wires the owner grid and bound
		/// column at that point. CopyFrom assigns the source's reference, so two columns can share
		/// one instance.
		/// </summary>
		internal WebValueList valueList = null;
		internal string tag = DEF_TAG;
		internal WebGridFormatStyle buttonStyle = null;
		internal bool autoFitContent = DEF_AUTOFITCONTENT;
		internal string filterText = DEF_FILTERTEXT;
		internal ColumnFilterType filterType = DEF_FILTERTYPE;
		internal bool allowMultiLine = DEF_ALLOWMULTILINE;
		internal string dataFormatString = DEF_DATAFORMATSTRING;
		internal string buttonText = DEF_BUTTONTEXT;
		internal string defaultText = DEF_DEFAULTTEXT;
		internal string sortKeyField = DEF_SORTKEYFIELD;
		internal string filterKeyField = DEF_FILTERKEYFIELD;
		/// <summary>
		/// columnSet is created lazily by the ColumnSet getter. columnSetId is a separate string
		/// that is copied and persisted independently of it.
		/// </summary>
		internal WebGridColumnSet columnSet = null;
		internal string columnSetId = DEF_COLUMNSETID;
		internal bool isRowChecker = DEF_ISROWCHECKER;
		internal bool reservedFlag = false;
		internal bool _IsAutoWidth = DEF_ISAUTOWIDTH;
		internal FilterEditType _FilterEditType = DEF_FILTEREDITTYPE;
		internal HyperlinkTarget _HyperlinkTarget = DEF_HYPERLINKTARGET;
		internal bool _ButtonAutoPostback = DEF_BUTTONAUTOPOSTBACK;
		internal PostbackMode _ButtonPostbackMode = DEF_BUTTONPOSTBACKMODE;
		internal string _HiddenDataMember = DEF_HIDDENDATAMEMBER;
		private Unit _MaxHeight = Unit.Empty;
		internal string _ImageFormatString = DEF_IMAGEFORMATSTRING;
		internal string _HyperlinkDisplayText = DEF_HYPERLINKDISPLAYTEXT;
		internal string _HyperlinkFormatString = DEF_HYPERLINKFORMATSTRING;
		internal string _CustomEditorName = DEF_CUSTOMEDITORNAME;
		internal string _CustomEditorServerId = DEF_CUSTOMEDITORSERVERID;
		internal string _CustomEditorProperties = DEF_CUSTOMEDITORPROPERTIES;
		internal string _WebComboID = "";
		/// <summary>
		/// Backing field of the overridden Name. It starts empty, and the DataMember setter fills
		/// it from the first non-empty data member while it is still empty.
		/// </summary>
		internal string name = "";

		/// <summary>
		/// Initializes a new instance of the WebGridColumn class.
		/// </summary>
		public WebGridColumn(): base() {

		}
		
		/// <summary>
		/// Initializes a new instance of the WebGridColumn class.
		/// </summary>
		/// <param name="name">The column name.</param>
		/// <param name="caption">The text displayed in the column header.</param>
		public WebGridColumn(string name, string caption) {
			// This constructor takes no data member and marks the column unbound.
			// buildColumnSelectContent therefore returns an empty filter for it until Bound is set
			// to true.
			this.name = name;
			this.caption = caption;
			this.bound = false;
		}

		/// <summary>
		/// Initializes a new instance of the WebGridColumn class.
		/// </summary>
		/// <param name="name">The column name.</param>
		/// <param name="dataMember">The name of the data column in the DataTable.</param>
		/// <param name="caption">The text displayed in the column header.</param>
		public WebGridColumn(string name, string dataMember, string caption) {
			// The fields are assigned directly, so the DataMember setter's caption and name
			// filling does not run: an empty caption passed here stays empty. Bound keeps its
			// default of true.
			this.name = name;
			this.caption = caption;
			this.dataMember = dataMember;
		}

		/// <summary>
		/// Initializes a new instance of the WebGridColumn class.
		/// </summary>
		/// <param name="name">The column name.</param>
		/// <param name="dataMember">The name of the data column in the DataTable.</param>
		/// <param name="caption">The text displayed in the column header.</param>
		/// <param name="width">The Width, in pixels or shorthand percentage (xx%), of column. For example, 60 or "60px" correspond to 60 pixels; "20%" corresponds to 20% of the client browser width. The Width property for a column can also be auto to specify automatic expansion when needed to fill the remaining width of the WebGrid object. Each WebGrid object can have only one column that has its Width set to be expandable with the auto specification.</param>
		public WebGridColumn(string name, string dataMember, string caption, Unit width) {
			this.name = name;
			this.caption = caption;
			this.dataMember = dataMember;
			// The Unit is stored as given, with no check against other columns in the collection.
			this._Width = width;
		}
		
		//NEW WAY OF CREATING A WEBGRID COLUMN THROUGH PARAMETRIC CONSTRUCTOR
		public WebGridColumn(string name, string dataMember, string caption, Unit width, ColumnType columnType, EditType editType, string dataFormatString) {
			this.name = name;
			this.caption = caption;
			this.dataMember = dataMember;
			this._Width = width;
			// ColumnType and EditType go through their properties, which are plain assignments.
			// dataFormatString is written straight to the field.
			this.ColumnType = columnType;
			this.EditType = editType;
			this.dataFormatString = dataFormatString;
		}

		/// <summary>
		/// Gets or sets the WebCombo.NET(tm) instance associated with this column.
		/// </summary>
		[DefaultValue(""), Editor(typeof(NorroRa.WebUI.WebGrid.WebComboEditor), typeof(UITypeEditor)), Description("Gets or sets the WebCombo.NET(tm) instance associated with this column."), NotifyParentProperty(true)]
		public string WebComboID {
			get {
				return this._WebComboID;
			}
			set {
				this._WebComboID = value;
			}
		}

		/// <summary>
		/// Gets the attribute name.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Name {
			get {
				return this.name;
			}
			set {
				// A plain assignment with no other effect. CopyFrom and the deserialization
				// constructor both write the name through this setter.
				this.name = value;
			}
		}
		
		/// <summary>
		/// Gets the (client) WebGrid object to which this column belongs.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebGridTable Table {
			get {
				// Returns the table handed to setParentTable or copied by CopyFrom, and null
				// before that. ButtonStyleRule, HyperlinkStyleRule and FooterStyleRule dereference
				// it without a null check, so the column must be attached before they are read.
				return __Table;
			}
		}
				
		/// <summary>
		/// Gets or sets the aggregate function which result will be shown in total rows or group total rows for a column.
		/// </summary>
		[DefaultValue(DEF_AGGREGATEFUNCTION), Description("Gets or sets the aggregate function which result will be shown in total rows or group total rows for a column."), NotifyParentProperty(true)]
		public AggregateFunctions AggregateFunction {
			get {
				return _AggregateFunction;
			}
			set {
				_AggregateFunction = value;
			}
		}

		/// <summary>
		/// Gets or sets the default button's text of column which ColumnType is Button.
		/// </summary>
		[DefaultValue(DEF_BUTTONTEXT), Description("Gets or sets the default button's text of column which ColumnType is Button."), NotifyParentProperty(true)]
		public string ButtonText {
			get {
				return buttonText;
			}
			set {
				buttonText = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether users can group columns from within WebGrid.
		/// </summary>
		[DefaultValue(DEF_ALLOWGROUPING), Description("Specifies whether or not to allow users group columns from within WebGrid."), NotifyParentProperty(true)]
		public Grouping AllowGrouping {
			get {
				return _AllowGrouping;
			}
			set {
				_AllowGrouping = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether users can resize a column.
		/// </summary>
		[DefaultValue(DEF_ALLOWSIZING), Description("Specifies whether or not to allow users resize the column's width."), NotifyParentProperty(true)]
		public ColumnSizing AllowSizing {
			get {
				return columnSizing;
			}
			set {
				columnSizing = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether users can sort columns from within WebGrid.
		/// </summary>
		[DefaultValue(DEF_ALLOWSORTING), Description("Specifies whether or not to allow users sort columns from within WebGrid."), NotifyParentProperty(true)]
		public Sorting AllowSorting {
			get {
				return sorting;
			}
			set {
				sorting = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether the column is bound to a DataSource.
		/// </summary>
		[DefaultValue(DEF_BOUND), Description("Specifies whether the column is bound to the DataColumn of DataSource."), NotifyParentProperty(true)]
		public bool Bound {
			get {
				return bound;
			}
			set {
				bound = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the style applied to the cells of this column.
		/// </summary>
		[DefaultValue(null), PersistenceMode(PersistenceMode.InnerProperty), TypeConverterAttribute(typeof(ExpandableObjectConverter)), Description("Gets or sets the style applied to the cells of this column."), NotifyParentProperty(true)]
		public WebGridFormatStyle CellStyle {
			get {
				// Creates an empty style lazily, so this getter never returns null. Reading it, as
				// IsCellStyleSet does, leaves an empty style object behind in the field.
				if (cellStyle == null) {
					cellStyle = new WebGridFormatStyle();
				}
				return cellStyle;
			}
			set {
				this.cellStyle = value;
			}
		}
		
		
		/// <summary>
		/// Gets or sets the name of the data column for which its data value will be displayed.
		/// </summary>
		[DefaultValue(DEF_DATAMEMBER), Editor(typeof(NorroRa.WebUI.WebGrid.DataFieldEditor), typeof(UITypeEditor)), Description("Gets or sets the name of the data column for which its data value will be displayed."), NotifyParentProperty(true)]
		public string DataMember {
			get {
				return dataMember;
			}
			set {
				dataMember = value;

				// Fills the caption from the data member only while the caption still equals the
				// empty default. On a fresh column, DataMember = "Price" sets Caption to "Price".
				// A later DataMember = "Cost" keeps Caption as "Price", because the caption is no
				// longer empty.
				if(caption == DEF_CAPTION) {
					caption = value;
				}

				// In the same way, this names the column after its first non-empty data member
				// when Name is null or empty. An existing name is never replaced here.
				if (dataMember != "" && ((this.Name == null) || (this.Name == ""))) {
					this.Name = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the default value of the column when new row is added.
		/// </summary>
		[DefaultValue(DEF_DEFAULTVALUE), Description("Gets or sets the default value of the column when new row is added."), NotifyParentProperty(true)]
		public string DefaultValue {
			get {
				return defaultValue;
			}
			set {
				defaultValue = value;
			}
		}


		/// <summary>
		/// Gets or sets the text displayed in the column's heading area.
		/// </summary>
		[DefaultValue(DEF_CAPTION), Description("Gets or sets the text displayed in the column's heading area."), NotifyParentProperty(true)]
		public string Caption {
			get {
				return caption;
			}
			set {
				caption = value;
			}
		}
				
		/// <summary>
		/// Gets or sets the text displayed in a group row when the value grouped is an empty string or null.
		/// </summary>
		[DefaultValue(DEF_GROUPEMPTYSTRING), Description("Gets or sets the text displayed in a group row when the value grouped is an empty string or null."), NotifyParentProperty(true)]
		public string GroupEmptyString {
			get {
				return groupEmptyString;
			}
			set {
				groupEmptyString = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the string format for the group row's value.
		/// </summary>
		[DefaultValue(DEF_GROUPROWVALUEFORMATSTRING), Description("Gets or sets the string format for the group row's value."), NotifyParentProperty(true)]
		public string GroupRowValueFormatString {
			get {
				return _GroupRowValueFormatString;
			}
			set {
				_GroupRowValueFormatString = value;
			}
		}

		/// <summary>
		/// Gets or sets the string format for the groupRow's info.
		/// </summary>
		[DefaultValue(DEF_GROUPROWINFOFORMAT), Description("Gets or sets the string format for the groupRow's info."), NotifyParentProperty(true)]
		public string GroupRowInfoFormat {
			get {
				return groupRowInfoFormat;
			}
			set {
				groupRowInfoFormat = value;
			}
		}

		
		/// <summary>
		/// Gets or sets the edit control for the column.
		/// </summary>
		[DefaultValue(DEF_EDITTYPE), Description("Gets or sets the edit control for the column."), NotifyParentProperty(true)]
		public EditType EditType {
			get {
				return this.editType;
			}
			set {
				this.editType = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a value that determines how groups should be calculated.
		/// </summary>
		[DefaultValue(DEF_GROUPINTERVAL), Description("Gets or sets a value that determines how groups should be calculated."), NotifyParentProperty(true)]
		public GroupInterval GroupInterval {
			get {
				return this.groupInterval;
			}
			set {
				this.groupInterval = value;
			}
		}

		/// <summary>
		/// Gets or sets the style applied to the row.
		/// </summary>
		[DefaultValue(null), PersistenceMode(PersistenceMode.InnerProperty), TypeConverterAttribute(typeof(ExpandableObjectConverter)), Description("Gets or sets the style applied to the row."), NotifyParentProperty(true)]
		public WebGridFormatStyle HeaderStyle {
			get {
				// Same lazy creation as CellStyle: the getter always returns an object, and the
				// field stays null until the first read.
				if (headerStyle == null) {
					headerStyle = new WebGridFormatStyle();
				}
				return headerStyle;
			}
			set {
				this.headerStyle = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the image that will be displayed in column heading's area, before the Caption.
		/// </summary>
		[DefaultValue(DEF_HEADERIMAGE), Description("Gets or sets the image that will be displayed in column heading's area, before the Caption."), NotifyParentProperty(true)]
		public string HeaderImage {
			get {
				return headerImage;
			}
			set {
				headerImage = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the type of the column.
		/// </summary>
		[DefaultValue(DEF_COLUMNTYPE), Description("Gets or sets the type of the column."), NotifyParentProperty(true)]
		public ColumnType ColumnType {
			get {
				return this.columnType;
			}
			set {
				this.columnType = value;
			}
		}

		/// <summary>
		/// Internal, yet it carries designer attributes. It is persisted as the Selectable entry,
		/// and it is reset and copied like the public properties.
		/// </summary>
		[NotifyParentProperty(true), Description(""), DefaultValue(DEF_ISSELECTABLE)]
		internal bool Selectable {
			get {
				return selectable;
			}
			set {
				selectable = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the tool tip text that will be displayed when users hover on column heading's area.
		/// </summary>
		[DefaultValue(DEF_HEADERTOOLTIP), Description("Gets or sets the tool tip text that will be displayed when users hover on column heading's area."), NotifyParentProperty(true)]
		public string HeaderTooltip {
			get {
				return headerTooltip;
			}
			set {
				headerTooltip = value;
			}
		}
		
		/// <summary>
		/// Internal like Selectable. It is persisted as HideWhenGrouped only when it differs from
		/// HideColumns.Default.
		/// </summary>
		[Description(""), DefaultValue(DEF_HIDESTATE), NotifyParentProperty(true)]
		internal HideColumns HideWhenGrouped {
			get {
				return hideWhenGrouped;
			}
			set {
				hideWhenGrouped = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the image filename that will be displayed in cells that belong to this column.
		/// </summary>
		[DefaultValue(DEF_CELLIMAGE), Description("Gets or sets the image filename that will be displayed in cells that belong to this column."), NotifyParentProperty(true)]
		public string CellImage {
			get {
				return cellImage;
			}
			set {
				cellImage = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the text that will be displayed when a cell value is null or System.DBNull.
		/// </summary>
		[DefaultValue(DEF_NULLTEXT), Description("Gets or sets the text that will be displayed when a cell value is null or System.DBNull."), NotifyParentProperty(true)]
		public string NullText {
			get {
				return nullText;
			}
			set {
				nullText = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the column will be shown in Select Columns menu.
		/// </summary>
		[DefaultValue(DEF_SHOWINSELECTCOLUMNS), Description("Specifies whether the column will be shown in Select Columns menu."), NotifyParentProperty(true)]
		public SelectColumns ShowInSelectColumns {
			get {
				return showInSelectColumns;
			}
			set {
				showInSelectColumns = value;
			}
		}
		
		/// <summary>
		/// Gets whether the column is grouped.
		/// </summary>
		[DefaultValue(DEF_ISGROUPED), Description("Gets whether the column is grouped."), NotifyParentProperty(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public bool IsGrouped {
			get {
				return isGrouped;
			}
			set {
				isGrouped = value;
			}
		}
		
				
		/// <summary>
		/// Gets whether the column is sorted.
		/// </summary>
		[DefaultValue(DEF_ISSORTED), Description("Gets whether the column is grouped."), NotifyParentProperty(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public bool IsSorted {
			get {
				return _IsSorted;
			}
			set {
				_IsSorted = value;
			}
		}

		/// <summary>
		/// Gets or sets the Position of the column.
		/// </summary>
		[DefaultValue(DEF_POSITION), Description("Gets or sets the Position of the column."), NotifyParentProperty(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Position {
			get {
				return position;
			}
			set {
				position = value;
			}
		}

		/// <summary>
		/// Gets or sets the sort key field for SortedColumn.
		/// </summary>
		[DefaultValue(DEF_SORTKEYFIELD), Description("Gets or sets the sort key field for SortedColumn."), Editor(typeof(NorroRa.WebUI.WebGrid.DataFieldEditor), typeof(UITypeEditor)), NotifyParentProperty(true)]
		public string SortKeyField {
			get {
				return sortKeyField;
			}
			set {
				sortKeyField = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the filter key field for WebGridFilter object.
		/// </summary>
		[DefaultValue(DEF_FILTERKEYFIELD), Description("Gets or sets the filter key field for WebGridFilter object."), Editor(typeof(NorroRa.WebUI.WebGrid.DataFieldEditor), typeof(UITypeEditor)), NotifyParentProperty(true)]
		public string FilterKeyField {
			get {
				return filterKeyField;
			}
			set {
				filterKeyField = value;
			}
		}
		
		/// <summary>
		/// Gets the column's sort order if the column is sorted and exist in SortColumns collection.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), DefaultValue(DEF_PRESERVESORTORDER), Description("Gets the column's sort order if the column is sorted and exist in SortColumns collection."), NotifyParentProperty(true)]
		public SortOrder SortOrder {
			get {
				return sortOrder;
			}
			set {
				sortOrder = value;
			}
		}
		
		/// <summary>
		/// Gets or sets whether the column will be rendered.
		/// </summary>
		[DefaultValue(DEF_VISIBLE), Description("Gets or sets whether the column will be rendered."), NotifyParentProperty(true)]
		public bool Visible {
			get {
				return visible;
			}
			set {
				visible = value;
			}
		}

		/// <summary>
		/// Gets or sets the width of the column in Unit.
		/// </summary>
		[DefaultValue(typeof(Unit),""), Description("Gets or sets the width of the column in Unit."), NotifyParentProperty(true)]
		public Unit Width {
			get {
				// Stored as given. Setting IsRowChecker to true replaces an empty width, or one
				// whose numeric value is 100, with 25px. Clearing IsRowChecker sets 100px.
				return _Width;
			}
			set {
				_Width = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the data type of the column.
		/// </summary>
		[DefaultValue(DEF_DATATYPE), Description("Gets or sets the data type of the column."), NotifyParentProperty(true), EditorBrowsable(EditorBrowsableState.Never)]
		public string DataType {
			get {
				return dataType;
			}
			set {
				dataType = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the maximum length of the TextBox Edit control.
		/// </summary>
		[DefaultValue(DEF_MAXLENGTH), Description("Gets or sets the maximum length of the TextBox Edit control."), NotifyParentProperty(true)]
		public int TextboxMaxlength {
			get {
				return this.textboxMaxlength;
			}
			set {
				this.textboxMaxlength = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the style applied to the column's footer.
		/// </summary>
		[DefaultValue(null), PersistenceMode(PersistenceMode.InnerProperty), TypeConverterAttribute(typeof(ExpandableObjectConverter)), Description("Gets or sets the style applied to the column's footer."), NotifyParentProperty(true)]
		public WebGridFormatStyle FooterStyle {
			get {
				// Created on first read. FooterStyleRule reads this getter, so asking for the
				// footer rule creates an empty footer style if none existed.
				if (footerStyle == null) {
					footerStyle = new WebGridFormatStyle();
				}
				return footerStyle;
			}
			set {
				footerStyle = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the text that will be displayed in column's footer.
		/// </summary>
		[DefaultValue(DEF_FOOTERTEXT), Description("Gets or sets the text that will be displayed in column's footer."), NotifyParentProperty(true)]
		public string FooterText {
			get {
				return footerText;
			}
			set {
				footerText = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the WebValueList object of the column.
		/// </summary>
		[DefaultValue(null), Description("Gets or sets the WebValueList object of the column."), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebValueList ValueList {
			get {
				// On first read, builds a value list that points back to this column. If a parent
				// table is already attached, the list also points to that table's grid through its
				// layout. A list created before setParentTable gets no owner grid here.
				if (valueList == null) {
					valueList = new WebValueList();
					if (__Table != null) {
						valueList.OwnerGrid = __Table.layout.Grid;
					}
					valueList.BoundColumn = this;
				}
				return valueList;
			}
			set {
				valueList = value;
			}
		}

		/// <summary>
		/// Gets or sets custom data associated for this column.
		/// </summary>
		[DefaultValue(DEF_TAG), Description("Gets or sets custom data associated for this column."), NotifyParentProperty(true)]
		public string Tag {
			get {
				return tag;
			}
			set {
				tag = value;
			}
		}
		
		
		/// <summary>
		/// The style of button object of Button Column.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), TypeConverterAttribute(typeof(ExpandableObjectConverter)), DefaultValue(null), Description("The style of button object of Button Column."), NotifyParentProperty(true)]
		public WebGridFormatStyle ButtonStyle {
			get {
				// Created lazily. ButtonStyleRule reads it through this getter, so the first rule
				// request creates an empty button style.
				if (buttonStyle == null) {
					buttonStyle = new WebGridFormatStyle();
				}
				return buttonStyle;
			}
			set {
				buttonStyle = value;
			}
		}

		/// <summary>
		/// Gets the filter text string of this column.
		/// </summary>
		[DefaultValue(DEF_FILTERTEXT), Description("Gets the filter text string of this column."), NotifyParentProperty(true), EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string FilterText {
			get {
				return filterText;
			}
			set {
				// buildColumnSelectContent also writes through this setter. It does so when it
				// normalises date text and when it replaces unparsable numeric text with "0".
				filterText = value;
			}
		}
		
		/// <summary>
		/// Gets the filter type of this column.
		/// </summary>
		[DefaultValue(DEF_FILTERTYPE), Description("Gets the filter type of this column."), NotifyParentProperty(true), EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ColumnFilterType FilterType {
			get {
				return filterType;
			}
			set {
				// buildColumnSelectContent writes its mapped filter type back through here. For
				// example, Like becomes EqualTo on a non-string column and stays that way.
				filterType = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the information text shown while a cell of this column is edited.
		/// </summary>
		[DefaultValue(""), Description("The information text shown while a cell of this column is edited."), NotifyParentProperty(true)]
		public string EditInfoText { get; set; } = "";

		/// <summary>
		/// Gets or sets the image shown beside the edit information text.
		/// </summary>
		[DefaultValue(""), Description("The image shown beside the edit information text."), NotifyParentProperty(true)]
		public string EditInfoImage { get; set; } = "";

		/// <summary>
		/// Gets or sets whether a value is required in this column's cells.
		/// </summary>
		[DefaultValue(false), Description("Specifies whether a value is required in this column's cells."), NotifyParentProperty(true)]
		public bool InputRequired { get; set; }

		/// <summary>
		/// Gets or sets the error text shown when a required value is missing.
		/// </summary>
		[DefaultValue(""), Description("The error text shown when a required value is missing."), NotifyParentProperty(true)]
		public string InputRequiredErrorText { get; set; } = "";

		/// <summary>
		/// Gets or sets whether the column sorts by the value list's text instead of the cell values.
		/// </summary>
		[DefaultValue(false), Description("Specifies whether the column sorts by the value list's text."), NotifyParentProperty(true)]
		public bool UseValueListForSorting { get; set; }

		/// <summary>
		/// Gets or sets whether cells that belong to this column can display multiple lines of data.
		/// </summary>
		[DefaultValue(DEF_ALLOWMULTILINE), Description("Specifies whether cells that belong to this column can display multiple lines of data."), NotifyParentProperty(true)]
		public bool AllowMultiLine {
			get {
				return allowMultiLine;
			}
			set {
				allowMultiLine = value;
			}
		}

		/// <summary>
		/// Gets or sets the format to use when rendering values.
		/// </summary>
		[DefaultValue(DEF_DATAFORMATSTRING), Description("Gets or sets the format to use when rendering values."), NotifyParentProperty(true)]
		public string DataFormatString {
			get {
				return dataFormatString;
			}
			set {
				dataFormatString = value;
			}
		}

		/// <summary>
		/// Specifies the default text of this column when new row is added.
		/// </summary>
		[DefaultValue(DEF_DEFAULTTEXT), Description("Specifies the default text of this column when new row is added."), NotifyParentProperty(true)]
		public string DefaultText {
			get {
				return defaultText;
			}
			set {
				defaultText = value;
			}
		}

		/// <summary>
		/// Resolves the style rule for this column's buttons. A column whose ButtonStyle is not
		/// empty gets its own rule; otherwise the table-wide ButtonCellStyle is returned as is.
		/// </summary>
		internal StyleDefinition ButtonStyleRule {
			get {
				WebGridFormatStyle _fStyleCopy = new WebGridFormatStyle();
				WebGridFormatStyle _fStyle = _fStyleCopy;
				StyleDefinition _xStyle = new StyleDefinition();
				string _fClassName = "";

				// IsEmpty() on the lazily created style decides the branch. A column whose button
				// style reports empty falls through to the table rule.
				if (!ButtonStyle.IsEmpty()) {
					_fStyle = ButtonStyle;

					// The class name joins the table and column names: table "Orders" and column
					// "Price" give "Button-Orders-Price". UseParent is false in this branch.
					_fClassName = "Button-" + Table.Name + "-" + this.Name;
					_xStyle.UseParent = false;

					_xStyle.ClassName = _fClassName;
					_xStyle.Style = _fStyle;
					
					return _xStyle;
				}

				return Table.ButtonCellStyle;
			}
		}

		/// <summary>
		/// Picks the hyperlink rule for the column's table, not for the column. When the table's
		/// HyperlinkStyle is empty, it falls back to the layout's HyperlinkStyle under the shared
		/// class "HyperLink" with UseParent true. Otherwise it uses the table's style under
		/// "HyperLink-" plus the table name, with UseParent false. No column property is read, so
		/// every column of one table gets the same rule.
		/// </summary>
		internal StyleDefinition HyperlinkStyleRule {
			get {
				WebGridFormatStyle _fStyleCopy = new WebGridFormatStyle();
				WebGridFormatStyle _fStyle = _fStyleCopy;
				StyleDefinition _xStyle = new StyleDefinition();
				string _fClassName = "";

				if (Table.HyperlinkStyle.IsEmpty()) {
					_fStyle = Table.layout.HyperlinkStyle;

					_fClassName = "HyperLink";
					_xStyle.UseParent = true;
				}
				else {
					_fStyle = Table.HyperlinkStyle;

					_fClassName = "HyperLink-" + Table.Name;
					_xStyle.UseParent = false;
				}
				_xStyle.ClassName = _fClassName;
				_xStyle.Style = _fStyle;
				
				return _xStyle;
			}
		}

		/// <summary>
		/// Mirrors ButtonStyleRule for footers. A non-empty FooterStyle yields a rule with class
		/// "Footer-" plus table and column names, such as "Footer-Orders-Price", and UseParent
		/// false. Otherwise the table's FooterCellStyle is returned.
		/// </summary>
		internal StyleDefinition FooterStyleRule {
			get {
				if (!FooterStyle.IsEmpty()) {
					WebGridFormatStyle _fStyleCopy = new WebGridFormatStyle();
					WebGridFormatStyle _fStyle = _fStyleCopy;
					_fStyle = FooterStyle;

					string _fClassName = "Footer-" + Table.Name + "-" + this.Name;
					StyleDefinition _xStyle = new StyleDefinition();
					_xStyle.UseParent = false;

					_xStyle.ClassName = _fClassName;
					_xStyle.Style = _fStyle;

					return _xStyle;
				}
				return Table.FooterCellStyle;
			}
		}
		
		
		/// <summary>
		/// Gets or sets associated WebGridColumnSet instance of this column.
		/// </summary>
		[DefaultValue(null), Description(""), NotifyParentProperty(true), EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebGridColumnSet ColumnSet {
			get {
				// Creates an empty column set on first read. IsColumnSetSet reads it through here,
				// so persisting a column creates one.
				if (columnSet == null) {
					columnSet = new WebGridColumnSet();
				}
				return columnSet;
			}
			set {
				columnSet = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the columnSet's unique identifier.
		/// </summary>
		[DefaultValue(DEF_COLUMNSETID), Description(""), NotifyParentProperty(true), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public string ColumnSetID {
			get {
				return columnSetId;
			}
			set {
				columnSetId = value;
			}
		}
		
		/// <summary>
		/// Gets or sets whether this column should act as row checker.
		/// </summary>
		[DefaultValue(DEF_ISROWCHECKER), Description("Gets or sets whether this column should act as row checker."), NotifyParentProperty(true)]
		public bool IsRowChecker {
			get {
				return isRowChecker;
			}
			set {
				// Only a real change does work. Turning the flag on first scans the collection and
				// refuses a second row checker. It then reshapes the column into a checkbox:
				// narrow width, no grouping, sizing, sorting or Select Columns entry, unbound and
				// not editable. Turning it off restores text-column settings. Setting the current
				// value again is a plain assignment with no side effects.
				if (isRowChecker != value) {
					if (value) {
						WebGridColumnCollection _wColumns;
						bool _IsThere = false;
						string _ExistingRowChecker = "";

						// Collection comes from the base class and is cast to
						// WebGridColumnCollection; when it is null, no scan happens. This column
						// is part of the scan, but its own flag is still false here, so it never
						// matches itself.
						if (Collection != null) {
							_wColumns = (WebGridColumnCollection)(Collection);
							foreach(WebGridColumn _Col in _wColumns) {
								if (_Col.IsRowChecker) {
									_IsThere = true;
									_ExistingRowChecker = _Col.Name;
									break;
								}
							}
						}

						if (_IsThere) {
							// Thrown before any state changes, so a rejected call leaves this
							// column as it was. The message names the column that already holds
							// the flag.
							throw new Exception("Only 1 rowchecker column is allowed per table. Column that currently has IsRowChecker set to True is '" + _ExistingRowChecker + "'.");
						}

						isRowChecker = value;

						if (isRowChecker) {
							// Only a width that is empty, or whose numeric value is 100, is
							// narrowed to 25px. The unit type does not matter, so 100% counts too.
							// Any other explicit width is kept.
							if (Width.Value == 100 || Width.IsEmpty) {
								Width = new Unit("25px");
							}
							// Each of these is a plain property write. Nothing later holds them
							// fixed, so other setters can change them back while the flag stays
							// true.
							this.ShowInSelectColumns = SelectColumns.No;
							this.AllowGrouping = Grouping.No;
							this.AllowSizing = ColumnSizing.No;
							this.AllowSorting = Sorting.No;
							this.Bound = false;
							this.EditType = NorroRa.WebUI.WebGrid.EditType.NoEdit;
							this.ColumnType = NorroRa.WebUI.WebGrid.ColumnType.CheckBox;
						}
					}
					else {
						// The off branch writes an explicit 100px width, which IsWidthSet then
						// reports as set. The flag itself is cleared last, after these settings.
						this.ColumnType = NorroRa.WebUI.WebGrid.ColumnType.Text;
						Width = new Unit("100px");
						this.AllowSorting = Sorting.Default;
						this.Bound = true;
						this.EditType = NorroRa.WebUI.WebGrid.EditType.TextBox;
						// SelectColumns.Default differs from the DEF_SHOWINSELECTCOLUMNS value
						// Yes. After the flag is cleared, IsShowInSelectColumnsSet is therefore
						// true and GetObjectData writes that entry.
						this.ShowInSelectColumns = SelectColumns.Default;
						this.AllowGrouping = Grouping.Default;
						this.AllowSizing = ColumnSizing.Default;
						isRowChecker = value;
					}
				}
				else {
					isRowChecker = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets whether this column is an auto width column.
		/// </summary>
		[DefaultValue(DEF_ISAUTOWIDTH), Description("Gets or sets whether this column is an auto width column."), NotifyParentProperty(true)]
		public bool IsAutoWidth {
			get {
				return _IsAutoWidth;
			}
			set {
				// Follows the same one-per-collection rule as IsRowChecker, but without side
				// effects. Turning it on scans the collection and throws if another column already
				// has it. Turning it off, or setting the current value, just assigns.
				if (_IsAutoWidth != value) {
					if (value) {
						WebGridColumnCollection _wColumns;
						bool _IsThere = false;
						string _ExistingAutoWidth = "";

						if (Collection != null) {
							_wColumns = (WebGridColumnCollection)(Collection);
							foreach(WebGridColumn _Col in _wColumns) {
								if (_Col.IsAutoWidth) {
									_IsThere = true;
									_ExistingAutoWidth = _Col.Name;
									break;
								}
							}
						}

						if (_IsThere) {
							// Thrown before the field changes, so this column's flag stays false.
							throw new Exception("Only 1 autowidth's column is allowed per table. Column that currently has autowidth is '" + _ExistingAutoWidth + "'.");
						}
						else {
							_IsAutoWidth = value;
						}
					}
					else {
						_IsAutoWidth = value;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the filter edit type for this column
		/// </summary>
		[DefaultValue(DEF_FILTEREDITTYPE), Description("Gets or sets the filter edit type for this column."), NotifyParentProperty(true)]
		public FilterEditType FilterEditType {
			get {
				return _FilterEditType;
			}
			set {
				_FilterEditType = value;
			}
		}

		/// <summary>
		/// Gets or sets the target of this hyperlink column.
		/// </summary>
		[DefaultValue(DEF_HYPERLINKTARGET), Description("Gets or sets the target of this hyperlink column."), NotifyParentProperty(true)]
		public HyperlinkTarget HyperlinkTarget {
			get {
				return _HyperlinkTarget;
			}
			set {
				_HyperlinkTarget = value;
			}
		}

		/// <summary>
		/// Gets or sets whether postback should be automatically performed on button click.
		/// </summary>
		[DefaultValue(DEF_BUTTONAUTOPOSTBACK), Description("Gets or sets whether postback should be automatically performed on button click."), NotifyParentProperty(true)]
		public bool ButtonAutoPostback {
			get {
				return _ButtonAutoPostback;
			}
			set {
				_ButtonAutoPostback = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the postback should be performed by using OnTheFly or FullPagePostback mode when a button is clicked.
		/// </summary>
		[DefaultValue(DEF_BUTTONPOSTBACKMODE), Description("Gets or sets whether the postback should be performed by using OnTheFly or FullPagePostback mode when a button is clicked."), NotifyParentProperty(true)]
		public PostbackMode ButtonPostbackMode {
			get {
				return _ButtonPostbackMode;
			}
			set {
				_ButtonPostbackMode = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the hidden data member to be rendered along with this column.
		/// </summary>
		[DefaultValue(DEF_HIDDENDATAMEMBER), Description("Gets or sets the hidden data member to be rendered along with this column."), Editor(typeof(NorroRa.WebUI.WebGrid.DataFieldEditor), typeof(UITypeEditor)), NotifyParentProperty(true)]
		public string HiddenDataMember {
			get {
				return _HiddenDataMember;
			}
			set {
				_HiddenDataMember = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the maximum height for this column.
		/// </summary>
		[DefaultValue(typeof(Unit),""), Description("Gets or sets the maximum height for this column."), NotifyParentProperty(true)]
		public Unit MaxHeight {
			get {
				return _MaxHeight;
			}
			set {
				_MaxHeight = value;
			}
		}

		/// <summary>
		/// Gets or sets the formatting string used to render the image's src.
		/// </summary>
		[DefaultValue(DEF_IMAGEFORMATSTRING), Description("Gets or sets the formatting string used to render the image's src."), NotifyParentProperty(true)]
		public string ImageFormatString {
			get {
				return _ImageFormatString;
			}
			set {
				_ImageFormatString = value;
			}
		}

		/// <summary>
		/// Gets or sets the text used for the hyperlink's display.
		/// </summary>
		[DefaultValue(DEF_HYPERLINKDISPLAYTEXT), Description("Gets or sets the text used for the hyperlink's display."), NotifyParentProperty(true)]
		public string HyperlinkDisplayText {
			get {
				return _HyperlinkDisplayText;
			}
			set {
				_HyperlinkDisplayText = value;
			}
		}

		/// <summary>
		/// Gets or sets the formatting string used for rendering the Hyperlink's display with a parameter.
		/// </summary>
		[DefaultValue(DEF_HYPERLINKFORMATSTRING), Description(""), NotifyParentProperty(true)]
		public string HyperlinkFormatString {
			get {
				return _HyperlinkFormatString;
			}
			set {
				_HyperlinkFormatString = value;
			}
		}
				
		/// <summary>
		/// Gets or sets the custom editor object name to be used for edit operation.
		/// </summary>
		[DefaultValue(DEF_CUSTOMEDITORNAME), Description(""), Editor(typeof(NorroRa.WebUI.WebGrid.CustomEditorNameEditor), typeof(UITypeEditor)), NotifyParentProperty(true)]
		public string CustomEditorName {
			get {
				return _CustomEditorName;
			}
			set {
				_CustomEditorName = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the page's custom editor object's server Id.
		/// </summary>
		[DefaultValue(DEF_CUSTOMEDITORSERVERID), Description(""), Editor(typeof(NorroRa.WebUI.WebGrid.CustomEditorEditor), typeof(UITypeEditor)), NotifyParentProperty(true)]
		public string CustomEditorServerId {
			get {
				return _CustomEditorServerId;
			}
			set {
				_CustomEditorServerId = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the string value which will be sent to the custom editor to customize it.
		/// </summary>
		[DefaultValue(DEF_CUSTOMEDITORPROPERTIES), Description(""), NotifyParentProperty(true)]
		public string CustomEditorProperties {
			get {
				return _CustomEditorProperties;
			}
			set {
				_CustomEditorProperties = value;
			}
		}

		/// <summary>
		/// Both overloads forward to buildColumnSelectContent. The parameterless one passes false,
		/// so a column with empty FilterText yields an empty string unless its FilterType is one of
		/// the null or empty tests.
		/// </summary>
		internal string getColumnSelectContent() {
			return buildColumnSelectContent(false);
		}

		internal string getColumnSelectContent(bool ShowEmptyFilterRows) {
			return buildColumnSelectContent(ShowEmptyFilterRows);
		}

		/// <summary>
		/// Builds this column's filter condition as a System.Data filter expression with bracketed
		/// column names, or returns "" when there is nothing to filter. It decides whether to
		/// filter, chooses the target column and type (the FilterKeyField column when given) and
		/// picks a quote character. Next it adjusts the filter type and date text for non-string
		/// data. Finally it emits a Between, null, empty or comparison clause. Several steps
		/// overwrite FilterType and FilterText on the column, so calling it changes the column's
		/// filter state.
		/// </summary>
		internal string buildColumnSelectContent(bool ShowEmptyFilterRows) {
			// pColumn is simply this column, so every read and write below affects this column.
			WebGridColumn pColumn = this;
			string _strDataType = "";
			string _strDataMember = "";
			string _strQuote;
			string _opCompare;
			string _strReturn;
			bool _boCondition;

			// ShowEmptyFilterRows forces the build even when FilterText is empty. Otherwise an
			// empty FilterText stops here unless FilterType is IsNull, NotIsNull, IsEmpty or
			// NotIsEmpty, since those tests need no text.
			if (ShowEmptyFilterRows) {
				_boCondition = true;
			} else {
				_boCondition = pColumn.FilterText != "";
			}

			if (!_boCondition) {
				if (!((pColumn.FilterType == ColumnFilterType.IsNull) || (pColumn.FilterType == ColumnFilterType.NotIsNull) || (pColumn.FilterType == ColumnFilterType.IsEmpty) || (pColumn.FilterType == ColumnFilterType.NotIsEmpty))) {
					return "";
				}
			}

			// Even with ShowEmptyFilterRows true, a column whose FilterType is still NotSet, or
			// that is unbound, is dropped here. Forcing never produces a clause for such columns.
			if ((pColumn.FilterType == ColumnFilterType.NotSet) || !pColumn.Bound) {
				return "";
			}

			_opCompare = "";
			// The quote defaults to a single space, which makes numeric and boolean values appear
			// bare. The later float check relies on this space to recognise unquoted types.
			_strQuote = " ";

			// With a FilterKeyField, the column name and type come from that column of the
			// DataTable returned by DispatchDataTableFromDataSource. When no table is attached or
			// no DataTable comes back, _strDataMember stays empty and the column's own DataMember
			// and DataType are used.
			if (pColumn.FilterKeyField != "") {
				if (this.__Table != null) {
					DataTable _dtSource = this.__Table.DispatchDataTableFromDataSource();
					if (_dtSource != null) {
						DataColumn _dcKey = _dtSource.Columns[pColumn.FilterKeyField];
						if (_dcKey == null) {
							// A key field missing from the DataTable is an error, not a silent
							// fallback. The message names both the field and the DataTable.
							throw new Exception("The FilterKeyField '" + pColumn.FilterKeyField + "' can't be found in the specified DataSource (DataTable name '" + _dtSource.TableName + "').");
						}
						_strDataMember = _dcKey.ColumnName;
						// DataType.ToString() gives the full type name, such as "System.Int32",
						// which is the same form the DataType property holds. The string
						// comparisons below therefore work for both sources.
						_strDataType = _dcKey.DataType.ToString();
					}
				}
				if (_strDataMember == "") {
					_strDataType = pColumn.DataType;
					_strDataMember = pColumn.DataMember;
				}
			} else {
				_strDataType = pColumn.DataType;
				_strDataMember = pColumn.DataMember;
			}

			// Quoting by type: "System.String" and "System.Guid" use a single quote,
			// "System.DateTime" uses #, and every other type keeps the space. A date column
			// filtered on text d thus ends up as [Col] = #d#.
			if ((_strDataType == "System.String") || (_strDataType == "System.Guid")) {
				_strQuote = "'";
			} else if (_strDataType == "System.DateTime") {
				_strQuote = "#";
			}

			// For any type other than "System.String", the text-only filter types are mapped to
			// their non-text forms. Like becomes EqualTo, NotLike becomes NotEqualTo, IsEmpty
			// becomes IsNull and NotIsEmpty becomes NotIsNull. The result is written back to the
			// column's FilterType, so it persists after this call.
			if (_strDataType != "System.String") {
				if (pColumn.FilterType == ColumnFilterType.Like) {
					pColumn.FilterType = ColumnFilterType.EqualTo;
				} else if (pColumn.FilterType == ColumnFilterType.NotLike) {
					pColumn.FilterType = ColumnFilterType.NotEqualTo;
				} else if (pColumn.FilterType == ColumnFilterType.IsEmpty) {
					pColumn.FilterType = ColumnFilterType.IsNull;
				} else if (pColumn.FilterType == ColumnFilterType.NotIsEmpty) {
					pColumn.FilterType = ColumnFilterType.NotIsNull;
				}

				// Date text is normalised only when DataFormatString is set. The code first tries
				// ParseExact with that format and the grid's culture, then a plain Parse with the
				// same culture; if both fail, the text is used unchanged. This branch dereferences
				// __Table, so the column must be attached.
				if ((_strDataType == "System.DateTime") && (pColumn.DataFormatString != "")) {
					object d = null;
					try {
						d = System.DateTime.ParseExact(pColumn.FilterText, pColumn.DataFormatString, this.__Table.Layout.GetWebGridCulture());
					} catch {
						try {
							d = System.DateTime.Parse(pColumn.FilterText, this.__Table.Layout.GetWebGridCulture());
						} catch {
						}
					}
					if (d != null) {
						DateTime _dtDate = (System.DateTime) d;
						// The original text is kept in _XMLPERIOD before FilterText is
						// overwritten.
						this._XMLPERIOD = pColumn.FilterText;
						// Rewrites FilterText in invariant MM/dd/yyyy form, so a value typed in
						// the column's own format reaches the expression month first. The change
						// is stored on the column.
						pColumn.FilterText = _dtDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
					}
				}
			}

			// Maps the filter type to an operator, and any type without a case leaves _opCompare
			// empty. Between, NotBetween and the null and empty tests are completed by their own
			// branches below and do not use it.
			switch (pColumn.FilterType) {
				case ColumnFilterType.GreaterThanOrEqualTo: 
					_opCompare = ">=";
					break;
				case ColumnFilterType.GreaterThan: 
					_opCompare = ">";
					break;
				case ColumnFilterType.EqualTo: 
					_opCompare = "=";
					break;
				case ColumnFilterType.LessThanOrEqualTo: 
					_opCompare = "<=";
					break;
				case ColumnFilterType.LessThan: 
					_opCompare = "<";
					break;
				case ColumnFilterType.Like: 
					_opCompare = "like";
					break;
				case ColumnFilterType.Between: 
					_opCompare = "between";
					break;
				case ColumnFilterType.NotEqualTo: 
					_opCompare = "<>";
					break;
				case ColumnFilterType.NotLike: 
					_opCompare = "not like";
					break;
			}

			// Between and NotBetween expect FilterText shaped as "<first> and <second>". The two
			// bounds are split around the first occurrence of the lowercase text "and". Each bound
			// has its single quotes doubled and is wrapped in the type's quote characters. These
			// bounds do not pass through FilterText_Filtered.
			if ((pColumn.FilterType == ColumnFilterType.Between) || (pColumn.FilterType == ColumnFilterType.NotBetween)) {
				string FilterText_Backup = pColumn.FilterText;
				if (FilterText_Backup.IndexOf("and") <= 0) {
					// IndexOf returns -1 when "and" is missing and 0 when the text starts with it,
					// and both cases are rejected.
					throw new Exception("Between filter format: @Param1 and @Param2");
				}
				// The slice drops one character before "and", and skips "and" plus one character
				// after it. For "10 and 20", "and" is at index 3, so Parameter1 is Substring(0, 2)
				// = "10" and Parameter2 is Substring(7) = "20".
				string Parameter1 = FilterText_Backup.Substring(0, FilterText_Backup.IndexOf("and") - 1).Replace("'", "''");
				string Parameter2 = FilterText_Backup.Substring(FilterText_Backup.IndexOf("and") + 4).Replace("'", "''");

				if (pColumn.FilterType == ColumnFilterType.Between) {
					// Inclusive range. For an Int32 column Qty this gives ([Qty] >=  10  and [Qty]
					// <=  20 ), where the extra spaces come from the bare-value quote.
					_strReturn = "([" + _strDataMember + "] >= " + _strQuote + Parameter1 + _strQuote + " and " + "[" + _strDataMember + "] <= " + _strQuote + Parameter2 + _strQuote + ")";
				} else {
					// NotBetween is the complement, using strict comparisons joined by or: ([Qty]
					// <  10  or [Qty] >  20 ).
					_strReturn = "([" + _strDataMember + "] < " + _strQuote + Parameter1 + _strQuote + " or " + "[" + _strDataMember + "] > " + _strQuote + Parameter2 + _strQuote + ")";
				}
				return _strReturn;
			}

			// IsNull and NotIsNull use isnull() to replace a null cell with a type-specific
			// placeholder, then compare the result with that same placeholder. With = the clause
			// matches null cells; with <> it matches the others.
			if ((pColumn.FilterType == ColumnFilterType.IsNull) || (pColumn.FilterType == ColumnFilterType.NotIsNull)) {
				string _strNullValue;
				string _strNullCompare = "=";

				// The placeholder depends on the resolved type. Strings get a quoted word, dates
				// get a #-delimited literal, and booleans and all other types get a bare number.
				if (_strDataType == "System.String") {
					_strNullValue = "'null'";
				} else if (_strDataType == "System.Boolean") {
					_strNullValue = "2";
				} else if (_strDataType == "System.DateTime") {
					_strNullValue = "#1/1/1980#";
				} else {
					_strNullValue = "-9999";
				}

				if (pColumn.FilterType == ColumnFilterType.NotIsNull) {
					_strNullCompare = "<>";
				}

				// For a string column Name with IsNull, this gives (isnull([Name], 'null') =
				// 'null').
				_strReturn = "(isnull([" + _strDataMember + "], " + _strNullValue + ") " + _strNullCompare + " " + _strNullValue + ")";
				return _strReturn;
			}

			// IsEmpty and NotIsEmpty reach this point only for string data, because the mapping
			// step above turned them into IsNull and NotIsNull for every other type.
			if ((pColumn.FilterType == ColumnFilterType.IsEmpty) || (pColumn.FilterType == ColumnFilterType.NotIsEmpty)) {
				string _strEmptyCompare = "=";
				if (pColumn.FilterType == ColumnFilterType.NotIsEmpty) {
					_strEmptyCompare = "<>";
				}

				// The clause tests both null and empty text. For Name with IsEmpty it gives
				// (isnull([Name], 'null') = 'null' or [Name] = ''). NotIsEmpty writes <> in both
				// places and keeps the or.
				_strReturn = "(isnull([" + _strDataMember + "], 'null') " + _strEmptyCompare + " 'null' or [" + _strDataMember + "] " + _strEmptyCompare + " '')";
				return _strReturn;
			}

			// Applies to unquoted types other than Boolean. Text that float.Parse rejects under
			// the current culture is replaced by "0" and stored on the column, so the emitted
			// expression stays numeric.
			if ((_strQuote == " ") && (pColumn.DataType != "System.Boolean")) {
				try {
					float.Parse(pColumn.FilterText);
				} catch {
					pColumn.FilterText = "0";
				}
			}

			// The comparison clause is: bracketed column, operator, quote, escaped text, a
			// trailing % for Like and NotLike, then the closing quote. A Name column with Like and
			// "Sm" gives [Name] like 'Sm%'. A Decimal Price column with GreaterThan and "5" gives
			// [Price] >  5 .
			_strReturn = "[" + _strDataMember + "] " + _opCompare + " " + _strQuote + FilterText_Filtered(pColumn.FilterText) + (((pColumn.FilterType == ColumnFilterType.Like) || (pColumn.FilterType == ColumnFilterType.NotLike)) ? "%" : "") + _strQuote;
			return _strReturn;
		}

		/// <summary>
		/// Escapes quotes and wildcard characters in a filter value.
		/// </summary>
		protected string FilterText_Filtered(string FilterText) {
			// Escapes text for a quoted literal. Single quotes are doubled first, a literal %
			// becomes [%] so it matches as a plain character, and the token "$isamp;" turns back
			// into &. For example, "50% O'Neil" becomes "50[%] O''Neil".
			FilterText = FilterText.Replace("'", "''");
			FilterText = FilterText.Replace("%", "[%]");
			FilterText = FilterText.Replace("$isamp;", "&");
			if (FilterText != "") {
				// Asterisks are bracketed only when the first one sits past position 0. "a*b"
				// becomes "a[*]b", but when the first * is at position 0, as in "*a*b", every
				// asterisk is left as it is.
				if (FilterText.IndexOf("*") > 0) {
					FilterText = FilterText.Replace("*", "[*]");
				}
			}
			return FilterText;
		}

		/// <summary>
		/// Links the column to its table. The style rules, the ValueList owner wiring, the
		/// FilterKeyField lookup and the date branch of the filter builder all read this link.
		/// </summary>
		internal void setParentTable(WebGridTable Table) {
			this.__Table = Table;
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			// Returns an empty string whatever the column's state; use Name or Caption where a
			// readable label is needed.
			return "";
		}

		/// <summary>
		/// Reset column
		/// </summary>
		public void Reset () {
			// Puts the column's settings back to their DEF_ values, mostly through the property
			// setters. Name, the parent table and _XMLPERIOD keep their values. So do the five
			// auto-implemented properties: EditInfoText, EditInfoImage, InputRequired,
			// InputRequiredErrorText and UseValueListForSorting.
			WebGridColumn pColumn;

			pColumn = this; pColumn.AggregateFunction = DEF_AGGREGATEFUNCTION;
			pColumn.AllowGrouping = DEF_ALLOWGROUPING;
			pColumn.AllowSizing = DEF_ALLOWSIZING;
			pColumn.AllowSorting = DEF_ALLOWSORTING;
			pColumn.Bound = DEF_BOUND;
			// Existing style objects are reset in place, and only when the field is non-null, so
			// Reset creates no styles that were never used. The same pattern covers the value list
			// and the column set below.
			if (pColumn.cellStyle != null) {
				pColumn.CellStyle.Reset();
			}
			// Runs the DataMember setter with an empty value, so no name filling happens. The
			// Caption assignment below then clears the caption whatever the setter left.
			pColumn.DataMember = "";
			pColumn.DefaultValue = DEF_DEFAULTVALUE;
			pColumn.Caption = "";
			pColumn.GroupEmptyString = DEF_GROUPEMPTYSTRING;
			pColumn.GroupRowInfoFormat = DEF_GROUPROWINFOFORMAT;
			pColumn.EditType = DEF_EDITTYPE;
			pColumn.GroupInterval = DEF_GROUPINTERVAL;
			if (pColumn.headerStyle != null) {
				pColumn.HeaderStyle.Reset();
			}
			pColumn.HeaderImage = DEF_HEADERIMAGE;
			pColumn.ColumnType = DEF_COLUMNTYPE;
			pColumn.Selectable = DEF_ISSELECTABLE;
			pColumn.HeaderTooltip = DEF_HEADERTOOLTIP;
			pColumn.HideWhenGrouped = DEF_HIDESTATE;
			pColumn.CellImage = DEF_CELLIMAGE;
			pColumn.NullText = DEF_NULLTEXT;
			pColumn.ShowInSelectColumns = DEF_SHOWINSELECTCOLUMNS;
			pColumn.IsGrouped = DEF_ISGROUPED;
			pColumn.IsSorted = DEF_ISSORTED;
			pColumn.Position = DEF_POSITION;
			pColumn.SortOrder = DEF_PRESERVESORTORDER;
			pColumn.Visible = DEF_VISIBLE;
			pColumn.Width = Unit.Empty;
			pColumn.DataType = DEF_DATATYPE;
			pColumn.TextboxMaxlength = DEF_MAXLENGTH;
			if (pColumn.footerStyle != null) {
				pColumn.FooterStyle.Reset();
			}
			pColumn.FooterText = DEF_FOOTERTEXT;
			if (pColumn.valueList != null) {
				pColumn.ValueList.Reset();
			}
			pColumn.Tag = DEF_TAG;
			if (pColumn.buttonStyle != null) {
				pColumn.ButtonStyle.Reset();
			}
			pColumn.autoFitContent = DEF_AUTOFITCONTENT;
			pColumn.FilterText = DEF_FILTERTEXT;
			pColumn.FilterType = DEF_FILTERTYPE;
			pColumn.AllowMultiLine = DEF_ALLOWMULTILINE;
			pColumn.DataFormatString = DEF_DATAFORMATSTRING;
			pColumn.WebComboID = "";
			pColumn.DefaultText = DEF_DEFAULTTEXT;
			if (pColumn.columnSet != null) {
				pColumn.ColumnSet.Reset();
			}
			pColumn.ColumnSetID = DEF_COLUMNSETID;
			// Written to the field, not the IsRowChecker property, to skip the setter's reshaping.
			// Clearing the flag through the setter would overwrite the width and the other
			// settings just reset above.
			pColumn.isRowChecker = DEF_ISROWCHECKER;
			pColumn.SortKeyField = DEF_SORTKEYFIELD;
			pColumn.FilterKeyField = DEF_FILTERKEYFIELD;
			// Goes through the property, where setting false needs no uniqueness scan and simply
			// assigns.
			pColumn.IsAutoWidth = DEF_ISAUTOWIDTH;
			pColumn.FilterEditType = DEF_FILTEREDITTYPE;
			pColumn.HyperlinkTarget = DEF_HYPERLINKTARGET;
			pColumn.ButtonAutoPostback = DEF_BUTTONAUTOPOSTBACK;
			pColumn.ButtonPostbackMode = DEF_BUTTONPOSTBACKMODE;
			pColumn.HiddenDataMember = DEF_HIDDENDATAMEMBER;
			pColumn.MaxHeight = Unit.Empty;
			pColumn.ImageFormatString = DEF_IMAGEFORMATSTRING;
			pColumn.HyperlinkDisplayText = DEF_HYPERLINKDISPLAYTEXT;
			pColumn.HyperlinkFormatString = DEF_HYPERLINKFORMATSTRING;
			pColumn.CustomEditorName = DEF_CUSTOMEDITORNAME;
			pColumn.CustomEditorServerId = DEF_CUSTOMEDITORSERVERID;
			pColumn.CustomEditorProperties = DEF_CUSTOMEDITORPROPERTIES;

		}

		/// <summary>
		/// Clone column
		/// </summary>
		public void Clone () {
			WebGridColumn pColumn;

			pColumn = new WebGridColumn();

			pColumn.CopyFrom(this);
		}

		/// <summary>
		/// Copy from another WebGridColumn class
		/// </summary>
		/// <param name="objSource"></param>
		public void CopyFrom(WebGridColumn objSource) {
			// Copies every setting of objSource onto this column, including Name, and takes over
			// its parent table when the source has one. Style objects and the column set are
			// copied into this column's own instances. The value list is taken by reference.
			this.EditInfoText = objSource.EditInfoText;
			this.EditInfoImage = objSource.EditInfoImage;
			this.InputRequired = objSource.InputRequired;
			this.InputRequiredErrorText = objSource.InputRequiredErrorText;
			this.UseValueListForSorting = objSource.UseValueListForSorting;
			this.AggregateFunction = objSource.AggregateFunction;
			this.AllowGrouping = objSource.AllowGrouping;
			this.AllowSizing = objSource.AllowSizing;
			this.AllowSorting = objSource.AllowSorting;
			this.Bound = objSource.Bound;

			// Copying into this.CellStyle creates a local style if needed. When the source has no
			// style, this column keeps any style it already had rather than clearing it.
			if (objSource.cellStyle != null) {
				this.CellStyle.CopyFrom(objSource.CellStyle);
			}

			// dataMember is assigned to the field so the DataMember setter cannot refill Caption
			// or Name from it; both are copied explicitly below.
			this.dataMember = objSource.DataMember;
			this.DefaultValue = objSource.DefaultValue;
			this.Caption = objSource.Caption;
			this.GroupEmptyString = objSource.GroupEmptyString;
			this.GroupRowInfoFormat = objSource.GroupRowInfoFormat;
			this.EditType = objSource.EditType;
			this.GroupInterval = objSource.GroupInterval;

			if (objSource.headerStyle != null) {
				this.HeaderStyle.CopyFrom(objSource.HeaderStyle);
			}

			this.HeaderImage = objSource.HeaderImage;
			this.ColumnType = objSource.ColumnType;
			this.Selectable = objSource.Selectable;
			this.HeaderTooltip = objSource.HeaderTooltip;
			this.HideWhenGrouped = objSource.HideWhenGrouped;
			this.CellImage = objSource.CellImage;
			this.NullText = objSource.NullText;
			this.ShowInSelectColumns = objSource.ShowInSelectColumns;
			this.IsGrouped = objSource.IsGrouped;
			this.IsSorted = objSource.IsSorted;
			this.Position = objSource.Position;
			this.SortOrder = objSource.SortOrder;
			this.Visible = objSource.Visible;
			this.Width = objSource.Width;
			this.DataType = objSource.DataType;
			this.TextboxMaxlength = objSource.TextboxMaxlength;

			if (objSource.footerStyle != null) {
				this.FooterStyle.CopyFrom(objSource.FooterStyle);
			}

			this.FooterText = objSource.FooterText;
			if (objSource.valueList != null) {
				// A reference assignment: both columns now hold the same WebValueList object, so
				// changes made through one are seen by the other. Nothing here changes the list's
				// BoundColumn.
				this.valueList = objSource.valueList;
			}
			this.Tag = objSource.Tag;

			if (objSource.buttonStyle != null) {
				this.ButtonStyle.CopyFrom(objSource.ButtonStyle);
			}

			this.FilterText = objSource.FilterText;
			this.FilterType = objSource.FilterType;
			this.Name = objSource.Name;
			this.ButtonText = objSource.ButtonText;
			this.DataFormatString = objSource.DataFormatString;
			this.AllowMultiLine = objSource.AllowMultiLine;
			this.GroupRowValueFormatString = objSource.GroupRowValueFormatString;
			// A source without a table leaves this column's current table link as it is.
			if (objSource.Table != null) { 
				this.setParentTable(objSource.Table);
			}
			this.WebComboID = objSource.WebComboID;
			this.DefaultText = objSource.DefaultText;
			this.SortKeyField = objSource.SortKeyField;
			this.FilterKeyField = objSource.FilterKeyField;

			if (objSource.columnSet != null) {
				this.ColumnSet.CopyFrom(objSource.ColumnSet);
			}
			this.ColumnSetID = objSource.ColumnSetID;
			// isRowChecker and _IsAutoWidth are copied through their fields. This skips the
			// setters' one-per-collection checks and the row-checker reshaping.
			this.isRowChecker = objSource.IsRowChecker;
			this._IsAutoWidth = objSource.IsAutoWidth;
			this.FilterEditType = objSource.FilterEditType;
			this.HyperlinkTarget = objSource.HyperlinkTarget;
			this.ButtonAutoPostback = objSource.ButtonAutoPostback;
			this.ButtonPostbackMode = objSource.ButtonPostbackMode;
			this.HiddenDataMember = objSource.HiddenDataMember;
			this.MaxHeight = objSource.MaxHeight;
			this.ImageFormatString = objSource.ImageFormatString;
			this.HyperlinkDisplayText = objSource.HyperlinkDisplayText;
			this.HyperlinkFormatString = objSource.HyperlinkFormatString;
			this.CustomEditorName = objSource.CustomEditorName;
			this.CustomEditorServerId = objSource.CustomEditorServerId;
			this.CustomEditorProperties = objSource.CustomEditorProperties;
		}

		/// <summary>
		/// Copy from another WebGridColumn class but only changed properties are copied
		/// </summary>
		/// <param name="objSource"></param>
		public void CopyFromSerializable(WebGridColumn objSource) {
			// Copies only the source values that differ from their defaults, so a source left at a
			// default never overwrites this column. A target Caption "Price" survives a source
			// Caption of "", and a target Visible false survives a source Visible true. Styles,
			// ValueList, ColumnSet, Name, WebComboID, AllowMultiLine and the five auto-implemented
			// properties are not copied.
			if (objSource.AggregateFunction != AggregateFunctions.None) {
				this.AggregateFunction = objSource.AggregateFunction;
			}

			if (objSource.AllowGrouping != Grouping.Default) {
				this.AllowGrouping = objSource.AllowGrouping;
			}

			if (objSource.AllowSizing != ColumnSizing.Default) {
				this.AllowSizing = objSource.AllowSizing;
			}

			if (objSource.AllowSorting != Sorting.Default) {
				this.AllowSorting = objSource.AllowSorting;
			}

			if (objSource.Bound != DEF_BOUND) {
				this.Bound = objSource.Bound;
			}
			
			// The field assignment again bypasses the DataMember setter's caption and name
			// filling.
			if (objSource.DataMember != DEF_DATAMEMBER) {
				this.dataMember = objSource.DataMember;
			}

			if (objSource.DefaultValue != DEF_DEFAULTVALUE) {
				this.DefaultValue = objSource.DefaultValue;
			}

			if (objSource.Caption != DEF_CAPTION) {
				this.Caption = objSource.Caption;
			}

			if (objSource.GroupEmptyString != DEF_GROUPEMPTYSTRING) {
				this.GroupEmptyString = objSource.GroupEmptyString;
			}

			if (objSource.GroupRowInfoFormat != DEF_GROUPROWINFOFORMAT) {
				this.GroupRowInfoFormat = objSource.GroupRowInfoFormat;
			}

			if (objSource.EditType != DEF_EDITTYPE) {
				this.EditType = objSource.EditType;
			}

			if (objSource.GroupInterval != DEF_GROUPINTERVAL) {
				this.GroupInterval = objSource.GroupInterval;
			}

			if (objSource.HeaderImage != DEF_HEADERIMAGE) {
				this.HeaderImage = objSource.HeaderImage;
			}

			if (objSource.ColumnType != DEF_COLUMNTYPE) {
				this.ColumnType = objSource.ColumnType;
			}

			if (objSource.Selectable != DEF_ISSELECTABLE) {
				this.Selectable = objSource.Selectable;
			}

			if (objSource.HeaderTooltip != DEF_HEADERTOOLTIP) {
				this.HeaderTooltip = objSource.HeaderTooltip;
			}

			if (objSource.HideWhenGrouped != DEF_HIDESTATE) {
				this.HideWhenGrouped = objSource.HideWhenGrouped;
			}

			if (objSource.CellImage != DEF_CELLIMAGE) {
				this.CellImage = objSource.CellImage;
			}

			if (objSource.NullText != DEF_NULLTEXT) {
				this.NullText = objSource.NullText;
			}

			// Compares against the literal Yes, which is the value of DEF_SHOWINSELECTCOLUMNS.
			if (objSource.ShowInSelectColumns != SelectColumns.Yes) {
				this.ShowInSelectColumns = objSource.ShowInSelectColumns;
			}
			
			if (objSource.IsGrouped != DEF_ISGROUPED) {
				this.IsGrouped = objSource.IsGrouped;
			}

			if (objSource.IsSorted != DEF_ISSORTED) {
				this.IsSorted = objSource.IsSorted;
			}

			if (objSource.Position != DEF_POSITION) {
				this.Position = objSource.Position;
			}

			if (objSource.SortOrder != DEF_PRESERVESORTORDER) {
				this.SortOrder = objSource.SortOrder;
			}

			if (objSource.Visible != DEF_VISIBLE) {
				this.Visible = objSource.Visible;
			}

			// Unit.Empty prints as an empty string, so any explicit width, such as "60px", is
			// copied and an empty one is skipped. MaxHeight below uses the same test.
			if (objSource.Width.ToString() != "") {
				this.Width = objSource.Width;
			}

			if (objSource.DataType != DEF_DATATYPE) {
				this.DataType = objSource.DataType;
			}

			if (objSource.TextboxMaxlength != DEF_MAXLENGTH) {
				this.TextboxMaxlength = objSource.TextboxMaxlength;
			}
			
			if (objSource.FooterText != DEF_FOOTERTEXT) {
				this.FooterText = objSource.FooterText;
			}

			if (objSource.Tag != DEF_TAG) {
				this.Tag = objSource.Tag;
			}
			
			if (objSource.FilterText != DEF_FILTERTEXT) {
				this.FilterText = objSource.FilterText;
			}

			if (objSource.FilterType != DEF_FILTERTYPE) {
				this.FilterType = objSource.FilterType;
			}

			if (objSource.GroupRowValueFormatString != DEF_GROUPROWVALUEFORMATSTRING) {
				this.GroupRowValueFormatString = objSource.GroupRowValueFormatString;
			}

			if (objSource.DefaultText != DEF_DEFAULTTEXT) {
				this.DefaultText = objSource.DefaultText;
			}

			if (objSource.SortKeyField != DEF_SORTKEYFIELD) {
				this.SortKeyField = objSource.SortKeyField;
			}

			if (objSource.FilterKeyField != DEF_FILTERKEYFIELD) {
				this.FilterKeyField = objSource.FilterKeyField;
			}
			
			if (objSource.ColumnSetID != DEF_COLUMNSETID) {
				this.ColumnSetID = objSource.ColumnSetID;
			}

			// As in CopyFrom, both flags go straight to their fields, so no uniqueness scan or
			// reshaping runs. Only a true source value is copied, since false is the default.
			if (objSource.IsRowChecker != DEF_ISROWCHECKER) {
				this.isRowChecker = objSource.IsRowChecker;
			}

			if (objSource.IsAutoWidth != DEF_ISAUTOWIDTH) {
				this._IsAutoWidth = objSource.IsAutoWidth;
			}
			
			if (objSource.FilterEditType != DEF_FILTEREDITTYPE) {
				this.FilterEditType = objSource.FilterEditType;
			}

			if (objSource.HyperlinkTarget != DEF_HYPERLINKTARGET) {
				this.HyperlinkTarget = objSource.HyperlinkTarget;
			}

			if (objSource.ButtonAutoPostback != DEF_BUTTONAUTOPOSTBACK) {
				this.ButtonAutoPostback = objSource.ButtonAutoPostback;
			}

			if (objSource.ButtonPostbackMode != DEF_BUTTONPOSTBACKMODE) {
				this.ButtonPostbackMode = objSource.ButtonPostbackMode;
			}

			if (objSource.HiddenDataMember != DEF_HIDDENDATAMEMBER) {
				this.HiddenDataMember = objSource.HiddenDataMember;
			}

			if (objSource.MaxHeight.ToString() != "") {
				this.MaxHeight = objSource.MaxHeight;
			}

			if (objSource.ImageFormatString != DEF_IMAGEFORMATSTRING) {
				this.ImageFormatString = objSource.ImageFormatString;
			}

			if (objSource.HyperlinkDisplayText != DEF_HYPERLINKDISPLAYTEXT) {
				this.HyperlinkDisplayText = objSource.HyperlinkDisplayText;
			}

			if (objSource.HyperlinkFormatString != DEF_HYPERLINKFORMATSTRING) {
				this.HyperlinkFormatString = objSource.HyperlinkFormatString;
			}

			if (objSource.ButtonText != DEF_BUTTONTEXT) {
				this.ButtonText = objSource.ButtonText;
			}

			if (objSource.DataFormatString != DEF_DATAFORMATSTRING) {
				this.DataFormatString = objSource.DataFormatString;
			}

			if (objSource.CustomEditorName != DEF_CUSTOMEDITORNAME) {
				this.CustomEditorName = objSource.CustomEditorName;
			}

			if (objSource.CustomEditorServerId != DEF_CUSTOMEDITORSERVERID) {
				this.CustomEditorServerId = objSource.CustomEditorServerId;
			}

			if (objSource.CustomEditorProperties != DEF_CUSTOMEDITORPROPERTIES) {
				this.CustomEditorProperties = objSource.CustomEditorProperties;
			}
		}
		
		/// <summary>
    /// Implements the ISerializable interface
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			// Writes one entry per property that differs from its default, keyed by the property
			// name and guarded by the matching Is*Set check. It also sets the assembly name
			// recorded for the serialized type.
			info.AssemblyName = "NorroRa.WebUI.WebGrid";

			if(IsAggregateFunctionSet()) info.AddValue("AggregateFunction", this.AggregateFunction);
			if(IsAllowGroupingSet()) info.AddValue("AllowGrouping", this.AllowGrouping);
			if(IsAllowSizingSet()) info.AddValue("AllowSizing", this.AllowSizing);
			if(IsAllowSortingSet()) info.AddValue("AllowSorting", this.AllowSorting);
			if(IsBoundSet()) info.AddValue("Bound", this.Bound);
			// The style, value-list and column-set checks read lazy getters, so serialising
			// creates any of those objects that did not exist yet.
			if(IsCellStyleSet()) info.AddValue("CellStyle", this.CellStyle);
			if(IsDataMemberSet()) info.AddValue("DataMember", this.DataMember);
			if(IsDefaultValueSet()) info.AddValue("DefaultValue", this.DefaultValue);
			if(IsCaptionSet()) info.AddValue("Caption", this.Caption);
			if(IsGroupEmptyStringSet()) info.AddValue("GroupEmptyString", this.GroupEmptyString);
			if(IsGroupRowInfoFormatSet()) info.AddValue("GroupRowInfoFormat", this.GroupRowInfoFormat);
			if(IsEditTypeSet()) info.AddValue("EditType", this.EditType);
			if(IsGroupIntervalSet()) info.AddValue("GroupInterval", this.GroupInterval);
			if(IsHeaderStyleSet()) info.AddValue("HeaderStyle", this.HeaderStyle);
			if(IsHeaderImageSet()) info.AddValue("HeaderImage", this.HeaderImage);
			if(IsColumnTypeSet()) info.AddValue("ColumnType", this.ColumnType);
			if(IsSelectableSet()) info.AddValue("Selectable", this.Selectable);
			if(IsHeaderTooltipSet()) info.AddValue("HeaderTooltip", this.HeaderTooltip);
			if(IsHideWhenGroupedSet()) info.AddValue("HideWhenGrouped", this.HideWhenGrouped);
			if(IsCellImageSet()) info.AddValue("CellImage", this.CellImage);
			if(IsNullTextSet()) info.AddValue("NullText", this.NullText);
			if(IsShowInSelectColumnsSet()) info.AddValue("ShowInSelectColumns", this.ShowInSelectColumns);
			if(IsIsGroupedSet()) info.AddValue("IsGrouped", this.IsGrouped);
			if(IsIsSortedSet()) info.AddValue("IsSorted", this.IsSorted);
			if(IsPositionSet()) info.AddValue("Position", this.Position);
			if(IsSortOrderSet()) info.AddValue("SortOrder", this.SortOrder);
			if(IsVisibleSet()) info.AddValue("Visible", this.Visible);
			// Width and MaxHeight are written as their ToString() text, and the deserialization
			// constructor rebuilds them with new Unit(string). A 60px width, for example,
			// round-trips as the string "60px".
			if(IsWidthSet()) info.AddValue("Width", this.Width.ToString());
			if(IsDataTypeSet()) info.AddValue("DataType", this.DataType);
			if(IsTextboxMaxlengthSet()) info.AddValue("TextboxMaxlength", this.TextboxMaxlength);
			if(IsFooterStyleSet()) info.AddValue("FooterStyle", this.FooterStyle);
			if(IsFooterTextSet()) info.AddValue("FooterText", this.FooterText);
			if(IsTagSet()) info.AddValue("Tag", this.Tag);
			if(IsButtonStyleSet()) info.AddValue("ButtonStyle", this.ButtonStyle);
			if(IsFilterTextSet()) info.AddValue("FilterText", this.FilterText);
			if(IsFilterTypeSet()) info.AddValue("FilterType", this.FilterType);
			if(IsButtonTextSet()) info.AddValue("ButtonText", this.ButtonText);
			if(IsGroupRowValueFormatStringSet()) info.AddValue("GroupRowValueFormatString", this.GroupRowValueFormatString);
			if(IsDefaultTextSet()) info.AddValue("DefaultText", this.DefaultText);
			if(IsColumnSetSet()) info.AddValue("ColumnSet", this.ColumnSet);
			if(IsColumnSetIdSet()) info.AddValue("ColumnSetID", this.ColumnSetID);
			if(IsIsRowCheckerSet()) info.AddValue("IsRowChecker", this.IsRowChecker);
			if(IsSortKeyFieldSet()) info.AddValue("SortKeyField", this.SortKeyField);
			if(IsFilterKeyFieldSet()) info.AddValue("FilterKeyField", this.FilterKeyField);
			if(IsIsAutoWidthSet()) info.AddValue("IsAutoWidth", this.IsAutoWidth);
			if(IsFilterEditTypeSet()) info.AddValue("FilterEditType", this.FilterEditType);
			if(IsHyperlinkTargetSet()) info.AddValue("HyperlinkTarget", this.HyperlinkTarget);
			if(IsButtonAutoPostbackSet()) info.AddValue("ButtonAutoPostback", this.ButtonAutoPostback);
			if(IsButtonPostbackModeSet()) info.AddValue("ButtonPostbackMode", this.ButtonPostbackMode);
			if(IsHiddenDataMemberSet()) info.AddValue("HiddenDataMember", this.HiddenDataMember);
			if(IsMaxHeightSet()) info.AddValue("MaxHeight", this.MaxHeight.ToString());
			if(IsImageFormatStringSet()) info.AddValue("ImageFormatString", this.ImageFormatString);
			if(IsHyperlinkDisplayTextSet()) info.AddValue("HyperlinkDisplayText", this.HyperlinkDisplayText);
			if(IsHyperlinkFormatStringSet()) info.AddValue("HyperlinkFormatString", this.HyperlinkFormatString);
			if(IsCustomEditorNameSet()) info.AddValue("CustomEditorName", this.CustomEditorName);
			if(IsCustomEditorServerIdSet()) info.AddValue("CustomEditorServerId", this.CustomEditorServerId);
			if(IsCustomEditorPropertiesSet()) info.AddValue("CustomEditorProperties", this.CustomEditorProperties);
			if(IsNameSet()) info.AddValue("Name", this.Name);
			if(IsDataFormatStringSet()) info.AddValue("DataFormatString", this.DataFormatString);
			if(IsAllowMultiLineSet()) info.AddValue("AllowMultiLine", this.AllowMultiLine);
			if(IsWebComboIDSet()) info.AddValue("WebComboID", this.WebComboID);
			// Written last. IsValueListSet leaves the decision to the list's own
			// ShouldSerialize().
			if(IsValueListSet()) info.AddValue("ValueList", this.ValueList);
		}

		/// <summary>
		/// The deserialization constructor of WebGridColumn
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected WebGridColumn (SerializationInfo info, StreamingContext context) {
			// Every field is set to its DEF_ value before any entry is read, so a key absent from
			// the stream keeps its default. Entries are then applied one by one by key name. Keys
			// without a case are ignored, and a value of the wrong type throws from its cast.
			__Table = null;

			spareTextA = "";
			spareTextB = "";
			_XMLPERIOD = "";
			_GroupRowValueFormatString = DEF_GROUPROWVALUEFORMATSTRING;
			_AggregateFunction = DEF_AGGREGATEFUNCTION;
			_AllowGrouping = DEF_ALLOWGROUPING;
			columnSizing = DEF_ALLOWSIZING;
			sorting = DEF_ALLOWSORTING;
			bound = DEF_BOUND;
			cellStyle = null;
			dataMember = DEF_DATAMEMBER;
			defaultValue = DEF_DEFAULTVALUE;
			caption = DEF_CAPTION;
			groupEmptyString = DEF_GROUPEMPTYSTRING;
			groupRowInfoFormat = DEF_GROUPROWINFOFORMAT;
			editType = DEF_EDITTYPE;
			groupInterval = DEF_GROUPINTERVAL;
			headerStyle = null;
			headerImage = DEF_HEADERIMAGE;
			columnType = DEF_COLUMNTYPE;
			selectable = DEF_ISSELECTABLE;
			headerTooltip = DEF_HEADERTOOLTIP;
			hideWhenGrouped = DEF_HIDESTATE;
			cellImage = DEF_CELLIMAGE;
			nullText = DEF_NULLTEXT;
			showInSelectColumns = DEF_SHOWINSELECTCOLUMNS;
			isGrouped = DEF_ISGROUPED;
			_IsSorted = DEF_ISSORTED;
			position = DEF_POSITION;
			sortOrder = DEF_PRESERVESORTORDER;
			visible = DEF_VISIBLE;
			this._Width = Unit.Empty;
			dataType = DEF_DATATYPE;
			textboxMaxlength = DEF_MAXLENGTH;
			footerStyle = null;
			footerText = DEF_FOOTERTEXT;
			this.valueList = null;
			tag = DEF_TAG;
			buttonStyle = null;
			autoFitContent = DEF_AUTOFITCONTENT;
			filterText = DEF_FILTERTEXT;
			filterType = DEF_FILTERTYPE;
			allowMultiLine = DEF_ALLOWMULTILINE;
			dataFormatString = DEF_DATAFORMATSTRING;
			buttonText = DEF_BUTTONTEXT;
			defaultText = DEF_DEFAULTTEXT;
			sortKeyField = DEF_SORTKEYFIELD;
			filterKeyField = DEF_FILTERKEYFIELD;
			this.columnSet = null;
			columnSetId = DEF_COLUMNSETID;
			isRowChecker = DEF_ISROWCHECKER;
			reservedFlag = false;
			_IsAutoWidth = DEF_ISAUTOWIDTH;
			_FilterEditType = DEF_FILTEREDITTYPE;
			this._HyperlinkTarget = DEF_HYPERLINKTARGET;
			_ButtonAutoPostback = DEF_BUTTONAUTOPOSTBACK;
			_ButtonPostbackMode = DEF_BUTTONPOSTBACKMODE;
			_HiddenDataMember = DEF_HIDDENDATAMEMBER;
			this._MaxHeight = Unit.Empty;
			_ImageFormatString = DEF_IMAGEFORMATSTRING;
			_HyperlinkDisplayText = DEF_HYPERLINKDISPLAYTEXT;
			_HyperlinkFormatString = DEF_HYPERLINKFORMATSTRING;
			_CustomEditorName = DEF_CUSTOMEDITORNAME;
			_CustomEditorServerId = DEF_CUSTOMEDITORSERVERID;
			_CustomEditorProperties = DEF_CUSTOMEDITORPROPERTIES;
			_WebComboID = "";
			this.name = "";

			SerializationEntry enumerator;
			SerializationInfoEnumerator _Enumerator = info.GetEnumerator();
			while (_Enumerator.MoveNext()) {
				enumerator = _Enumerator.Current;
				string key = enumerator.Name;
				switch(key) {
					case "AggregateFunction" : 
						this.AggregateFunction = (AggregateFunctions)enumerator.Value;
						break;
					case "AllowGrouping" : 
						this.AllowGrouping = (Grouping)enumerator.Value;
						break;
					case "AllowSizing" : 
						this.AllowSizing = (ColumnSizing)enumerator.Value;
						break;
					case "AllowSorting" : 
						this.AllowSorting = (Sorting)enumerator.Value;
						break;
					case "Bound" : 
						this.Bound = (bool)enumerator.Value;
						break;
					case "CellStyle" : 
						this.CellStyle = (WebGridFormatStyle)enumerator.Value;
						break;
					case "DataMember" : 
						// Goes through the DataMember setter, which fills an empty Caption and an
						// empty Name. A serialized Caption or Name entry still wins in either
						// entry order, because the setter only fills values that are still empty.
						this.DataMember = (string)enumerator.Value;
						break;
					case "DefaultValue" : 
						this.DefaultValue = (string)enumerator.Value;
						break;
					case "Caption" : 
						this.Caption = (string)enumerator.Value;
						break;
					case "GroupEmptyString" : 
						this.GroupEmptyString = (string)enumerator.Value;
						break;
					case "GroupRowInfoFormat" : 
						this.GroupRowInfoFormat = (string)enumerator.Value;
						break;
					case "EditType" : 
						this.EditType = (EditType)enumerator.Value;
						break;
					case "GroupInterval" : 
						this.GroupInterval = (GroupInterval)enumerator.Value;
						break;
					case "HeaderStyle" : 
						this.HeaderStyle = (WebGridFormatStyle)enumerator.Value;
						break;
					case "HeaderImage" : 
						this.HeaderImage = (string)enumerator.Value;
						break;
					case "ColumnType" : 
						this.ColumnType = (ColumnType)enumerator.Value;
						break;
					case "Selectable" : 
						this.Selectable = (bool)enumerator.Value;
						break;
					case "HeaderTooltip" : 
						this.HeaderTooltip = (string)enumerator.Value;
						break;
					case "HideWhenGrouped" : 
						this.HideWhenGrouped = (HideColumns)enumerator.Value;
						break;
					case "CellImage" : 
						this.CellImage = (string)enumerator.Value;
						break;
					case "NullText" : 
						this.NullText = (string)enumerator.Value;
						break;
					case "ShowInSelectColumns" : 
						this.ShowInSelectColumns = (SelectColumns)enumerator.Value;
						break;
					case "IsGrouped" : 
						this.IsGrouped = (bool)enumerator.Value;
						break;
					case "IsSorted" : 
						this.IsSorted = (bool)enumerator.Value;
						break;
					case "Position" : 
						this.Position = (int)enumerator.Value;
						break;
					case "SortOrder" : 
						this.SortOrder = (SortOrder)enumerator.Value;
						break;
					case "Visible" : 
						this.Visible = (bool)enumerator.Value;
						break;
					case "Width" : 
						// Rebuilt from the ToString() text that GetObjectData stored.
						this.Width = new Unit((string)enumerator.Value);
						break;
					case "DataType" : 
						this.DataType = (string)enumerator.Value;
						break;
					case "TextboxMaxlength" : 
						this.TextboxMaxlength = (int)enumerator.Value;
						break;
					case "FooterStyle" : 
						this.FooterStyle = (WebGridFormatStyle)enumerator.Value;
						break;
					case "FooterText" : 
						this.FooterText = (string)enumerator.Value;
						break;
					case "ValueList" : 
						this.ValueList = (WebValueList)enumerator.Value;
						break;
					case "Tag" : 
						this.Tag = (string)enumerator.Value;
						break;
					case "ButtonStyle" : 
						this.ButtonStyle = (WebGridFormatStyle)enumerator.Value;
						break;
					case "FilterText" : 
						this.FilterText = (string)enumerator.Value;
						break;
					case "FilterType" : 
						this.FilterType = (ColumnFilterType)enumerator.Value;
						break;
					case "ButtonText" : 
						this.ButtonText = (string)enumerator.Value;
						break;
					case "GroupRowValueFormatString" : 
						this.GroupRowValueFormatString = (string)enumerator.Value;
						break;
					case "DefaultText" : 
						this.DefaultText = (string)enumerator.Value;
						break;
					case "ColumnSet" : 
						this.ColumnSet = (WebGridColumnSet)enumerator.Value;
						break;
					case "ColumnSetID" : 
						this.ColumnSetID = (string)enumerator.Value;
						break;
					case "IsRowChecker" : 
						// Uses the property, so a true value reshapes the column (25px width,
						// checkbox, unbound, no editing). It can override entries read earlier,
						// such as Width or ColumnType, and entries read later override it in turn.
						this.IsRowChecker = (bool)enumerator.Value;
						break;
					case "SortKeyField" : 
						this.SortKeyField = (string)enumerator.Value;
						break;
					case "FilterKeyField" : 
						this.FilterKeyField = (string)enumerator.Value;
						break;
					case "IsAutoWidth" : 
						// Also goes through the property, so the one-per-collection scan runs when
						// Collection is non-null.
						this.IsAutoWidth = (bool)enumerator.Value;
						break;
					case "FilterEditType" : 
						this.FilterEditType = (FilterEditType)enumerator.Value;
						break;
					case "HyperlinkTarget" : 
						this.HyperlinkTarget = (HyperlinkTarget)enumerator.Value;
						break;
					case "ButtonAutoPostback" : 
						this.ButtonAutoPostback = (bool)enumerator.Value;
						break;
					case "ButtonPostbackMode" : 
						this.ButtonPostbackMode = (PostbackMode)enumerator.Value;
						break;
					case "HiddenDataMember" : 
						this.HiddenDataMember = (string)enumerator.Value;
						break;
					case "MaxHeight" : 
						this.MaxHeight = new Unit((string)enumerator.Value);
						break;
					case "ImageFormatString" : 
						this.ImageFormatString = (string)enumerator.Value;
						break;
					case "HyperlinkDisplayText" : 
						this.HyperlinkDisplayText = (string)enumerator.Value;
						break;
					case "HyperlinkFormatString" : 
						this.HyperlinkFormatString = (string)enumerator.Value;
						break;
					case "CustomEditorName" : 
						this.CustomEditorName = (string)enumerator.Value;
						break;
					case "CustomEditorServerId" : 
						this.CustomEditorServerId = (string)enumerator.Value;
						break;
					case "CustomEditorProperties" : 
						this.CustomEditorProperties = (string)enumerator.Value;
						break;
					case "Name" :
						this.Name = (string)enumerator.Value;
						break;
					case "DataFormatString" :
						this.DataFormatString = (string)enumerator.Value;
						break;
					case "AllowMultiLine" :
						this.AllowMultiLine = (bool)enumerator.Value;
						break;
					case "WebComboID" :
						this.WebComboID = (string)enumerator.Value;
						break;
					default : break;
				}
			}
		}

		/// <summary>
		/// Reports true as soon as any property differs from its default. Every Is*Set check below
		/// uses the same default as the DEF_ constants, and the check list must stay in step with
		/// GetObjectData, which also writes the column's Name.
		/// </summary>
		internal bool isPropModified() {
			// Returns true on the first non-default property found. The Name check is not in this
			// list, so a column whose only non-default value is its name reports false here.
			if(IsAggregateFunctionSet()) return true;
			if(IsAllowGroupingSet()) return true;
			if(IsAllowSizingSet()) return true;
			if(IsAllowSortingSet()) return true;
			if(IsBoundSet()) return true;
			if(IsCellStyleSet()) return true;
			if(IsDataMemberSet()) return true;
			if(IsDefaultValueSet()) return true;
			if(IsCaptionSet()) return true;
			if(IsGroupEmptyStringSet()) return true;
			if(IsGroupRowInfoFormatSet()) return true;
			if(IsEditTypeSet()) return true;
			if(IsGroupIntervalSet()) return true;
			if(IsHeaderStyleSet()) return true;
			if(IsHeaderImageSet()) return true;
			if(IsColumnTypeSet()) return true;
			if(IsSelectableSet()) return true;
			if(IsHeaderTooltipSet()) return true;
			if(IsHideWhenGroupedSet()) return true;
			if(IsCellImageSet()) return true;
			if(IsNullTextSet()) return true;
			if(IsShowInSelectColumnsSet()) return true;
			if(IsIsGroupedSet()) return true;
			if(IsIsSortedSet()) return true;
			if(IsPositionSet()) return true;
			if(IsSortOrderSet()) return true;
			if(IsVisibleSet()) return true;
			if(IsWidthSet()) return true;
			if(IsDataTypeSet()) return true;
			if(IsTextboxMaxlengthSet()) return true;
			if(IsFooterStyleSet()) return true;
			if(IsFooterTextSet()) return true;
			if(IsValueListSet()) return true;
			if(IsTagSet()) return true;
			if(IsButtonStyleSet()) return true;
			// IsAutoFitContentSet always returns false, so autoFitContent never makes a column
			// count as modified, and GetObjectData has no entry for it.
			if(IsAutoFitContentSet()) return true;
			if(IsFilterTextSet()) return true;
			if(IsFilterTypeSet()) return true;
			if(IsButtonTextSet()) return true;
			if(IsGroupRowValueFormatStringSet()) return true;
			if(IsDefaultTextSet()) return true;
			if(IsColumnSetSet()) return true;
			if(IsColumnSetIdSet()) return true;
			if(IsIsRowCheckerSet()) return true;
			if(IsSortKeyFieldSet()) return true;
			if(IsFilterKeyFieldSet()) return true;
			if(IsIsAutoWidthSet()) return true;
			if(IsFilterEditTypeSet()) return true;
			if(IsHyperlinkTargetSet()) return true;
			if(IsButtonAutoPostbackSet()) return true;
			if(IsButtonPostbackModeSet()) return true;
			if(IsHiddenDataMemberSet()) return true;
			if(IsMaxHeightSet()) return true;
			if(IsImageFormatStringSet()) return true;
			if(IsHyperlinkDisplayTextSet()) return true;
			if(IsHyperlinkFormatStringSet()) return true;
			if(IsCustomEditorNameSet()) return true;
			if(IsCustomEditorServerIdSet()) return true;
			if(IsCustomEditorPropertiesSet()) return true;
			if(IsDataFormatStringSet()) return true;
			if(IsAllowMultiLineSet()) return true;
			if(IsWebComboIDSet()) return true;

			return false;
		}

		/// <summary>
		/// Each Is*Set method compares the current property value with its default, usually written
		/// as a literal equal to the DEF_ constant. GetObjectData and isPropModified both rely on
		/// these methods.
		/// </summary>
		protected bool IsAggregateFunctionSet() {
			return AggregateFunction != AggregateFunctions.None;
		}

		protected bool IsAllowGroupingSet() {
			return AllowGrouping != Grouping.Default;
		}

		protected bool IsAllowSizingSet() {
			return AllowSizing != ColumnSizing.Default;
		}

		protected bool IsAllowSortingSet() {
			return AllowSorting != Sorting.Default;
		}

		protected bool IsBoundSet() {
			// Bound defaults to true, so only an unbound column counts as set. A column from the
			// (name, caption) constructor therefore starts with this check true.
			return Bound != true;
		}

		protected bool IsCellStyleSet() {
			// The getter never returns null, so the result rests on HasStyle(). Reading the
			// property creates an empty style if the field was null, and HeaderStyle, FooterStyle
			// and ButtonStyle behave the same way below.
			return !(CellStyle == null || !CellStyle.HasStyle());
		}

		protected bool IsDataMemberSet() {
			return DataMember != "";
		}

		protected bool IsDefaultValueSet() {
			return DefaultValue != "";
		}

		protected bool IsCaptionSet() {
			return Caption != "";
		}

		protected bool IsGroupEmptyStringSet() {
			return GroupEmptyString != "(none)";
		}

		protected bool IsGroupRowInfoFormatSet() {
			return GroupRowInfoFormat != "";
		}

		protected bool IsEditTypeSet() {
			return EditType != NorroRa.WebUI.WebGrid.EditType.TextBox;
		}

		protected bool IsGroupIntervalSet() {
			return GroupInterval != NorroRa.WebUI.WebGrid.GroupInterval.Value;
		}

		protected bool IsHeaderStyleSet() {
			return !(HeaderStyle == null || !HeaderStyle.HasStyle());
		}

		protected bool IsHeaderImageSet() {
			return HeaderImage != "";
		}

		protected bool IsColumnTypeSet() {
			return ColumnType != NorroRa.WebUI.WebGrid.ColumnType.Text;
		}

		protected bool IsSelectableSet() {
			return Selectable != true;
		}

		protected bool IsHeaderTooltipSet() {
			return HeaderTooltip != "";
		}

		protected bool IsHideWhenGroupedSet() {
			return HideWhenGrouped != HideColumns.Default;
		}

		protected bool IsCellImageSet() {
			return CellImage != "";
		}

		protected bool IsNullTextSet() {
			return NullText != "";
		}

		protected bool IsShowInSelectColumnsSet() {
			return ShowInSelectColumns != SelectColumns.Yes;
		}

		protected bool IsPositionSet() {
			return Position != 0;
		}

		protected bool IsSortOrderSet() {
			return SortOrder != NorroRa.WebUI.WebGrid.SortOrder.None;
		}

		protected bool IsVisibleSet() {
			return Visible != true;
		}

		protected bool IsWidthSet() {
			// Unit.Empty gives empty text, so any explicit width counts. new Unit("60px") prints
			// "60px" and is therefore set.
			return Width.ToString() != "";
		}

		protected bool IsDataTypeSet() {
			return DataType != DEF_DATATYPE;
		}

		protected bool IsTextboxMaxlengthSet() {
			return TextboxMaxlength != 0;
		}

		protected bool IsFooterStyleSet() {
			return !(FooterStyle == null || !FooterStyle.HasStyle());
		}

		protected bool IsFooterTextSet() {
			return FooterText != "";
		}

		protected bool IsValueListSet() {
			// The value list decides for itself through ShouldSerialize(). Reading ValueList here
			// creates one wired to this column if none existed.
			return !(ValueList == null || !ValueList.ShouldSerialize());
		}

		protected bool IsTagSet() {
			return Tag != "";
		}

		protected bool IsButtonStyleSet() {
			return !(ButtonStyle == null || !ButtonStyle.HasStyle());
		}

		protected bool IsAutoFitContentSet() {
			return false;
		}

		protected bool IsFilterTextSet() {
			return FilterText != "";
		}

		protected bool IsFilterTypeSet() {
			return FilterType != ColumnFilterType.NotSet;
		}

		protected bool IsButtonTextSet() {
			return ButtonText != "";
		}

		protected bool IsGroupRowValueFormatStringSet() {
			return GroupRowValueFormatString != "";
		}

		protected bool IsDefaultTextSet() {
			return DefaultText != "";
		}

		protected bool IsColumnSetSet() {
			// Defers to the column set's own isPropModified, after the getter has created the set
			// if needed.
			return !(ColumnSet == null || !ColumnSet.isPropModified());
		}

		protected bool IsColumnSetIdSet() {
			return ColumnSetID != "";
		}

		protected bool IsSortKeyFieldSet() {
			return SortKeyField != "";
		}

		protected bool IsFilterKeyFieldSet() {
			return FilterKeyField != "";
		}

		protected bool IsFilterEditTypeSet() {
			return FilterEditType != NorroRa.WebUI.WebGrid.FilterEditType.SameAsEditType;
		}

		protected bool IsHyperlinkTargetSet() {
			return HyperlinkTarget != NorroRa.WebUI.WebGrid.HyperlinkTarget.Blank;
		}

		protected bool IsButtonPostbackModeSet() {
			return ButtonPostbackMode != PostbackMode.OnTheFly;
		}

		protected bool IsHiddenDataMemberSet() {
			return HiddenDataMember != "";
		}

		protected bool IsMaxHeightSet() {
			return MaxHeight.ToString() != "";
		}

		protected bool IsImageFormatStringSet() {
			return ImageFormatString != "";
		}

		protected bool IsHyperlinkDisplayTextSet() {
			return HyperlinkDisplayText != "";
		}

		protected bool IsHyperlinkFormatStringSet() {
			return HyperlinkFormatString != "";
		}

		protected bool IsCustomEditorNameSet() {
			return CustomEditorName != "";
		}

		protected bool IsCustomEditorServerIdSet() {
			return CustomEditorServerId != "";
		}

		protected bool IsCustomEditorPropertiesSet() {
			return CustomEditorProperties != "";
		}

		protected bool IsNameSet() {
			// Unlike most checks, this one also treats null as not set, since Name can be assigned
			// null through its setter.
			return !string.IsNullOrEmpty(Name);
		}

		protected bool IsDataFormatStringSet() {
			// Compares with the DEF_ constant directly rather than a literal, with the same
			// effect.
			return DataFormatString != DEF_DATAFORMATSTRING;
		}

		protected bool IsAllowMultiLineSet() {
			return AllowMultiLine != DEF_ALLOWMULTILINE;
		}

		protected bool IsWebComboIDSet() {
			return WebComboID != "";
		}
	}
}
