/*
 * Describes one conditional-format rule for grid rows and tests a row against it. The test is
 * either a column member with an operator and a comparison value, or a custom filter expression.
 * ApplyCondition copies the row's data into an empty clone of a table cached on the owning
 * collection and runs DataTable.Select on it; a match adds the rule to the row's
 * AppliedFormatConditions. Serialization writes only the values that the Has* checks report as
 * non-default. The deserializing constructor resets every field to its default and then dispatches
 * each stored entry through a name-to-case Hashtable that is built once and kept in ObjectTables.
 * CopyFromSerializable merges values the same non-default way.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing.Design;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using NorroRa.WebUI.WebGrid;
using System.Runtime.Serialization;

namespace NorroRa.WebUI.WebGrid
{
	[Serializable()]
  [PersistenceMode(PersistenceMode.InnerProperty)]
  [Description("")]
  public class WebGridFormatCondition : NamedObjectBase, ISerializable
	{
    public WebGridFormatCondition()
		{
		}

    internal WebGridTable gridTable = null;

    /// <summary>
    /// Reads and writes nameValue directly; HasName treats the empty string as unset, so an empty
    /// name is neither serialized nor copied by CopyFromSerializable.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public override string Name
    {
      get
      {
        return nameValue;
      }
      set
      {
        nameValue = value;
      }
    }

    [DescriptionAttribute("Gets or sets the index of the WebGridFormatCondition object in the WebGridFormatConditionCollection object.")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(0)]
    [NotifyParentProperty(true)]
    public int Index
    {
      get
      {
        return _Index;
      }
      set
      {
        _Index = value;
      }
    }

    /// <summary>
    /// Each _dflt constant is the value that Reset restores, that CopyFromSerializable skips and
    /// that the Has* checks compare against, so changing one also means changing the matching
    /// DefaultValue attribute.
    /// </summary>
    private const string _dfltColumnMember = "";
    internal string columnMemberText = "";
    [DefaultValue("")]
    [NotifyParentProperty(true)]
    [Description("")]
    [Editor(typeof(FieldTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public string ColumnMember
    {
      get
      {
        return columnMemberText;
      }
      set
      {
        columnMemberText = value;
      }
    }

    private const ColumnFilterType _dfltOperator = ColumnFilterType.EqualTo;
    /// <summary>
    /// EqualTo is the default, so a condition with only ColumnMember and ConditionText set compares
    /// for equality.
    /// </summary>
    internal ColumnFilterType operatorValue = ColumnFilterType.EqualTo;
    [DefaultValue(ColumnFilterType.EqualTo)]
    [NotifyParentProperty(true)]
    [Description("")]
    public ColumnFilterType Operator
    {
      get
      {
        return operatorValue;
      }
      set
      {
        operatorValue = value;
      }
    }

    private const bool _dfltEnabled = true;
    internal bool enabledFlag = true;
    [DefaultValue(true)]
    [Description("")]
    [NotifyParentProperty(true)]
    public bool Enabled
    {
      get
      {
        return enabledFlag;
      }
      set
      {
        enabledFlag = value;
      }
    }

    private const string _dfltConditionText = "";
    internal string conditionTextValue = "";
    [DefaultValue("")]
    [NotifyParentProperty(true)]
    [Description("")]
    public string ConditionText
    {
      get
      {
        return conditionTextValue;
      }
      set
      {
        conditionTextValue = value;
      }
    }

    private const string _dfltCustomConditionText = "";
    internal string customConditionTextValue = "";
    [NotifyParentProperty(true)]
    [Description("")]
    [DefaultValue("")]
    public string CustomConditionText
    {
      get
      {
        return customConditionTextValue;
      }
      set
      {
        customConditionTextValue = value;
      }
    }

    internal WebGridFormatStyle formatStyleValue = null;
    [DefaultValue(null)]
    [DescriptionAttribute("")]
    [NotifyParentProperty(true)]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public WebGridFormatStyle FormatStyle
    {
      get
      {
        if (formatStyleValue == null)
          formatStyleValue = new WebGridFormatStyle();

        return formatStyleValue;        
      }
      set
      {
        formatStyleValue = value;
      }
    }

    private const TargetObjectType _dfltTargetObject = TargetObjectType.Row;
    internal TargetObjectType targetObjectValue = TargetObjectType.Row;
    [Description("")]
    [NotifyParentProperty(true)]
    [DefaultValue(TargetObjectType.Row)]
    public TargetObjectType TargetObject
    {
      get
      {
        return targetObjectValue;
      }
      set
      {
        targetObjectValue = value;
      }
    }

    private const string _dfltTargetColumnMember = "";
    internal string targetColumnMemberValue = "";
    [DefaultValue("")]
    [NotifyParentProperty(true)]
    [Description("")]
    [Editor(typeof(FieldTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public string TargetColumnMember
    {
      get
      {
        return targetColumnMemberValue;
      }
      set
      {
        targetColumnMemberValue = value;
      }
    }

    internal WebGridColumn columnValue = null;
    [NotifyParentProperty(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(null)]
    [Description("")]
    [Browsable(false)]
    public WebGridColumn Column
    {
      get
      {
        if (columnValue == null)
          columnValue = new WebGridColumn();

        return columnValue;
      }
      set
      {
        columnValue = value;
      }
    }

    internal WebGridColumn targetColumnValue = null;
    [NotifyParentProperty(true)]
    [Browsable(false)]
    [DefaultValue(null)]
    [Description("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WebGridColumn TargetColumn
    {
      get
      {
        if (targetColumnValue == null)
          targetColumnValue = new WebGridColumn();

        return targetColumnValue;
      }
      set
      {
        targetColumnValue = value;
      }
    }

    internal int _Index = 0;

    internal string nameValue = "";
    
    public override string ToString() 
    {
      return "";
    }

    /// <summary>
    /// Restores the defaults in place; nested style and column objects are reset only if they
    /// already exist, so Reset allocates nothing, and Name and Index are left as they are.
    /// </summary>
    public void Reset()
    {
      columnMemberText = _dfltColumnMember;
      operatorValue = _dfltOperator;
      enabledFlag = _dfltEnabled;
      conditionTextValue = _dfltConditionText;
      customConditionTextValue = _dfltCustomConditionText;

      if (formatStyleValue != null)
        FormatStyle.Reset();

      targetObjectValue = _dfltTargetObject;

      targetColumnMemberValue = _dfltTargetColumnMember;

      if (columnValue != null)
        Column.Reset();

      if (targetColumnValue != null)
        TargetColumn.Reset();
    }

    public void Clone()
    {
      WebGridFormatCondition NewFormatCondition = new WebGridFormatCondition();
      NewFormatCondition.CopyFrom(this);
    }

    /// <summary>
    /// Copies every scalar value and Name unconditionally; the style is copied only when the source
    /// has one, otherwise this object keeps its current style, and Column, TargetColumn and Index
    /// are not copied.
    /// </summary>
    public void CopyFrom(WebGridFormatCondition objSource)
    {
      columnMemberText = objSource.ColumnMember;
      operatorValue = objSource.Operator;
      enabledFlag = objSource.Enabled;
      conditionTextValue = objSource.ConditionText;
      customConditionTextValue = objSource.CustomConditionText;
      if (objSource.formatStyleValue != null)
        FormatStyle.CopyFrom(objSource.FormatStyle);
      targetObjectValue = objSource.TargetObject;
      targetColumnMemberValue = objSource.TargetColumnMember;
      nameValue = objSource.Name;
    }

    /// <summary>
    /// Only values that differ from the defaults overwrite this object, so a default in the source
    /// leaves the current value in place. As in CopyFrom, Column and TargetColumn are not copied.
    /// </summary>
    public void CopyFromSerializable(WebGridFormatCondition objSource)
    {
      if (objSource.ColumnMember != _dfltColumnMember)
        columnMemberText = objSource.ColumnMember;
      if (objSource.Operator != _dfltOperator)
        operatorValue = objSource.Operator;
      if (objSource.Enabled != _dfltEnabled)
        enabledFlag = objSource.Enabled;
      if (objSource.ConditionText != _dfltConditionText)
        conditionTextValue = objSource.ConditionText;
      if (objSource.CustomConditionText != _dfltCustomConditionText)
        customConditionTextValue = objSource.CustomConditionText;
      if (objSource.TargetObject != _dfltTargetObject)
        targetObjectValue = objSource.TargetObject;
      if (objSource.TargetColumnMember != _dfltTargetColumnMember)
        targetColumnMemberValue = objSource.TargetColumnMember;
      // The source's field is read directly, so an unset source style is not created, and a style
      // with no content does not overwrite the current one.
      if (objSource.formatStyleValue != null && objSource.formatStyleValue.HasStyle())
        FormatStyle.CopyFrom(objSource.formatStyleValue);
      if (objSource.nameValue != "")
        nameValue = objSource.nameValue;
    }

    #region ISerializable Members

    /// <summary>
    /// Keys match the names in the constructor's lookup table; e.g. a condition whose only change
    /// is ColumnMember "Price" writes the single entry "ColumnMember". HasFormatStyle, HasColumn
    /// and HasTargetColumn read the lazy getters, so serializing creates those objects if they were
    /// missing.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AssemblyName = "NorroRa.WebUI.WebGrid";
      if (HasColumnMember())
        info.AddValue("ColumnMember", this.ColumnMember);
      if (HasNonDefaultOperator())
        info.AddValue("Operator", this.Operator);
      if (HasNonDefaultEnabled())
        info.AddValue("Enabled", this.Enabled);
      if (HasConditionText())
        info.AddValue("ConditionText", this.ConditionText);
      if (HasCustomConditionText())
        info.AddValue("CustomConditionText", this.CustomConditionText);
      if (HasFormatStyle())
        info.AddValue("FormatStyle", this.FormatStyle);
      if (HasNonDefaultTargetObject())
        info.AddValue("TargetObject", this.TargetObject);
      if (HasTargetColumnMember())
        info.AddValue("TargetColumnMember", this.TargetColumnMember);
      if (HasColumn())
        info.AddValue("Column", this.Column);
      if (HasTargetColumn())
        info.AddValue("TargetColumn", this.TargetColumn);
      if (HasName())
        info.AddValue("Name", this.Name);
    }

    protected WebGridFormatCondition(SerializationInfo info, StreamingContext context)
    {
      // The lookup table is built only when the shared slot is still empty; later instances reuse
      // it to map an entry name to a case number.
      if (ObjectTables.Table12 == null)
      { // lazy initialize this switch table variable
        System.Collections.Hashtable SetPropsSwitchTable = new System.Collections.Hashtable(22, 0.5f);
        SetPropsSwitchTable.Add("ColumnMember", 0);
        SetPropsSwitchTable.Add("Operator", 1);
        SetPropsSwitchTable.Add("Enabled", 2);
        SetPropsSwitchTable.Add("ConditionText", 3);
        SetPropsSwitchTable.Add("CustomConditionText", 4);
        SetPropsSwitchTable.Add("FormatStyle", 5);
        SetPropsSwitchTable.Add("TargetObject", 6);
        SetPropsSwitchTable.Add("TargetColumnMember", 7);
        SetPropsSwitchTable.Add("Column", 8);
        SetPropsSwitchTable.Add("TargetColumn", 9);
        SetPropsSwitchTable.Add("Name", 10);
        ObjectTables.Table12 = SetPropsSwitchTable;
      }

      // set defaults
      this.gridTable = null;
      // Defaults are set first because GetObjectData omits default values, so any value missing
      // from the stream must come out as its default.
      this.columnMemberText = _dfltColumnMember;
      this.operatorValue = _dfltOperator;
      this.enabledFlag = _dfltEnabled;
      this.conditionTextValue = _dfltConditionText;
      this.customConditionTextValue = _dfltCustomConditionText;
      this.formatStyleValue = null;
      this.targetObjectValue = _dfltTargetObject;
      this.targetColumnMemberValue = _dfltTargetColumnMember;
      this.columnValue = null;
      this.targetColumnValue = null;
      this._Index = 0;
      this.nameValue = "";

      foreach (SerializationEntry entry in info)
      { // for each stored value
        if (entry.Name == null)
          continue;
        // Unnamed entries and names not in the table are skipped, so extra entries in the stream
        // are ignored.
        object switchVal = ObjectTables.Table12[entry.Name];
        if (switchVal == null)
          continue;

        switch ((int)switchVal)
        {
          case 0:	// ColumnMember
            this.ColumnMember = (string)entry.Value;
            break;
          case 1:	// Operator
            this.Operator = (ColumnFilterType)entry.Value;
            break;
          case 2:	// Enabled
            this.Enabled = (bool)entry.Value;
            break;
          case 3:	// ConditionText
            this.ConditionText = (string)entry.Value;
            break;
          case 4:	// CustomConditionText
            this.CustomConditionText = (string)entry.Value;
            break;
          case 5:	// FormatStyle
            this.FormatStyle = (WebGridFormatStyle)entry.Value;
            break;
          case 6:	// TargetObject
            this.TargetObject = (TargetObjectType)entry.Value;
            break;
          case 7:	// TargetColumnMember
            this.TargetColumnMember = (string)entry.Value;
            break;
          case 8:	// Column
            this.Column = (WebGridColumn)entry.Value;
            break;
          case 9:	// TargetColumn
            this.TargetColumn = (WebGridColumn)entry.Value;
            break;
          case 10:	// Name
            // Name is taken with ToString rather than a cast, unlike the other entries.
            this.Name = entry.Value.ToString();
            break;
          default:
            continue;
        }
      }
    }

    /// <summary>
    /// True when at least one value would be written by GetObjectData; it runs the same checks in
    /// the same order.
    /// </summary>
    internal bool IsSet()
    {
      if (HasColumnMember())
        return true;
      if (HasNonDefaultOperator())
        return true;
      if (HasNonDefaultEnabled())
        return true;
      if (HasConditionText())
        return true;
      if (HasCustomConditionText())
        return true;
      if (HasFormatStyle())
        return true;
      if (HasNonDefaultTargetObject())
        return true;
      if (HasTargetColumnMember())
        return true;
      if (HasColumn())
        return true;
      if (HasTargetColumn())
        return true;
      if (HasName())
        return true;

      return false;
    }

    protected bool HasColumnMember()
    {
      return this.columnMemberText != _dfltColumnMember;
    }


    protected bool HasNonDefaultOperator()
    {
      return this.operatorValue != _dfltOperator;
    }

    protected bool HasNonDefaultEnabled()
    {
      bool _dfltEnabled = true;
      return this.enabledFlag != _dfltEnabled;
    }
    protected bool HasConditionText()
    {
      return this.conditionTextValue != _dfltConditionText;
    }

    protected bool HasCustomConditionText()
    {
      return this.CustomConditionText != _dfltCustomConditionText;
    }

    protected bool HasFormatStyle()
    {
      // Reads through the lazy getter, so a style is created if none existed; the result is true
      // only when that style reports content.
      return (this.FormatStyle != null && this.FormatStyle.HasStyle());
    }

    protected bool HasNonDefaultTargetObject()
    {
      return this.targetObjectValue != _dfltTargetObject;
    }

    protected bool HasTargetColumnMember()
    {
      return this.targetColumnMemberValue != _dfltTargetColumnMember;
    }

    protected bool HasColumn()
    {
      // True only when the column reports modified properties, so a freshly created default column
      // does not count.
      return (this.Column != null && this.Column.isPropModified());
    }

    protected bool HasTargetColumn()
    {
      return (this.TargetColumn != null && this.TargetColumn.isPropModified());
    }

    protected bool HasName()
    {
      return this.nameValue != "";
    }
    #endregion

    /// <summary>
    /// Does nothing when disabled. A match is detected by importing this one row into an empty copy
    /// of the source table and running Select, so any returned row means the row satisfies the
    /// condition. The row's DataRow must be a DataRowView, and Collection must be a
    /// WebGridFormatConditionCollection.
    /// </summary>
    internal void ApplyCondition(WebGridRow TableRow)
		{
      if (this.Enabled)
      {
        if (this.CustomConditionText == "")
        {
          // The cell is found by ColumnMember, and its column's DataMember and DataType are
          // borrowed so the built expression targets the right field with the right type.
          WebGridCell FormatCell = TableRow.Cells.GetNamedItem(this.ColumnMember);

          WebGridColumn FormatColumn = new WebGridColumn();
          FormatColumn.DataMember = FormatCell.Column.DataMember;
          FormatColumn.DataType = FormatCell.Column.DataType;
          FormatColumn.FilterText = this.ConditionText;
          FormatColumn.FilterType = this.Operator;
          // The parent table is needed because FormatColumn.Table supplies the backing data below
          // when the collection has none cached.
          FormatColumn.setParentTable(FormatCell.Column.Table);

          System.Data.DataRowView ChkRow = (System.Data.DataRowView)TableRow.DataRow;
          System.Data.DataRow ChkDataRow = ChkRow.Row;
          WebGridFormatConditionCollection FormatConds = (WebGridFormatConditionCollection)this.Collection;
          // The source table is fetched only once and cached on the collection, so every condition
          // in that collection shares it for all rows.
          if (FormatConds.BackingData == null)
            FormatConds.BackingData = FormatColumn.Table.DispatchDataTableFromDataSource();
          // Clone copies the schema without rows, so after ImportRow the table holds just this
          // row; e.g. with EqualTo and ConditionText "5", Select returns that row only when its
          // value matches 5.
          System.Data.DataTable FormatTable = FormatConds.BackingData.Clone();
          FormatTable.ImportRow(ChkDataRow);
          System.Data.DataRow[] FormatRows = FormatTable.Select(FormatColumn.buildColumnSelectContent(false));

          if ((FormatRows).Length > 0)
            TableRow.AppliedFormatConditions.Add(this);
        }
        else
        {
          System.Data.DataRowView ChkRow = (System.Data.DataRowView)TableRow.DataRow;
          System.Data.DataRow ChkDataRow = ChkRow.Row;
          WebGridFormatConditionCollection FormatConds = (WebGridFormatConditionCollection)this.Collection;
          if (FormatConds.BackingData == null)
            FormatConds.BackingData = TableRow.Table.DispatchDataTableFromDataSource();
          System.Data.DataTable FormatTable = FormatConds.BackingData.Clone();

          FormatTable.ImportRow(ChkDataRow);
          // The custom text is used verbatim as the DataTable.Select filter expression, and the
          // cell, operator and ConditionText are not consulted.
          System.Data.DataRow[] FormatRows = FormatTable.Select(this.CustomConditionText);
          if ((FormatRows).Length > 0)
            TableRow.AppliedFormatConditions.Add(this);
        }
      }
		}
	}
}
