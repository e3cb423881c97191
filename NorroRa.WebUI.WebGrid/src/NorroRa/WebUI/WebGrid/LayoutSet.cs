/*
 * Holds the layout and behavior settings of a WebGrid: permissions, sizing, paging, click actions,
 * visibility flags and a set of style and settings objects that are created on first use, plus a
 * reference to the owning grid. Each setting has a built-in default, kept both as a Default
 * constant and as a field initializer. The Is*Changed predicates test a setting against that
 * default. GetObjectData writes only the settings those predicates report as changed, and the
 * protected serialization constructor first restores defaults and then applies the stream's
 * entries through a shared name-to-index table. Reset restores defaults in place, CopyFrom copies
 * another layout's settings, and CopyFromSerializable copies only the source's non-default scalar
 * settings.
 */
using System;

using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Runtime.Serialization;

using System.Web.UI;
using System.Web.UI.WebControls;

using NorroRa.WebUI.WebGrid;

namespace NorroRa.WebUI.WebGrid
{
	[Serializable]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public partial class LayoutSet : ISerializable
	{
		#region Constants

		/// <summary>
		/// Each Default constant matches the initializer of its field below. Reset, the
		/// serialization constructor, CopyFromSerializable and the Is*Changed predicates test or
		/// assign either these constants or the same values written as literals. Changing a default
		/// therefore means changing the constant, the field initializer and every literal copy
		/// together. Otherwise a value equal to the new default would still be treated as changed
		/// and written to the serialization stream.
		/// </summary>
		private const AddNew			DefaultAllowAddNew				= AddNew.No;
		private const ColumnSizing		DefaultAllowColumnSizing		= ColumnSizing.Yes;
		private const ColumnMove		DefaultAllowColumnMove			= ColumnMove.No;
		private const Edit				DefaultAllowEdit				= Edit.No;
		private const Delete			DefaultAllowDelete				= Delete.No;
		private const Filter			DefaultAllowFilter				= Filter.No;
		private const SelectColumns		DefaultAllowSelectColumns		= SelectColumns.No;
		private const Grouping			DefaultAllowGrouping			= Grouping.No;
		private const Sorting			DefaultAllowSorting				= Sorting.No;
		private const bool				DefaultAutoWidth				= false;
		private const bool				DefaultAutoHeight				= false;
		private const bool				DefaultAlternatingColors		= false;
		private const CellClick			DefaultCellClickAction			= CellClick.RowSelect;
		private const PagingMode		DefaultPagingMode				= PagingMode.None;
		/// <summary>
		/// Reset, the serialization constructor, CopyFromSerializable and IsCellPaddingChanged use
		/// the bare literal 4 rather than this constant, so those places must follow any change
		/// made here.
		/// </summary>
		private const int				DefaultCellPadding				= 4;
		private const int				DefaultCellSpacing				= 0;
		private const ColumnVisibility	DefaultColumnHeaders			= ColumnVisibility.Yes;
		private const ColumnVisibility	DefaultColumnFooters			= ColumnVisibility.No;
		private const GridLines			DefaultGridLines				= GridLines.Both;
		private const HeaderClick		DefaultHeaderClickAction		= HeaderClick.SortSingle;
		private const bool				DefaultGroupByBoxVisible		= false;
		/// <summary>
		/// This is a const string so the DefaultValue attribute on GroupRowInfoFormatDefault can
		/// use it, because attribute arguments must be compile-time constants.
		/// IsGroupRowInfoFormatChanged and CopyFromSerializable compare with ordinary string
		/// equality, so a format that differs only in case or spacing still counts as changed and
		/// is serialized.
		/// </summary>
		private const string			DefaultGroupRowInfoFormat		= "[caption]: [value]";
		private const RowHeaders		DefaultRowHeaders				= RowHeaders.Yes;
		private const bool				DefaultHierarchical				= false;
		/// <summary>
		/// Reset, the serialization constructor, CopyFromSerializable, IsRowHeaderWidthChanged and
		/// the DefaultValue attribute of RowHeaderWidth all reference this by name, so changing the
		/// constant moves all of them. Only the field initializer repeats 18 as a literal.
		/// </summary>
		private const int				DefaultRowHeaderWidth			= 18;
		private const HideColumns		DefaultHideColumnsWhenGrouped	= HideColumns.Yes;
		private const bool				DefaultStatusBarVisible			= true;
		private const int				DefaultSizeWidthBy				= 0;
		private const int				DefaultSizeHeightBy				= 0;
		/// <summary>
		/// Reset, the serialization constructor and IsVirtualPageSizeChanged use this value.
		/// CopyFromSerializable has no test for VirtualPageSize, so a non-default page size is not
		/// carried over by that method.
		/// </summary>
		private const int				DefaultVirtualPageSize			= 50;
		private const bool				DefaultRefreshUpdate			= false;
		/// <summary>
		/// A const so it can feed the DefaultValue attribute of the private NewRowInfoText
		/// property. IsNewRowInfoTextChanged and CopyFromSerializable compare against the same text
		/// to tell whether a custom prompt was set.
		/// </summary>
		private const string			DefaultNewRowInfoText			= "Please click here to add new row...";
		private const bool				DefaultEditOnClick				= false;
		private const LostFocusMode		DefaultNewRowLostFocusAction	= LostFocusMode.NeverUpdate;
		private const LostFocusMode		DefaultRowLostFocusAction		= LostFocusMode.AlwaysUpdate;
		private const bool				DefaultAllowContextMenu			= true;
		private const Export			DefaultAllowExport				= Export.No;
		private const ChildRowAction	DefaultChildRowEmptyAction		= ChildRowAction.ShowChildContent;
		private const bool				DefaultAlwaysUseCachedData		= false;
		private const string			DefaultCustomFilterString		= "";
		private const InProgressUIBehavior DefaultInProgressUIBehavior	= InProgressUIBehavior.DisplayMessageBox;
		private const VirtualLoadMode	DefaultVirtualLoadMode			= VirtualLoadMode.Default;
		private const ColumnVisibility	DefaultColumnSetHeaders			= ColumnVisibility.Yes;
		private const bool				DefaultTreeLines				= true;
		private const int				DefaultChildTableSpacing		= 4;
		private const bool				DefaultShowRefreshButton		= true;
		private const bool				DefaultAutoFitColumns			= false;
		private const bool				DefaultFilterBarVisible			= true;
		private const bool				DefaultClientVisible			= true;
		private const bool				DefaultAlwaysShowHelpButton		= true;
		/// <summary>
		/// Reset, the serialization constructor, CopyFromSerializable and IsAutoColMinWidthChanged
		/// reference this by name, so only the field initializer carries the literal 100
		/// separately.
		/// </summary>
		private const int				DefaultAutoColMinWidth			= 100;
		private const bool				DefaultPromptBeforeDelete		= false;
		private const FilterKeyMode		DefaultApplyFiltersKey			= FilterKeyMode.ShiftEnter;
		/// <summary>
		/// The ScriptDirectory getter compares the stored field with this constant. Only while the
		/// field still equals it does the getter consult an application setting, so the constant
		/// serves both as the fallback path and as the marker for a directory that was never set
		/// explicitly.
		/// </summary>
		private const string			DefaultScriptDirectory			= "/CommonLibrary/WebGrid/V3_5_5000/";
		/// <summary>
		/// Null means no culture was chosen, and GetWebGridCulture then falls back to the current
		/// thread's culture. Serialization stores only the culture's Name and rebuilds a
		/// CultureInfo from it on load. Any customised formatting on an assigned instance is
		/// therefore not carried across a serialization round trip.
		/// </summary>
		internal System.Globalization.CultureInfo culture = null;
		/// <summary>
		/// Serialized under the entry name EditRowLostFocusAction, not under the property name. The
		/// serialization constructor maps that same name back to this value through
		/// RowLostFocusAction.
		/// </summary>
		internal LostFocusMode			rowLostFocusAction				= LostFocusMode.AlwaysUpdate;
		internal bool					editOnClick						= false;

		internal AddNew					allowAddNew						= AddNew.No;
		internal ColumnSizing			allowColumnSizing				= ColumnSizing.Yes;
		internal ColumnMove				allowColumnMove					= ColumnMove.No;
		internal Edit					allowEdit						= Edit.No;
		internal Grouping				allowGrouping					= Grouping.No;
		internal Delete					allowDelete						= Delete.No;
		internal Filter					allowFilter						= Filter.No;
		internal SelectColumns			allowSelectColumns				= SelectColumns.No;
		internal Sorting				allowSorting					= Sorting.No;
		internal bool					autoWidth						= false;
		internal bool					autoHeight						= false;
		internal bool					alternatingColors				= false;
		internal CellClick				cellClickAction					= CellClick.RowSelect;
		internal PagingMode				pagingMode						= PagingMode.None;
		internal int					cellPaddingDefault				= 4;
		internal int					cellSpacingDefault				= 0;
		internal ColumnVisibility		columnHeaders					= ColumnVisibility.Yes;
		internal ColumnVisibility		columnFooters					= ColumnVisibility.No;
		internal GridLines				gridLines						= GridLines.Both;
		/// <summary>
		/// Color.Empty stands for no color chosen. IsGridLineColorChanged and CopyFromSerializable
		/// test IsEmpty, so any real color, including black or transparent, counts as set. The
		/// color is serialized as its ARGB integer.
		/// </summary>
		private	 Color					gridLineColor					= Color.Empty;
		/// <summary>
		/// Serialized as the enum's name string, not as its numeric value. IsGridLineStyleChanged
		/// and CopyFromSerializable likewise compare that name with the text Solid.
		/// </summary>
		private	 BorderStyle			gridLineStyle					= BorderStyle.Solid;
		internal HeaderClick			headerClickAction				= HeaderClick.SortSingle;
		/// <summary>
		/// This field and the other style and settings object fields start null and are created
		/// only on first read through their properties. A LayoutSet that never touches a style
		/// therefore carries no object for it. Reset tests its own field, and CopyFrom tests the
		/// source's field, before calling through a property, so neither creates an object the
		/// other side never used.
		/// </summary>
		internal WebGridFormatStyle		frameStyle						= null;
		internal bool					groupByBoxVisible				= false;
		internal GroupByBoxObject		groupByBox						= null;
		internal string					groupRowInfoFormatDefault		= "[caption]: [value]";
		internal WebGridFormatStyle		groupRowInfoStyle				= null;
		internal WebGridFormatStyle		alternatingRowStyle				= null;
		internal RowHeaders				rowHeaders						= RowHeaders.Yes;
		internal FocusStyle				focusCellStyle					= null;
		internal bool					hierarchical					= false;
		internal ImageSettings			imageSettings					= null;
		internal WebGridFormatStyle		rowStyle						= null;
		internal WebGridFormatStyle		selectedRowStyle				= null;
		internal WebGridFormatStyle		headerStyle						= null;
		internal WebGridFormatStyle		footerStyle						= null;
		internal int					rowHeaderWidth					= 18;
		/// <summary>
		/// Unit.Empty marks that no default row height is set; its ToString() gives an empty
		/// string. IsRowHeightDefaultChanged and CopyFromSerializable use that text as their test.
		/// A set value such as Unit.Pixel(20) prints as 20px and is serialized in that text form.
		/// </summary>
		private Unit					rowHeightDefault				= Unit.Empty;
		internal HideColumns			hideColumnsWhenGrouped			= HideColumns.Yes;
		internal WebGridFormatStyle		newRowStyle						= null;
		/// <summary>
		/// The owning grid. The Grid property has no setter, so this field is written directly:
		/// CopyFrom takes it over from a source, and the serialization constructor clears it. The
		/// ImageSettings and TextSettings getters pass it down to those objects. ScriptDirectory
		/// needs it set whenever the directory still holds its default.
		/// </summary>
		internal WebGrid				grid							= null;
		internal WebGridFormatStyle		statusBarStyle					= null;
		internal bool					statusBarVisible				= true;
		internal int					sizeWidthBy						= 0;
		internal int					sizeHeightBy					= 0;
		internal int					virtualPageSize					= 50;
		internal WebGridFormatStyle		buttonStyle						= null;
		internal ClientEvents			clientSideEvents				= null;
		internal WebGridFormatStyle		editFocusCellStyle				= null;
		internal WebGridFormatStyle		editTextboxStyle				= null;
		internal bool					refreshUpdate					= false;
		internal string					newRowInfoText					= "Please click here to add new row...";
		internal LostFocusMode			newRowLostFocusAction			= LostFocusMode.NeverUpdate;
		internal bool					allowContextMenu				= true;
		internal TextSettings			textSettings					= null;
		internal Export					allowExport						= Export.No;
		internal ChildRowAction			childRowEmptyAction				= ChildRowAction.ShowChildContent;
		internal bool					alwaysUseCachedDataOnFirstLoad	= false;
		internal string					customFilterString				= "";
		internal InProgressUIBehavior	inProgressUIBehavior			= InProgressUIBehavior.DisplayMessageBox;
		internal VirtualLoadMode		virtualLoadMode					= VirtualLoadMode.Default;
		internal ColumnVisibility		columnSetHeaders				= ColumnVisibility.Yes;
		internal WebGridFormatStyle		previewRowStyle					= null;
		internal WebGridFormatStyle		lostFocusRowStyle				= null;
		internal WebGridFormatStyle		checkedRowStyle					= null;
		internal WebGridFormatStyle		filterRowStyle					= null;
		internal WebGridFormatStyle		quickFilterBarStyle				= null;
		internal WebGridFormatStyle		sortedColumnStyle				= null;
		internal WebGridFormatStyle		rowHeaderStyle					= null;
		internal WebGridSettings		statusBarSettings				= null;
		/// <summary>
		/// The serialization constructor clears it, and GetObjectData never writes it, so
		/// pending-change state does not travel with a serialized layout.
		/// </summary>
		internal bool					hasPendingChanges				= false;
		internal bool					resetNewRowValuesOnError		= true;
		internal bool					treeLines						= true;
		internal int					childTableSpacing				= 4;
		internal WebGridFormatStyle		hyperlinkStyle					= null;
		internal bool					showRefreshButton				= true;
		internal bool					autoFitColumns					= false;
		internal bool					filterBarVisible				= true;
		internal bool					clientVisible					= true;
		internal int					autoColMinWidth					= 100;
		internal WebGridScrollBarStyle	scrollBarStyle					= null;
		internal bool					promptBeforeDelete				= false;
		internal FilterKeyMode			applyFiltersKey					= FilterKeyMode.ShiftEnter;
		
		/// <summary>
		/// Indicates whether the grid object of this layoutset has been initialized.
		/// </summary>
		public bool						IsInitialized = false;
		/// <summary>
		/// No Is*Changed predicate, GetObjectData entry or CopyFromSerializable step covers this
		/// field, so a custom directory is not carried through serialization. The serialization
		/// constructor sets it back to DefaultScriptDirectory.
		/// </summary>
		internal string					scriptDirectory					= "/CommonLibrary/WebGrid/V3_5_5000/";
		internal bool					alwaysShowHelpButton			= true;

		#endregion

		/// <summary>
		/// Field initializers supply the defaults. Nested style objects stay null until first read
		/// through their properties, and grid stays null until it is assigned directly or taken
		/// over by CopyFrom.
		/// </summary>
		public LayoutSet()
		{
		}

		#region Public Members

		/// <summary>
		/// Gets or sets the mode of virtual loading of data.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(VirtualLoadMode.Default)]
		[Description("")]
		public VirtualLoadMode	VirtualLoadMode
		{
			get{return virtualLoadMode;}
			set
			{
				virtualLoadMode = value;
				// Choosing Custom while a grid is attached turns off the grid's automatic data
				// caching. Switching back to another mode does not turn caching on again. CopyFrom
				// and CopyFromSerializable write the field directly, so copying a Custom mode
				// never touches the grid. During deserialization grid is null, so this branch does
				// not run there either.
				if (virtualLoadMode == VirtualLoadMode.Custom && this.Grid != null)
					this.Grid.AllowAutoDataCaching = false;
			}
		}

		/// <summary>
		/// Gets or sets a value whether WebGrid's context menu is displayed when right clicked to valid object.
		/// </summary>
		[Description("Gets or sets a value whether WebGrid's context menu is displayed when right clicked to valid object.")]
		[DefaultValue(true)]		
		[NotifyParentProperty(true)]
		public bool				AllowContextMenu
		{
			get{return allowContextMenu;}
			set{allowContextMenu = value;}
		}

		/// <summary>
		/// Specifies the culture setting for current WebGrid instance.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[Description("Specifies the culture setting for current WebGrid instance.")]
		public System.Globalization.CultureInfo Culture
		{
			get {return culture;}
			set {culture = value;}
		}

		/// <summary>
		/// Specifies whether edit mode is activated when user click on cell.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Description("Specifies whether edit mode is activated when user click on cell.")]
		public bool				EditOnClick		{get{return editOnClick;} set{editOnClick = value;}}

		/// <summary>
		/// Gets or sets the text that will be displayed in new row when new row isn't focused.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NotifyParentProperty(true)]
		[Browsable(false)]
		[DefaultValue(DefaultNewRowInfoText)]
		[Description("Gets or sets the text that will be displayed in new row when new row isn't focused.")]
		private string NewRowInfoText
		{
			// Private, so only this class reads or writes it. Reset, CopyFrom,
			// CopyFromSerializable, GetObjectData and the serialization constructor all go through
			// it; the constructor maps it from table index 1.
			get{return newRowInfoText;}
			set{newRowInfoText = value;}
		}

		/// <summary>
		/// The style of the focused cell object.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[Description("The style of the focused cell object.")]
		public WebGridFormatStyle		EditFocusCellStyle
		{
			get
			{
				// Creates an empty style on first read, so callers never receive null.
				// IsEditFocusStyleChanged inspects the field rather than this getter, so
				// serializing a layout does not create the style. The entry name written is
				// EditFocusStyle, which differs from the property name.
				if (editFocusCellStyle == null)
					editFocusCellStyle = new WebGridFormatStyle();
				return editFocusCellStyle;
			}
			set{editFocusCellStyle = value;}
		}
		
		/// <summary>
		/// The style of the cell object when in edit mode.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[Description("The style of the cell object when in edit mode.")]
		public WebGridFormatStyle		EditTextboxStyle
		{
			get
			{
				// Created on first read, like EditFocusCellStyle. Reset and
				// IsEditTextboxStyleChanged use the field directly, so a layout that never touched
				// this style stays without the object.
				if (editTextboxStyle == null)
					editTextboxStyle = new WebGridFormatStyle();
				return editTextboxStyle;
			}
			set{editTextboxStyle = value;}
		}
		
		/// <summary>
		/// The style of button object of Button Column.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[Description("The style of button object of Button Column.")]
		public WebGridFormatStyle		ButtonStyle
		{
			get
			{
				// Created on first read. CopyFrom merges a source ButtonStyle into it.
				// GetObjectData writes no entry for it, however, and the serialization constructor
				// sets it to null, so after deserialization the getter hands out a fresh empty
				// style.
				if (buttonStyle == null)
					buttonStyle = new WebGridFormatStyle();
				return buttonStyle;
			}
			set{buttonStyle = value;}
		}	
		
		/// <summary>
		/// Specifies whether the grid will refresh the data display upon update all process.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Description("Specifies whether the grid will refresh the data display upon update all process.")]
		internal bool			RefreshUpdate	{get{return refreshUpdate;} set{refreshUpdate = value;}}
		
		/// <summary>
		/// Specifies whether grouping is allowed in client's UI.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(Grouping.No)]
		[Description("Specify whether grouping is allowed in client's UI.")]
		public Grouping			AllowGrouping	{get{return allowGrouping;} set{allowGrouping = value;}}

		/// <summary>
		/// Specify the number of rows to retrieve when PagingMode is set to VirtualLoad
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(50)]
		[Description("Specify the number of rows to retrieve when PagingMode is set to VirtualLoad")]
		public int				VirtualPageSize	{get{return virtualPageSize;} set{virtualPageSize = value;}}

		/// <summary>
		/// Returns ClientEvents object.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[Description("Returns ClientEvents object.")]
		public ClientEvents		ClientSideEvents
		{
			get
			{
				// Created on first read. IsClientSideEventsChanged goes through this getter, so
				// the check leaves an empty ClientEvents behind. The object is serialized only
				// when HasAnyEvent() reports an event.
				if (clientSideEvents == null)
					clientSideEvents = new ClientEvents();
				return clientSideEvents;
			}
			set{clientSideEvents = value;}
		}

		/// <summary>
		/// Specifies the WebGrid height's adjustment
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(0)]
		[Description("Specifies the WebGrid height's adjustment")]
		public int				SizeHeightBy
		{
			// Both size adjustments are plain integers with 0 as the unchanged value. Only a
			// nonzero value is written by GetObjectData, and neither adjustment is validated.
			get{return this.sizeHeightBy;}
			set{this.sizeHeightBy = value;}
		}
		
		/// <summary>
		/// Specifies the WebGrid width's adjustment.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(0)]
		[Description("Specifies the WebGrid width's adjustment.")]
		public int				SizeWidthBy	{get{return this.sizeWidthBy;} set{this.sizeWidthBy = value;}}

		/// <summary>
		/// Specifies whether or not to allow users add new row.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(AddNew.No)]
		[Description("Specifies whether or not to allow users add new row.")]
		public AddNew			AllowAddNew
		{
			// This setter and the similar enum and flag setters that follow store the value
			// without validation. An undefined enum value is kept as is and, because it differs
			// from the default, is also written by GetObjectData.
			get{return this.allowAddNew;}
			set{this.allowAddNew = value;}
		}
		
		/// <summary>
		/// Specifies whether or not to allow users resize column's width.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(ColumnSizing.Yes)]
		[Description("Specifies whether or not to allow users resize column's width.")]
		public ColumnSizing		AllowColumnSizing
		{
			get{return this.allowColumnSizing;}
			set{this.allowColumnSizing = value;}
		}

		/// <summary>
		/// Specifies whether or not to allow users move columns.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(ColumnMove.No)]
		[Description("Specifies whether or not to allow users move columns.")]
		public ColumnMove		AllowColumnMove
		{
			get{return this.allowColumnMove;}
			set{this.allowColumnMove = value;}
		}

		/// <summary>
		/// Specifies whether or not to allow users edit and modify data.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(Edit.No)]
		[Description("Specifies whether or not to allow users edit and modify data.")]
		public Edit				AllowEdit
		{
			get{return this.allowEdit;}
			set{this.allowEdit = value;}
		}

		/// <summary>
		/// Specifies whether or not to allow users delete data from within WebGrid.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(Delete.No)]
		[Description("Specifies whether or not to allow users delete data from within WebGrid.")]
		public Delete			AllowDelete
		{
			get{return this.allowDelete;}
			set{this.allowDelete = value;}
		}
		
		/// <summary>
		/// Specifies whether or not to allow users filtering data from within WebGrid.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(Filter.No)]
		[Description("Specifies whether or not to allow users filtering data from within WebGrid.")]
		public Filter			AllowFilter
		{
			get{return this.allowFilter;}
			set{this.allowFilter = value;}
		}

		/// <summary>
		/// Specifies whether or not to allow users select columns from within WebGrid.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(SelectColumns.No)]
		[Description("Specifies whether or not to allow users select columns from within WebGrid.")]
		public SelectColumns	AllowSelectColumns
		{
			get{return this.allowSelectColumns;}
			set{this.allowSelectColumns = value;}
		}

		/// <summary>
		/// Specifies whether or not to allow users sort columns from within WebGrid.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(Sorting.No)]
		[Description("Specifies whether or not to allow users sort columns from within WebGrid.")]
		public Sorting			AllowSorting
		{
			get{return this.allowSorting;}
			set{this.allowSorting = value;}
		}

		/// <summary>
		/// Specifies whether WebGrid will calculate its width automatically based on available page's width.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Description("Specifies whether WebGrid will calculate its width automatically based on available page's width.")]
		public bool				AutoWidth
		{
			get{return this.autoWidth;}
			set{this.autoWidth = value;}
		}

		/// <summary>
		/// Specifies whether WebGrid will calculate its height automatically based on available page's height.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Description("Specifies whether WebGrid will calculate its height automatically based on available page's height.")]
		public bool				AutoHeight
		{
			get{return this.autoHeight;}
			set{this.autoHeight = value;}
		}

		/// <summary>
		/// Specifies whether or not to display alternate rows with AlternateRowStyle style.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Description("Specifies whether or not to display alternate rows with AlternateRowStyle style.")]
		public bool				AlternatingColors
		{
			get{return this.alternatingColors;}
			set{this.alternatingColors = value;}
		}
			
		/// <summary>
		/// Specifies the action when users click on a cell.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(CellClick.RowSelect)]
		[Description("Specifies the action when users click on a cell.")]
		public CellClick		CellClickAction
		{
			get{return this.cellClickAction;}
			set{this.cellClickAction = value;}
		}

		/// <summary>
		/// Specified the paging mode that control the rows retrieval behavior in WebGrid.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(PagingMode.None)]
		[Description("Specified the paging mode that control the rows retrieval behavior in WebGrid.")]
		public PagingMode		PagingMode
		{
			get{return this.pagingMode;}
			set{this.pagingMode = value;}
		}

		/// <summary>
		/// Specifies the default cell padding that controls all UI element's padding.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(4)]
		[Description("Specifies the default cell padding that controls all UI element's padding.")]
		public int				CellPaddingDefault
		{
			get{return this.cellPaddingDefault;}
			set{this.cellPaddingDefault = value;}
		}

		/// <summary>
		/// Specifies the default cell spacing that controls all UI element's spacing.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(0)]
		[Description("Specifies the default cell spacing that controls all UI element's spacing.")]
		public int				CellSpacingDefault
		{
			get{return this.cellSpacingDefault;}
			set{this.cellSpacingDefault = value;}
		}

		/// <summary>
		/// Specifies whether or not to display column headers.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(ColumnVisibility.Yes)]
		[Description("Specifies whether or not to display column headers.")]
		public ColumnVisibility	ColumnHeaders
		{
			get{return this.columnHeaders;}
			set{this.columnHeaders = value;}
		}

		/// <summary>
		/// Specifies whether or not to display column footers.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(ColumnVisibility.No)]
		[Description("Specifies whether or not to display column footers.")]
		public ColumnVisibility	ColumnFooters
		{
			get{return this.columnFooters;}
			set{this.columnFooters = value;}
		}

		/// <summary>
		/// Specifies the appearance of WebGrid's GridLines that will separate between rows and cells.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(GridLines.Both)]
		[Description("Specifies the appearance of WebGrid's GridLines that will separate between rows and cells.")]
		public GridLines		GridLines
		{
			get{return this.gridLines;}
			set{this.gridLines = value;}
		}

		/// <summary>
		/// Specifies the gridline's color.
		/// </summary>
		[NotifyParentProperty(true)]
		[Description("Specifies the gridline's color.")]
		public Color			GridLineColor
		{
			// There is no DefaultValue attribute here because a Color cannot be an attribute
			// argument. Color.Empty takes the default's role in Reset, the serialization
			// constructor and the change test.
			get{return this.gridLineColor;}
			set{this.gridLineColor = value;}
		}
		
		/// <summary>
		/// Specifies the gridline's style.
		/// </summary>
		[NotifyParentProperty(true)]
		[Description("Specifies the gridline's style.")]
		public BorderStyle		GridLineStyle
		{
			// There is no DefaultValue attribute here either. Solid is the value that Reset and
			// the serialization constructor restore.
			get{return gridLineStyle;}
			set{gridLineStyle = value;}
		}
		
		/// <summary>
		/// Specifies the action when users click on column's header.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(HeaderClick.SortSingle)]
		[Description("Specifies the action when users click on column's header.")]
		public HeaderClick		HeaderClickAction
		{
			get{return this.headerClickAction;}
			set{headerClickAction = value;}
		}

		/// <summary>
		/// Specifies the style applied to main WebGrid's frame.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[Description("Specifies the style applied to main WebGrid's frame.")]
		public WebGridFormatStyle	FrameStyle
		{
			get
			{
				// Created on first read. IsFrameStyleChanged reads through this getter, so
				// checking for changes creates an empty style when none exists, and the outcome of
				// that check rests on HasStyle().
				if (frameStyle == null)
					frameStyle = new WebGridFormatStyle();
				return frameStyle;
			}
			set{frameStyle = value;}
		}

		/// <summary>
		/// Specifies whether or not to show group by box.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Description("Specifies whether or not to show group by box.")]
		public bool					GroupByBoxVisible
		{
			get{return groupByBoxVisible;}
			set{groupByBoxVisible = value;}
		}

		/// <summary>
		/// Gets or sets the object that is used to control the appearance of GroupBox.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(null)]
		[Description("Gets or sets the that is used to control the appearance of GroupBox.")]
		public GroupByBoxObject		GroupByBox
		{
			get
			{
				// Created on first read. It is serialized only when its own
				// GetRequieredSerialization() says so. Reset clears it in place rather than
				// replacing it, so outside references to the object stay valid.
				if (groupByBox == null)
					groupByBox = new GroupByBoxObject();
				return groupByBox;
			}
			set{groupByBox = value;}
		}

		/// <summary>
		/// Gets or sets the default group row's format.
		/// </summary>
		[NotifyParentProperty(true)]
		[Description("Gets or sets the default group row's format.")]
		[DefaultValue(DefaultGroupRowInfoFormat)]
		public string				GroupRowInfoFormatDefault
		{
			get{return groupRowInfoFormatDefault;}
			set{groupRowInfoFormatDefault = value;}
		}

		/// <summary>
		/// Gets or sets the style for GroupRow.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[Description("Gets or sets the style for GroupRow.")]
		public WebGridFormatStyle	GroupRowInfoStyle
		{
			get
			{
				if (groupRowInfoStyle == null)
					groupRowInfoStyle = new WebGridFormatStyle();
				return groupRowInfoStyle;
			}
			set{groupRowInfoStyle = value;}
		}

		/// <summary>
		/// Gets or sets the style that is used to display altnernate row.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[Description("Gets or sets the style that is used to display altnernate row.")]
		public WebGridFormatStyle	AlternatingRowStyle
		{
			get
			{
				// Stored independently of AlternatingColors; neither setter changes the other, and
				// each is serialized under its own entry.
				if (alternatingRowStyle == null)
					alternatingRowStyle = new WebGridFormatStyle();
				return alternatingRowStyle;
			}
			set{alternatingRowStyle = value;}
		}

		/// <summary>
		/// Specifies whether or not to display row's header.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(RowHeaders.Yes)]
		[Description("Specifies whether or not to display row's header.")]
		public RowHeaders		RowHeaders
		{
			get{return this.rowHeaders;}
			set{this.rowHeaders = value;}
		}

		/// <summary>
		/// Gets or sets the style used when a row or cell is focused/selected
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[Description("Gets or sets the style used when a row or cell is focused/selected")]
		public FocusStyle		FocusCellStyle
		{
			get
			{
				// Typed as FocusStyle rather than WebGridFormatStyle, so IsFocusCellStyleChanged
				// tests FocusStyle.ShouldSerialize() instead of HasStyle().
				if (this.focusCellStyle == null)
					this.focusCellStyle = new FocusStyle();
				return this.focusCellStyle;
			}
			set{this.focusCellStyle = value;}
		}

		/// <summary>
		/// Specifies whether or not WebGrid will display hierarchical data.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Description("Specifies whether or not WebGrid will display hierarchical data.")]
		public bool				Hierarchical
		{
			get{return this.hierarchical;}
			set{this.hierarchical = value;}
		}

		/// <summary>
		/// Gets or sets the ImageSettings object which is used to store the images used by WebGrid.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("Gets or sets the ImageSettings object which is used to store the images used by WebGrid.")]
		public ImageSettings	ImageSettings
		{
			get
			{
				// Creates the settings object on first read and binds its _webGrid to the owning
				// grid. The second check rebinds an instance that arrived without a grid, such as
				// one assigned through the setter or restored by deserialization, whenever it is
				// read. While grid is still null, _webGrid stays null, and binding is tried again
				// on later reads.
				if (this.imageSettings == null)
				{
					this.imageSettings = new ImageSettings();
					this.imageSettings._webGrid = this.grid;
				}
				if (this.imageSettings._webGrid == null)
					this.imageSettings._webGrid = this.grid;
				return this.imageSettings;
			}
			set{this.imageSettings = value;}
		}
		
		/// <summary>
		/// he styles used to display WebGridRow object.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("he styles used to display WebGridRow object.")]
		public WebGridFormatStyle RowStyle
		{
			get
			{
				if (this.rowStyle == null)
					this.rowStyle = new WebGridFormatStyle();
				return this.rowStyle;
			}
			set{this.rowStyle = value;}
		}

		/// <summary>
		/// The style used to highlight selected row or cell.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style used to highlight selected row or cell.")]
		public WebGridFormatStyle SelectedRowStyle
		{
			get
			{
				if (this.selectedRowStyle == null)
					this.selectedRowStyle = new WebGridFormatStyle();
				return this.selectedRowStyle;
			}
			set{this.selectedRowStyle = value;}
		}

		/// <summary>
		/// The style applied to the column headers.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style applied to the column headers.")]
		public WebGridFormatStyle HeaderStyle
		{
			get
			{
				if (this.headerStyle == null)
					this.headerStyle = new WebGridFormatStyle();
				return this.headerStyle;
			}
			set{this.headerStyle = value;}
		}

		/// <summary>
		/// The style applied to the column footers.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style applied to the column footers.")]
		public WebGridFormatStyle FooterStyle
		{
			get
			{
				if (this.footerStyle == null)
					this.footerStyle = new WebGridFormatStyle();
				return this.footerStyle;
			}
			set{this.footerStyle = value;}
		}
		
		/// <summary>
		/// Specifies the width of RowHeader in Unit.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultRowHeaderWidth)]
		[Description("Specifies the width of RowHeader in Unit.")]
		public int				RowHeaderWidth
		{
			// A plain integer width with a default of 18. Unlike RowHeightDefault it is not a
			// Unit, so it carries no unit type of its own.
			get{return this.rowHeaderWidth;}
			set{this.rowHeaderWidth = value;}
		}

		/// <summary>
		/// Specifies the default row height in Unit.
		/// </summary>
		[NotifyParentProperty(true)]
		[Description("Specifies the default row height in Unit.")]
		public Unit				RowHeightDefault	
		{
			// Serialized as the Unit's text and rebuilt with new Unit(string) by the serialization
			// constructor, so the round trip relies on that text parsing back; for example, 20px
			// does.
			get{return this.rowHeightDefault;}
			set{this.rowHeightDefault = value;}
		}

		/// <summary>
		/// Specifies whether the column headers of grouped columns is hidden.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(HideColumns.Yes)]
		[Description("Specifies whether the column headers of grouped columns is hidden.")]
		public HideColumns		HideColumnsWhenGrouped
		{
			get{return this.hideColumnsWhenGrouped;}
			set{this.hideColumnsWhenGrouped = value;}
		}

		/// <summary>
		/// The style applied to new row.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style applied to new row.")]
		public WebGridFormatStyle NewRowStyle
		{
			get
			{
				if (this.newRowStyle == null)
					this.newRowStyle = new WebGridFormatStyle();
				return this.newRowStyle;
			}
			set{this.newRowStyle = value;}
		}

		/// <summary>
		/// The Grid object that owns the LayoutSet object.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The Grid object that owns the LayoutSet object.")]
		public WebGrid			Grid
		{
			get{return this.grid;}
		}

		/// <summary>
		/// The style applied to the status bar.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style applied to the status bar.")]
		public WebGridFormatStyle StatusBarStyle
		{
			get
			{
				if (this.statusBarStyle == null)
					this.statusBarStyle = new WebGridFormatStyle();
				return this.statusBarStyle;
			}
			set{this.statusBarStyle = value;}
		}
		
		/// <summary>
		/// Specifies whether the status bar is visible.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[Description("Specifies whether the status bar is visible.")]
		public bool				StatusBarVisible
		{
			get{return this.statusBarVisible;}
			set{this.statusBarVisible = value;}
		}
		/// <summary>
		/// Specifies the WebGrid script files directory.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultScriptDirectory)]
		[Description("Specifies the WebGrid script files directory.")]
		public string			ScriptDirectory
		{
			get
			{
				// An explicitly set directory is returned as is. While the field still holds the
				// default on a running page, not in design mode, the grid's ScriptDirectory
				// application setting is used when it is not empty. In the designer, or when no
				// such setting exists, the default path comes back. This path reads
				// grid.DesignMode, so a grid must be attached before the getter is used with the
				// default value.
				if (this.scriptDirectory != DefaultScriptDirectory)
					return this.scriptDirectory;
				if (this.grid.DesignMode == false)
				{
					string setting = this.grid.GetAppSetting("ScriptDirectory");
					if (setting != "")
						return setting;
					return this.scriptDirectory;
				}
				return this.scriptDirectory;
			}
			// Assigning DefaultScriptDirectory returns the property to lookup mode, because the
			// getter then sees the default again; the serialization constructor assigns it that
			// way. This setter never reads grid.
			set{this.scriptDirectory = value;}
		}

		/// <summary>
		/// Specifies whether Help button is always shown in WebGrid UI.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[Description("Specifies whether Help button is always shown in WebGrid UI.")]
		public bool				AlwaysShowHelpButton
		{
			get{return this.alwaysShowHelpButton;}
			set{this.alwaysShowHelpButton = value;}
		}

		/// <summary>
		/// Specifies the action when the New Row has lose its focus while the contained cells has been changed.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(LostFocusMode.NeverUpdate)]
		[Category("Careful!Does your customer want it?")]
		[Description("Specifies the action when the New Row has lose its focus while the contained cells has been changed.")]
		public LostFocusMode	NewRowLostFocusAction
		{
			get{return newRowLostFocusAction;}
			set{newRowLostFocusAction = value;}
		}
		
		/// <summary>
		/// Specifies the action when the row has lose its focus while the contained cells has been changed.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(LostFocusMode.AlwaysUpdate)]
		[Description("Specifies the action when the row has lose its focus while the contained cells has been changed.")]
		public LostFocusMode	RowLostFocusAction
		{
			get{return rowLostFocusAction;}
			set{rowLostFocusAction = value;}
		}

		/// <summary>
		/// Returns TextSettings object. Properties that left blank will use default text.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Description("Returns TextSettings object. Properties that left blank will use default text.")]
		public TextSettings		TextSettings
		{
			get
			{
				// Creates the text settings on first read and binds _Grid whenever it is unset, as
				// ImageSettings does. An instance restored by deserialization or assigned through
				// the setter is bound on its next read.
				if (this.textSettings == null)
					this.textSettings = new TextSettings();
				if (this.textSettings._Grid == null)
					this.textSettings._Grid = this.grid;
				return this.textSettings;
			}
			set{this.textSettings = value;}
		}

		/// <summary>
		/// Specifies a value whether grid export is allowed in UI.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(Export.No)]
		[Description("Specifies a value whether grid export is allowed in UI.")]
		public Export			AllowExport	{get{return this.allowExport;} set{this.allowExport = value;}}

		/// <summary>
		/// Gets or sets the action when loaded child table is empty (no rows).
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(ChildRowAction.ShowChildContent)]
		[Description("Gets or sets the action when loaded child table is empty (no rows).")]
		public ChildRowAction	ChildRowEmptyAction	{get{return this.childRowEmptyAction;} set{this.childRowEmptyAction = value;}}

		/// <summary>
		/// Specifies whether the cached data source will always be used on first page load.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Description("Specifies whether the cached data source will always be used on first page load.")]
		public bool				AlwaysUseCachedDataOnFirstLoad	{get{return this.alwaysUseCachedDataOnFirstLoad;} set{this.alwaysUseCachedDataOnFirstLoad = value;}}

		/// <summary>
		/// Gets or sets the custom filtering string.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Description("Gets or sets the custom filtering string.")]
		public string CustomFilterString					{get{return this.customFilterString;} set{this.customFilterString = value;}}

		/// <summary>
		/// Specifies whether the new row values are reset when an error occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[Description("Gets or sets the custom filtering string.")]
		public bool				ResetNewRowValuesOnError	{get{return this.resetNewRowValuesOnError;} set{this.resetNewRowValuesOnError = value;}}

		/// <summary>
		/// Specifies the user interface behavior when a request is in progress.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(InProgressUIBehavior.DisplayMessageBox)]
		[Description("Specifies the user interface behavior when a request is in progress.")]
		public InProgressUIBehavior InProgressUIBehavior	{get{return this.inProgressUIBehavior;} set{this.inProgressUIBehavior = value;}}

		/// <summary>
		/// Gets or sets a value whether the columnset's headers is visible or not.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(ColumnVisibility.Yes)]
		[Description("Gets or sets a value whether the columnset's headers is visible or not.")]
		public ColumnVisibility	ColumnSetHeaders			{get{return this.columnSetHeaders;} set{this.columnSetHeaders = value;}}

		/// <summary>
		/// The style applied to preview row area.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style applied to preview row area.")]
		public WebGridFormatStyle PreviewRowStyle
		{
			get
			{
				if (this.previewRowStyle == null)
					this.previewRowStyle = new WebGridFormatStyle();
				return this.previewRowStyle;
			}
			set{this.previewRowStyle = value;}
		}
		
		/// <summary>
		/// The style applied to the selected row when the focus is out of the grid's area.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style applied to the selected row when the focus is out of the grid's area.")]
		public WebGridFormatStyle LostFocusRowStyle
		{
			get
			{
				if (this.lostFocusRowStyle == null)
					this.lostFocusRowStyle = new WebGridFormatStyle();
				return this.lostFocusRowStyle;
			}
			set{this.lostFocusRowStyle = value;}
		}

		/// <summary>
		/// The style applied to checked row.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style applied to checked row.")]
		public WebGridFormatStyle CheckedRowStyle
		{
			get
			{
				if (this.checkedRowStyle == null)
					this.checkedRowStyle = new WebGridFormatStyle();
				return this.checkedRowStyle;
			}
			set{this.checkedRowStyle = value;}
		}
		
		/// <summary>
		/// The style applied to the filter row.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style applied to the filter row.")]
		public WebGridFormatStyle FilterRowStyle
		{
			get
			{
				if (this.filterRowStyle == null)
					this.filterRowStyle = new WebGridFormatStyle();
				return this.filterRowStyle;
			}
			set{this.filterRowStyle = value;}
		}

		/// <summary>
		/// The style applied to the quick filter bar.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style applied to the quick filter bar.")]
		public WebGridFormatStyle QuickFilterBarStyle
		{
			get
			{
				if (this.quickFilterBarStyle == null)
					this.quickFilterBarStyle = new WebGridFormatStyle();
				return this.quickFilterBarStyle;
			}
			set{this.quickFilterBarStyle = value;}
		}
		
		/// <summary>
		/// The style applied to the cell which column is sorted.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style applied to the cell which column is sorted.")]
		public WebGridFormatStyle SortedColumnStyle
		{
			get
			{
				if (this.sortedColumnStyle == null)
					this.sortedColumnStyle = new WebGridFormatStyle();
				return this.sortedColumnStyle;
			}
			set{this.sortedColumnStyle = value;}
		}

		/// <summary>
		/// The style applied to the row's header.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style applied to the row's header.")]
		public WebGridFormatStyle RowHeaderStyle
		{
			get
			{
				if (this.rowHeaderStyle == null)
					this.rowHeaderStyle = new WebGridFormatStyle();
				return this.rowHeaderStyle;
			}
			set{this.rowHeaderStyle = value;}
		}

		private WebGridSettings StatusBarSettings
		{
			get
			{
				// Private, so only this class uses it. It is created on demand, serialized under
				// StatusBarSettings when HasChanges() is true, copied by CopyFrom and reset in
				// place by Reset.
				if (this.statusBarSettings == null)
					this.statusBarSettings = new WebGridSettings();
				return this.statusBarSettings;
			}
			set{this.statusBarSettings = value;}
		}

		/// <summary>
		/// Specifies whether the tree lines is shown for Hierarchical mode.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[Description("Specifies whether the tree lines is shown for Hierarchical mode.")]
		public bool				TreeLines
		{
			get{return this.treeLines;}
			set{this.treeLines = value;}
		}

		/// <summary>
		/// Gets or sets the spacing width between each child table in the same level.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(4)]
		[Description("Gets or sets the spacing width between each child table in the same level.")]
		public int				ChildTableSpacing
		{
			// Reset, the serialization constructor, CopyFromSerializable and
			// IsChildTableSpacingChanged use the literal 4 instead of DefaultChildTableSpacing, so
			// all of them must follow any change to the default.
			get{return this.childTableSpacing;}
			set{this.childTableSpacing = value;}
		}

		/// <summary>
		/// The style used for hyperlink column type.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style used for hyperlink column type.")]
		public WebGridFormatStyle HyperlinkStyle
		{
			get
			{
				if (this.hyperlinkStyle == null)
					this.hyperlinkStyle = new WebGridFormatStyle();
				return this.hyperlinkStyle;
			}
			set{this.hyperlinkStyle = value;}
		}

		/// <summary>
		/// Specifies whether the grid should display Refresh button in status bar.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[Description("Specifies whether the grid should display Refresh button in status bar.")]
		public bool				ShowRefreshButton		{get{return this.showRefreshButton;} set{this.showRefreshButton = value;}}

		/// <summary>
		/// Gets or sets a value indicating whether all displayed columns's width should be fitted to grid.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Description("Gets or sets a value indicating whether all displayed columns's width should be fitted to grid.")]
		public bool				AutoFitColumns			{get{return this.autoFitColumns;} set{this.autoFitColumns = value;}}

		/// <summary>
		/// Specifies whether or not the filter bar will be visible initially.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[Description("Specifies whether or not the filter bar will be visible initially.")]
		public bool				FilterBarVisible		{get{return this.filterBarVisible;} set{this.filterBarVisible = value;}}

		/// <summary>
		/// Specifies a value indicating grid's visibility in client side.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[Description("Specifies a value indicating grid's visibility in client side.")]
		public bool				ClientVisible			{get{return this.clientVisible;} set{this.clientVisible = value;}}
		
		/// <summary>
		/// The minimum width for WebGridColumn which IsAutoWidth is set to true.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(100)]
		[Description("The minimum width for WebGridColumn which IsAutoWidth is set to true.")]
		public int				AutoColMinWidth			{get{return this.autoColMinWidth;} set{this.autoColMinWidth = value;}}

		/// <summary>
		/// The style of the grid's scrollbar.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DefaultValue(null)]
		[Description("The style of the grid's scrollbar.")]
		public WebGridScrollBarStyle ScrollBarStyle
		{
			get
			{
				// Typed as WebGridScrollBarStyle, whose change test is
				// ShouldSerializeAllProperties() rather than HasStyle().
				if (this.scrollBarStyle == null)
					this.scrollBarStyle = new WebGridScrollBarStyle();
				return this.scrollBarStyle;
			}
			set{this.scrollBarStyle = value;}
		}

		/// <summary>
		/// Specifies whether or not to display a confirmation box before deleting a row.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Description("Specifies whether or not to display a confirmation box before deleting a row.")]
		public bool				PromptBeforeDelete		{get{return this.promptBeforeDelete;} set{this.promptBeforeDelete = value;}}
		
		/// <summary>
		/// Gets or sets the key used to apply all filters.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(FilterKeyMode.ShiftEnter)]
		[Description("Gets or sets the key used to apply all filters.")]
		public FilterKeyMode	ApplyFiltersKey			{get{return this.applyFiltersKey;} set{this.applyFiltersKey = value;}}


		#endregion

		#region Public Method
		/// <summary>
		/// Returns an empty string rather than the type name, so anything that shows the object as
		/// text shows nothing.
		/// </summary>
		public override string ToString()
		{return "";}

		/// <summary>
		/// Returns the assigned culture. When none is set, it returns the current thread's culture,
		/// read at the moment of each call, so the result follows later changes to the thread
		/// culture.
		/// </summary>
		public System.Globalization.CultureInfo GetWebGridCulture()
		{
			return (Culture == null ? System.Threading.Thread.CurrentThread.CurrentCulture : Culture);
		}

		/// <summary>
		/// Puts the listed settings back to their field-initializer values through the public
		/// setters and resets nested objects in place. Settings not listed here keep their current
		/// values; examples are AllowGrouping, ButtonStyle, ScriptDirectory, the owning grid,
		/// IsInitialized and hasPendingChanges.
		/// </summary>
		public void Reset()
		{
			this.AllowContextMenu		= true;
			this.AllowAddNew			= AddNew.No;
			this.AllowColumnSizing		= ColumnSizing.Yes;
			this.AllowColumnMove		= ColumnMove.No;
			this.AllowEdit				= Edit.No;
			this.AllowDelete			= Delete.No;
			this.AllowFilter			= Filter.No;
			this.AllowSelectColumns		= SelectColumns.No;
			this.AllowSorting			= Sorting.No;
			this.AutoWidth				= false;
			this.AutoHeight				= false;
			this.AlternatingColors		= false;
			this.CellClickAction		= CellClick.RowSelect;
			this.PagingMode				= PagingMode.None;
			this.CellPaddingDefault		= 4;
			this.CellSpacingDefault		= 0;
			this.ColumnHeaders			= ColumnVisibility.Yes;
			this.ColumnFooters			= ColumnVisibility.No;
			this.GridLines				= GridLines.Both;
			this.GridLineColor			= System.Drawing.Color.Empty;
			this.GridLineStyle			= BorderStyle.Solid;
			this.HeaderClickAction		= HeaderClick.SortSingle;
			// An existing style object is reset in place rather than replaced, so code still
			// holding a reference sees the cleared values. A style that was never created stays
			// absent, because the test is on the field, not the property.
			if (this.frameStyle != null)			this.FrameStyle.Reset();
			this.GroupByBoxVisible		= false;
			if (this.groupByBox != null)			this.GroupByBox.Reset();
			this.GroupRowInfoFormatDefault	= DefaultGroupRowInfoFormat;
			if (this.groupRowInfoStyle != null)		this.GroupRowInfoStyle.Reset();
			if (this.alternatingRowStyle != null)	this.AlternatingRowStyle.Reset();
			this.RowHeaders				= RowHeaders.Yes;
			if (this.focusCellStyle != null)		this.FocusCellStyle.Reset();
			this.Hierarchical			= false;
			if (this.imageSettings != null)			this.ImageSettings.Reset();
			if (this.rowStyle != null)				this.RowStyle.Reset();
			if (this.selectedRowStyle != null)		this.SelectedRowStyle.Reset();
			if (this.headerStyle != null)			this.HeaderStyle.Reset();
			if (this.footerStyle != null)			this.FooterStyle.Reset();
			this.RowHeaderWidth			= DefaultRowHeaderWidth;
			this.RowHeightDefault		= Unit.Empty;
			this.HideColumnsWhenGrouped	= HideColumns.Yes;
			if (this.newRowStyle != null)			this.NewRowStyle.Reset();
			if (this.statusBarStyle != null)		this.StatusBarStyle.Reset();
			this.StatusBarVisible		= true;
			if (this.clientSideEvents != null)		this.ClientSideEvents.Reset();
			this.SizeHeightBy			= 0;
			this.SizeWidthBy			= 0;
			this.VirtualPageSize		= DefaultVirtualPageSize;
			this.NewRowInfoText			= DefaultNewRowInfoText;
			this.EditOnClick			= false;
			if (this.editFocusCellStyle != null)	this.editFocusCellStyle.Reset();
			if (this.editTextboxStyle != null)		this.editTextboxStyle.Reset();
			this.RefreshUpdate			= false;
			this.NewRowLostFocusAction	= LostFocusMode.NeverUpdate;
			this.RowLostFocusAction		= LostFocusMode.AlwaysUpdate;			
			// Null sends GetWebGridCulture back to the thread culture.
			this.Culture				= null;
			if (this.textSettings != null)			this.TextSettings.Reset();
			this.AllowExport			= Export.No;
			this.ChildRowEmptyAction	= ChildRowAction.ShowChildContent;
			this.AlwaysUseCachedDataOnFirstLoad = false;
			this.CustomFilterString		= "";
			this.AlwaysShowHelpButton	= true;
			this.InProgressUIBehavior	= InProgressUIBehavior.DisplayMessageBox;
			this.ColumnSetHeaders		= ColumnVisibility.Yes;
			if (this.previewRowStyle != null)		this.PreviewRowStyle.Reset();
			if (this.lostFocusRowStyle != null)		this.LostFocusRowStyle.Reset();
			if (this.checkedRowStyle != null)		this.CheckedRowStyle.Reset();
			if (this.filterRowStyle != null)		this.FilterRowStyle.Reset();
			if (this.quickFilterBarStyle != null)	this.QuickFilterBarStyle.Reset();
			if (this.sortedColumnStyle != null)		this.SortedColumnStyle.Reset();
			if (this.rowHeaderStyle != null)		this.RowHeaderStyle.Reset();
			if (this.statusBarSettings != null)		this.StatusBarSettings.Reset();
			// Set through the property, but Default is not Custom, so the grid's caching flag is
			// left as it is.
			this.VirtualLoadMode		= VirtualLoadMode.Default;
			this.TreeLines				= true;
			this.ChildTableSpacing		= 4;
			if (this.hyperlinkStyle != null)		this.HyperlinkStyle.Reset();
			this.ShowRefreshButton		= true;
			this.AutoFitColumns			= false;
			this.FilterBarVisible		= true;
			this.ClientVisible			= true;
			this.AutoColMinWidth		= DefaultAutoColMinWidth;
			if (this.scrollBarStyle != null)		this.ScrollBarStyle.Reset();
			this.PromptBeforeDelete		= false;
			this.ApplyFiltersKey		= FilterKeyMode.ShiftEnter;
			this.ResetNewRowValuesOnError = true;
		}

		public void Clone()
		{
			LayoutSet ls = new LayoutSet();
			ls.CopyFrom(this);
		}
		
		/// <summary>
		/// Copies scalar settings one by one through the setters and merges nested objects into
		/// this layout's own instances. A null objSource throws at the first access. IsInitialized
		/// and hasPendingChanges are not copied.
		/// </summary>
		public void CopyFrom(LayoutSet objSource)
		{
			this.AllowAddNew			= objSource.AllowAddNew;
			this.AllowColumnSizing		= objSource.AllowColumnSizing;
			this.AllowColumnMove		= objSource.AllowColumnMove;
			this.AllowEdit				= objSource.AllowEdit;
			this.AllowGrouping			= objSource.AllowGrouping;
			this.AllowDelete			= objSource.AllowDelete;
			this.AllowFilter			= objSource.AllowFilter;
			this.AllowSelectColumns		= objSource.AllowSelectColumns;
			this.NewRowInfoText			= objSource.NewRowInfoText;
			this.AllowSorting			= objSource.AllowSorting;
			this.AutoWidth				= objSource.AutoWidth;
			this.AutoHeight				= objSource.AutoHeight;
			this.AlternatingColors		= objSource.AlternatingColors;
			this.CellClickAction		= objSource.CellClickAction;
			this.PagingMode				= objSource.PagingMode;
			this.CellPaddingDefault		= objSource.CellPaddingDefault;
			this.CellSpacingDefault		= objSource.CellSpacingDefault;
			this.ColumnHeaders			= objSource.ColumnHeaders;
			this.ColumnFooters			= objSource.ColumnFooters;
			this.GridLines				= objSource.GridLines;
			this.GridLineColor			= objSource.GridLineColor;
			this.GridLineStyle			= objSource.GridLineStyle;
			this.HeaderClickAction		= objSource.HeaderClickAction;
			// A source style is merged into this layout's own style object, which the getter
			// creates on demand; the source object is not shared by reference. When the source has
			// no such object, this layout's existing style is left untouched rather than cleared.
			// For nested objects, CopyFrom therefore layers the source over what is already here.
			if (objSource.frameStyle != null) this.FrameStyle.CopyFrom(objSource.FrameStyle);
			this.GroupByBoxVisible		= objSource.GroupByBoxVisible;
			if (objSource.groupByBox != null)
				this.GroupByBox.CopyFrom(objSource.GroupByBox);
			this.GroupRowInfoFormatDefault	= objSource.GroupRowInfoFormatDefault;
			if (objSource.groupRowInfoStyle != null) this.GroupRowInfoStyle.CopyFrom(objSource.GroupRowInfoStyle);
			if (objSource.alternatingRowStyle != null) this.AlternatingRowStyle.CopyFrom(objSource.AlternatingRowStyle);
			this.RowHeaders				= objSource.RowHeaders;
			if (objSource.focusCellStyle != null) this.FocusCellStyle.CopyFrom(objSource.FocusCellStyle);
			this.Hierarchical			= objSource.Hierarchical;
			if (objSource.imageSettings != null) this.ImageSettings.CopyFrom(objSource.ImageSettings);
			if (objSource.rowStyle != null) this.RowStyle.CopyFrom(objSource.RowStyle);
			if (objSource.selectedRowStyle != null) this.SelectedRowStyle.CopyFrom(objSource.SelectedRowStyle);
			if (objSource.headerStyle != null) this.HeaderStyle.CopyFrom(objSource.HeaderStyle);
			if (objSource.footerStyle != null) this.FooterStyle.CopyFrom(objSource.FooterStyle);
			this.RowHeaderWidth			= objSource.RowHeaderWidth;
			this.RowHeightDefault		= objSource.RowHeightDefault;
			this.HideColumnsWhenGrouped	= objSource.HideColumnsWhenGrouped;
			if (objSource.newRowStyle != null) this.NewRowStyle.CopyFrom(objSource.NewRowStyle);
			if (objSource.statusBarStyle != null) this.StatusBarStyle.CopyFrom(objSource.StatusBarStyle);
			if (objSource.buttonStyle != null) this.ButtonStyle.CopyFrom(objSource.ButtonStyle);
			this.StatusBarVisible		= objSource.StatusBarVisible;
			if (objSource.clientSideEvents != null)
				ClientSideEvents.CopyFrom(objSource.ClientSideEvents);
			// The grid is taken over only when the source has one. A source without a grid leaves
			// this layout's grid as it was.
			WebGrid sourceGrid = objSource.grid;
			if (sourceGrid != null)
				this.grid = objSource.grid;
			// When the source has a grid, the value is read through the ScriptDirectory getter, so
			// it can pick up the source grid's application setting. Without a grid the source field
			// is copied as is. The field is written directly, so the resolved path is stored as
			// an explicit value.
			this.scriptDirectory		= objSource.grid != null ? objSource.ScriptDirectory : objSource.scriptDirectory;
			this.SizeWidthBy			= objSource.SizeWidthBy;
			this.SizeHeightBy			= objSource.SizeHeightBy;
			this.VirtualPageSize		= objSource.VirtualPageSize;
			this.EditOnClick			= objSource.EditOnClick;
			if (objSource.editFocusCellStyle != null) this.EditFocusCellStyle.CopyFrom(objSource.editFocusCellStyle);
			if (objSource.editTextboxStyle != null) this.EditTextboxStyle.CopyFrom(objSource.editTextboxStyle);
			this.RefreshUpdate			= objSource.RefreshUpdate;
			this.NewRowLostFocusAction	= objSource.NewRowLostFocusAction;
			this.RowLostFocusAction		= objSource.RowLostFocusAction;
			// Copied from the field, so an unset culture stays null instead of being resolved to
			// the thread culture. The CultureInfo instance is shared, not cloned.
			this.Culture				= objSource.culture;
			this.AllowContextMenu		= objSource.AllowContextMenu;
			if (objSource.textSettings != null) this.TextSettings.CopyFrom(objSource.TextSettings);
			this.AllowExport			= objSource.AllowExport;
			this.ChildRowEmptyAction	= objSource.ChildRowEmptyAction;
			this.AlwaysUseCachedDataOnFirstLoad = objSource.AlwaysUseCachedDataOnFirstLoad;
			this.CustomFilterString		= objSource.CustomFilterString;
			this.AlwaysShowHelpButton	= objSource.AlwaysShowHelpButton;
			this.InProgressUIBehavior	= objSource.InProgressUIBehavior;
			this.ColumnSetHeaders		= objSource.ColumnSetHeaders;
			if (objSource.previewRowStyle != null) this.PreviewRowStyle.CopyFrom(objSource.PreviewRowStyle);
			if (objSource.lostFocusRowStyle != null) this.LostFocusRowStyle.CopyFrom(objSource.LostFocusRowStyle);
			if (objSource.checkedRowStyle != null) this.CheckedRowStyle.CopyFrom(objSource.CheckedRowStyle);
			if (objSource.filterRowStyle != null) this.FilterRowStyle.CopyFrom(objSource.FilterRowStyle);
			if (objSource.quickFilterBarStyle != null) this.QuickFilterBarStyle.CopyFrom(objSource.QuickFilterBarStyle);
			if (objSource.sortedColumnStyle != null) this.SortedColumnStyle.CopyFrom(objSource.SortedColumnStyle);
			if (objSource.rowHeaderStyle != null) this.RowHeaderStyle.CopyFrom(objSource.RowHeaderStyle);
			if (objSource.statusBarSettings != null) this.StatusBarSettings.CopyFrom(objSource.StatusBarSettings);
			// Written to the field, skipping the VirtualLoadMode setter, so copying a Custom mode
			// does not change the grid's AllowAutoDataCaching.
			this.virtualLoadMode		= objSource.VirtualLoadMode;
			this.TreeLines				= objSource.TreeLines;
			this.ChildTableSpacing		= objSource.ChildTableSpacing;
			if (objSource.hyperlinkStyle != null) this.HyperlinkStyle.CopyFrom(objSource.HyperlinkStyle);
			this.ShowRefreshButton		= objSource.ShowRefreshButton;
			this.AutoFitColumns			= objSource.AutoFitColumns;
			this.FilterBarVisible		= objSource.FilterBarVisible;
			this.ClientVisible			= objSource.ClientVisible;
			this.AutoColMinWidth		= objSource.AutoColMinWidth;
			if (objSource.scrollBarStyle != null) this.ScrollBarStyle.CopyFrom(objSource.ScrollBarStyle);
			this.PromptBeforeDelete		= objSource.PromptBeforeDelete;
			this.ApplyFiltersKey		= objSource.ApplyFiltersKey;
			this.ResetNewRowValuesOnError = objSource.ResetNewRowValuesOnError;
		}

		/// <summary>
		/// Overlays the source's non-default scalar settings onto this layout. Wherever the source
		/// holds the default, this layout keeps its own value. Nested style and settings objects,
		/// ClientSideEvents, the grid and the script directory are not copied. Neither are some
		/// scalars, such as AllowGrouping, VirtualPageSize, RefreshUpdate and the size adjustments.
		/// </summary>
		public void CopyFromSerializable(LayoutSet objSource)
		{
			// Each test compares the source with the same default its matching Is*Changed
			// predicate uses, and only a departure from that default is copied. For example, if
			// this layout's AllowEdit is already non-default and the source holds Edit.No, the
			// test fails and this layout keeps its value.
			if (!objSource.AllowContextMenu)
				this.AllowContextMenu	= objSource.AllowContextMenu;
			if (objSource.AllowAddNew != AddNew.No)
				this.AllowAddNew		= objSource.AllowAddNew;
			if (objSource.AllowColumnSizing != ColumnSizing.Yes)
				this.AllowColumnSizing	= objSource.AllowColumnSizing;
			if (objSource.AllowColumnMove != ColumnMove.No)
				this.AllowColumnMove	= objSource.AllowColumnMove;
			if (objSource.AllowEdit != Edit.No)
				this.AllowEdit			= objSource.AllowEdit;
			if (objSource.AllowDelete != Delete.No)
				this.AllowDelete		= objSource.AllowDelete;
			if (objSource.AllowFilter != Filter.No)
				this.AllowFilter		= objSource.AllowFilter;
			if (objSource.AllowSelectColumns != SelectColumns.No)
				this.AllowSelectColumns	= objSource.AllowSelectColumns;
			if (objSource.AllowSorting != Sorting.No)
				this.AllowSorting		= objSource.AllowSorting;
			if (objSource.AutoWidth)
				this.AutoWidth			= objSource.AutoWidth;
			if (objSource.AutoHeight)
				this.AutoHeight			= objSource.AutoHeight;
			if (objSource.AlternatingColors)
				this.AlternatingColors	= objSource.AlternatingColors;
			if (objSource.CellClickAction != CellClick.RowSelect)
				this.CellClickAction	= objSource.CellClickAction;
			if (objSource.PagingMode != PagingMode.None)
				this.PagingMode			= objSource.PagingMode;
			if (objSource.CellPaddingDefault != 4)
				this.CellPaddingDefault	= objSource.CellPaddingDefault;
			if (objSource.CellSpacingDefault != 0)
				this.CellSpacingDefault	= objSource.CellSpacingDefault;
			if (objSource.ColumnHeaders != ColumnVisibility.Yes)
				this.ColumnHeaders		= objSource.ColumnHeaders;
			if (objSource.ColumnFooters != ColumnVisibility.No)
				this.ColumnFooters		= objSource.ColumnFooters;
			if (objSource.GridLines != GridLines.Both)
				this.GridLines			= objSource.GridLines;
			if (!objSource.GridLineColor.IsEmpty)
				this.GridLineColor		= objSource.GridLineColor;
			// Compared by enum name, as IsGridLineStyleChanged does.
			if (objSource.GridLineStyle.ToString()	 != "Solid")
				this.GridLineStyle		= objSource.GridLineStyle;
			if (objSource.HeaderClickAction != HeaderClick.SortSingle)
				this.HeaderClickAction	= objSource.HeaderClickAction;
			if (objSource.GroupByBoxVisible)
				this.GroupByBoxVisible	 = objSource.GroupByBoxVisible;
			// Ordinary string comparison, so any change in the format text, even in case or
			// spacing, is carried over.
			if (objSource.GroupRowInfoFormatDefault != DefaultGroupRowInfoFormat)
				this.GroupRowInfoFormatDefault = objSource.GroupRowInfoFormatDefault;
			if (objSource.RowHeaders != RowHeaders.Yes)
				this.RowHeaders			 = objSource.RowHeaders;
			if (objSource.Hierarchical)
				this.Hierarchical		= objSource.Hierarchical;
			if (objSource.RowHeaderWidth != DefaultRowHeaderWidth)
				this.RowHeaderWidth		= objSource.RowHeaderWidth;
			if (objSource.RowHeightDefault.ToString() != "")
				this.RowHeightDefault	= objSource.RowHeightDefault;
			if (objSource.HideColumnsWhenGrouped != HideColumns.Yes)
				this.HideColumnsWhenGrouped  = objSource.HideColumnsWhenGrouped;
			if (!objSource.StatusBarVisible)
				this.StatusBarVisible    = objSource.StatusBarVisible;
			if (objSource.NewRowInfoText != DefaultNewRowInfoText)
				this.NewRowInfoText		= objSource.NewRowInfoText;
			if (objSource.EditOnClick)
				this.EditOnClick		= objSource.EditOnClick;
			if (objSource.NewRowLostFocusAction != LostFocusMode.NeverUpdate)
				this.NewRowLostFocusAction	= objSource.NewRowLostFocusAction;
			if (objSource.RowLostFocusAction != LostFocusMode.AlwaysUpdate)
				this.RowLostFocusAction	= objSource.RowLostFocusAction;
			// The field is read, so an unset source culture does not overwrite a culture already
			// set here.
			if (objSource.culture != null)
				this.Culture			= objSource.culture;
			if (objSource.AllowExport != Export.No)
				this.AllowExport		= objSource.AllowExport;
			if (objSource.ChildRowEmptyAction != ChildRowAction.ShowChildContent)
				this.ChildRowEmptyAction= objSource.ChildRowEmptyAction;
			if (objSource.AlwaysUseCachedDataOnFirstLoad)
				this.AlwaysUseCachedDataOnFirstLoad = objSource.AlwaysUseCachedDataOnFirstLoad;
			if (objSource.CustomFilterString != "")
				this.CustomFilterString	= objSource.CustomFilterString;
			if (!objSource.AlwaysShowHelpButton)
				this.AlwaysShowHelpButton = objSource.AlwaysShowHelpButton;
			if (objSource.InProgressUIBehavior != InProgressUIBehavior.DisplayMessageBox)
				this.InProgressUIBehavior	= objSource.InProgressUIBehavior;
			if (objSource.ColumnSetHeaders != ColumnVisibility.Yes)
				this.ColumnSetHeaders	= objSource.ColumnSetHeaders;
			if (objSource.VirtualLoadMode != VirtualLoadMode.Default)
				this.virtualLoadMode	= objSource.VirtualLoadMode;
			if (objSource.TreeLines == false)
				this.TreeLines			= objSource.TreeLines;
			if (objSource.ChildTableSpacing != 4)
				this.ChildTableSpacing	= objSource.ChildTableSpacing;
			if (objSource.ShowRefreshButton == false)
				this.ShowRefreshButton	= objSource.ShowRefreshButton;
			if (objSource.AutoFitColumns)
				this.AutoFitColumns		= objSource.AutoFitColumns;
			if (objSource.FilterBarVisible == false)
				this.FilterBarVisible	= objSource.FilterBarVisible;
			if (objSource.ClientVisible == false)
				this.ClientVisible		= objSource.ClientVisible;
			if (objSource.AutoColMinWidth != DefaultAutoColMinWidth)
				this.AutoColMinWidth	= objSource.AutoColMinWidth;
			if (objSource.PromptBeforeDelete)
				this.PromptBeforeDelete	= objSource.PromptBeforeDelete;
			if (objSource.ApplyFiltersKey != FilterKeyMode.ShiftEnter)
				this.ApplyFiltersKey	= objSource.ApplyFiltersKey;
			if (objSource.ResetNewRowValuesOnError != true)
				this.ResetNewRowValuesOnError = objSource.ResetNewRowValuesOnError;
		}

		#endregion
		#region Serializable members

		/// <summary>
		/// Implements ISerializable by adding one entry for each setting whose Is*Changed predicate
		/// returns true, so defaults are left out and the serialization constructor fills them back
		/// in. Enum values are stored as enums. The color, border style, row height and culture are
		/// converted to an integer or to strings.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Records the assembly name for the serialized type, which the deserializer uses to
			// resolve LayoutSet.
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			// Entry names form a contract with the name table built in the serialization
			// constructor. Several differ from the property names, such as ColumnContextMenu for
			// AllowContextMenu and ShowHelp for AlwaysShowHelpButton. Renaming one side without
			// the other silently drops that setting on load, because unknown names are skipped.
			if (this.IsContextMenuChanged())
				info.AddValue("ColumnContextMenu", this.AllowContextMenu);
			if (this.IsAlwaysShowHelpChanged())
				info.AddValue("ShowHelp", this.AlwaysShowHelpButton);
			if (this.IsAllowAddNewChanged())
				info.AddValue("AllowAddNew", this.AllowAddNew);
			if (this.IsAllowColumnSizingChanged())
				info.AddValue("AllowColumnSizing", this.AllowColumnSizing);
			if (this.IsAllowColumnMoveChanged())
				info.AddValue("AllowColumnMove", this.AllowColumnMove);
			if (this.IsAllowEditChanged())
				info.AddValue("AllowEdit", this.AllowEdit);
			if (this.IsAllowDeleteChanged())
				info.AddValue("AllowDelete", this.AllowDelete);
			if (this.IsAllowFilterChanged())
				info.AddValue("AllowFilter", this.AllowFilter);
			if (this.IsAllowSelectColumnsChanged())
				info.AddValue("AllowSelectColumns", this.AllowSelectColumns);
			if (this.IsAllowSortingChanged())
				info.AddValue("AllowSorting", this.AllowSorting);
			if (this.IsAutoWidthChanged())
				info.AddValue("AutoWidth", this.AutoWidth);
			if (this.IsAutoHeightChanged())
				info.AddValue("AutoHeight", this.AutoHeight);
			if (this.IsAlternatingColorsChanged())
				info.AddValue("AlternatingColors", this.AlternatingColors);
			if (this.IsCellClickActionChanged())
				info.AddValue("CellClickAction", this.CellClickAction);
			if (this.IsPagingModeChanged())
				info.AddValue("PagingMode", this.PagingMode);
			if (this.IsCellPaddingChanged())
				info.AddValue("CellPaddingDefault", this.CellPaddingDefault);
			if (this.IsCellSpacingChanged())
				info.AddValue("CellSpacingDefault", this.CellSpacingDefault);
			if (this.IsColumnHeadersChanged())
				info.AddValue("ColumnHeaders", this.ColumnHeaders);
			if (this.IsColumnFootersChanged())
				info.AddValue("ColumnFooters", this.ColumnFooters);
			if (this.IsGridLinesChanged())
				info.AddValue("GridLines", this.GridLines);
			// Stored as an ARGB integer. On load, Color.FromArgb gives a color with the same
			// components but without a known-color name.
			if (this.IsGridLineColorChanged())
				info.AddValue("GridLineColor", GridLineColor.ToArgb());
			if (this.IsGridLineStyleChanged())
				info.AddValue("GridLineStyle", this.GridLineStyle.ToString());
			if (this.IsHeaderClickChanged())
				info.AddValue("HeaderClickAction", this.HeaderClickAction);
			// Style and settings objects are added as object values, so the formatter serializes
			// them as part of the same object graph, and their types must themselves be
			// serializable.
			if (this.IsFrameStyleChanged())
				info.AddValue("FrameStyle", this.FrameStyle);
			if (this.IsGroupByBoxVisibleChanged())
				info.AddValue("GroupByBoxVisible", this.GroupByBoxVisible);
			if (this.IsGroupByBoxChanged())
				info.AddValue("GroupByBox", this.GroupByBox);
			if (this.IsGroupRowInfoFormatChanged())
				info.AddValue("GroupRowInfoFormatDefault", this.GroupRowInfoFormatDefault);
			if (this.IsGroupRowInfoStyleChanged())
				info.AddValue("GroupRowInfoStyle", this.GroupRowInfoStyle);
			if (this.IsAlternatingRowStyleChanged())
				info.AddValue("AlternatingRowStyle", this.AlternatingRowStyle);
			if (this.IsRowHeadersChanged())
				info.AddValue("RowHeaders", this.RowHeaders);
			if (this.IsFocusCellStyleChanged())
				info.AddValue("FocusCellStyle", this.FocusCellStyle);
			if (this.IsHierarchicalChanged())
				info.AddValue("Hierarchical", this.Hierarchical);
			// The condition calls the ImageSettings getter, which creates and binds the object
			// when absent. The entry is written when its isEmpty() returns true.
			if (this.IsImageSettingsChanged())
				info.AddValue("ImageSettings", this.ImageSettings);
			if (this.IsRowStyleChanged())
				info.AddValue("RowStyle", this.RowStyle);
			if (this.IsSelectedRowStyleChanged())
				info.AddValue("SelectedRowStyle", this.SelectedRowStyle);
			if (this.IsHeaderStyleChanged())
				info.AddValue("HeaderStyle", this.HeaderStyle);
			if (this.IsFooterStyleChanged())
				info.AddValue("FooterStyle", this.FooterStyle);
			if (this.IsRowHeaderWidthChanged())
				info.AddValue("RowHeaderWidth", this.RowHeaderWidth);
			// Written as the Unit's text, for example 20px, and rebuilt on load with new
			// Unit(string).
			if (this.IsRowHeightDefaultChanged())
				info.AddValue("RowHeightDefault", this.RowHeightDefault.ToString());
			if (this.IsHideColumnsChanged())
				info.AddValue("HideColumnsWhenGrouped", this.HideColumnsWhenGrouped);
			if (this.IsNewRowStyleChanged())
				info.AddValue("NewRowStyle", this.NewRowStyle);
			if (this.IsStatusBarStyleChanged())
				info.AddValue("StatusBarStyle", this.StatusBarStyle);
			if (this.IsStatusBarVisibleChanged())
				info.AddValue("StatusBarVisible", this.StatusBarVisible);
			if (this.IsClientSideEventsChanged())
				info.AddValue("ClientSideEvents", this.ClientSideEvents);
			if (this.IsSizeHeightByChanged())
				info.AddValue("SizeHeightBy", this.SizeHeightBy);
			if (this.IsSizeWidthByChanged())
				info.AddValue("SizeWidthBy", this.SizeWidthBy);
			if (this.IsVirtualPageSizeChanged()) 
				info.AddValue("VirtualPageSize", this.VirtualPageSize);
			if (this.IsEditFocusStyleChanged())
				info.AddValue("EditFocusStyle", this.EditFocusCellStyle);
			if (this.IsEditTextboxStyleChanged())
				info.AddValue("EditTextboxStyle", this.EditTextboxStyle);
			if (this.IsRefreshUpdateChanged())
				info.AddValue("RefreshUpdate", this.RefreshUpdate);
			if (this.IsNewRowInfoTextChanged())
				info.AddValue("NewRowInfoText", this.NewRowInfoText);
			if (this.IsEditOnClickChanged())
				info.AddValue("EditOnClick", this.EditOnClick);
			if (this.IsNewRowLostFocusChanged())
				info.AddValue("NewRowLostFocusAction", this.NewRowLostFocusAction);
			// Written under EditRowLostFocusAction, the name the constructor's table maps back to
			// RowLostFocusAction.
			if (this.IsRowLostFocusChanged())
				info.AddValue("EditRowLostFocusAction", this.RowLostFocusAction);
			// Only the culture's Name is stored. IsCultureChanged has already made sure culture is
			// not null here.
			if (this.IsCultureChanged())
				info.AddValue("Culture", this.culture.Name);
			if (this.IsTextSettingsChanged())
				info.AddValue("TextSettings", this.TextSettings);
			if (this.IsAllowExportChanged())
				info.AddValue("AllowExport", this.AllowExport);
			if (this.IsChildRowEmptyChanged())
				info.AddValue("ChildRowEmptyAction", this.ChildRowEmptyAction);
			if (this.IsAlwaysUseCachedDataChanged())
				info.AddValue("AlwaysUseCachedDataOnFirstLoad", this.AlwaysUseCachedDataOnFirstLoad);
			if (this.IsCustomFilterChanged())
				info.AddValue("CustomFilterString", this.CustomFilterString);
			if (this.IsInProgressUIChanged())
				info.AddValue("InProgressUIBehavior", this.InProgressUIBehavior);
			if (this.IsColumnSetHeadersChanged())
				info.AddValue("ColumnSetHeaders", this.ColumnSetHeaders);
			if (this.IsPreviewRowStyleChanged())
				info.AddValue("PreviewRowStyle", this.PreviewRowStyle);
			if (this.IsLostFocusRowStyleChanged())
				info.AddValue("LostFocusRowStyle", this.LostFocusRowStyle);
			if (this.IsCheckedRowStyleChanged())
				info.AddValue("CheckedRowStyle", this.CheckedRowStyle);
			if (this.IsFilterRowStyleChanged())
				info.AddValue("FilterRowStyle", this.FilterRowStyle);
			if (this.IsQuickFilterBarStyleChanged())
				info.AddValue("QuickFilterBarStyle", this.QuickFilterBarStyle);
			if (this.IsSortedColumnStyleChanged())
				info.AddValue("SortedColumnStyle", this.SortedColumnStyle);
			if (this.IsRowHeaderStyleChanged())
				info.AddValue("RowHeaderStyle", this.RowHeaderStyle);
			if (this.IsStatusBarSettingsChanged())
				info.AddValue("StatusBarSettings", this.StatusBarSettings);
			if (this.IsVirtualLoadModeChanged())
				info.AddValue("VirtualLoadMode", this.VirtualLoadMode);
			if (this.IsTreeLinesChanged())
				info.AddValue("TreeLines", this.TreeLines);
			if (this.IsChildTableSpacingChanged())
				info.AddValue("ChildTableSpacing", this.ChildTableSpacing);
			if (this.IsHyperlinkStyleChanged())
				info.AddValue("HyperlinkStyle", this.HyperlinkStyle);
			if (this.IsShowRefreshButtonChanged())
				info.AddValue("ShowRefreshButton", this.ShowRefreshButton);
			if (this.IsAutoFitColumnsChanged())
				info.AddValue("AutoFitColumns", this.AutoFitColumns);
			if (this.IsFilterBarVisibleChanged())
				info.AddValue("FilterBarVisible", this.FilterBarVisible);
			if (this.IsClientVisibleChanged())
				info.AddValue("ClientVisible", this.ClientVisible);
			if (this.IsAutoColMinWidthChanged())
				info.AddValue("AutoColMinWidth", this.AutoColMinWidth);
			if (this.IsScrollBarStyleChanged())
				info.AddValue("ScrollBarStyle", this.ScrollBarStyle);
			if (this.IsPromptBeforeDeleteChanged())
				info.AddValue("PromptBeforeDelete", this.PromptBeforeDelete);
			if (this.IsApplyFiltersKeyChanged())
				info.AddValue("ApplyFiltersKey", this.ApplyFiltersKey);
			if (this.IsResetNewRowChanged())
				info.AddValue("ResetNewRow", this.ResetNewRowValuesOnError);
	
		}

		/// <summary>
		/// The deserialization constructor builds or reuses the static name table, restores
		/// defaults, and then walks the stream's entries, assigning each known one through its
		/// setter.
		/// </summary>
		protected LayoutSet(SerializationInfo info, StreamingContext context)
		{
			// The name-to-index table is built once and kept in the static ObjectTables.Table06,
			// so later deserializations reuse it. The check and the assignment are not
			// synchronised, so two first calls at the same moment would each build an identical
			// table, and one would replace the other.
			if (ObjectTables.Table06 == null)
			{
				// The initial capacity of 170 is twice the 85 entries (indices 0 through 84), with
				// a load factor of 0.5.
				Hashtable table = new Hashtable(170, 0.5f);
				table.Add("ColumnContextMenu", 0);
				table.Add("NewRowInfoText", 1);
				table.Add("ClientSideEvents", 2);
				table.Add("ShowHelp", 3);
				table.Add("AllowAddNew", 4);
				table.Add("AllowColumnSizing", 5);
				table.Add("AllowColumnMove", 6);
				table.Add("AllowEdit", 7);
				table.Add("AllowDelete", 8);
				table.Add("AllowFilter", 9);
				table.Add("AllowSelectColumns", 10);
				table.Add("AllowSorting", 11);
				table.Add("AutoWidth", 12);
				table.Add("AutoHeight", 13);
				table.Add("AlternatingColors", 14);
				table.Add("CellClickAction", 15);
				table.Add("PagingMode", 16);
				table.Add("CellPaddingDefault", 17);
				table.Add("CellSpacingDefault", 18);
				table.Add("ColumnHeaders", 19);
				table.Add("ColumnFooters", 20);
				table.Add("GridLines", 21);
				table.Add("GridLineColor", 22);
				table.Add("GridLineStyle", 23);
				table.Add("HeaderClickAction", 24);
				table.Add("FrameStyle", 25);
				table.Add("GroupByBoxVisible", 26);
				table.Add("GroupByBox", 27);
				table.Add("GroupRowInfoFormatDefault", 28);
				table.Add("GroupRowInfoStyle", 29);
				table.Add("AlternatingRowStyle", 30);
				table.Add("RowHeaders", 31);
				table.Add("FocusCellStyle", 32);
				// Both Hierachical and Hierarchical map to cases that set Hierarchical, so a
				// stream using either name loads the same way.
				table.Add("Hierachical", 33);
				table.Add("Hierarchical", 34);
				table.Add("ImageSettings", 35);
				table.Add("RowStyle", 36);
				table.Add("SelectedRowStyle", 37);
				table.Add("HeaderStyle", 38);
				table.Add("FooterStyle", 39);
				table.Add("RowHeaderWidth", 40);
				table.Add("RowHeightDefault", 41);
				table.Add("HideColumnsWhenGrouped", 42);
				table.Add("NewRowStyle", 43);
				table.Add("StatusBarStyle", 44);
				table.Add("StatusBarVisible", 45);
				// Pager has an index but no case in the switch below, so a Pager entry is
				// recognised and then ignored.
				table.Add("Pager", 46);
				table.Add("SizeWidthBy", 47);
				table.Add("SizeHeightBy", 48);
				table.Add("VirtualPageSize", 49);
				table.Add("EditFocusStyle", 50);
				table.Add("EditTextboxStyle", 51);
				table.Add("RefreshUpdate", 52);
				table.Add("EditOnClick", 53);
				table.Add("NewRowLostFocusAction", 54);
				table.Add("EditRowLostFocusAction", 55);
				table.Add("Culture", 56);
				table.Add("TextSettings", 57);
				table.Add("AllowExport", 58);
				table.Add("ChildRowEmptyAction", 59);
				table.Add("AlwaysUseCachedDataOnFirstLoad", 60);
				table.Add("CustomFilterString", 61);
				table.Add("InProgressUIBehavior", 62);
				table.Add("ColumnSetHeaders", 63);
				table.Add("PreviewRowStyle", 64);
				table.Add("LostFocusRowStyle", 65);
				table.Add("CheckedRowStyle", 66);
				table.Add("FilterRowStyle", 67);
				table.Add("QuickFilterBarStyle", 68);
				table.Add("SortedColumnStyle", 69);
				table.Add("RowHeaderStyle", 70);
				table.Add("StatusBarSettings", 71);
				table.Add("VirtualLoadMode", 72);
				table.Add("TreeLines", 73);
				table.Add("ChildTableSpacing", 74);
				table.Add("HyperlinkStyle", 75);
				table.Add("ShowRefreshButton", 76);
				table.Add("AutoFitColumns", 77);
				table.Add("FilterBarVisible", 78);
				table.Add("ClientVisible", 79);
				table.Add("AutoColMinWidth", 80);
				table.Add("ScrollBarStyle", 81);
				table.Add("PromptBeforeDelete", 82);
				table.Add("ApplyFiltersKey", 83);
				table.Add("ResetNewRow", 84);
				ObjectTables.Table06 = table;
			}

			// Field initializers have already run. These assignments put the settings back to
			// their defaults through the setters, set nested objects to null and clear grid. An
			// entry missing from the stream, as GetObjectData omits it for default values,
			// therefore ends up at its default.
			this.culture			= null;
			this.RowLostFocusAction	= LostFocusMode.AlwaysUpdate;
			this.EditOnClick		= false;
			this.AllowAddNew	= AddNew.No;
			this.AllowColumnSizing = ColumnSizing.Yes;
			this.AllowColumnMove = ColumnMove.No;
			this.AllowEdit		= Edit.No;
			this.AllowGrouping	= Grouping.No;
			this.AllowDelete	= Delete.No;
			this.AllowFilter	= Filter.No;
			this.AllowSelectColumns	= SelectColumns.No;
			this.AllowSorting	= Sorting.No;
			this.AutoWidth		= false;
			this.AutoHeight		= false;
			this.AlternatingColors	= false;
			this.CellClickAction	= CellClick.RowSelect;
			this.PagingMode		= PagingMode.None;
			this.CellPaddingDefault	= 4;
			this.CellSpacingDefault	= 0;
			this.ColumnHeaders		= ColumnVisibility.Yes;
			this.ColumnFooters		= ColumnVisibility.No;
			this.GridLines			= GridLines.Both;
			this.GridLineColor		= System.Drawing.Color.Empty;
			this.GridLineStyle		= BorderStyle.Solid;
			this.HeaderClickAction	= HeaderClick.SortSingle;
			this.FrameStyle			= null;
			this.GroupByBoxVisible	= false;
			this.GroupByBox			= null;
			this.GroupRowInfoFormatDefault	= DefaultGroupRowInfoFormat;
			this.GroupRowInfoStyle	= null;
			this.AlternatingRowStyle= null;
			this.RowHeaders			= RowHeaders.Yes;
			this.FocusCellStyle		= null;
			this.Hierarchical		= false;
			this.ImageSettings		= null;
			this.RowStyle			= null;
			this.SelectedRowStyle	= null;
			this.HeaderStyle		= null;
			this.FooterStyle		= null;
			this.RowHeaderWidth		= DefaultRowHeaderWidth;
			this.RowHeightDefault	= Unit.Empty;
			this.HideColumnsWhenGrouped	= HideColumns.Yes;
			this.NewRowStyle		= null;
			// grid is cleared before VirtualLoadMode is assigned, so neither that assignment nor a
			// later VirtualLoadMode entry reaches a grid.
			this.grid				= null;
			this.StatusBarStyle		= null;
			this.StatusBarVisible	= true;
			this.SizeWidthBy		= 0;
			this.SizeHeightBy		= 0;
			this.VirtualPageSize	= DefaultVirtualPageSize;
			this.ButtonStyle		= null;
			this.ClientSideEvents	= null;
			this.EditFocusCellStyle	= null;
			this.EditTextboxStyle	= null;
			this.RefreshUpdate		= false;
			this.NewRowInfoText		= DefaultNewRowInfoText;
			this.NewRowLostFocusAction	= LostFocusMode.NeverUpdate;
			this.AllowContextMenu	= true;
			this.TextSettings		= null;
			this.AllowExport	= Export.No;
			this.ChildRowEmptyAction = ChildRowAction.ShowChildContent;
			this.AlwaysUseCachedDataOnFirstLoad = false;
			this.CustomFilterString	= "";
			this.InProgressUIBehavior = InProgressUIBehavior.DisplayMessageBox;
			this.VirtualLoadMode	= VirtualLoadMode.Default;
			this.ColumnSetHeaders	= ColumnVisibility.Yes;
			this.PreviewRowStyle	= null;
			this.LostFocusRowStyle	= null;
			this.CheckedRowStyle	= null;
			this.FilterRowStyle		= null;
			this.QuickFilterBarStyle= null;
			this.SortedColumnStyle	= null;
			this.RowHeaderStyle		= null;
			this.StatusBarSettings	= null;
			this.hasPendingChanges	= false;
			this.ResetNewRowValuesOnError = true;
			this.TreeLines			= true;
			this.ChildTableSpacing	= 4;
			this.HyperlinkStyle		= null;
			this.ShowRefreshButton	= true;
			this.AutoFitColumns		= false;
			this.FilterBarVisible	= true;
			this.ClientVisible		= true;
			this.AutoColMinWidth	= DefaultAutoColMinWidth;
			this.ScrollBarStyle		= null;
			this.PromptBeforeDelete	= false;
			this.ApplyFiltersKey	= FilterKeyMode.ShiftEnter;
			this.IsInitialized		= false;
			// Goes through the setter, which does not read grid; the getter would need a grid
			// while the value is at its default.
			this.ScriptDirectory	= DefaultScriptDirectory;
			this.AlwaysShowHelpButton=true;

			// Entries are applied in stream order. A name that is absent from the table is skipped
			// without error, so extra entries do not stop the load.
			foreach (SerializationEntry objEntry in info)
			{
				if (objEntry.Name == null)
					continue;
				// The Hashtable indexer returns null for an unknown key rather than throwing, and
				// the next test catches that case.
				object index = ObjectTables.Table06[objEntry.Name];
				if (index == null)
					continue;

				switch ((int)index)
				{
					case 0:
						// Each value is unboxed or cast to the exact property type. An entry
						// holding a value of another type throws InvalidCastException and aborts
						// deserialization.
						this.AllowContextMenu= (bool)objEntry.Value;
						break;
					case 1:
						this.NewRowInfoText	= (string)objEntry.Value;
						break;
					case 2:
						this.ClientSideEvents	= (ClientEvents)objEntry.Value;
						break;
					case 3:
						this.AlwaysShowHelpButton = (bool)objEntry.Value;
						break;
					case 4:
						this.AllowAddNew	= (AddNew)objEntry.Value;
						break;
					case 5:
						this.AllowColumnSizing= (ColumnSizing)objEntry.Value;
						break;
					case 6:
						this.AllowColumnMove = (ColumnMove)objEntry.Value;
						break;
					case 7:
						this.AllowEdit		= (Edit)objEntry.Value;
						break;
					case 8:
						this.AllowDelete	= (Delete)objEntry.Value;
						break;
					case 9:
						this.AllowFilter	= (Filter)objEntry.Value;
						break;
					case 10:
						this.AllowSelectColumns	= (SelectColumns)objEntry.Value;
						break;
					case 11:
						this.AllowSorting	= (Sorting)objEntry.Value;
						break;
					case 12:
						this.AutoWidth		= (bool)objEntry.Value;
						break;
					case 13:
						this.AutoHeight		= (bool)objEntry.Value;
						break;
					case 14:
						this.AlternatingColors	= (bool)objEntry.Value;
						break;
					case 15:
						this.CellClickAction	= (CellClick)objEntry.Value;
						break;
					case 16:
						this.PagingMode		= (PagingMode)objEntry.Value;
						break;
					case 17:
						this.CellPaddingDefault	= (int)objEntry.Value;
						break;
					case 18:
						this.CellSpacingDefault	= (int)objEntry.Value;
						break;
					case 19:
						this.ColumnHeaders		= (ColumnVisibility)objEntry.Value;
						break;
					case 20:
						this.ColumnFooters		= (ColumnVisibility)objEntry.Value;
						break;
					case 21:
						this.GridLines			= (GridLines)objEntry.Value;
						break;
					case 22:
						// GetObjectData writes the ARGB integer, so the value is unboxed as int
						// and turned back into a Color.
						this.GridLineColor		= System.Drawing.Color.FromArgb((int)objEntry.Value);
						break;
					case 23:
						// GetObjectData writes this entry as GridLineStyle.ToString(), a string.
						// The value is parsed from its name, which also accepts streams that hold
						// the enum value itself.
						this.GridLineStyle		= (BorderStyle)Enum.Parse(typeof(BorderStyle), objEntry.Value.ToString());
						break;
					case 24:
						this.HeaderClickAction	= (HeaderClick)objEntry.Value;
						break;
					case 25:
						this.FrameStyle			= (WebGridFormatStyle)objEntry.Value;
						break;
					case 26:
						this.GroupByBoxVisible	= (bool)objEntry.Value;
						break;
					case 27:
						this.GroupByBox			= (GroupByBoxObject)objEntry.Value;
						break;
					case 28:
						this.GroupRowInfoFormatDefault	= (string)objEntry.Value;
						break;
					case 29:
						this.GroupRowInfoStyle	= (WebGridFormatStyle)objEntry.Value;
						break;
					case 30:
						this.AlternatingRowStyle= (WebGridFormatStyle)objEntry.Value;
						break;
					case 31:
						this.RowHeaders			= (RowHeaders)objEntry.Value;
						break;
					case 32:
						this.FocusCellStyle		= (FocusStyle)objEntry.Value;
						break;
					
					// Cases 33 and 34 share one body; the order of the labels has no effect.
					case 34:
					case 33:
						this.Hierarchical = (bool)objEntry.Value;
						break;
					case 35:
						this.ImageSettings = (ImageSettings)objEntry.Value;
						break;
					case 36:
						this.RowStyle			= (WebGridFormatStyle)objEntry.Value;
						break;
					case 37:
						this.SelectedRowStyle	= (WebGridFormatStyle)objEntry.Value;
						break;
					case 38:
						this.HeaderStyle		= (WebGridFormatStyle)objEntry.Value;
						break;
					case 39:
						this.FooterStyle		= (WebGridFormatStyle)objEntry.Value;
						break;
					case 40:
						this.RowHeaderWidth		= (int)objEntry.Value;
						break;
					case 41:
						// The text written by GetObjectData, such as 20px, is parsed back into a
						// Unit. Text that does not parse throws here.
						this.RowHeightDefault	= new Unit((string)objEntry.Value);
						break;
					case 42:
						this.HideColumnsWhenGrouped	= (HideColumns)objEntry.Value;
						break;
					case 43:
						this.NewRowStyle	= (WebGridFormatStyle)objEntry.Value;
						break;
					case 44:
						this.StatusBarStyle	= (WebGridFormatStyle)objEntry.Value;
						break;
					case 45:
						this.StatusBarVisible = (bool)objEntry.Value;
						break;
					case 47:
						this.SizeWidthBy	= (int)objEntry.Value;
						break;
					case 48:
						this.SizeHeightBy	= (int)objEntry.Value;
						break;
					case 49:
						this.VirtualPageSize	= (int)objEntry.Value;
						break;
					case 50:
						this.EditFocusCellStyle	= (WebGridFormatStyle)objEntry.Value;
						break;
					case 51:
						this.EditTextboxStyle	= (WebGridFormatStyle)objEntry.Value;
						break;
					case 52:
						this.RefreshUpdate		= (bool)objEntry.Value;
						break;
					case 53:
						this.EditOnClick		= (bool)objEntry.Value;
						break;
					case 54:
						this.NewRowLostFocusAction	= (LostFocusMode)objEntry.Value;
						break;
					case 55:
						this.RowLostFocusAction	= (LostFocusMode)objEntry.Value;
						break;
					case 56:
						// Rebuilt from the stored name. An unknown name raises an
						// ArgumentException, which aborts the load.
						this.culture			= new System.Globalization.CultureInfo(objEntry.Value.ToString());
						break;
					case 57:
						this.TextSettings		= (TextSettings)objEntry.Value;
						break;
					case 58:
						this.AllowExport	= (Export)objEntry.Value;
						break;
					case 59:
						this.ChildRowEmptyAction = (ChildRowAction)objEntry.Value;
						break;
					case 60:
						this.AlwaysUseCachedDataOnFirstLoad = (bool)objEntry.Value;
						break;
					case 61:
						this.CustomFilterString = (string)objEntry.Value;
						break;
					case 62:
						this.InProgressUIBehavior = (InProgressUIBehavior)objEntry.Value;
						break;
					case 63:
						this.ColumnSetHeaders	= (ColumnVisibility)objEntry.Value;
						break;
					case 64:
						this.PreviewRowStyle	= (WebGridFormatStyle)objEntry.Value;
						break;
					case 65:
						this.LostFocusRowStyle	= (WebGridFormatStyle)objEntry.Value;
						break;
					case 66:
						this.CheckedRowStyle	= (WebGridFormatStyle)objEntry.Value;
						break;
					case 67:
						this.FilterRowStyle		= (WebGridFormatStyle)objEntry.Value;
						break;
					case 68:
						this.QuickFilterBarStyle= (WebGridFormatStyle)objEntry.Value;
						break;
					case 69:
						this.SortedColumnStyle	= (WebGridFormatStyle)objEntry.Value;
						break;
					case 70:
						this.RowHeaderStyle		= (WebGridFormatStyle)objEntry.Value;
						break;
					case 71:
						this.StatusBarSettings	= (WebGridSettings)objEntry.Value;
						break;
					case 72:
						// Goes through the setter, but grid was cleared above, so the Custom
						// branch finds no grid.
						this.VirtualLoadMode	= (VirtualLoadMode)objEntry.Value;
						break;
					case 73:
						this.TreeLines			= (bool)objEntry.Value;
						break;
					case 74:
						this.ChildTableSpacing	= (int)objEntry.Value;
						break;
					case 75:
						this.HyperlinkStyle		= (WebGridFormatStyle)objEntry.Value;
						break;
					case 76:
						this.ShowRefreshButton	= (bool)objEntry.Value;
						break;
					case 77:
						this.AutoFitColumns		= (bool)objEntry.Value;
						break;
					case 78:
						this.FilterBarVisible	= (bool)objEntry.Value;
						break;
					case 79:
						this.ClientVisible		= (bool)objEntry.Value;
						break;
					case 80:
						this.AutoColMinWidth	= (int)objEntry.Value;
						break;
					case 81:
						this.ScrollBarStyle		= (WebGridScrollBarStyle)objEntry.Value;
						break;
					case 82:
						this.PromptBeforeDelete	= (bool)objEntry.Value;
						break;
					case 83:
						this.ApplyFiltersKey	= (FilterKeyMode)objEntry.Value;
						break;
					case 84:
						this.ResetNewRowValuesOnError = (bool)objEntry.Value;
						break;
					// Index 46, Pager, is the only table value without a case, and it lands here.
					default:
						break;
				}	// End switch
			}	// End foreach
		}	// End constructor

		#endregion

		#region Protected

		/// <summary>
		/// A short-circuit OR, so the first predicate that returns true ends the evaluation. Later
		/// predicates, including those whose getters create style objects, then do not run. The
		/// result is true when at least one listed setting departs from its default.
		/// </summary>
		internal bool IsChanged()
		{
			return (
				IsContextMenuChanged() ||
				IsNewRowInfoTextChanged() ||
				IsAllowAddNewChanged() ||
				IsAllowColumnSizingChanged() ||
				IsAllowColumnMoveChanged() ||
				IsAllowEditChanged() ||
				IsAllowDeleteChanged() ||
				IsAllowFilterChanged() ||
				IsAllowSelectColumnsChanged() ||
				IsAllowSortingChanged() ||
				IsAutoWidthChanged() ||
				IsAutoHeightChanged() ||
				IsAlternatingColorsChanged() ||
				IsCellClickActionChanged() ||
				IsPagingModeChanged() ||
				IsCellPaddingChanged() ||
				IsCellSpacingChanged() ||
				IsColumnHeadersChanged() ||
				IsColumnFootersChanged() ||
				IsGridLinesChanged() ||
				IsGridLineColorChanged() ||
				IsGridLineStyleChanged() ||
				IsHeaderClickChanged() ||
				IsFrameStyleChanged() ||
				IsGroupByBoxVisibleChanged() ||
				IsGroupByBoxChanged() ||
				IsGroupRowInfoFormatChanged() ||
				IsGroupRowInfoStyleChanged() ||
				IsAlternatingRowStyleChanged() ||
				IsRowHeadersChanged() ||
				IsFocusCellStyleChanged() ||
				IsHierarchicalChanged() ||
				IsImageSettingsChanged() ||
				IsRowStyleChanged() ||
				IsSelectedRowStyleChanged() ||
				IsHeaderStyleChanged() ||
				IsFooterStyleChanged() ||
				IsRowHeaderWidthChanged() ||
				IsRowHeightDefaultChanged() ||
				IsHideColumnsChanged() ||
				IsNewRowStyleChanged() ||
				IsStatusBarStyleChanged() ||
				IsStatusBarVisibleChanged() ||
				IsSizeWidthByChanged() ||
				IsSizeHeightByChanged() ||
				IsVirtualPageSizeChanged() ||
				IsEditFocusStyleChanged() ||
				IsEditTextboxStyleChanged() ||
				IsRefreshUpdateChanged() ||
				IsEditOnClickChanged() ||
				IsNewRowLostFocusChanged() ||
				IsRowLostFocusChanged() ||
				IsCultureChanged() ||
				IsTextSettingsChanged() ||
				IsAllowExportChanged() ||
				IsChildRowEmptyChanged() ||
				IsAlwaysUseCachedDataChanged() ||
				IsCustomFilterChanged() ||
				IsInProgressUIChanged() ||
				IsColumnSetHeadersChanged() ||
				IsPreviewRowStyleChanged() ||
				IsLostFocusRowStyleChanged() ||
				IsCheckedRowStyleChanged() ||
				IsFilterRowStyleChanged() ||
				IsQuickFilterBarStyleChanged() ||
				IsSortedColumnStyleChanged() ||
				IsRowHeaderStyleChanged() ||
				IsStatusBarSettingsChanged() ||
				IsVirtualLoadModeChanged() ||
				IsTreeLinesChanged() ||
				IsChildTableSpacingChanged() ||
				IsHyperlinkStyleChanged() ||
				IsShowRefreshButtonChanged() ||
				IsAutoFitColumnsChanged() ||
				IsFilterBarVisibleChanged() ||
				IsClientVisibleChanged() ||
				IsAutoColMinWidthChanged() ||
				IsScrollBarStyleChanged() ||
				IsPromptBeforeDeleteChanged() ||
				IsApplyFiltersKeyChanged() ||
				IsResetNewRowChanged());
		}

	
		/// <summary>
		/// These predicates define a change as a difference from the built-in default, not as a
		/// modification since load. A value that is set and then set back counts as unchanged.
		/// </summary>
		protected bool IsContextMenuChanged()
		{
			return (this.AllowContextMenu != true);
		}

		protected bool IsAllowAddNewChanged()
		{
			return (this.AllowAddNew != AddNew.No);
		}

		protected bool IsAllowColumnSizingChanged()
		{
			return (this.AllowColumnSizing != ColumnSizing.Yes);
		}

		protected bool IsAllowColumnMoveChanged()
		{
			return (this.AllowColumnMove != ColumnMove.No);
		}

		protected bool IsAllowEditChanged()
		{
			return (this.AllowEdit != Edit.No);
		}

		protected bool IsAllowDeleteChanged()
		{
			return (this.AllowDelete != Delete.No);
		}

		protected bool IsAllowFilterChanged()
		{
			return (this.AllowFilter != Filter.No);
		}

		protected bool IsAllowSelectColumnsChanged()
		{
			return (this.AllowSelectColumns != SelectColumns.No);
		}

		protected bool IsAllowSortingChanged()
		{
			return (this.AllowSorting != Sorting.No);
		}

		protected bool IsCellClickActionChanged()
		{
			return (this.CellClickAction != CellClick.RowSelect);
		}

		protected bool IsPagingModeChanged()
		{
			return (this.PagingMode != PagingMode.None);
		}

		protected bool IsCellPaddingChanged()
		{
			// Uses the literal 4 instead of DefaultCellPadding; keep the two in step.
			return (this.CellPaddingDefault != 4);
		}

		protected bool IsCellSpacingChanged()
		{
			return (this.CellSpacingDefault != 0);
		}

		protected bool IsColumnHeadersChanged()
		{
			return (this.ColumnHeaders != ColumnVisibility.Yes);
		}

		protected bool IsColumnFootersChanged()
		{
			return (this.ColumnFooters != ColumnVisibility.No);
		}

		protected bool IsGridLinesChanged()
		{
			return (this.GridLines != GridLines.Both);
		}

		protected bool IsGridLineColorChanged()
		{
			// Only Color.Empty counts as unset; every other color, black included, is a change.
			return (!this.GridLineColor.IsEmpty);
		}

		protected bool IsGridLineStyleChanged()
		{
			// Compares the enum's name with Solid, the default that Reset restores.
			return (this.GridLineStyle.ToString() != "Solid");
		}

		protected bool IsHeaderClickChanged()
		{
			return (this.HeaderClickAction != HeaderClick.SortSingle);
		}


		protected bool IsFrameStyleChanged()
		{
			// Reads through FrameStyle, whose getter creates an empty style when the field is
			// null. The result rests on HasStyle(), and an empty style object is left behind.
			return (this.FrameStyle != null && this.FrameStyle.HasStyle());
		}

		protected bool IsGroupByBoxChanged()
		{
			return (this.GroupByBox != null && this.GroupByBox.GetRequieredSerialization());
		}

		protected bool IsGroupRowInfoFormatChanged()
		{
			return (this.GroupRowInfoFormatDefault != DefaultGroupRowInfoFormat);
		}

		protected bool IsGroupRowInfoStyleChanged()
		{
			return (this.GroupRowInfoStyle != null && this.GroupRowInfoStyle.HasStyle());
		}

		protected bool IsAlternatingRowStyleChanged()
		{
			return (this.AlternatingRowStyle != null && this.AlternatingRowStyle.HasStyle());
		}

		protected bool IsRowHeadersChanged()
		{
			return (this.RowHeaders != RowHeaders.Yes);
		}

		protected bool IsFocusCellStyleChanged()
		{
			return (this.FocusCellStyle != null && this.FocusCellStyle.ShouldSerialize());
		}

		protected bool IsImageSettingsChanged()
		{
			// Reads through ImageSettings, which creates and binds it if needed, and returns what
			// isEmpty() reports for it.
			return (this.ImageSettings != null && this.ImageSettings.isEmpty());
		}

		protected bool IsRowStyleChanged()
		{
			return (this.RowStyle != null && this.RowStyle.HasStyle());
		}

		protected bool IsSelectedRowStyleChanged()
		{
			return (this.SelectedRowStyle != null && this.SelectedRowStyle.HasStyle());
		}

		protected bool IsHeaderStyleChanged()
		{
			return (this.HeaderStyle != null && this.HeaderStyle.HasStyle());
		}

		protected bool IsFooterStyleChanged()
		{
			return (this.FooterStyle != null && this.FooterStyle.HasStyle());
		}

		protected bool IsRowHeaderWidthChanged()
		{
			return (this.RowHeaderWidth != DefaultRowHeaderWidth);
		}

		protected bool IsRowHeightDefaultChanged()
		{
			// Unit.Empty prints as an empty string, so any set height, for example 20px, differs
			// from it and counts as changed.
			return (this.RowHeightDefault.ToString() != "");
		}

		protected bool IsHideColumnsChanged()
		{
			return (this.HideColumnsWhenGrouped != HideColumns.Yes);
		}

		protected bool IsNewRowStyleChanged()
		{
			return (this.NewRowStyle != null && this.NewRowStyle.HasStyle());
		}

		protected bool IsStatusBarStyleChanged()
		{
			return (this.StatusBarStyle != null && this.StatusBarStyle.HasStyle());
		}

		protected bool IsStatusBarVisibleChanged()
		{
			return (this.StatusBarVisible != true);
		}

		protected bool IsAlwaysShowHelpChanged()
		{
			return (this.AlwaysShowHelpButton != true);
		}

		protected bool IsClientSideEventsChanged()
		{
			// HasAnyEvent() decides the result. When none exists, the getter first creates an
			// empty ClientEvents.
			return (this.ClientSideEvents != null && this.ClientSideEvents.HasAnyEvent());
		}

		protected bool IsSizeWidthByChanged()
		{
			return (this.SizeWidthBy != 0);
		}

		protected bool IsSizeHeightByChanged()
		{
			return (this.SizeHeightBy != 0);
		}

		protected bool IsVirtualPageSizeChanged()
		{
			return (this.VirtualPageSize != DefaultVirtualPageSize);
		}

		protected bool IsEditFocusStyleChanged()
		{
			// Unlike most style checks here, this one uses the field, so no EditFocusCellStyle is
			// created just to test it.
			return (this.editFocusCellStyle != null && this.editFocusCellStyle.HasStyle());
		}

		protected bool IsEditTextboxStyleChanged()
		{
			return (this.editTextboxStyle != null && this.editTextboxStyle.HasStyle());
		}

		protected bool IsNewRowInfoTextChanged()
		{
			return (this.NewRowInfoText != DefaultNewRowInfoText);
		}

		protected bool IsNewRowLostFocusChanged()
		{
			return (this.NewRowLostFocusAction != LostFocusMode.NeverUpdate);
		}

		protected bool IsRowLostFocusChanged()
		{
			return (this.RowLostFocusAction != LostFocusMode.AlwaysUpdate);
		}

		protected bool IsCultureChanged()
		{
			// Any assigned culture counts as changed, even one equal to the thread culture,
			// because only null is the default.
			return (Culture != null);
		}

		protected bool IsTextSettingsChanged()
		{
			// IsModified() decides the result. Reading TextSettings also binds _Grid to the owning
			// grid when it is unset.
			return (this.TextSettings != null && this.TextSettings.IsModified());
		}

		protected bool IsAllowExportChanged()
		{
			return (AllowExport != Export.No);
		}

		protected bool IsChildRowEmptyChanged()
		{
			return (this.ChildRowEmptyAction != ChildRowAction.ShowChildContent);
		}

		protected bool IsCustomFilterChanged()
		{
			return (this.CustomFilterString != "");
		}

		protected bool IsInProgressUIChanged()
		{
			return (this.InProgressUIBehavior != InProgressUIBehavior.DisplayMessageBox);
		}

		protected bool IsColumnSetHeadersChanged()
		{
			return (this.ColumnSetHeaders != ColumnVisibility.Yes);
		}

		protected bool IsPreviewRowStyleChanged()
		{
			return (this.PreviewRowStyle != null && this.PreviewRowStyle.HasStyle());
		}

		protected bool IsLostFocusRowStyleChanged()
		{
			return (this.LostFocusRowStyle != null && this.LostFocusRowStyle.HasStyle());
		}

		protected bool IsCheckedRowStyleChanged()
		{
			return (this.CheckedRowStyle != null && this.CheckedRowStyle.HasStyle());
		}

		protected bool IsFilterRowStyleChanged()
		{
			return (this.FilterRowStyle != null && this.FilterRowStyle.HasStyle());
		}

		protected bool IsQuickFilterBarStyleChanged()
		{
			return (this.QuickFilterBarStyle != null && this.QuickFilterBarStyle.HasStyle());
		}

		protected bool IsSortedColumnStyleChanged()
		{
			return (this.SortedColumnStyle != null && this.SortedColumnStyle.HasStyle());
		}

		protected bool IsRowHeaderStyleChanged()
		{
			return (this.RowHeaderStyle != null && this.RowHeaderStyle.HasStyle());
		}

		protected bool IsStatusBarSettingsChanged()
		{
			// Goes through the private StatusBarSettings getter, which creates the object on
			// demand; HasChanges() then decides the result.
			return (this.StatusBarSettings != null && this.StatusBarSettings.HasChanges());
		}

		protected bool IsVirtualLoadModeChanged()
		{
			return (this.VirtualLoadMode != VirtualLoadMode.Default);
		}

		protected bool IsTreeLinesChanged()
		{
			return (this.TreeLines != true);
		}

		protected bool IsChildTableSpacingChanged()
		{
			// Uses the literal 4 rather than DefaultChildTableSpacing.
			return (this.ChildTableSpacing != 4);
		}

		protected bool IsHyperlinkStyleChanged()
		{
			return (this.HyperlinkStyle != null && this.HyperlinkStyle.HasStyle());
		}

		protected bool IsShowRefreshButtonChanged()
		{
			return (this.ShowRefreshButton != true);
		}

		protected bool IsFilterBarVisibleChanged()
		{
			return (this.FilterBarVisible != true);
		}

		protected bool IsClientVisibleChanged()
		{
			return (this.ClientVisible != true);
		}

		protected bool IsAutoColMinWidthChanged()
		{
			return (this.AutoColMinWidth != DefaultAutoColMinWidth);
		}

		protected bool IsScrollBarStyleChanged()
		{
			// ShouldSerializeAllProperties() on the scroll bar style decides the result. The
			// getter creates the style when it is absent.
			return (this.ScrollBarStyle != null && this.ScrollBarStyle.ShouldSerializeAllProperties());
		}


		protected bool IsApplyFiltersKeyChanged()
		{
			return (this.ApplyFiltersKey != FilterKeyMode.ShiftEnter);
		}

		protected bool IsResetNewRowChanged()
		{
			// True only when ResetNewRowValuesOnError is false. GetObjectData then writes it under
			// the entry name ResetNewRow.
			return (this.ResetNewRowValuesOnError != true);
		}


		#endregion
	}
}
