/*
 * Holds the settings and binding state of one table level in a hierarchical web grid, with links
 * to its parent, child and sibling tables and to the LayoutSet that owns it. Many options mean
 * "inherit" when left at Default, NotSet, -1 or empty, and the Resolved* properties, the
 * cell-style definitions and the CSS builders then fall back to the layout's value. Schema comes
 * from the bound DataTable through RetrieveStructure and RetrieveHierarchicalStructure. Child row
 * collections are bound on demand by GetRowCollection and kept in a list that is searched by name.
 * Serialization, change detection and CopyFromSerializable all rest on Has* checks that compare
 * each setting with its default, while CopyFrom copies everything.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
 
namespace NorroRa.WebUI.WebGrid
{
 [Serializable(), Description(""), PersistenceMode(PersistenceMode.InnerProperty)]
 public partial class WebGridTable : NamedObjectBase, ISerializable
 {
  /// <summary>
  /// Each constant is the unset value of one setting. The same literals, such as -1 for padding,
  /// spacing and row-header width, Collapsed for GroupMode and PlainColumn for RowLayout, are
  /// repeated in the DefaultValue attributes, the Has* checks and CopyFromSerializable. A changed
  /// default has to be changed in all of those places, or a value would be treated as unset in one
  /// place and as set in another.
  /// </summary>
  private const AddNew p_DefAllowAddNew = AddNew.Default;
  private const ColumnSizing p_DefAllowColumnSizing = ColumnSizing.Default;
  private const ColumnMove p_DefAllowColumnMove = ColumnMove.Default;
  private const Edit p_DefAllowEdit = Edit.Default;
  private const Delete p_DefAllowDelete = Delete.Default;
  private const Filter p_DefAllowFilter = Filter.Default;
  private const SelectColumns p_DefAllowSelectColumns = SelectColumns.Default;
  private const Sorting p_DefAllowSorting = Sorting.Default;
  private const Grouping p_DefAllowGrouping = Grouping.Default;
  private const bool p_DefAutomaticSort = true;
  private const bool p_DefAutomaticFilter = true;
  private const bool p_DefAlternatingColors = true;
  private const CellClick p_DefCellClickAction = CellClick.NotSet;
  private const PagingMode p_DefAllowPaging = PagingMode.None;
  private const int p_DefCellPaddingDefault = -1;
  private const int p_DefCellSpacingDefault = -1;
  private const ColumnVisibility p_DefColumnHeaders = ColumnVisibility.Default;
  private const ColumnVisibility p_DefColumnFooters = ColumnVisibility.Default;
  private const GridLines p_DefGridLines = NorroRa.WebUI.WebGrid.GridLines.Default;
  private const HeaderClick p_DefHeaderClickAction = HeaderClick.NotSet;
  private const string p_DefGroupRowInfoFormatDefault = "";
  private const RowHeaders p_DefRowHeaders = NorroRa.WebUI.WebGrid.RowHeaders.Default;
  private const string p_DefCaption = "";
  private const string p_DefCaptionImage = "";
  private const string p_DefNewRow = "";
  private const string p_DefNewRowInfoText = "";
  private const string p_DefDataMember = "";
  private const GroupMode p_DefGroupMode = NorroRa.WebUI.WebGrid.GroupMode.Collapsed;
  private const int p_DefRowHeaderWidth = -1;
  private const HideColumns p_DefHideColumnsWhenGroupsed = HideColumns.Default;
  private const bool p_DefGroupTotalVisible = false;
  private const bool p_DefTableHeaderVisible = false;
  private const string p_DefDataKeyField = "";
  private const RowLayoutMode p_DefRowLayout = RowLayoutMode.PlainColumn;
  private const ColumnVisibility p_DefColumnSetHeaders = ColumnVisibility.Default;
  private const int p_DefColumnSetRowIndex = 2;
  private const bool p_DefPreviewRowVisible = false;
 
  /// <summary>
  /// Unique constraints of the bound data. GetCompositeDataKeyFields fills this list through
  /// CollectUniqueConstraints when it is still null, and it reads only the first entry.
  /// </summary>
  internal System.Collections.ArrayList m_oAlUniqueConstraints;
  internal System.Collections.ArrayList m_oAlParamCache;
  internal string m_sReturnValue;
  internal string m_sMethodName;
  internal WebGridRow m_oCaptionRow;
  internal WebGridRow m_oHeaderRow;
  internal WebGridRow m_oColumnsFooterRow;
  /// <summary>
  /// Every row collection bound on demand for this table. GetRowCollection reads the last entry
  /// right after binding, FindRowCollection searches the list by mvarName, and GetUngrouppedRows
  /// falls back to its last entry.
  /// </summary>
  internal ArrayList m_oAlWebGridRowCollection = new ArrayList();
  /// <summary>
  /// When set, GetUngrouppedRows returns this collection's ParentCollection for a non-root table,
  /// ahead of the bound-collection list.
  /// </summary>
  internal WebGridRowCollection m_oRows;
  /// <summary>
  /// Chooses the comparison path in IsKeyValueEqual. When it is true and DataKeyField is empty,
  /// whole key lists are compared through the grid instead of a single key value.
  /// </summary>
  internal bool m_bIsCompositeKey;
  /// <summary>
  /// GetCheckedRows returns this list unchanged. The field has no initializer, so it is null until
  /// something assigns it.
  /// </summary>
  internal System.Collections.ArrayList checkedRows;
  internal AddNew allowAddNew;
  internal ColumnSizing allowColumnSizing;
  internal ColumnMove allowColumnMove;
  internal Edit allowEdit;
  internal Delete allowDelete;
  internal Filter allowFilter;
  internal SelectColumns allowSelectColumns;
  internal Sorting allowSorting;
  internal WebGridFormatStyle buttonStyle;
  internal Grouping allowGrouping;
  internal bool alternatingColors;
  internal bool automaticSort;
  internal bool automaticFilter;
  internal CellClick cellClickAction;
  internal PagingMode allowPaging;
  internal int cellPaddingDefault;
  internal int cellSpacingDefault;
  internal ColumnVisibility columnHeaders;
  internal ColumnVisibility columnFooters;
  /// <summary>
  /// Starts at 100 pixels. HasColumnWidthDefault and CopyFromSerializable treat any width whose
  /// string form is "100px" as unchanged, so that literal has to stay in step with this
  /// initializer.
  /// </summary>
  private Unit columnWidthDefault = Unit.Pixel(100);
  internal GridLines gridLines;
  private Color gridLineColor;
  private BorderStyle gridLineStyle;
  internal HeaderClick headerClickAction;
  internal string groupRowInfoFormatDefault = p_DefGroupRowInfoFormatDefault;
  internal WebGridFormatStyle groupRowInfoStyle;
  internal WebGridFormatStyle alternatingRowStyle;
  internal RowHeaders rowHeaders;
  internal FocusStyle focusCellStyle;
  internal string caption;
  internal string dataMember;
  internal string captionImage;
  internal string reservedText;
  internal string newRowInfoText;
  internal GroupMode groupMode;
  internal WebGridFormatStyle rowStyle;
  internal WebGridFormatStyle selectedRowStyle;
  internal WebGridFormatStyle headerStyle;
  internal WebGridFormatStyle footerStyle;
  internal int rowHeaderWidth;
  private Unit rowHeightDefault;
  internal HideColumns hideColumnsWhenGrouped;
  internal WebGridFormatStyle newRowStyle;
  /// <summary>
  /// Most collection and settings fields below are created lazily by their public getters. Code
  /// that must not create an object as a side effect, such as CopyFrom, HasFollowingTable,
  /// HasChildTable and IsUseColumnSet, reads the field directly and checks it for null.
  /// </summary>
  internal WebGridTableCollection childTables;
  internal WebGridTableCollection siblingTables;
  /// <summary>
  /// Supplies the fallback value whenever a table setting is Default or empty. Grid, the cell-style
  /// definitions and the CSS builders all dereference it, so it must be set before any of them is
  /// used.
  /// </summary>
  internal LayoutSet layout;
  internal WebGridColumnCollection columns;
  internal WebGridRowCollection rows;
  internal WebGridFormatStyle tableHeaderStyle;
  internal bool tableHeaderVisible;
  internal bool groupTotalVisible;
  internal WebGridFormatStyle groupTotalStyle;
  internal WebGridGroupCollection groupedColumns;
  internal WebGridGroupCollection sortedColumns;
  internal WebGridFilterCollection filteredColumns;
  internal string dataKeyField;
  internal RowLayoutMode rowLayout;
  internal ColumnVisibility columnSetHeaders;
  internal int layoutIndex;
  internal WebGridFormatStyle checkedRowStyle;
  internal WebGridFormatStyle rowHeaderStyle;
  internal WebGridFormatStyle sortedColumnStyle;
  internal PreviewRowSettings previewRowSettings;
  internal bool previewRowVisible;
  internal WebGridColumnSetCollection columnSets;
  internal WebGridFormatConditionCollection formatConditions;
  internal ColumnSetSettings columnSetSettings;
  internal WebGridFormatStyle hyperlinkStyle;
  internal SelfReferencingSettings selfReferencingSettings;
  /// <summary>
  /// Raw name behind Name. The setter strips underscores before storing, and the getter replaces
  /// spaces only on the way out.
  /// </summary>
  internal string tableName = "";
  /// <summary>
  /// GetUngrouppedRows returns this for the root table, and also as the last fallback for a child
  /// table.
  /// </summary>
  internal WebGridRowCollection ungroupedRowsRoot;
  /// <summary>
  /// A null value marks the root table. Only SetParentTable and CopyFrom set it, and IsRootTable,
  /// TableLevel and GetPositionClasses read it.
  /// </summary>
  private WebGridTable parentTable;
  internal int ordinal;
  /// <summary>
  /// Index of this table in its owning collection. HasFollowingTable starts its scan of the
  /// siblings just after this index.
  /// </summary>
  internal int position;
  /// <summary>
  /// These definitions are filled on the first read of the matching *CellStyle property and then
  /// reused. Style changes on the table or the layout made after that first read do not rebuild
  /// them.
  /// </summary>
  private StyleDefinition previewRowCss;
  private StyleDefinition rowCss;
  private StyleDefinition groupRowCss;
  private StyleDefinition newRowCss;
  private StyleDefinition rowHeaderCss;
  private StyleDefinition sortedColumnCss;
  /// <summary>
  /// DispatchDataTableFromDataSource passes this to Grid.ResolveDataMember.
  /// RetrieveHierarchicalStructure sets it to the DataSet on each child table it creates, so the
  /// children resolve against that set.
  /// </summary>
  internal object dataSourceObject;
  /// <summary>
  /// Cache for GetCompositeDataKeyFields. Once built it is kept, even when it is empty.
  /// </summary>
  internal System.Collections.ArrayList compositeKeyFields;
 
  [BrowsableAttribute(false)]
  public override string Name
  {
   get
   {
    // Spaces are replaced by the text "x0020x" on read, so "Order Details" is returned as
    // "Orderx0020xDetails", while tableName keeps the space.
    string name = tableName.Replace(" ", "x0020x");
    return name;
   }
   set
   {
    tableName = value;
    // Underscores are dropped before the value is stored, so "Order_Lines" is kept as
    // "OrderLines". The getter then applies the space replacement on each read.
    tableName = tableName.Replace("_", "");
   }
  }
 
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
  BrowsableAttribute(false)]
  public WebGrid Grid
  {
   get
   {
    // Reaches the grid only through the layout, so reading Grid on a table with no LayoutSet
    // throws a NullReferenceException.
    return this.layout.Grid;
   }
  }
 
  [BrowsableAttribute(false),
  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
  Description("Returns whether the object is root table.")]
  public bool IsRootTable
  {
   get
   {
    // A table is root exactly when it has no parent link, whichever collection holds it.
    return this.parentTable == null;
   }
  }
 
  [BrowsableAttribute(false),
  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
  Description("Returns the parent table of this object.")]
  public WebGridTable ParentTable
  {
   get
   {
    return parentTable;
   }
  }
 
  [BrowsableAttribute(false),
  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
  Description("Returns whether the object has child tables.")]
  public bool HasChildTable
  {
   get
   {
    // Reads the field, so unlike the ChildTables property this check never creates an empty
    // collection.
    return this.childTables != null && this.childTables.Count > 0;
   }
  }
 
  [BrowsableAttribute(false),
  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
  Description("Returns the deep level of the current object from Hierarchy structure.")]
  public int TableLevel
  {
   get
   {
    // Counts ancestors by following ParentTable links upward. The root gives 0, its child 1, and a
    // grandchild 2.
    WebGridTable table = this.ParentTable;
    int level = 0;
    while (table != null)
    {
     table = table.ParentTable;
     level += 1;
    }
    return level;
   }
  }
 
  [BrowsableAttribute(false),
  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
  Description("Returns the position of the object based on the Collection that owns this object.")]
  public int Position
  {
   get
   {
    return this.position;
   }
  }
 
  /// <summary>
  /// For a non-root table, scans the siblings after this one's Position and returns true as soon as
  /// one of them has at least one grouped column. For example, Position 1 among four siblings
  /// checks indexes 2 and 3. The root table and the last sibling always get false, because their
  /// scan is empty or skipped.
  /// </summary>
  internal bool HasFollowingTable()
  {
   if (this.IsRootTable == false)
   {
    WebGridTableCollection tables = this.SiblingTables;
    for (int index = this.Position + 1; index <= tables.Count - 1; index++)
    {
     WebGridTable table = tables[index];
     // Reads the groupedColumns field rather than the GroupedColumns property, so this check does
     // not create empty collections on the sibling tables.
     if (table.groupedColumns != null)
     {
      int count = table.groupedColumns.Count;
      if (count > 0)
      {
       return true;
      }
     }
    }
   }
   return false;
  }
 
  internal bool IsRenderedByGrid()
  {
   // The answer comes entirely from the grid's HasNestedRows for this table, reached through the
   // layout.
   return this.layout.Grid.HasNestedRows(this);
  }
 
  internal void SetParentTable(WebGridTable newValue)
  {
   // Only sets the link on this side. The parent's ChildTables collection is not changed here.
   this.parentTable = newValue;
  }
 
  internal StyleDefinition ButtonCellStyle
  {
   get
   {
    // Built fresh on every read. A non-empty table ButtonStyle wins, with a table-specific class
    // such as "Button-Orders" when Name is "Orders" and UseParent set to false. Otherwise the
    // layout's ButtonStyle is used under the shared class "Button" with UseParent set to true.
    WebGridFormatStyle style = new WebGridFormatStyle();
    StyleDefinition definition = new StyleDefinition();
    string className = "";
    if (this.ButtonStyle.IsEmpty() == false)
    {
     style = this.ButtonStyle;
     className = "Button-" + Name;
     definition.UseParent = false;
    }
    else
    {
     style = this.layout.ButtonStyle;
     className = "Button";
     definition.UseParent = true;
    }
    definition.ClassName = className;
    definition.Style = style;
    return definition;
   }
  }
 
  internal StyleDefinition HeaderCellStyle
  {
   get
   {
    // Same choice as ButtonCellStyle, applied to headers: the class is "Header-" plus Name, or the
    // layout's shared "Header". The definition is not cached, so each read allocates a new one.
    WebGridFormatStyle style = new WebGridFormatStyle();
    StyleDefinition definition = new StyleDefinition();
    string className = "";
    if (this.HeaderStyle.IsEmpty() == false)
    {
     style = this.HeaderStyle;
     className = "Header-" + Name;
     definition.UseParent = false;
    }
    else
    {
     style = this.layout.HeaderStyle;
     className = "Header";
     definition.UseParent = true;
    }
    definition.ClassName = className;
    definition.Style = style;
    return definition;
   }
  }
 
  internal StyleDefinition FooterCellStyle
  {
   get
   {
    // Three-step fallback. The table's own FooterStyle comes first, then the layout's FooterStyle
    // under "Footer", and when both are empty the header's resolved style and class. Unstyled
    // footers therefore look like headers.
    WebGridFormatStyle style = new WebGridFormatStyle();
    StyleDefinition definition = new StyleDefinition();
    string className = "";
    if (this.FooterStyle.IsEmpty() == false)
    {
     style = this.FooterStyle;
     className = "Footer-" + Name;
     definition.UseParent = false;
    }
    else if (this.layout.FooterStyle.IsEmpty() == false)
    {
     style = this.layout.FooterStyle;
     className = "Footer";
     definition.UseParent = true;
    }
    else
    {
     // HeaderCellStyle is built twice here, once for the style and once for the class. UseParent
     // is set to true even when the header choice was table-specific.
     style = HeaderCellStyle.Style;
     className = HeaderCellStyle.ClassName;
     definition.UseParent = true;
    }
    definition.ClassName = className;
    definition.Style = style;
    return definition;
   }
  }
 
  internal StyleDefinition PreviewRowCellStyle
  {
   get
   {
    // Cached after the first read. The preview settings' own style gives "PreviewRow-" plus Name,
    // and the layout's PreviewRowStyle gives "PreviewRow". When neither is set, the field is
    // pointed at the RowCellStyle object itself, so preview cells share the row definition
    // instance.
    if (previewRowCss == null)
    {
     WebGridFormatStyle style = new WebGridFormatStyle();
     previewRowCss = new StyleDefinition();
     string className = "";
     if (this.PreviewRowSettings.Style.IsEmpty() == false)
     {
      style = this.PreviewRowSettings.Style;
      className = "PreviewRow-" + Name;
      previewRowCss.UseParent = false;
     }
     else if (layout.PreviewRowStyle.IsEmpty() == false)
     {
      style = layout.PreviewRowStyle;
      className = "PreviewRow";
      previewRowCss.UseParent = true;
     }
     else
     {
      previewRowCss = RowCellStyle;
      // The early return skips the ClassName and Style assignments below, which would otherwise
      // overwrite the shared row definition.
      return previewRowCss;
     }
     previewRowCss.ClassName = className;
     previewRowCss.Style = style;
    }
    return previewRowCss;
   }
  }
 
  internal StyleDefinition RowCellStyle
  {
   get
   {
    // Built once and cached in rowCss. A non-empty table RowStyle gives the class "Row-" plus Name
    // with UseParent false. Otherwise the layout's RowStyle is used under "Row" with UseParent
    // true.
    if (rowCss == null)
    {
     WebGridFormatStyle style = new WebGridFormatStyle();
     rowCss = new StyleDefinition();
     string className = "";
     if (RowStyle.IsEmpty() == false)
     {
      style = RowStyle;
      className = "Row-" + Name;
      rowCss.UseParent = false;
     }
     else
     {
      style = layout.RowStyle;
      className = "Row";
      rowCss.UseParent = true;
     }
     rowCss.ClassName = className;
     rowCss.Style = style;
    }
    return rowCss;
   }
  }
 
  internal StyleDefinition GroupRowCellStyle
  {
   get
   {
    // Same cached pattern for group rows, keyed on GroupRowInfoStyle, with the class "GroupRow-"
    // plus Name or the shared "GroupRow".
    if (groupRowCss == null)
    {
     WebGridFormatStyle style = new WebGridFormatStyle();
     groupRowCss = new StyleDefinition();
     string className = "";
     if (this.GroupRowInfoStyle.IsEmpty() == false)
     {
      style = this.GroupRowInfoStyle;
      className = "GroupRow-" + Name;
      groupRowCss.UseParent = false;
     }
     else
     {
      style = layout.GroupRowInfoStyle;
      className = "GroupRow";
      groupRowCss.UseParent = true;
     }
     groupRowCss.ClassName = className;
     groupRowCss.Style = style;
    }
    return groupRowCss;
   }
  }
 
  internal StyleDefinition NewRowCellStyle
  {
   get
   {
    // Same cached pattern for the new-row line, keyed on NewRowStyle, with the class "NewRow-"
    // plus Name or the shared "NewRow".
    if (newRowCss == null)
    {
     WebGridFormatStyle style = new WebGridFormatStyle();
     newRowCss = new StyleDefinition();
     string className = "";
     if (this.NewRowStyle.IsEmpty() == false)
     {
      style = this.NewRowStyle;
      className = "NewRow-" + Name;
      newRowCss.UseParent = false;
     }
     else
     {
      style = layout.NewRowStyle;
      className = "NewRow";
      newRowCss.UseParent = true;
     }
     newRowCss.ClassName = className;
     newRowCss.Style = style;
    }
    return newRowCss;
   }
  }
 
  internal StyleDefinition RowHeaderCellStyle
  {
   get
   {
    // Cached like the other row styles. When both the table and the layout row-header styles are
    // empty, the definition ends with a null Style and an empty ClassName, and UseParent keeps the
    // value StyleDefinition starts with, so readers must allow for a null Style.
    if (rowHeaderCss == null)
    {
     WebGridFormatStyle style = new WebGridFormatStyle();
     rowHeaderCss = new StyleDefinition();
     string className = "";
     if (this.RowHeaderStyle.IsEmpty() == false)
     {
      style = this.RowHeaderStyle;
      className = "RowHeader-" + Name;
      rowHeaderCss.UseParent = false;
     }
     else if (layout.RowHeaderStyle.IsEmpty())
     {
      style = null;
     }
     else
     {
      style = layout.RowHeaderStyle;
      className = "RowHeader";
      rowHeaderCss.UseParent = true;
     }
     rowHeaderCss.ClassName = className;
     rowHeaderCss.Style = style;
    }
    return rowHeaderCss;
   }
  }
 
  internal StyleDefinition SortedColumnCellStyle
  {
   get
   {
    // Cached three-way choice. The table's SortedColumnStyle gives "Sort-" plus Name, and the
    // layout's style gives "Sort". With neither set, the definition holds a null Style and an
    // empty ClassName.
    if (sortedColumnCss == null)
    {
     WebGridFormatStyle style = new WebGridFormatStyle();
     sortedColumnCss = new StyleDefinition();
     string className = "";
     if (SortedColumnStyle.IsEmpty() == false)
     {
      style = SortedColumnStyle;
      className = "Sort-" + Name;
      sortedColumnCss.UseParent = false;
     }
     else if (layout.SortedColumnStyle.IsEmpty() == false)
     {
      style = layout.SortedColumnStyle;
      className = "Sort";
      sortedColumnCss.UseParent = true;
     }
     else
     {
      style = null;
     }
     sortedColumnCss.ClassName = className;
     sortedColumnCss.Style = style;
    }
    return sortedColumnCss;
   }
  }
 
  internal bool IsColumnFootersVisible
  {
   get
   {
    // Footers show when the table says Yes, or when the table says Default and the layout says
    // Yes. Every other combination hides them, including Default on both.
    if (this.ColumnFooters == ColumnVisibility.Yes || (this.ColumnFooters == ColumnVisibility.Default && layout.ColumnFooters == ColumnVisibility.Yes))
    {
     return true;
    }
    else
    {
     return false;
    }
   }
  }
 
  /// <summary>
  /// The Allow* options below only store the value. Default is the unset value: GetObjectData omits
  /// it, HasChanges ignores it and CopyFromSerializable does not copy it.
  /// </summary>
  [DefaultValue(AddNew.Default),
  Description("Specifies whether or not to allow users add new row."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.AddNew AllowAddNew
  {
   get
   {
    return this.allowAddNew;
   }
   set
   {
    allowAddNew = value;
   }
  }
 
  [DefaultValue(null),
  Description("The style of button object of Button Column."),
  NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
  public NorroRa.WebUI.WebGrid.WebGridFormatStyle ButtonStyle
  {
   get
   {
    // Never returns null: a missing style is replaced by a new empty one, which lets
    // ButtonCellStyle call IsEmpty without a null check.
    if (this.buttonStyle == null)
    {
     buttonStyle = new WebGridFormatStyle();
    }
    return buttonStyle;
   }
   set
   {
    this.buttonStyle = value;
   }
  }
 
  [DefaultValue(ColumnSizing.Default),
  Description("Specifies whether or not to allow users resize column's width."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.ColumnSizing AllowColumnSizing
  {
   get
   {
    return this.allowColumnSizing;
   }
   set
   {
    allowColumnSizing = value;
   }
  }
 
  [DefaultValue(ColumnMove.Default),
  Description("Specifies whether or not to allow users move columns."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.ColumnMove AllowColumnMove
  {
   get
   {
    return this.allowColumnMove;
   }
   set
   {
    allowColumnMove = value;
   }
  }
 
  [DefaultValue(Edit.Default),
  Description("Specifies whether or not to allow users edit and modify data."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.Edit AllowEdit
  {
   get
   {
    return this.allowEdit;
   }
   set
   {
    allowEdit = value;
   }
  }
 
  [DefaultValue(Delete.Default),
  Description("Specifies whether or not to allow users delete data from within WebGrid."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.Delete AllowDelete
  {
   get
   {
    return this.allowDelete;
   }
   set
   {
    allowDelete = value;
   }
  }
 
  [DefaultValue(Filter.Default),
  Description("Specifies whether or not to allow users filtering data from within WebGrid."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.Filter AllowFilter
  {
   get
   {
    return this.allowFilter;
   }
   set
   {
    allowFilter = value;
   }
  }
 
  [DefaultValue(SelectColumns.Default),
  Description("Specifies whether or not to allow users select columns from within WebGrid."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.SelectColumns AllowSelectColumns
  {
   get
   {
    return this.allowSelectColumns;
   }
   set
   {
    allowSelectColumns = value;
   }
  }
 
  [DefaultValue(Sorting.Default),
  Description("Specifies whether or not to allow users sort columns from within WebGrid."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.Sorting AllowSorting
  {
   get
   {
    return this.allowSorting;
   }
   set
   {
    allowSorting = value;
   }
  }
 
  [DefaultValue(Grouping.Default),
  Description("Specifies whether or not to allow users group columns from within WebGrid."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.Grouping AllowGrouping
  {
   get
   {
    return this.allowGrouping;
   }
   set
   {
    allowGrouping = value;
   }
  }
 
  /// <summary>
  /// Defaults to true, so HasAlternatingColors reports a change only when the value is false.
  /// </summary>
  internal bool AlternatingColors
  {
   get
   {
    return this.alternatingColors;
   }
   set
   {
    alternatingColors = value;
   }
  }
 
  [DefaultValue(true),
  Description("Specifies whether or not to allow WebGrid automatically handle sorting operation."),
  NotifyParentProperty(true)]
  public bool AutomaticSort
  {
   // Defaults to true, so HasAutomaticSort and CopyFromSerializable act only on false.
   get
   {
    return this.automaticSort;
   }
   set
   {
    automaticSort = value;
   }
  }
 
  [DefaultValue(true),
  Description("Specifies whether or not to allow WebGrid automatically handle filtering operation."),
  NotifyParentProperty(true)]
  public bool AutomaticFilter
  {
   get
   {
    return this.automaticFilter;
   }
   set
   {
    automaticFilter = value;
   }
  }
 
  [DefaultValue(CellClick.NotSet),
  Description("Specifies the action when users click on a cell."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.CellClick CellClickAction
  {
   get
   {
    return this.cellClickAction;
   }
   set
   {
    cellClickAction = value;
   }
  }
 
  [DefaultValue(-1),
  Description("Specifies the default cell padding that controls the Table cell's padding."),
  NotifyParentProperty(true)]
  public int CellPaddingDefault
  {
   // -1 means "not set". HasCellPaddingDefault skips it, and CopyFromSerializable does not copy
   // it. CellSpacingDefault below follows the same rule.
   get
   {
    return cellPaddingDefault;
   }
   set
   {
    cellPaddingDefault = value;
   }
  }
 
  [DefaultValue(-1),
  Description("Specifies the default cell spacing that controls the Table cell's spacing."),
  NotifyParentProperty(true)]
  public int CellSpacingDefault
  {
   get
   {
    return cellSpacingDefault;
   }
   set
   {
    cellSpacingDefault = value;
   }
  }
 
  [DefaultValue(ColumnVisibility.Default),
  Description("Specifies whether or not to display column headers."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.ColumnVisibility ColumnHeaders
  {
   get
   {
    return this.columnHeaders;
   }
   set
   {
    columnHeaders = value;
   }
  }
 
  [DefaultValue(ColumnVisibility.Default),
  Description("Specifies whether or not to display column footers."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.ColumnVisibility ColumnFooters
  {
   get
   {
    return this.columnFooters;
   }
   set
   {
    columnFooters = value;
   }
  }
 
  [DefaultValue(typeof(Unit), "100px"),
  Description("Specifies the default column's width in Unit."),
  NotifyParentProperty(true)]
  public Unit ColumnWidthDefault
  {
   get
   {
    // The DefaultValue attribute's "100px" and the field initializer Unit.Pixel(100) describe the
    // same value, and the Has* check compares against that string.
    return columnWidthDefault;
   }
   set
   {
    columnWidthDefault = value;
   }
  }
 
  [DefaultValue(NorroRa.WebUI.WebGrid.GridLines.Default),
  Description("Specifies the appearance of Table's GridLines that will separate between rows and cells."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.GridLines GridLines
  {
   get
   {
    return gridLines;
   }
   set
   {
    gridLines = value;
   }
  }
 
  [DefaultValue(typeof(Color), ""),
  Description("Specifies the gridline's color."),
  NotifyParentProperty(true)]
  public Color GridLineColor
  {
   // Color.Empty means "not set" for serialization. The CSS builders also treat a colour whose
   // ToArgb is 0 as unset and take the layout's colour instead.
   get
   {
    return gridLineColor;
   }
   set
   {
    gridLineColor = value;
   }
  }
 
  [Description("Specifies the gridline's style."),
  NotifyParentProperty(true)]
  public BorderStyle GridLineStyle
  {
   // Has no DefaultValue attribute. NotSet is the unset value for serialization, and
   // BuildGridLineCss also falls back to the layout's style when the value is None.
   get
   {
    return gridLineStyle;
   }
   set
   {
    gridLineStyle = value;
   }
  }
 
  [DefaultValue(NorroRa.WebUI.WebGrid.HeaderClick.NotSet),
  Description("Specifies the action when users click on column's header."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.HeaderClick HeaderClickAction
  {
   get
   {
    return this.headerClickAction;
   }
   set
   {
    headerClickAction = value;
   }
  }
 
  [DefaultValue(""),
  Description("Gets or sets the default group row's format string."),
  NotifyParentProperty(true)]
  public string GroupRowInfoFormatDefault
  {
   get
   {
    return groupRowInfoFormatDefault;
   }
   set
   {
    groupRowInfoFormatDefault = value;
   }
  }
 
  [DefaultValue(null),
  Description("Gets or sets the style for GroupRow."),
  NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
  public NorroRa.WebUI.WebGrid.WebGridFormatStyle GroupRowInfoStyle
  {
   get
   {
    if (this.groupRowInfoStyle == null)
    {
     groupRowInfoStyle = new WebGridFormatStyle();
    }
    return groupRowInfoStyle;
   }
   set
   {
    this.groupRowInfoStyle = value;
   }
  }
 
  internal NorroRa.WebUI.WebGrid.WebGridFormatStyle AlternatingRowStyle
  {
   get
   {
    if (this.alternatingRowStyle == null)
    {
     alternatingRowStyle = new WebGridFormatStyle();
    }
    return alternatingRowStyle;
   }
   set
   {
    this.alternatingRowStyle = value;
   }
  }
 
  [DefaultValue(NorroRa.WebUI.WebGrid.RowHeaders.Default),
  Description("Specifies whether or not to display row's header."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.RowHeaders RowHeaders
  {
   get
   {
    return this.rowHeaders;
   }
   set
   {
    rowHeaders = value;
   }
  }
 
  internal NorroRa.WebUI.WebGrid.RowHeaders ResolvedRowHeaders
  {
   get
   {
    // Default defers to the layout's RowHeaders, and any explicit table value wins.
    if (this.rowHeaders == NorroRa.WebUI.WebGrid.RowHeaders.Default)
    {
     return layout.RowHeaders;
    }
    else
    {
     return this.RowHeaders;
    }
   }
  }
 
  [NotifyParentProperty(true),
  Description("Gets or sets the style used when a row or cell is focused/selected."),
  PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)),
  DefaultValue(null)]
  public FocusStyle FocusCellStyle
  {
   get
   {
    // Same lazy creation as the other styles. HasFocusCellStyle relies on
    // FocusStyle.ShouldSerialize rather than HasStyle.
    if (focusCellStyle == null)
    {
     focusCellStyle = new FocusStyle();
    }
    return focusCellStyle;
   }
   set
   {
    focusCellStyle = value;
   }
  }
 
  [DefaultValue(""),
  Description("Gets or sets the text displayed in the table header."),
  NotifyParentProperty(true)]
  public string Caption
  {
   get
   {
    return caption;
   }
   set
   {
    caption = value;
   }
  }
 
  [DefaultValue(""),
  Editor(typeof(NorroRa.WebUI.WebGrid.DataFieldEditor), typeof(UITypeEditor)),
  Description("Gets or sets the key field in the data source specified by the DataSource property and DataMember specified in the WebGridTable object."),
  NotifyParentProperty(true)]
  public string DataKeyField
  {
   get
   {
    return dataKeyField;
   }
   set
   {
    dataKeyField = value;
   }
  }
 
  [DefaultValue(""),
  Description("Gets or sets the name of data source for which the table displays its data."),
  NotifyParentProperty(true)]
  public string DataMember
  {
   get
   {
    return dataMember;
   }
   set
   {
    // Setting DataMember also renames the table and can fill the caption. For example,
    // "Order_Lines" with caption "" gives the caption "Order_Lines" and the tableName
    // "OrderLines". CopyFrom and CopyFromSerializable write the field directly, so these side
    // effects do not happen there.
    dataMember = value;
    // Only a caption equal to the empty string is replaced, so an explicit caption survives a
    // later DataMember change.
    if (caption == "")
    {
     caption = value;
    }
    this.Name = value;
   }
  }
 
  [DefaultValue(""),
  Description("Gets or sets the image that will be displayed in the table header, before Caption."),
  NotifyParentProperty(true)]
  public string CaptionImage
  {
   get
   {
    return captionImage;
   }
   set
   {
    captionImage = value;
   }
  }
 
  [DefaultValue(""),
  Description("Gets or sets the text that will be displayed in new row when new row isn't focused."),
  NotifyParentProperty(true)]
  public string NewRowInfoText
  {
   get
   {
    return newRowInfoText;
   }
   set
   {
    newRowInfoText = value;
   }
  }
 
  [DefaultValue(NorroRa.WebUI.WebGrid.GroupMode.Collapsed),
  Description("Gets or sets a value indicating whether groups should be collapsed or expanded when groups are calculated."),
  NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.GroupMode GroupMode
  {
   get
   {
    return groupMode;
   }
   set
   {
    groupMode = value;
   }
  }
 
  [DefaultValue(null),
  Description("Gets or sets the style applied to the row."),
  NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
  public NorroRa.WebUI.WebGrid.WebGridFormatStyle RowStyle
  {
   get
   {
    // Lazily created like the other style getters. RowCellStyle checks IsEmpty on this object to
    // decide between the class "Row-" plus Name and the layout's row style.
    if (rowStyle == null)
    {
     rowStyle = new WebGridFormatStyle();
    }
    return rowStyle;
   }
   set
   {
    rowStyle = value;
   }
  }
 
  [DefaultValue(null),
  Description("Gets or sets the style applied to the selected row."),
  NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
  public NorroRa.WebUI.WebGrid.WebGridFormatStyle SelectedRowStyle
  {
   get
   {
    if (selectedRowStyle == null)
    {
     selectedRowStyle = new WebGridFormatStyle();
    }
    return selectedRowStyle;
   }
   set
   {
    selectedRowStyle = value;
   }
  }
 
  [DefaultValue(null),
  Description("Gets or sets the style applied to the row."),
  NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
  public NorroRa.WebUI.WebGrid.WebGridFormatStyle HeaderStyle
  {
   get
   {
    if (headerStyle == null)
    {
     headerStyle = new WebGridFormatStyle();
    }
    return headerStyle;
   }
   set
   {
    headerStyle = value;
   }
  }
 
  [DefaultValue(null),
  Description("Gets or sets the style applied to the footer row."),
  NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
  public NorroRa.WebUI.WebGrid.WebGridFormatStyle FooterStyle
  {
   get
   {
    if (footerStyle == null)
    {
     footerStyle = new WebGridFormatStyle();
    }
    return footerStyle;
   }
   set
   {
    footerStyle = value;
   }
  }
 
  [DefaultValue(-1),
  Description(" Specifies the width of RowHeader in Unit."),
  NotifyParentProperty(true)]
  public int RowHeaderWidth
  {
   get
   {
    // -1 means "not set" and is left out by HasRowHeaderWidth and CopyFromSerializable.
    return rowHeaderWidth;
   }
   set
   {
    rowHeaderWidth = value;
   }
  }
 
  [DefaultValue(typeof(Unit), ""),
  Description("Specifies the default row height in Unit."),
  NotifyParentProperty(true)]
  public Unit RowHeightDefault
  {
   get
   {
    // An empty Unit formats as an empty string. HasRowHeightDefault and CopyFromSerializable use
    // that to detect "not set".
    return rowHeightDefault;
   }
   set
   {
    rowHeightDefault = value;
   }
  }
 
  [DefaultValue(NorroRa.WebUI.WebGrid.HideColumns.Default),
  Description("Specifies whether the column headers of grouped columns is hidden."),
  NotifyParentProperty(true)]
  public HideColumns HideColumnsWhenGrouped
  {
   get
   {
    return hideColumnsWhenGrouped;
   }
   set
   {
    hideColumnsWhenGrouped = value;
   }
  }
 
  [DefaultValue(null),
  Description("The style applied to new row."),
  NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
  public NorroRa.WebUI.WebGrid.WebGridFormatStyle NewRowStyle
  {
   get
   {
    if (newRowStyle == null)
    {
     newRowStyle = new WebGridFormatStyle();
    }
    return newRowStyle;
   }
   set
   {
    newRowStyle = value;
   }
  }
 
  [Description(""), DefaultValue(null), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), BrowsableAttribute(false)]
  public WebGridTableCollection ChildTables
  {
   get
   {
    // The collection is created on first read with this table as owner and with the layout value
    // current at that moment. A layout assigned after that first read is not passed to the
    // existing collection here.
    if (childTables == null)
    {
     childTables = new WebGridTableCollection();
     childTables.owner = this;
     childTables.Layouts = this.layout;
    }
    return childTables;
   }
  }
 
  internal void SetChildTables(WebGridTableCollection newValue)
  {
   // Replaces the collection as given, without setting its owner or layout.
   childTables = newValue;
  }
  [Description(""), DefaultValue(null), NotifyParentProperty(true)]
  internal WebGridTableCollection SiblingTables
  {
   get
   {
    // Without SetSiblingTables this creates an empty collection with no owner, and
    // HasFollowingTable then finds no siblings.
    if (siblingTables == null)
    {
     siblingTables = new WebGridTableCollection();
    }
    return siblingTables;
   }
  }
  internal void SetSiblingTables(WebGridTableCollection newValue)
  {
   siblingTables = newValue;
  }
 
  [Description("Gets the LayoutSet object of which the object belongs to."),
  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
  DefaultValue(null), NotifyParentProperty(true), BrowsableAttribute(false)]
  public LayoutSet Layout
  {
   get
   {
    return layout;
   }
  }
 
  [DefaultValue(null),
  Description("Gets the collection of the WebGridColumn objects"),
  NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), BrowsableAttribute(false),
  DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  public WebGridColumnCollection Columns
  {
   get
   {
    // The new collection is tied to this table through SetOwner before it is returned.
    if (columns == null)
    {
     columns = new WebGridColumnCollection();
     columns.SetOwner(this);
    }
    return columns;
   }
  }
 
  internal void SetColumns(WebGridColumnCollection newValue)
  {
   columns = newValue;
  }
 
  [DefaultValue(null),
  Description("Gets the collection of WebGridRow objects."),
  NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), BrowsableAttribute(false)]
  public WebGridRowCollection Rows
  {
   get
   {
    // The new collection's OwnerTable is set to this table on creation. SetRows below installs a
    // collection without doing that.
    if (rows == null)
    {
     rows = new WebGridRowCollection();
     rows.OwnerTable = this;
    }
    return rows;
   }
  }
 
  internal void SetRows(WebGridRowCollection newValue)
  {
   rows = newValue;
  }
 
  [DefaultValue(null),
  Description("Gets or sets the style applied to table header."),
  NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
  public NorroRa.WebUI.WebGrid.WebGridFormatStyle TableHeaderStyle
  {
   get
   {
    if (tableHeaderStyle == null)
    {
     tableHeaderStyle = new WebGridFormatStyle();
    }
    return tableHeaderStyle;
   }
   set
   {
    tableHeaderStyle = value;
   }
  }
 
  [DefaultValue(false),
  Description("Determines whether or not to display table header."),
  NotifyParentProperty(true)]
  public bool TableHeaderVisible
  {
   get
   {
    return tableHeaderVisible;
   }
   set
   {
    tableHeaderVisible = value;
   }
  }
 
  [DefaultValue(false),
  Description("Determines whether total row for each GroupRow is shown."),
  NotifyParentProperty(true)]
  public bool GroupTotalVisible
  {
   get
   {
    return groupTotalVisible;
   }
   set
   {
    groupTotalVisible = value;
   }
  }
 
  [DefaultValue(null),
  Description("Gets or sets the style applied to group total row."),
  NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
  public NorroRa.WebUI.WebGrid.WebGridFormatStyle GroupTotalStyle
  {
   get
   {
    if (groupTotalStyle == null)
    {
     groupTotalStyle = new WebGridFormatStyle();
    }
    return groupTotalStyle;
   }
   set
   {
    groupTotalStyle = value;
   }
  }
 
  [BrowsableAttribute(false),
  DefaultValue(null), Description("Gets the collection of WebGridGroup objects."), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
  public WebGridGroupCollection GroupedColumns
  {
   get
   {
    // Created empty and bound to this table through SetTable. RetrieveStructure clears it, and
    // HasFollowingTable reads the field to see whether a sibling groups.
    if (groupedColumns == null)
    {
     groupedColumns = new WebGridGroupCollection();
     groupedColumns.SetTable(this);
    }
    return groupedColumns;
   }
  }
 
  internal void SetGroupedColumns(WebGridGroupCollection newValue)
  {
   groupedColumns = newValue;
  }
 
  [BrowsableAttribute(false),
  DefaultValue(null), Description("Gets the collection of WebGridGroup objects."), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
  public WebGridGroupCollection SortedColumns
  {
   get
   {
    // Uses the same WebGridGroupCollection type as the grouped columns and is bound to this table
    // through SetTable.
    if (sortedColumns == null)
    {
     sortedColumns = new WebGridGroupCollection();
     sortedColumns.SetTable(this);
    }
    return sortedColumns;
   }
  }
 
  internal void SetSortedColumns(WebGridGroupCollection newValue)
  {
   sortedColumns = newValue;
  }
 
  [BrowsableAttribute(false),
  DefaultValue(null), Description("Gets the collection of WebGridFilter objects."), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
  public WebGridFilterCollection FilteredColumns
  {
   get
   {
    if (filteredColumns == null)
    {
     filteredColumns = new WebGridFilterCollection();
     // CorrectRefs is called through the property, which now finds the field set and just returns
     // it, so there is no recursion.
     FilteredColumns.CorrectRefs(this);
    }
    return filteredColumns;
   }
  }
 
  internal void SetFilteredColumns(WebGridFilterCollection newValue)
  {
   filteredColumns = newValue;
  }
 
  [Description("Specifies the row's rendering layout mode."), DefaultValue(RowLayoutMode.PlainColumn), NotifyParentProperty(true)]
  public NorroRa.WebUI.WebGrid.RowLayoutMode RowLayout
  {
   get
   {
    // Only ColumnSet mode together with a non-empty ColumnSets enables the column-set code paths
    // (see IsUseColumnSet). RetrieveStructure resets the value to PlainColumn.
    return rowLayout;
   }
   set
   {
    rowLayout = value;
   }
  }
  [Description(""), DefaultValue(null), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
  public NorroRa.WebUI.WebGrid.WebGridFormatStyle CheckedRowStyle
  {
   get
   {
    if (checkedRowStyle == null)
    {
     checkedRowStyle = new WebGridFormatStyle();
    }
    return checkedRowStyle;
   }
   set
   {
    checkedRowStyle = value;
   }
  }
 
  [Description(""), DefaultValue(null), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
  public NorroRa.WebUI.WebGrid.WebGridFormatStyle RowHeaderStyle
  {
   get
   {
    if (rowHeaderStyle == null)
    {
     rowHeaderStyle = new WebGridFormatStyle();
    }
    return rowHeaderStyle;
   }
   set
   {
    rowHeaderStyle = value;
   }
  }
 
  [Description(""), DefaultValue(null), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
  public NorroRa.WebUI.WebGrid.WebGridFormatStyle SortedColumnStyle
  {
   get
   {
    if (sortedColumnStyle == null)
    {
     sortedColumnStyle = new WebGridFormatStyle();
    }
    return sortedColumnStyle;
   }
   set
   {
    sortedColumnStyle = value;
   }
  }
 
  [Description(""), DefaultValue(null), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)),
  DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  public NorroRa.WebUI.WebGrid.PreviewRowSettings PreviewRowSettings
  {
   get
   {
    if (previewRowSettings == null)
    {
     previewRowSettings = new PreviewRowSettings();
     previewRowSettings.table = this;
    }
    // Re-links an instance that has no table, for example one assigned through the setter, on the
    // next read.
    if (previewRowSettings.table == null)
    {
     previewRowSettings.table = this;
    }
    return previewRowSettings;
   }
   set
   {
    previewRowSettings = value;
   }
  }
 
  [Description(""), DefaultValue(false), NotifyParentProperty(true)]
  public bool PreviewRowVisible
  {
   get
   {
    return previewRowVisible;
   }
   set
   {
    previewRowVisible = value;
   }
  }
 
  [Description(""), DefaultValue(null), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), BrowsableAttribute(false)]
  public WebGridColumnSetCollection ColumnSets
  {
   get
   {
    if (columnSets == null)
    {
     // Created with this table as OwnerTable. IsUseColumnSet reads the field, so a collection that
     // was never created counts as not in use.
     columnSets = new WebGridColumnSetCollection();
     columnSets.OwnerTable = this;
    }
    return columnSets;
   }
  }
 
  internal void SetColumnSets(WebGridColumnSetCollection newValue)
  {
   columnSets = newValue;
  }
 
  [Description(""), DefaultValue(null), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), BrowsableAttribute(false)]
  public WebGridFormatConditionCollection FormatConditions
  {
   get
   {
    if (formatConditions == null)
    {
     // Created with its Table set to this table. RetrieveStructure clears it along with the other
     // per-column settings.
     formatConditions = new WebGridFormatConditionCollection();
     formatConditions.Table = this;
    }
    return formatConditions;
   }
  }
 
  internal void SetFormatConditions(WebGridFormatConditionCollection newValue)
  {
   formatConditions = newValue;
  }
 
  [Description(""), DefaultValue(null), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)),
  DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  public NorroRa.WebUI.WebGrid.ColumnSetSettings ColumnSetSettings
  {
   get
   {
    if (columnSetSettings == null)
    {
     // Created without a back-link to this table. The resolved column-set properties below read
     // ShowHeaders, GridLines, GridLineColor and GridLineStyle from it.
     columnSetSettings = new ColumnSetSettings();
    }
    return columnSetSettings;
   }
   set
   {
    columnSetSettings = value;
   }
  }
 
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
  internal int ColumnSetRowCount
  {
   get
   {
    // Goes through ColumnSetSettings, so reading it creates default settings when none exist.
    return this.ColumnSetSettings.RowCount;
   }
  }
 
  [Description(""), DefaultValue(null), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
  public NorroRa.WebUI.WebGrid.WebGridFormatStyle HyperlinkStyle
  {
   get
   {
    if (hyperlinkStyle == null)
    {
     hyperlinkStyle = new WebGridFormatStyle();
    }
    return hyperlinkStyle;
   }
   set
   {
    hyperlinkStyle = value;
   }
  }
 
  [DefaultValue(null),
  Description(""),
  NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
  public SelfReferencingSettings SelfReferencingSettings
  {
   get
   {
    if (selfReferencingSettings == null)
    {
     selfReferencingSettings = new SelfReferencingSettings();
     selfReferencingSettings.table = this;
    }
    // Same re-link step as PreviewRowSettings, for instances that arrive without a table.
    if (selfReferencingSettings.table == null)
    {
     selfReferencingSettings.table = this;
    }
    return selfReferencingSettings;
   }
   set
   {
    selfReferencingSettings = value;
   }
  }
 
  public WebGridRowCollection GetUngrouppedRows()
  {
   // The root table returns its stored root collection. A child table prefers the parent of
   // m_oRows, then the parent of the most recently added bound collection, and finally
   // ungroupedRowsRoot, which is null until something assigns it.
   if (this.IsRootTable)
   {
    return ungroupedRowsRoot;
   }
   if (m_oRows != null)
   {
    return m_oRows.ParentCollection;
   }
   if (m_oAlWebGridRowCollection.Count > 0)
   {
    WebGridRowCollection lastRows = (WebGridRowCollection)m_oAlWebGridRowCollection[m_oAlWebGridRowCollection.Count - 1];
    return lastRows.ParentCollection;
   }
   return ungroupedRowsRoot;
  }
 
  public override string ToString()
  {
   // Returns an empty string for every table rather than the type name.
   return "";
  }
 
  internal System.Collections.ArrayList GetPositionClasses()
  {
   // Walks the ancestors starting at the parent. It adds "Continuos" when an ancestor has a later
   // sibling with grouped columns and "Last" otherwise. For a table at level 3 the list holds
   // entries for levels 2 and 1, and the final Reverse puts level 1 first.
   ArrayList positions = new ArrayList();
   WebGridTable table = this.ParentTable;
   while (table != null)
   {
    if (table.HasFollowingTable())
    {
     positions.Add("Continuos");
    }
    else
    {
     positions.Add("Last");
    }
    table = table.ParentTable;
    // Stopping here keeps the root out of the list for tables deeper than level 1. A level-1 table
    // still gets one "Last", because its first pass looks at the root, and HasFollowingTable is
    // false for the root.
    if (table != null && table.IsRootTable)
    {
     break;
    }
   }
   positions.Reverse();
   return positions;
  }
 
  public void Clone()
  {
   // Builds a new table and fills it from this one through CopyFrom.
   WebGridTable table = new WebGridTable();
   table.CopyFrom(this);
  }
 
  public void CopyFrom(WebGridTable objSource)
  {
   // Scalar values are copied straight into the fields, skipping any setter side effects. Style
   // objects are copied into this table's own instances, which the getters create as needed, so
   // the styles are not shared. Optional sub-objects are copied only when the source's backing
   // field is non-null.
   this.allowAddNew = objSource.AllowAddNew;
   this.allowColumnSizing = objSource.AllowColumnSizing;
   this.allowColumnMove = objSource.AllowColumnMove;
   this.allowEdit = objSource.AllowEdit;
   this.allowDelete = objSource.AllowDelete;
   this.allowFilter = objSource.AllowFilter;
   this.allowSelectColumns = objSource.AllowSelectColumns;
   this.allowSorting = objSource.AllowSorting;
   this.allowGrouping = objSource.AllowGrouping;
   this.alternatingColors = objSource.AlternatingColors;
   this.automaticSort = objSource.AutomaticSort;
   this.automaticFilter = objSource.AutomaticFilter;
   this.cellClickAction = objSource.CellClickAction;
   this.cellPaddingDefault = objSource.CellPaddingDefault;
   this.cellSpacingDefault = objSource.CellSpacingDefault;
   this.columnHeaders = objSource.ColumnHeaders;
   this.columnFooters = objSource.ColumnFooters;
   this.columnWidthDefault = objSource.ColumnWidthDefault;
   this.gridLines = objSource.GridLines;
   this.gridLineColor = objSource.GridLineColor;
   this.gridLineStyle = objSource.GridLineStyle;
   this.headerClickAction = objSource.HeaderClickAction;
   this.groupRowInfoFormatDefault = objSource.GroupRowInfoFormatDefault;
   // This table's style is created if needed and filled from the source. Reading the source
   // through its getter also creates an empty style on the source when it had none.
   this.GroupRowInfoStyle.CopyFrom(objSource.GroupRowInfoStyle);
   this.AlternatingRowStyle.CopyFrom(objSource.AlternatingRowStyle);
   this.rowHeaders = objSource.RowHeaders;
   this.FocusCellStyle.CopyFrom(objSource.FocusCellStyle);
   this.caption = objSource.Caption;
   this.dataMember = objSource.DataMember;
   this.captionImage = objSource.CaptionImage;
   this.newRowInfoText = objSource.NewRowInfoText;
   this.groupMode = objSource.GroupMode;
   this.RowStyle.CopyFrom(objSource.RowStyle);
   this.SelectedRowStyle.CopyFrom(objSource.SelectedRowStyle);
   this.HeaderStyle.CopyFrom(objSource.HeaderStyle);
   this.FooterStyle.CopyFrom(objSource.FooterStyle);
   this.rowHeaderWidth = objSource.RowHeaderWidth;
   this.rowHeightDefault = objSource.RowHeightDefault;
   // Name returns the encoded form, so a source table named "Order Details" gives this table the
   // tableName "Orderx0020xDetails".
   this.tableName = objSource.Name;
   this.hideColumnsWhenGrouped = objSource.HideColumnsWhenGrouped;
   this.NewRowStyle.CopyFrom(objSource.NewRowStyle);
   // The copy keeps a reference to the same LayoutSet object as the source, so changes to it
   // affect both tables.
   this.layout = objSource.Layout;
   if (objSource.tableHeaderStyle != null)
   {
    this.TableHeaderStyle.CopyFrom(objSource.TableHeaderStyle);
   }
   this.tableHeaderVisible = objSource.TableHeaderVisible;
   this.groupTotalVisible = objSource.GroupTotalVisible;
   this.GroupTotalStyle.CopyFrom(objSource.GroupTotalStyle);
   // The collection copies below go into this table's own collections, created through its
   // getters, and they run only when the source actually has one.
   if (objSource.columns != null)
   {
    this.Columns.CopyFrom(objSource.Columns);
   }
   if (objSource.sortedColumns != null)
   {
    this.SortedColumns.CopyFrom(objSource.sortedColumns);
   }
   if (objSource.filteredColumns != null)
   {
    this.FilteredColumns.CopyFrom(objSource.filteredColumns);
   }
   if (objSource.groupedColumns != null)
   {
    this.GroupedColumns.CopyFrom(objSource.groupedColumns);
   }
   if (objSource.childTables != null)
   {
    this.ChildTables.CopyFrom(objSource.childTables);
   }
   if (objSource.rows != null)
   {
    this.Rows.CopyFrom(objSource.rows);
   }
   // A null source parent leaves this table's current parent link in place.
   if (objSource.parentTable != null)
   {
    this.SetParentTable(objSource.parentTable);
   }
   this.DataKeyField = objSource.DataKeyField;
   this.rowLayout = objSource.RowLayout;
   if (objSource.checkedRowStyle != null)
   {
    this.CheckedRowStyle.CopyFrom(objSource.CheckedRowStyle);
   }
   if (objSource.rowHeaderStyle != null)
   {
    this.RowHeaderStyle.CopyFrom(objSource.RowHeaderStyle);
   }
   if (objSource.sortedColumnStyle != null)
   {
    this.SortedColumnStyle.CopyFrom(objSource.SortedColumnStyle);
   }
   if (objSource.previewRowSettings != null)
   {
    this.PreviewRowSettings.CopyFrom(objSource.PreviewRowSettings);
   }
   if (objSource.columnSets != null)
   {
    this.ColumnSets.CopyFrom(objSource.ColumnSets);
   }
   if (objSource.formatConditions != null)
   {
    this.FormatConditions.CopyFrom(objSource.FormatConditions);
   }
   this.previewRowVisible = objSource.PreviewRowVisible;
   if (objSource.columnSetSettings != null)
   {
    this.ColumnSetSettings.CopyFrom(objSource.ColumnSetSettings);
   }
   if (objSource.hyperlinkStyle != null)
   {
    this.HyperlinkStyle.CopyFrom(objSource.HyperlinkStyle);
   }
   if (objSource.selfReferencingSettings != null)
   {
    this.SelfReferencingSettings.CopyFrom(objSource.SelfReferencingSettings);
   }
  }
 
  public void CopyFromSerializable(WebGridTable objSource)
  {
   // Merges instead of overwriting: each value is copied only when it differs from its default, so
   // a target setting survives wherever the source kept the default. Only scalar settings are
   // handled; styles, collections and sub-settings are not copied by this method.
   if (objSource.AllowAddNew != AddNew.Default) { this.allowAddNew = objSource.AllowAddNew; }
   if (objSource.AllowColumnSizing != ColumnSizing.Default) { this.allowColumnSizing = objSource.AllowColumnSizing; }
   if (objSource.AllowColumnMove != ColumnMove.Default) { this.allowColumnMove = objSource.AllowColumnMove; }
   if (objSource.AllowEdit != Edit.Default) { this.allowEdit = objSource.AllowEdit; }
   if (objSource.AllowDelete != Delete.Default) { this.allowDelete = objSource.AllowDelete; }
   if (objSource.AllowFilter != Filter.Default) { this.allowFilter = objSource.AllowFilter; }
   if (objSource.AllowSelectColumns != SelectColumns.Default) { this.allowSelectColumns = objSource.AllowSelectColumns; }
   if (objSource.AllowSorting != Sorting.Default) { this.allowSorting = objSource.AllowSorting; }
   if (objSource.AllowGrouping != Grouping.Default) { this.allowGrouping = objSource.AllowGrouping; }
   // A boolean that defaults to true is copied only when it is false, and one that defaults to
   // false only when it is true, matching the Has* checks.
   if (objSource.AlternatingColors != true) { this.alternatingColors = objSource.AlternatingColors; }
   if (objSource.AutomaticSort != true) { this.automaticSort = objSource.AutomaticSort; }
   if (objSource.CellClickAction != CellClick.NotSet) { this.cellClickAction = objSource.CellClickAction; }
   if (objSource.CellPaddingDefault != -1) { this.cellPaddingDefault = objSource.CellPaddingDefault; }
   if (objSource.CellSpacingDefault != -1) { this.cellSpacingDefault = objSource.CellSpacingDefault; }
   if (objSource.ColumnHeaders != ColumnVisibility.Default) { this.columnHeaders = objSource.ColumnHeaders; }
   if (objSource.ColumnFooters != ColumnVisibility.Default) { this.columnFooters = objSource.ColumnFooters; }
   // The width is compared through its string form, "100px" being the default; an unset colour
   // is Color.Empty.
   if (objSource.ColumnWidthDefault.ToString() != "100px") { this.columnWidthDefault = objSource.ColumnWidthDefault; }
   if (objSource.GridLines != NorroRa.WebUI.WebGrid.GridLines.Default) { this.gridLines = objSource.GridLines; }
   if (!objSource.GridLineColor.IsEmpty) { this.gridLineColor = objSource.GridLineColor; }
   // The enum is compared through its name, and "NotSet" is BorderStyle.NotSet.
   if (objSource.GridLineStyle.ToString() != "NotSet") { this.gridLineStyle = objSource.GridLineStyle; }
   if (objSource.HeaderClickAction != HeaderClick.NotSet) { this.headerClickAction = objSource.HeaderClickAction; }
   if (objSource.GroupRowInfoFormatDefault != "") { this.groupRowInfoFormatDefault = objSource.GroupRowInfoFormatDefault; }
   if (objSource.RowHeaders != NorroRa.WebUI.WebGrid.RowHeaders.Default) { this.rowHeaders = objSource.RowHeaders; }
   if (objSource.Caption != "") { this.caption = objSource.Caption; }
   // Writes the field directly, so unlike the DataMember setter this renames nothing and leaves
   // the caption unchanged.
   if (objSource.DataMember != "") { this.dataMember = objSource.DataMember; }
   if (objSource.CaptionImage != "") { this.captionImage = objSource.CaptionImage; }
   if (objSource.NewRowInfoText != "") { this.newRowInfoText = objSource.NewRowInfoText; }
   if (objSource.GroupMode != NorroRa.WebUI.WebGrid.GroupMode.Collapsed) { this.groupMode = objSource.GroupMode; }
   if (objSource.RowHeaderWidth != -1) { this.rowHeaderWidth = objSource.RowHeaderWidth; }
   // An empty Unit formats as "", so only a height that was actually set is copied.
   if (objSource.RowHeightDefault.ToString() != "") { this.rowHeightDefault = objSource.RowHeightDefault; }
   if (objSource.HideColumnsWhenGrouped != HideColumns.Default) { this.hideColumnsWhenGrouped = objSource.HideColumnsWhenGrouped; }
   if (objSource.TableHeaderVisible == true) { this.tableHeaderVisible = objSource.TableHeaderVisible; }
   if (objSource.GroupTotalVisible == true) { this.groupTotalVisible = objSource.GroupTotalVisible; }
   if (objSource.RowLayout != RowLayoutMode.PlainColumn) { this.rowLayout = objSource.RowLayout; }
   if (objSource.PreviewRowVisible == true) { this.previewRowVisible = objSource.PreviewRowVisible; }
  }
 
  internal WebGridRowCollection FindRowCollection(string rowsId)
  {
   // A linear search that returns the first collection whose mvarName equals rowsId, or null. If
   // two collections share an id, the earlier-added one wins.
   foreach (object item in m_oAlWebGridRowCollection)
   {
    WebGridRowCollection rowCollection = (WebGridRowCollection)item;
    if (rowCollection.mvarName == rowsId)
    {
     return rowCollection;
    }
   }
   return null;
  }
 
  internal int CountRows(string parentId, string rowsId, string sortKey, string pageIndex)
  {
   // Goes through GetRowCollection, so counting can bind the child collection as a side effect. It
   // returns 0 when the data member cannot be resolved.
   WebGridRowCollection rowCollection = GetRowCollection(parentId, rowsId, sortKey, pageIndex);
   if (rowCollection != null)
   {
    return rowCollection.Count;
   }
   return 0;
  }
 
  internal WebGridRowCollection GetRowCollection(string parentId, string rowsId, string sortKey, string pageIndex)
  {
   // A collection already bound under rowsId is returned as is. Otherwise the DataTable is
   // resolved, the grid's callback handler binds its DefaultView for this table, and the new
   // collection is tagged with the ids, sort key and page index so later calls find it by name.
   WebGridRowCollection rowCollection = FindRowCollection(rowsId);
   if (rowCollection != null)
   {
    return rowCollection;
   }
   DataTable dataTable = DispatchDataTableFromDataSource();
   if (dataTable == null)
   {
    return null;
   }
   this.layout.Grid.callbackHandler.BindChildTable(dataTable.DefaultView, this, rowsId, "");
   // Relies on the bind having just appended the new collection as the last entry of
   // m_oAlWebGridRowCollection.
   rowCollection = (WebGridRowCollection)m_oAlWebGridRowCollection[m_oAlWebGridRowCollection.Count - 1];
   rowCollection.mvarName = rowsId;
   rowCollection.tblSubID = parentId;
   rowCollection.OwnerTable = this;
   rowCollection.SortKey = sortKey;
   // pageIndex must be an integer string. "2" becomes 2, while an empty or non-numeric value makes
   // int.Parse throw a FormatException.
   rowCollection.ClonedChildWebGridRowCollection_PageIndex = int.Parse(pageIndex);
   return rowCollection;
  }
 
  public void RetrieveStructure()
  {
   // Rebuilds the column list from the bound DataTable schema, one WebGridColumn per DataColumn in
   // table order. All per-column settings, the row layout and the key field are reset first,
   // because they may refer to columns that no longer exist.
   DataTable dataTable = null;
   if (dataSourceObject == null)
   {
    object dataSource = this.layout.Grid.DataSource;
   }
   dataTable = DispatchDataTableFromDataSource();
   if (dataTable == null)
   {
    // An unresolvable DataMember throws here, before anything is cleared, so the existing
    // structure stays intact.
    throw new System.Exception("The specified DataMember '" + this.DataMember + "' can't be found in assigned DataSource.");
   }
   this.Columns.Clear();
   this.FilteredColumns.Clear();
   this.SortedColumns.Clear();
   this.GroupedColumns.Clear();
   this.FormatConditions.Clear();
   this.ColumnSets.Clear();
   this.RowLayout = RowLayoutMode.PlainColumn;
   this.DataKeyField = "";
   foreach (DataColumn dataColumn in dataTable.Columns)
   {
    WebGridColumn column = new WebGridColumn();
    column.DataMember = dataColumn.ColumnName;
    // Stores the full type name from Type.ToString, for example "System.Int32".
    column.DataType = dataColumn.DataType.ToString();
    if (dataColumn.Unique)
    {
     // DataKeyField was cleared above, so the first unique column wins. With unique columns Id and
     // then Code, the key becomes "Id".
     if (DataKeyField == "")
     {
      DataKeyField = dataColumn.ColumnName;
     }
    }
    this.Columns.Add(column);
   }
  }
 
  public void RetrieveHierarchicalStructure()
  {
   // Rebuilds ChildTables from the DataSet behind this table's DataTable, adding one child for
   // each relation whose parent table is this one. Each child is bound to that DataSet and to this
   // layout, and it fills its own columns through RetrieveStructure.
   DataSet dataSet = null;
   object source = null;
   if (dataSourceObject != null)
   {
    source = dataSourceObject;
   }
   else
   {
    source = this.layout.Grid.DataSource;
   }
   if (source == null)
   {
    WebGridDesigner designer = this.layout.Grid.Designer;
    if (designer != null)
    {
     source = this.layout.Grid.Designer.GetResolvedSelectedDataSource();
    }
   }
   // Requires this table's data member to resolve; a null DataTable here would throw a
   // NullReferenceException.
   dataSet = DispatchDataTableFromDataSource().DataSet;
   // ChildTables is replaced only when the DataSet has at least one relation. With no relations,
   // the existing child tables are left untouched.
   if (dataSet.Relations.Count > 0)
   {
    this.ChildTables.Clear();
    for (int index = 0; index < dataSet.Relations.Count; index++)
    {
     // Compared with Name, the form in which spaces are replaced by "x0020x", so the relation's
     // parent table name must match that form.
     if (dataSet.Relations[index].ParentTable.TableName == this.Name)
     {
      WebGridTable childTable = new WebGridTable();
      // Goes through the DataMember setter, so the child also gets its Name and, if its caption is
      // empty, its caption.
      childTable.DataMember = dataSet.Relations[index].ChildTable.TableName;
      // Both dataSourceObject and layout must be set before RetrieveStructure, which resolves the
      // child's DataTable through the layout's grid against this DataSet.
      childTable.dataSourceObject = dataSet;
      childTable.layout = this.layout;
      childTable.RetrieveStructure();
      ChildTables.Add(childTable);
     }
    }
   }
  }
 
  public DataTable DispatchDataTableFromDataSource()
  {
   if (this.Grid != null)
   {
    // Returns null when no grid is reachable. Otherwise the grid resolves this table's DataMember
    // against dataSourceObject, and a result that is not a DataTable makes this cast throw an
    // InvalidCastException.
    DataTable dataTable = (DataTable)this.Grid.ResolveDataMember(dataSourceObject, this, null, false);
    return dataTable;
   }
   return null;
  }
 
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
  public bool IsUseColumnSet
  {
   get
   {
    // Reads the columnSets field, so this check does not create an empty collection.
    return (this.RowLayout == RowLayoutMode.ColumnSet && this.columnSets != null && this.columnSets.Count > 0);
   }
  }
 
  internal ColumnVisibility ResolvedColumnSetHeaders
  {
   get
   {
    // Default defers to the layout's ColumnSetHeaders; any explicit value on the column-set
    // settings wins.
    if (this.ColumnSetSettings.ShowHeaders == ColumnVisibility.Default)
    {
     return this.Layout.ColumnSetHeaders;
    }
    else
    {
     return this.ColumnSetSettings.ShowHeaders;
    }
   }
  }
 
  internal bool HasColumnSetGridLines
  {
   get
   {
    // Only an explicit None means "no column-set gridlines". Default counts as having them, since
    // it inherits the table's lines.
    return (this.ColumnSetSettings.GridLines != GridLines.None);
   }
  }
 
  internal NorroRa.WebUI.WebGrid.GridLines ResolvedGridLines
  {
   get
   {
    // Default defers to the layout; any explicit table value wins.
    if (this.GridLines == GridLines.Default)
    {
     return this.Layout.GridLines;
    }
    else
    {
     return this.GridLines;
    }
   }
  }
 
  internal NorroRa.WebUI.WebGrid.GridLines ResolvedColumnSetGridLines
  {
   get
   {
    // Two-level fallback: a column-set Default uses the table's resolved lines, which fall back to
    // the layout when the table is Default too. For example, column set Default, table Default and
    // layout Horizontal give Horizontal.
    switch (this.ColumnSetSettings.GridLines)
    {
     case GridLines.Default:
      return this.ResolvedGridLines;
     default:
      return this.ColumnSetSettings.GridLines;
    }
   }
  }
 
  internal int LastVisibleColumnPosition()
  {
   // Returns the Position of the last visible column in collection order, which need not be the
   // largest Position. With no visible column it returns 0, the same as a visible column at
   // position 0.
   int lastPosition = 0;
   foreach (WebGridColumn column in this.Columns)
   {
    if (column.Visible == true)
    {
     lastPosition = column.Position;
    }
   }
   return lastPosition;
  }
 
  internal int CalculateRowCount(bool forHeader)
  {
   // Start from one line. For headers, a Yes on the column-set headers adds one. Column-set mode
   // adds RowCount minus 1, and a body row adds one for the preview row. With column sets, headers
   // Yes and RowCount 3, the header gives 1+1+3-1 = 4 and the body 3, or 4 with the preview row.
   // Without column sets, the header gives 1 and the body 1 or 2.
   int rowCount = 1;
   if (forHeader == true)
   {
    if (this.IsUseColumnSet == true)
    {
     if (this.ResolvedColumnSetHeaders == ColumnVisibility.Yes)
     {
      rowCount = rowCount + 1;
     }
    }
   }
   if (this.IsUseColumnSet == true)
   {
    rowCount = rowCount + this.ColumnSetSettings.RowCount;
    rowCount = rowCount - 1;
   }
   if (forHeader == false && this.PreviewRowVisible == true)
   {
    rowCount = rowCount + 1;
   }
   return rowCount;
  }
 
  internal int CountVisibleColumns()
  {
   int columnCount = 0;
   // Counts the layout cells of visible column sets, not the entries in Columns. Sets of 3
   // (visible), 2 (hidden) and 4 (visible) cells give 7, the same length as the list from
   // GetColumnSetWidths.
   foreach (WebGridColumnSet columnSet in this.ColumnSets)
   {
    if (columnSet.Visible == true)
    {
     columnCount = columnCount + columnSet.ColumnCount;
    }
   }
   return columnCount;
  }
 
  internal System.Collections.ArrayList GetColumnSetWidths()
  {
   // Returns one width string per cell of each visible column set, in set order and then layout
   // order. It takes only the first ColumnCount layout entries of each set.
   System.Collections.ArrayList widths = new System.Collections.ArrayList();
   foreach (WebGridColumnSet columnSet in this.ColumnSets)
   {
    if (columnSet.Visible == true)
    {
     for (int index = 0; index < columnSet.ColumnCount; index++)
     {
      widths.Add(columnSet.Layout[index].Width.ToString());
     }
    }
   }
   return widths;
  }
 
  internal WebGridRowLayout FindRowLayout(string columnMember)
  {
   // Searches every column set, hidden ones included, and returns the first layout entry whose
   // ColumnMember matches, or null.
   foreach (WebGridColumnSet columnSet in this.ColumnSets)
   {
    foreach (WebGridRowLayout rowLayout in columnSet.Layout)
    {
     if (rowLayout.ColumnMember == columnMember)
     {
      return rowLayout;
     }
    }
   }
   return null;
  }
 
  internal string BuildGridLineCss()
  {
   // Produces the inline border CSS for a body cell. Lines, colour and style each fall back to the
   // layout when the table's value is unset, and GridLines None or any other unmatched value gives
   // an empty string.
   LayoutSet layoutSet = this.layout;
   GridLines lines = this.GridLines;
   Color color = this.GridLineColor;
   BorderStyle style = this.GridLineStyle;
   string css = "";
   if (lines == GridLines.Default)
   {
    lines = layoutSet.GridLines;
   }
   // A colour whose ARGB value is 0 counts as unset, just like Color.Empty, so fully transparent
   // black also falls back to the layout's colour.
   if (color == Color.Empty || color.ToArgb() == 0)
   {
    color = layoutSet.GridLineColor;
   }
   // None falls back to the layout's style here, unlike the column-set builders, which keep an
   // explicit None on the column set.
   if (style == BorderStyle.NotSet || style == BorderStyle.None)
   {
    style = layoutSet.GridLineStyle;
   }
   if (lines == GridLines.Both)
   {
    // Each cell draws only its right and bottom edges, so the left and top widths are zeroed. The
    // rule ends with a semicolon so further CSS can follow.
    css = "border: #" + ToHexColor(color.ToArgb()) + " 1px " + GetBorderStyleCss(style) +
    "; border-left-width: 0px; border-top-width:0px; ";
   }
   else if (lines == GridLines.Horizontal)
   {
    // For example, Horizontal with red (ARGB 0xFFFF0000) and Solid gives "border-bottom: #FF0000
    // 1px solid". The single-sided rules have no trailing semicolon.
    css = "border-bottom: #" + ToHexColor(color.ToArgb()) + " 1px " + GetBorderStyleCss(style);
   }
   else if (lines == GridLines.Vertical)
   {
    css = "border-right: #" + ToHexColor(color.ToArgb()) + " 1px " + GetBorderStyleCss(style);
   }
   return css;
  }
 
  internal string BuildColumnSetGridLineCss()
  {
   // An explicit None gives no column-set CSS at all. Default goes on through
   // ResolvedColumnSetGridLines to the table and the layout.
   if (this.ColumnSetSettings.GridLines == GridLines.None)
   {
    return "";
   }
   LayoutSet layoutSet = this.layout;
   Color tableColor = this.GridLineColor;
   BorderStyle tableStyle = this.GridLineStyle;
   // The table-level colour and style are resolved first, with the same layout fallback as in
   // BuildGridLineCss, so the column-set values can inherit from them below.
   if (tableColor == Color.Empty || tableColor.ToArgb() == 0)
   {
    tableColor = layoutSet.GridLineColor;
   }
   if (tableStyle == BorderStyle.NotSet || tableStyle == BorderStyle.None)
   {
    tableStyle = layoutSet.GridLineStyle;
   }
   GridLines lines = this.ResolvedColumnSetGridLines;
   Color color = this.ColumnSetSettings.GridLineColor;
   BorderStyle style = this.ColumnSetSettings.GridLineStyle;
   string css = "";
   if (color == Color.Empty || color.ToArgb() == 0)
   {
    color = tableColor;
   }
   // Only NotSet inherits the table style. An explicit None on the column set is kept and renders
   // as "none".
   if (style == BorderStyle.NotSet)
   {
    style = tableStyle;
   }
   if (lines == GridLines.Both)
   {
    css = "border: #" + ToHexColor(color.ToArgb()) + " 1px " + GetBorderStyleCss(style) +
    "; border-left-width: 0px; border-top-width:0px; ";
   }
   else if (lines == GridLines.Horizontal)
   {
    css = "border-bottom: #" + ToHexColor(color.ToArgb()) + " 1px " + GetBorderStyleCss(style);
   }
   else if (lines == GridLines.Vertical)
   {
    css = "border-right: #" + ToHexColor(color.ToArgb()) + " 1px " + GetBorderStyleCss(style);
   }
   return css;
  }
 
  internal string GetTableBorderCss()
  {
   return BuildTableBorderCss(false);
  }
 
  internal string GetColumnSetBorderCss()
  {
   return BuildTableBorderCss(true);
  }
 
  internal string BuildTableBorderCss(bool forColumnSet)
  {
   // Decides whether a column-set table needs an outer border to complete its gridlines. In
   // column-set mode, the table's lines must include the direction the column-set lines lack. It
   // returns an empty string when column sets are not in use or when the two line settings already
   // cover it.
   bool needsBorder = false;
   if (forColumnSet == true)
   {
    // For the column-set edge: the table draws horizontal lines and the column set draws vertical
    // ones.
    if (ResolvedGridLines == GridLines.Both || ResolvedGridLines == GridLines.Horizontal)
    {
     if (ResolvedColumnSetGridLines == GridLines.Both || ResolvedColumnSetGridLines == GridLines.Vertical)
     {
      needsBorder = true;
     }
    }
   }
   else
   {
    // For the table edge: the table draws vertical lines and the column set draws horizontal ones.
    if (ResolvedGridLines == GridLines.Both || ResolvedGridLines == GridLines.Vertical)
    {
     if (ResolvedColumnSetGridLines == GridLines.Both || ResolvedColumnSetGridLines == GridLines.Horizontal)
     {
      needsBorder = true;
     }
    }
   }
   if (this.IsUseColumnSet == false || needsBorder == false)
   {
    return "";
   }
   LayoutSet layoutSet = this.layout;
   Color tableColor = this.GridLineColor;
   BorderStyle tableStyle = this.GridLineStyle;
   if (tableColor == Color.Empty || tableColor.ToArgb() == 0)
   {
    tableColor = layoutSet.GridLineColor;
   }
   if (tableStyle == BorderStyle.NotSet || tableStyle == BorderStyle.None)
   {
    tableStyle = layoutSet.GridLineStyle;
   }
   Color color = this.ColumnSetSettings.GridLineColor;
   BorderStyle style = this.ColumnSetSettings.GridLineStyle;
   string css = "";
   if (color == Color.Empty || color.ToArgb() == 0)
   {
    color = tableColor;
   }
   if (style == BorderStyle.NotSet)
   {
    style = tableStyle;
   }
   if (forColumnSet == true)
   {
    // The sources are crossed between the two cases. Here the bottom edge uses the table's colour
    // and style and the right edge uses the column set's, while the else branch swaps them.
    css = "border-bottom: #" + ToHexColor(tableColor.ToArgb()) + " 1px " + GetBorderStyleCss(tableStyle);
    css = css + ";border-right: #" + ToHexColor(color.ToArgb()) + " 1px " + GetBorderStyleCss(style);
   }
   else
   {
    css = "border-bottom: #" + ToHexColor(color.ToArgb()) + " 1px " + GetBorderStyleCss(style);
    css = css + ";border-right: #" + ToHexColor(tableColor.ToArgb()) + " 1px " + GetBorderStyleCss(tableStyle);
   }
   return css;
  }
 
  private string ToHexColor(int value)
  {
   // Reads the low 24 bits four at a time, starting with the least significant, and prepends each
   // digit. The alpha byte is dropped and the result is always six upper-case digits: 0xFF00A0FF
   // gives "00A0FF".
   int mask = 15;
   string hex = "";
   char[] digits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
   for (int index = 0; index < 6; index++)
   {
    // The mask keeps one nibble in place, and the shift moves it down to 0..15 to index the digit
    // table.
    hex = digits[(value & mask) >> (4 * index)].ToString() + hex;
    mask <<= 4;
   }
   return hex;
  }
 
  private string GetBorderStyleCss(BorderStyle style)
  {
   // Maps each BorderStyle to its CSS keyword. NotSet and any unlisted value give "", which leaves
   // a rule such as "border-right: #000000 1px " with no style keyword.
   switch (style)
   {
    case BorderStyle.Dotted:
     return "dotted";
    case BorderStyle.Groove:
     return "groove";
    case BorderStyle.Double:
     return "double";
    case BorderStyle.Inset:
     return "inset";
    case BorderStyle.NotSet:
     return "";
    case BorderStyle.None:
     return "none";
    case BorderStyle.Dashed:
     return "dashed";
    case BorderStyle.Outset:
     return "outset";
    case BorderStyle.Ridge:
     return "ridge";
    case BorderStyle.Solid:
     return "solid";
    default:
     return "";
   }
  }
 
  public bool IsKeyValueEqual(WebGridRow row, object oKeyValues)
  {
   // With a single key field, the values are compared as strings, and a table with no key field
   // and no composite key never matches. With a composite key and no DataKeyField, the grid
   // compares the row's key list with oKeyValues.
   if (this.m_bIsCompositeKey == false || DataKeyField != "")
   {
    if (DataKeyField != "")
    {
     // Comparing the ToString forms lets values of different types match: a row key of 42 as an
     // int equals the value "42".
     if (row.KeyValue.ToString() == oKeyValues.ToString())
     {
      return true;
     }
    }
   }
   else
   {
    // oKeyValues must be an ArrayList on this path, or the cast throws an InvalidCastException.
    if (Grid.IsKeyValuesEqual(row.keyValueList, (System.Collections.ArrayList)oKeyValues) == true)
    {
     return true;
    }
   }
   return false;
  }
 
  public System.Collections.ArrayList GetCompositeDataKeyFields()
  {
   // Built once: the column names of the first collected unique constraint, in constraint order.
   // When there are no constraints, an empty list is cached and returned on every later call.
   if (this.compositeKeyFields == null)
   {
    this.compositeKeyFields = new ArrayList();
    if (this.m_oAlUniqueConstraints == null)
    {
     CollectUniqueConstraints();
    }
    if (this.m_oAlUniqueConstraints.Count > 0)
    {
     // Only the first unique constraint is used; any further constraints are ignored.
     UniqueConstraint uniqueConstraint = (UniqueConstraint)this.m_oAlUniqueConstraints[0];
     foreach (DataColumn column in uniqueConstraint.Columns)
     {
      this.compositeKeyFields.Add(column.ColumnName);
     }
    }
   }
   return compositeKeyFields;
  }
 
  public string GetCompositeDataKeyFieldsString()
  {
   ArrayList keyFields = GetCompositeDataKeyFields();
   string result = "";
   // Joins the names with commas and trims the final comma: ["OrderId", "LineNo"] gives
   // "OrderId,LineNo", and no key fields give "".
   foreach (string keyField in keyFields)
   {
    result = result + keyField + ",";
   }
   if (result != "")
   {
    result = result.Substring(0, result.Length - 1);
   }
   return result;
  }
 
  public System.Collections.ArrayList GetCheckedRows()
  {
   return checkedRows;
  }
 
  public void GetObjectData(SerializationInfo info, StreamingContext context)
  {
   // The assembly name written to the stream is fixed, so on deserialization the type is looked up
   // in that assembly.
   info.AssemblyName = "NorroRa.WebUI.WebGrid";
   // Each value is written only when its Has* check reports a difference from the default, so the
   // stream holds just the settings that were changed.
   if (HasAllowAddNew())
   {
    info.AddValue("AllowAddNew", AllowAddNew);
   }
   if (HasAllowColumnSizing())
   {
    info.AddValue("AllowColumnSizing", AllowColumnSizing);
   }
   if (HasAllowColumnMove())
   {
    info.AddValue("AllowColumnMove", AllowColumnMove);
   }
   if (HasAllowEdit())
   {
    info.AddValue("AllowEdit", AllowEdit);
   }
   if (HasAllowDelete())
   {
    info.AddValue("AllowDelete", AllowDelete);
   }
   if (HasAllowFilter())
   {
    info.AddValue("AllowFilter", AllowFilter);
   }
   if (HasAllowSelectColumns())
   {
    info.AddValue("AllowSelectColumns", AllowSelectColumns);
   }
   if (HasAllowSorting())
   {
    info.AddValue("AllowSorting", AllowSorting);
   }
   if (HasAllowGrouping())
   {
    info.AddValue("AllowGrouping", AllowGrouping);
   }
   if (HasAlternatingColors())
   {
    info.AddValue("AlternatingColors", AlternatingColors);
   }
   if (HasAutomaticSort())
   {
    info.AddValue("AutomaticSort", AutomaticSort);
   }
   if (HasCellClickAction())
   {
    info.AddValue("CellClickAction", CellClickAction);
   }
   if (HasCellPaddingDefault())
   {
    info.AddValue("CellPaddingDefault", CellPaddingDefault);
   }
   if (HasCellSpacingDefault())
   {
    info.AddValue("CellSpacingDefault", CellSpacingDefault);
   }
   if (HasColumnHeaders())
   {
    info.AddValue("ColumnHeaders", ColumnHeaders);
   }
   if (HasColumnFooters())
   {
    info.AddValue("ColumnFooters", ColumnFooters);
   }
   if (HasColumnWidthDefault())
   {
    // Unit values are written as strings such as "120px", and the colour below is written as its
    // ARGB integer.
    info.AddValue("ColumnWidthDefault", ColumnWidthDefault.ToString());
   }
   if (HasGridLines())
   {
    info.AddValue("GridLines", GridLines);
   }
   if (HasGridLineColor())
   {
    info.AddValue("GridLineColor", GridLineColor.ToArgb());
   }
   if (HasGridLineStyle())
   {
    info.AddValue("GridLineStyle", GridLineStyle);
   }
   if (HasHeaderClickAction())
   {
    info.AddValue("HeaderClickAction", HeaderClickAction);
   }
   if (HasGroupRowInfoFormatDefault())
   {
    info.AddValue("GroupRowInfoFormatDefault", GroupRowInfoFormatDefault);
   }
   if (HasGroupRowInfoStyle())
   {
    info.AddValue("GroupRowInfoStyle", GroupRowInfoStyle);
   }
   if (HasAlternatingRowStyle())
   {
    info.AddValue("AlternatingRowStyle", AlternatingRowStyle);
   }
   if (HasRowHeaders())
   {
    info.AddValue("RowHeaders", RowHeaders);
   }
   if (HasFocusCellStyle())
   {
    info.AddValue("FocusCellStyle", FocusCellStyle);
   }
   if (HasCaption())
   {
    info.AddValue("Caption", Caption);
   }
   if (HasDataMember())
   {
    info.AddValue("DataMember", DataMember);
   }
   if (HasCaptionImage())
   {
    info.AddValue("CaptionImage", CaptionImage);
   }
   if (HasNewRowInfoText())
   {
    info.AddValue("NewRowInfoText", NewRowInfoText);
   }
   if (HasGroupMode())
   {
    info.AddValue("GroupMode", GroupMode);
   }
   if (HasRowStyle())
   {
    info.AddValue("RowStyle", RowStyle);
   }
   if (HasSelectedRowStyle())
   {
    info.AddValue("SelectedRowStyle", SelectedRowStyle);
   }
   if (HasHeaderStyle())
   {
    info.AddValue("HeaderStyle", HeaderStyle);
   }
   if (HasFooterStyle())
   {
    info.AddValue("FooterStyle", FooterStyle);
   }
   if (HasRowHeaderWidth())
   {
    info.AddValue("RowHeaderWidth", RowHeaderWidth);
   }
   if (HasRowHeightDefault())
   {
    info.AddValue("RowHeightDefault", RowHeightDefault.ToString());
   }
   if (HasHideColumnsWhenGrouped())
   {
    info.AddValue("HideColumnsWhenGrouped", HideColumnsWhenGrouped);
   }
   if (HasNewRowStyle())
   {
    info.AddValue("NewRowStyle", NewRowStyle);
   }
   if (HasChildTables())
   {
    info.AddValue("ChildTables", ChildTables);
   }
   // HasColumns, HasColumnSets and HasFormatConditions only test for null after going through the
   // lazily-creating getters, so an empty collection passes its check and is written as well.
   if (HasColumns())
   {
    info.AddValue("Columns", Columns);
   }
   if (HasTableHeaderStyle())
   {
    info.AddValue("TableHeaderStyle", TableHeaderStyle);
   }
   if (HasTableHeaderVisible())
   {
    info.AddValue("TableHeaderVisible", TableHeaderVisible);
   }
   if (HasGroupTotalVisible())
   {
    info.AddValue("GroupTotalVisible", GroupTotalVisible);
   }
   if (HasGroupTotalStyle())
   {
    info.AddValue("GroupTotalStyle", GroupTotalStyle);
   }
   if (HasGroupedColumns())
   {
    info.AddValue("GroupedColumns", GroupedColumns);
   }
   if (HasSortedColumns())
   {
    info.AddValue("SortedColumns", SortedColumns);
   }
   if (HasFilteredColumns())
   {
    info.AddValue("FilteredColumns", FilteredColumns);
   }
   if (HasDataKeyField())
   {
    info.AddValue("DataKeyField", DataKeyField);
   }
   if (HasRowLayout())
   {
    info.AddValue("RowLayout", RowLayout);
   }
   if (HasCheckedRowStyle())
   {
    info.AddValue("CheckedRowStyle", CheckedRowStyle);
   }
   if (HasRowHeaderStyle())
   {
    info.AddValue("RowHeaderStyle", RowHeaderStyle);
   }
   if (HasSortedColumnStyle())
   {
    info.AddValue("SortedColumnStyle", SortedColumnStyle);
   }
   if (HasPreviewRowSettings())
   {
    info.AddValue("PreviewRowSettings", PreviewRowSettings);
   }
   if (HasPreviewRowVisible())
   {
    info.AddValue("PreviewRowVisible", PreviewRowVisible);
   }
   if (HasColumnSets())
   {
    info.AddValue("ColumnSets", ColumnSets);
   }
   if (HasFormatConditions())
   {
    info.AddValue("FormatConditions", FormatConditions);
   }
   if (HasColumnSetSettings())
   {
    info.AddValue("ColumnSetSettings", ColumnSetSettings);
   }
   if (HasHyperlinkStyle())
   {
    info.AddValue("HyperlinkStyle", HyperlinkStyle);
   }
   if (HasSelfReferencingSettings())
   {
    info.AddValue("SelfReferencingSettings", SelfReferencingSettings);
   }
  }
 
  internal bool HasChanges()
  {
   // Returns true at the first Has* check that reports a difference. Unlike GetObjectData, it also
   // consults SiblingTables, Layout.IsChanged and Rows.
   if (HasAllowAddNew()) { return true; }
   if (HasAllowColumnSizing()) { return true; }
   if (HasAllowColumnMove()) { return true; }
   if (HasAllowEdit()) { return true; }
   if (HasAllowDelete()) { return true; }
   if (HasAllowFilter()) { return true; }
   if (HasAllowSelectColumns()) { return true; }
   if (HasAllowSorting()) { return true; }
   if (HasAllowGrouping()) { return true; }
   if (HasAlternatingColors()) { return true; }
   if (HasAutomaticSort()) { return true; }
   if (HasCellClickAction()) { return true; }
   // IsReservedFlagSet returns false in every case, so this line never decides the result; the
   // same holds for IsNeverSet below.
   if (IsReservedFlagSet()) { return true; }
   if (HasCellPaddingDefault()) { return true; }
   if (HasCellSpacingDefault()) { return true; }
   if (HasColumnHeaders()) { return true; }
   if (HasColumnFooters()) { return true; }
   if (HasColumnWidthDefault()) { return true; }
   if (HasGridLines()) { return true; }
   if (HasGridLineColor()) { return true; }
   if (HasGridLineStyle()) { return true; }
   if (HasHeaderClickAction()) { return true; }
   if (HasGroupRowInfoFormatDefault()) { return true; }
   if (HasGroupRowInfoStyle()) { return true; }
   if (HasAlternatingRowStyle()) { return true; }
   if (HasRowHeaders()) { return true; }
   if (HasFocusCellStyle()) { return true; }
   if (HasCaption()) { return true; }
   if (HasDataMember()) { return true; }
   if (HasCaptionImage()) { return true; }
   if (IsNeverSet()) { return true; }
   if (HasNewRowInfoText()) { return true; }
   if (HasGroupMode()) { return true; }
   if (HasRowStyle()) { return true; }
   if (HasSelectedRowStyle()) { return true; }
   if (HasHeaderStyle()) { return true; }
   if (HasFooterStyle()) { return true; }
   if (HasRowHeaderWidth()) { return true; }
   if (HasRowHeightDefault()) { return true; }
   if (HasHideColumnsWhenGrouped()) { return true; }
   if (HasNewRowStyle()) { return true; }
   if (HasChildTables()) { return true; }
   if (HasSiblingTables()) { return true; }
   if (HasLayout()) { return true; }
   if (HasColumns()) { return true; }
   if (HasRows()) { return true; }
   if (HasTableHeaderStyle()) { return true; }
   if (HasTableHeaderVisible()) { return true; }
   if (HasGroupTotalVisible()) { return true; }
   if (HasGroupTotalStyle()) { return true; }
   if (HasGroupedColumns()) { return true; }
   if (HasSortedColumns()) { return true; }
   if (HasDataKeyField()) { return true; }
   if (HasRowLayout()) { return true; }
   if (HasCheckedRowStyle()) { return true; }
   if (HasRowHeaderStyle()) { return true; }
   if (HasSortedColumnStyle()) { return true; }
   if (HasPreviewRowSettings()) { return true; }
   if (HasPreviewRowVisible()) { return true; }
   if (HasColumnSets()) { return true; }
   if (HasFormatConditions()) { return true; }
   if (HasColumnSetSettings()) { return true; }
   if (HasHyperlinkStyle()) { return true; }
   if (HasSelfReferencingSettings()) { return true; }
   return false;
  }
 
  protected bool HasDataKeyField()
  {
   // An empty key field means "not set". RetrieveStructure resets it to "" and then fills it from
   // the first unique column.
   if (DataKeyField == "")
   {
    return false;
   }
   return true;
  }
 
  protected bool HasAllowAddNew()
  {
   if (AllowAddNew == AddNew.Default)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasAllowColumnSizing()
  {
   if (AllowColumnSizing == ColumnSizing.Default)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasAllowColumnMove()
  {
   if (AllowColumnMove == ColumnMove.Default)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasAllowEdit()
  {
   if (AllowEdit == Edit.Default)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasAllowDelete()
  {
   if (AllowDelete == Delete.Default)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasAllowFilter()
  {
   if (AllowFilter == Filter.Default)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasAllowSelectColumns()
  {
   if (AllowSelectColumns == SelectColumns.Default)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasAllowSorting()
  {
   if (AllowSorting == Sorting.Default)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasAllowGrouping()
  {
   if (AllowGrouping == Grouping.Default)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasAlternatingColors()
  {
   // AlternatingColors defaults to true, so only false counts as a change; HasAutomaticSort below
   // uses the same inversion.
   if (AlternatingColors == true)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasAutomaticSort()
  {
   if (AutomaticSort == true)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasCellClickAction()
  {
   if (CellClickAction == CellClick.NotSet)
   {
    return false;
   }
   return true;
  }
 
  protected bool IsReservedFlagSet()
  {
   return false;
  }
 
  protected bool HasCellPaddingDefault()
  {
   if (CellPaddingDefault == -1)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasCellSpacingDefault()
  {
   if (CellSpacingDefault == -1)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasColumnHeaders()
  {
   if (ColumnHeaders == ColumnVisibility.Default)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasColumnFooters()
  {
   if (ColumnFooters == ColumnVisibility.Default)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasColumnWidthDefault()
  {
   // A width of 100 pixels formats as "100px" and counts as unchanged, matching the field
   // initializer.
   if (ColumnWidthDefault.ToString() == "100px")
   {
    return false;
   }
   return true;
  }
 
  protected bool HasGridLines()
  {
   if (this.GridLines == GridLines.Default)
   {
    return false;
   }
   return true;
  }
 
  /// <summary>
  /// An unset colour is Color.Empty.
  /// </summary>
  protected bool HasGridLineColor()
  {
   if (GridLineColor.IsEmpty)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasGridLineStyle()
  {
   // Compares the enum by its name, "NotSet" being BorderStyle.NotSet.
   if (GridLineStyle.ToString() == "NotSet")
   {
    return false;
   }
   return true;
  }
 
  protected bool HasHeaderClickAction()
  {
   if (HeaderClickAction == HeaderClick.NotSet)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasGroupRowInfoFormatDefault()
  {
   if (GroupRowInfoFormatDefault == "")
   {
    return false;
   }
   return true;
  }
 
  protected bool HasGroupRowInfoStyle()
  {
   // The getter creates the style when it is missing, so the result comes from the style's own
   // HasStyle. The other style checks below work the same way.
   if (GroupRowInfoStyle == null)
   {
    return false;
   }
   return GroupRowInfoStyle.HasStyle();
  }
 
  protected bool HasAlternatingRowStyle()
  {
   if (AlternatingRowStyle == null)
   {
    return false;
   }
   return AlternatingRowStyle.HasStyle();
  }
 
  protected bool HasRowHeaders()
  {
   if (this.RowHeaders == NorroRa.WebUI.WebGrid.RowHeaders.Default)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasFocusCellStyle()
  {
   if (FocusCellStyle == null)
   {
    return false;
   }
   // A FocusStyle decides for itself through ShouldSerialize rather than HasStyle.
   return FocusCellStyle.ShouldSerialize();
  }
 
  protected bool HasCaption()
  {
   if (Caption == "")
   {
    return false;
   }
   return true;
  }
 
  protected bool HasDataMember()
  {
   if (DataMember == "")
   {
    return false;
   }
   return true;
  }
 
  protected bool HasCaptionImage()
  {
   if (CaptionImage == "")
   {
    return false;
   }
   return true;
  }
 
  protected bool IsNeverSet()
  {
   return false;
  }
 
  protected bool HasNewRowInfoText()
  {
   if (NewRowInfoText == "")
   {
    return false;
   }
   return true;
  }
 
  protected bool HasGroupMode()
  {
   if (this.GroupMode == NorroRa.WebUI.WebGrid.GroupMode.Collapsed)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasRowStyle()
  {
   if (RowStyle == null)
   {
    return false;
   }
   return RowStyle.HasStyle();
  }
 
  protected bool HasSelectedRowStyle()
  {
   if (SelectedRowStyle == null)
   {
    return false;
   }
   return SelectedRowStyle.HasStyle();
  }
 
  protected bool HasHeaderStyle()
  {
   if (HeaderStyle == null)
   {
    return false;
   }
   return HeaderStyle.HasStyle();
  }
 
  protected bool HasFooterStyle()
  {
   if (FooterStyle == null)
   {
    return false;
   }
   return FooterStyle.HasStyle();
  }
 
  protected bool HasRowHeaderWidth()
  {
   if (RowHeaderWidth == -1)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasRowHeightDefault()
  {
   // An empty Unit formats as "", so a height counts as changed only once it has been given a
   // value.
   if (RowHeightDefault.ToString() == "")
   {
    return false;
   }
   return true;
  }
 
  protected bool HasHideColumnsWhenGrouped()
  {
   if (HideColumnsWhenGrouped == HideColumns.Default)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasNewRowStyle()
  {
   if (NewRowStyle == null)
   {
    return false;
   }
   return NewRowStyle.HasStyle();
  }
 
  protected bool HasChildTables()
  {
   // Reading ChildTables creates the collection when needed, so the answer depends on it holding
   // at least one table.
   if (ChildTables == null)
   {
    return false;
   }
   if (ChildTables.Count == 0)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasSiblingTables()
  {
   // The SiblingTables getter creates an empty collection when none was set, so this null test
   // passes whenever the getter returns one.
   if (SiblingTables == null)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasLayout()
  {
   // A missing layout counts as unchanged; otherwise LayoutSet.IsChanged decides.
   if (Layout == null)
   {
    return false;
   }
   return Layout.IsChanged();
  }
 
  protected bool HasColumns()
  {
   // Only a null check after the lazy getter, so an empty column collection still counts as
   // present.
   if (Columns == null)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasRows()
  {
   if (Rows == null)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasTableHeaderStyle()
  {
   if (TableHeaderStyle == null)
   {
    return false;
   }
   return TableHeaderStyle.HasStyle();
  }
 
  protected bool HasGroupTotalStyle()
  {
   if (GroupTotalStyle == null)
   {
    return false;
   }
   return GroupTotalStyle.HasStyle();
  }
 
  protected bool HasGroupedColumns()
  {
   // The collection must hold at least one group to count. HasSortedColumns and HasFilteredColumns
   // below use the same rule.
   if (GroupedColumns == null)
   {
    return false;
   }
   if (GroupedColumns.Count == 0)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasSortedColumns()
  {
   if (SortedColumns == null)
   {
    return false;
   }
   if (SortedColumns.Count == 0)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasFilteredColumns()
  {
   if (FilteredColumns == null)
   {
    return false;
   }
   if (FilteredColumns.Count == 0)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasRowLayout()
  {
   if (RowLayout == RowLayoutMode.PlainColumn)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasCheckedRowStyle()
  {
   if (CheckedRowStyle == null)
   {
    return false;
   }
   return CheckedRowStyle.HasStyle();
  }
 
  protected bool HasRowHeaderStyle()
  {
   if (RowHeaderStyle == null)
   {
    return false;
   }
   return RowHeaderStyle.HasStyle();
  }
 
  protected bool HasSortedColumnStyle()
  {
   if (SortedColumnStyle == null)
   {
    return false;
   }
   return SortedColumnStyle.HasStyle();
  }
 
  protected bool HasPreviewRowSettings()
  {
   if (this.PreviewRowSettings == null)
   {
    return false;
   }
   // The preview settings decide for themselves through HasCustomSettings, after the getter has
   // created and linked them if needed.
   return this.PreviewRowSettings.HasCustomSettings();
  }
 
  protected bool HasColumnSets()
  {
   if (ColumnSets == null)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasFormatConditions()
  {
   if (FormatConditions == null)
   {
    return false;
   }
   return true;
  }
 
  protected bool HasColumnSetSettings()
  {
   if (this.ColumnSetSettings == null)
   {
    return false;
   }
   // ColumnSetSettings reports its own changes through HaveSomethingSet, after the getter has
   // created it if it was missing.
   return this.ColumnSetSettings.HaveSomethingSet();
  }
 
  protected bool HasHyperlinkStyle()
  {
   if (HyperlinkStyle == null)
   {
    return false;
   }
   return HyperlinkStyle.HasStyle();
  }
 
  protected bool HasSelfReferencingSettings()
  {
   if (this.SelfReferencingSettings == null)
   {
    return false;
   }
   // SelfReferencingSettings reports its own changes through IsModified, after the getter has
   // created and linked it if needed.
   return this.SelfReferencingSettings.IsModified();
  }
 }
}
