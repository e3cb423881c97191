/*
 * Holds the state of one grid row (its data source row, key values, cells, grouping and hierarchy
 * links, and display flags) and finds related rows from it. CreateDataRow builds a row from a
 * DataRowView, filling key values, the preview value and one cell per table column.
 * GetChildTableRows and AssignChildTableRows fetch a child table's rows for this row, looking
 * first for a collection matched by this row's column XML and then for one under a key built from
 * row positions. GetParentRow walks back up through group headers, through the recorded parent
 * table row, or through a DataRelation filter on the parent table. The Parent, ParentCollection,
 * Cells and Children getters create their object on first read, so they never yield null.
 * GetObjectData writes only non-default settings, and the protected constructor reads back
 * whichever entries are present.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorroRa.WebUI.WebGrid {
	/// <summary>
	/// Represents a WebGridRow Object
	/// </summary>
	[Serializable]
	[Description("")]
	public partial class WebGridRow : NamedObjectBase , ISerializable  {
		/// <summary>
		/// Owning table. It must be set before Cells is first read, because the new collection
		/// copies it, and before Grid or any method that goes through Table.
		/// </summary>
		internal WebGridTable table = null;
		/// <summary>
		/// Group this row stands for when it is a group row. HasCollapsedParents, HasGroupRows and
		/// HasExpandedGroupRows treat a non-null value as the mark of a group row.
		/// </summary>
		internal WebGridGroup groupValue = null;
		internal int groupLevel = 0;
		internal int groupLevelPosition = 0;
		internal bool groupExpandForced = false;
		internal bool groupRowFlag = false;
		internal bool childExpandForced = false;
		internal bool childRowFlag = false;
		/// <summary>
		/// Row of the parent table that this row hangs under. AssignChildTableRows sets it on every
		/// row it attaches, and GetRowPathKey and GetParentRow follow it upward.
		/// </summary>
		internal WebGridRow parentTableRow = null;
		internal bool indentFlag = false;
		internal WebGridRowCollection selfRefChildRows = null;
		/// <summary>
		/// Collection holding this row in a self-referencing hierarchy. Together with selfRefLevel
		/// it lets GetRootSelfRefRow climb one RelationshipRow per level.
		/// </summary>
		internal WebGridRowCollection selfRefParentCollection = null;
		internal bool selfRefIndentFlag = false;
		internal int selfRefLevel = 0;
		internal ArrayList additionalItems = new ArrayList();
		internal bool checkedFlag = false;
		/// <summary>
		/// Filled by CreateDataRow from a companion data column when a grouped column uses the
		/// NamedPeriod interval.
		/// </summary>
		internal string namedPeriodText = "";
		internal WebGridCellCollection cells = null;
		internal WebGridRowCollection childRows = null;
		internal bool childrenLoadedFlag = false;
		internal int dataSourceIndexValue = 0;
		internal bool expandedFlag = false;
		internal WebGrid gridValue = null;
		/// <summary>
		/// Backing field for Parent. Code that must tell "no parent" apart reads this field
		/// directly, because the Parent getter creates a blank row when it is null.
		/// </summary>
		internal WebGridRow parentRow = null;
		internal WebGridRowCollection parentCollectionRef = null;
		internal int positionValue = 0;
		internal WebGridFormatStyle styleValue = null;
		internal bool selectedFlag = false;
		internal bool visibleFlag = true;
		/// <summary>
		/// The empty default Unit prints as an empty string, which is how HasHeightToSerialize and
		/// CopyFromSerializable tell that no height is set.
		/// </summary>
		private Unit heightValue = default( Unit );
		internal RowType rowType = NorroRa.WebUI.WebGrid.RowType.Record;
		internal bool dataChangedFlag = false;
		internal System.Object dataRowValue = null;
		/// <summary>
		/// Single key value, filled only when the table has a DataKeyField; composite keys go to
		/// keyValueList instead.
		/// </summary>
		internal System.Object keyValueField = null;
		internal bool forceNoEditFlag = false;
		internal bool childNotExpandableFlag = false;
		internal bool selfRefChildNotExpandableFlag = false;
		internal System.Object previewRowValueField = null;
		/// <summary>
		/// Created on demand by KeyValues. CreateDataRow fills it with one value per composite key
		/// field, in the order the table enumerates them.
		/// </summary>
		internal ArrayList keyValueList = null;

		/// <summary>
		/// Initializes a new instance of WebGridRow class.
		/// </summary>
		public WebGridRow() {
		}

		/// <summary>
		/// Gets the table that owns this WebGridRow Object.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebGridTable Table {
			get {
				return this.table; 
			}
		}

		/// <summary>
		/// Gets the parent table's row that owns this table, only has value on child table.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebGridRow ParentTableRow {
			get {
				return this.parentTableRow; 
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ArrayList KeyValues {
			get {
				// Created lazily so callers can Add without a null check; CreateDataRow relies on
				// this for composite keys.
				if( this.keyValueList == null ) {
					this.keyValueList = new ArrayList();
				}
				return this.keyValueList; 
			}
		}

		/// <summary>
		/// Gets a container of cell objects for this row.
		/// </summary>
		[Description("")]
		[DefaultValue(null)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentPropertyAttribute(true)]
		public WebGridCellCollection Cells {
			get {
				// The new collection is bound to this row and to the table as it stands at first
				// read. A table assigned later is not picked up, which is why CreateDataRow sets
				// table before adding cells.
				if( this.cells == null ) {
					this.cells = new WebGridCellCollection();
					this.cells.Row = this;
					this.cells.Table = this.table;
				}
				return this.cells; 
			}
		}
		internal void SetCells( WebGridCellCollection value ) {
			this.cells = value;
		}

		/// <summary>
		/// Gets the collection of children rows.
		/// </summary>
		[Description("Gets the collection of children rows.")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentPropertyAttribute(true)]
		public WebGridRowCollection Children {
			get {
				// RelationshipRow ties the new collection back to this row. SetChildren installs a
				// collection exactly as given, without touching that link.
				if( this.childRows == null ) {
					this.childRows = new WebGridRowCollection();
					this.childRows.RelationshipRow = this;
				}
				return this.childRows; 
			}
		}

		/// <summary>
		/// Gets the collection of self referencing children rows.
		/// </summary>
		[Description("Gets the collection of self referencing children rows.")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentPropertyAttribute(true)]
		public WebGridRowCollection SelfRefChildren {
			get {
				if( this.selfRefChildRows == null ) {
					this.selfRefChildRows = new WebGridRowCollection();
					this.selfRefChildRows.RelationshipRow = this;
				}
				return this.selfRefChildRows; 
			}
		}

		internal void SetChildren( WebGridRowCollection value ) {
			this.childRows = value;
		}

		/// <summary>
		/// Returns whether children row's has been loaded.
		/// </summary>
		[Description("Returns whether children row's has been loaded.")]
		[DefaultValue(false)]
		[Browsable(false)]
		[NotifyParentPropertyAttribute(true)]
		public bool ChildrenLoaded{
			get { return this.childrenLoadedFlag; }
			set { this.childrenLoadedFlag = value; }
		}

		/// <summary>
		/// Gets the ordinal data row index based on datasource row's index.
		/// </summary>
		[Description("Gets the ordinal data row index based on datasource row's index.")]
		[DefaultValue(0)]
		[Browsable(false)]
		[NotifyParentPropertyAttribute(true)]
		public int DataSourceIndex{
			get { return this.dataSourceIndexValue; }
			set { this.dataSourceIndexValue = value; }
		}


		/// <summary>
		/// Gets or sets a value indicating whether or not the child row is expandable. When set to True, the expand/plus icon will not be shown.
		/// </summary>
		[Description("Gets or sets a value indicating whether or not the child row is expandable. When set to True, the expand/plus icon will not be shown.")]
		[DefaultValue(false)]
		[NotifyParentPropertyAttribute(true)]
		public bool ChildNotExpandable{
			get { return this.childNotExpandableFlag; }
			set { this.childNotExpandableFlag = value; }
		}


		/// <summary>
		/// Gets or sets a value indicating whether or not the self ref child row is expandable. When set to True, the expand/plus icon will not be shown.
		/// </summary>
		[Description("Gets or sets a value indicating whether or not the self ref child row is expandable. When set to True, the expand/plus icon will not be shown.")]
		[DefaultValue(false)]
		[NotifyParentPropertyAttribute(true)]
		public bool SelfRefChildNotExpandable{
			get { return this.selfRefChildNotExpandableFlag; }
			set { this.selfRefChildNotExpandableFlag = value; }
		}

		/// <summary>
		/// Gets or sets a value whether or not the row is expanded.
		/// </summary>
		[Description("Gets or sets a value whether or not the row is expanded.")]
		[DefaultValue(false)]
		[NotifyParentPropertyAttribute(true)]
		public bool Expanded{
			get { return this.expandedFlag; }
			set { this.expandedFlag = value; }
		}

		/// <summary>
		/// Gets the WebGrid object that owns the row.
		/// </summary>
		[Description("Gets the WebGrid object that owns the row.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(null)]
		[NotifyParentPropertyAttribute(true)]
		public WebGrid Grid{
			get {
				if( this.gridValue == null ) {
					// Resolved once through the owning table's layout and then cached; the first
					// read needs Table to be set.
					this.gridValue = Table.layout.grid;
				}
				return this.gridValue;
			}
		}


		/// <summary>
		/// Gets the parent row that owns this row.
		/// </summary>
		[Description("Gets the parent row that owns this row.")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[NotifyParentPropertyAttribute(true)]
		public WebGridRow Parent{
			get {
				// Never returns null. With no parent, a detached blank row is created and kept, so
				// afterwards parentRow holds that row instead of null.
				if( this.parentRow == null ) {
					this.parentRow = new WebGridRow();
				}
				return this.parentRow; 
			}
			set {
				this.parentRow = value; 
			}
		}

		/// <summary>
		/// Gets the parent collection that own this row.
		/// </summary>
		[Description("Gets the parent collection that own this row.")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[NotifyParentPropertyAttribute(true)]
		public WebGridRowCollection ParentCollection{
			get {
				// Same on-demand creation as Parent, so this getter never yields null and a row
				// outside any collection gets its own empty one.
				if( this.parentCollectionRef == null ) {
					this.parentCollectionRef = new WebGridRowCollection();
				}
				return this.parentCollectionRef; 
			}
		}

		internal void SetParentCollection( WebGridRowCollection value ) {
			this.parentCollectionRef = value;
		}

		/// <summary>
		/// Gets or sets the ordinal position of the row object.
		/// </summary>
		[Description("Gets or sets the ordinal position of the row object.")]
		[DefaultValue(0)]
		[Browsable(false)]
		[NotifyParentPropertyAttribute(true)]
		public int Position {
			get {return this.positionValue; }
			set {this.positionValue = value; }
		}

		/// <summary>
		/// Gets or sets the style applied to the row.
		/// </summary>
		[Description("Gets or sets the style applied to the row.")]
		[DefaultValue(null)]
		[NotifyParentPropertyAttribute(true)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public WebGridFormatStyle Style {
			get {
				if( this.styleValue == null ) {
					this.styleValue = new WebGridFormatStyle();
				}
				return this.styleValue; 
			}
			set { this.styleValue = value; }
		}

		[DefaultValue(false)]
		[NotifyParentPropertyAttribute(true)]
		[Description("")]
		[Browsable(false)]
		public bool Selected {
			get { return this.selectedFlag; }
			set {this.selectedFlag = value; }
		}


		/// <summary>
		/// Specifies whether the row should be rendered.
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentPropertyAttribute(true)]
		[Description("Specifies whether the row should be rendered.")]
		public bool Visible {
			get { return this.visibleFlag; }
			set { this.visibleFlag = value; }
		}

		/// <summary>
		/// Gets or sets the height of the row in Unit.
		/// </summary>
		[Description("Gets or sets the height of the row in Unit.")]
		[NotifyParentPropertyAttribute(true)]
		public Unit Height {
			get { return this.heightValue; }
			set { this.heightValue = value; }
		}

		/// <summary>
		/// Gets the type of the row.
		/// </summary>
		[Description("Gets the type of the row.")]
		[DefaultValue(NorroRa.WebUI.WebGrid.RowType.Record)]
		[Browsable(false)]
		[NotifyParentPropertyAttribute(true)]
		public RowType Type {
			get { return this.rowType; }
			set { this.rowType = value; }
		}

		[Description("Returns whether row's data has been changed.")]
		[DefaultValue(false)]
		[Browsable(false)]
		[NotifyParentPropertyAttribute(true)]
		public bool DataChanged {
			get { return this.dataChangedFlag; }
			set { this.dataChangedFlag = value; }
		}

		/// <summary>
		/// Returns the DataRow object that is used to display this row.
		/// </summary>
		[Description("Returns the DataRow object that is used to display this row.")]
		[DefaultValue(null)]
		[Browsable(false)]
		[NotifyParentPropertyAttribute(true)]
		public System.Object DataRow {
			get { return this.dataRowValue; }
			set { this.dataRowValue = value; }
		}

		/// <summary>
		/// Returns the value of the field specified in DataKeyField property of a WebGridTable object.
		/// </summary>
		[Description("Returns the value of the field specified in DataKeyField property of a WebGridTable object.")]
		[DefaultValue(null)]
		[Browsable(false)]
		[NotifyParentPropertyAttribute(true)]
		public System.Object KeyValue {
			get { return this.keyValueField;}
		}

		/// <summary>
		/// Returns the value of the field specified in DataMember property of PreviewRowSettings object.
		/// </summary>
		[Description("Returns the value of the field specified in DataMember property of PreviewRowSettings object.")]
		[DefaultValue(null)]
		[Browsable(false)]
		[NotifyParentPropertyAttribute(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Object PreviewRowValue {
			get { return this.previewRowValueField;}
		}

		/// <summary>
		/// Determines whether this row will be forced to not allow editing.
		/// </summary>
		[Description("Determines whether this row will be forced to not allow editing.")]
		[DefaultValue(false)]
		[NotifyParentPropertyAttribute(true)]
		public bool ForceNoEdit {
			get {return this.forceNoEditFlag; }
			set {this.forceNoEditFlag = value; }
		}

		[DefaultValue(false)]
		[NotifyParentPropertyAttribute(true)]
		[Description("")]
		public bool Checked{
			get {return this.checkedFlag; }
			set {this.checkedFlag = value; }
		}

		/// <summary>
		/// Forces a groupped row to be expanded.
		/// </summary>
		public void ExpandGroupRow() {
			// Only group header rows react; for any other row type the call does nothing.
			if( this.Type == NorroRa.WebUI.WebGrid.RowType.GroupHeader ) {
				this.groupExpandForced = true;
				this.Expanded = true;
			}
		}

		/// <summary>
		/// Forces a groupped row to be expanded.
		/// </summary>
		public void ExpandGroupRow(bool allSubGroup) {
			// With allSubGroup, only the direct Children receive ExpandGroupRow, so deeper levels
			// are not reached; children that are not group headers ignore the call.
			this.ExpandGroupRow();
			if( allSubGroup ) {
				foreach( WebGridRow childRow in this.Children ) {
					childRow.ExpandGroupRow();
				}
			}
		}


		/// <summary>
		/// Forces a child row to be expanded.
		/// </summary>
		public void ExpandChildRow() {

			// Rows flagged not expandable stay collapsed, and no child rows are loaded for them.
			if( this.ChildNotExpandable )
				return;

			// Tables without child tables leave the row untouched. Every child table is loaded
			// even after one comes back empty, so each one gets its RelationshipRow and
			// parentTableRow links.
			if( this.Table.HasChildTable ) {
				this.childExpandForced = true;
				bool has_empty_child_rows = false;
				foreach( WebGridTable childTable in this.Table.ChildTables )
					if( this.AssignChildTableRows( childTable ) == 0 )
						has_empty_child_rows = true;

				// Example: with two child tables returning 3 and 0 rows under HideChildContent,
				// the forced expansion is withdrawn and the row is marked not expandable. Under
				// any other action the row stays forced open.
				if( this.Table.Layout.ChildRowEmptyAction == NorroRa.WebUI.WebGrid.ChildRowAction.HideChildContent && has_empty_child_rows ) {
					this.childExpandForced = false;
					this.ChildNotExpandable = true;
				}
			}
		}

		internal int AssignChildTableRows( WebGridTable childTable ) {
			// A null result, which GetChildTableRows returns when there is no grid or no data
			// table, counts as zero rows.
			WebGridRowCollection result = this.GetChildTableRows( childTable );
			WebGridRowCollection rows = result;
			if(rows != null) {
				// Every returned row gets this row as its parent table row, so GetRowPathKey and
				// GetParentRow can climb back from it.
				rows.RelationshipRow = this;
				foreach( WebGridRow row in rows ) {
					row.parentTableRow = this;
				}
				return rows.Count;
			}
			return 0;
		}

		/// <summary>
		/// Gets the row collection that belongs to the child relation row.
		/// </summary>
		/// <param name="childTable">Child table that you want to retrieve the child row from the parent row.</param>
		public WebGridRowCollection GetChildTableRows( WebGridTable childTable ) {

			// An existing collection keyed by the XML of this row's data columns is reused first.
			// Only on a miss is a collection requested under a position-based key.
			WebGrid grid = this.Grid;

			if(grid != null) {
				string columnsXml = grid.callbackHandler.BuildDataColumnsXml( this.Table, this );
				WebGridRowCollection existingRows = childTable.FindRowCollection( columnsXml );
				if(existingRows != null)
					return existingRows;

				System.Data.DataTable dataTable = this.table.DispatchDataTableFromDataSource();
				if(dataTable != null) {
					// Example: a root-table row at Position 4 whose parent group rows have
					// positions 1 then 3 (outermost first) gets groupLevel "1_3" and rowPathKey
					// "". For a child table with TableLevel 1 and Position 0, the key is then
					// "1_0_1_3_4". A non-root row prefixes its path key instead, for example
					// "2_5_1_1_3".
					string rowPathKey = this.GetRowPathKey();
					string groupLevel = this.GetGroupRowLevel();
					if( rowPathKey != "" ) {
						groupLevel = rowPathKey + "_" + groupLevel;
					}
					string collectionKey = childTable.TableLevel.ToString() + "_" + childTable.Position.ToString() + "_" + groupLevel + "_" + this.Position.ToString();
					return childTable.GetRowCollection( collectionKey, columnsXml, groupLevel, this.Position.ToString() );
				}
			}

			return null;
		}

		internal string GetRowPathKey() {
			// Rows of the root table have no path. For other rows, the path lists the Position of
			// the parent table row and of each row above it, nearest first, followed by that
			// parent row's group level.
			if(this.Table.IsRootTable) {
				return "";
			}
			WebGridRow parentTableRow = this.ParentTableRow;

			if(parentTableRow != null) {
				string groupLevel = parentTableRow.GetGroupRowLevel();
				string path = "";
				// Example: a parent table row at Position 2 under a row at Position 5 gives
				// "2_5_", trimmed to "2_5". A group level of "1" then makes "2_5_1".
				for( WebGridRow row = parentTableRow; row != null; row = row.ParentTableRow ) {
					path = path + row.Position.ToString() + "_";
				}
				if( path != "" ) {
					path = path.Substring( 0, path.Length - 1 );
				}
				if( groupLevel != "" ) {
					path = path + "_" + groupLevel;
				}
				return path;
			}

			return "";
		}

		public WebGridRow GetParentRow() {
			WebGridRow currentRow = this;

			// A group header's parent is the nearest ancestor that is not a group header, or null
			// when the chain holds only headers.
			if( currentRow.rowType == RowType.GroupHeader ) {
				WebGridRow groupRow = currentRow.parentRow;
				while( groupRow != null && groupRow.rowType == RowType.GroupHeader )
					groupRow = groupRow.parentRow;
				return groupRow;
			}

			// Footers and other non-record types have no parent row, and neither do records of the
			// root table.
			if( currentRow.rowType != RowType.Record )
				return null;

			if( currentRow.table.IsRootTable )
				return null;

			// The link recorded by AssignChildTableRows is preferred; the DataRelation lookup
			// below runs only when that link is missing.
			if( this.ParentTableRow != null )
				return this.ParentTableRow;

			DataTable dt = this.Table.ParentTable.DispatchDataTableFromDataSource();
			DataView dv = dt.DefaultView;
			GridCallbackHandler handler = this.Grid.callbackHandler;
			DataView childView = this.Table.DispatchDataTableFromDataSource().DefaultView;
			// A relation between the parent and child DataMembers is required here; without one
			// the method throws instead of returning null.
			System.Data.DataRelation dr = handler.FindDataRelation( childView, Table.ParentTable.DataMember, Table.DataMember );
			if( dr == null )
				throw new Exception( "DataRelation not found!!" );

			string filterExpr = "";
			// One equality filter is built per relation column pair: the parent column's name is
			// matched against this row's value in the paired child column. The parts are joined
			// with " and ", so a two-column relation gives "A and B".
			for( int i = 0; i < dr.ParentColumns.Length; i++ ) {
				DataColumn dtCol = dr.ParentColumns[i]; 
				DataColumn dtColTemp = dr.ChildColumns[i];
				WebGridColumn column = new WebGridColumn();
				column.setParentTable( this.Table.ParentTable );
				if( this.DataRow is DataRowView ) {
					// DataRow may be a DataRowView or a DataRow; for any other object FilterText
					// is left unset.
					column.FilterText = Grid.DecodeChars( ((DataRowView)this.DataRow)[dtColTemp.ColumnName].ToString() );
				} else if( this.DataRow is System.Data.DataRow ) {
					column.FilterText = Grid.DecodeChars( ((System.Data.DataRow)this.DataRow)[dtColTemp.ColumnName].ToString() );
				}                          
				column.FilterType = ColumnFilterType.EqualTo;     
				column.dataType = dtCol.DataType.ToString();                   
				column.DataMember = dtCol.ColumnName;   
				string columnFilter = column.buildColumnSelectContent(false); 
				if( filterExpr != "" )
					filterExpr += " and ";
				filterExpr += columnFilter;              
			}         
			// The filter is applied to the DefaultView of the parent table fetched above.
			dv.RowFilter = filterExpr;
			// Only the first match is used. It is wrapped in a new row with DataSourceIndex 0 that
			// is not added to any collection.
			if( dv.Count != 0 )
				return this.CreateDataRow( this.Table.ParentTable, dv[0], 0 );
			return null;
		}

		internal WebGridRow CreateDataRow(WebGridTable ownerTable, System.Data.DataRowView dataRowView, int dataSourceIndex) {
			WebGridRow row = new WebGridRow();
			row.table = ownerTable;
			row.DataRow = dataRowView;
			row.DataSourceIndex = dataSourceIndex;
			// A single DataKeyField takes precedence; composite key fields are read only when it
			// is empty.
			if(ownerTable.DataKeyField != "") {
				row.keyValueField = dataRowView[ownerTable.DataKeyField];
			} else if(ownerTable.m_bIsCompositeKey) {
				System.Collections.IEnumerator keyFields = ownerTable.GetCompositeDataKeyFields().GetEnumerator();
				while(keyFields.MoveNext()) {
					string cpdf = (string)keyFields.Current;
					row.KeyValues.Add(dataRowView[cpdf]);
				}
			}

			// The private field is tested before the PreviewRowSettings property is read, and an
			// empty DataMember leaves the preview value null.
			if(ownerTable.previewRowSettings != null) {
				if(ownerTable.PreviewRowSettings.DataMember != "") {
					row.previewRowValueField = dataRowView[ownerTable.PreviewRowSettings.DataMember];
				}
			}

			// One cell is added per table column, in column order, so cell indexes line up with
			// column positions.
			IEnumerator columns = ownerTable.Columns.GetEnumerator();

			while(columns.MoveNext()) {
				WebGridColumn column = (WebGridColumn)columns.Current;
				WebGridCell cell = new WebGridCell();
				// Unbound columns read nothing from the data row. A value list then replaces the
				// text with the display text for the cell's value.
				if(column.bound) {
					cell.TextData = dataRowView[column.DataMember].ToString();
					cell.ValueData = dataRowView[column.DataMember];
				}
				if(column.valueList != null) {
					cell.TextData = column.valueList.GetDisplayText( cell.ValueData );
				}
				cell.ColumnData = column;
				cell.Row = row;
				cell.Name = column.Name;
				row.Cells.Add(cell);
				WebGridGroup group;
				// For a grouped column using NamedPeriod, the period label comes from a companion
				// column named after the DataMember plus a fixed suffix, which the data source
				// must supply.
				if((group = ownerTable.GroupedColumns.GetNamedItem(column.Name)) != null) {
					if(group.EffectiveGroupInterval == GroupInterval.NamedPeriod) {
						row.namedPeriodText = dataRowView[column.DataMember + "_NP_ISWGCALC"].ToString();
					}
				}
			}
			return row;
		}

		/// <summary>
		/// Returns whether any parent group of this WebGridRow object is collapsed.
		/// </summary>
		public bool HasCollapsedParents() {
			// Only group footers are checked; every other row type returns false. The walk tests
			// every ancestor, not just the nearest one.
			if( this.Type != RowType.GroupFooter )
				return false;
			for( WebGridRow ancestor = this.parentRow; ancestor != null; ancestor = ancestor.parentRow ) {
				if( ancestor.groupValue != null && ancestor.groupValue.EffectiveGroupMode == GroupMode.Collapsed )
					return true;
			}
			return false;
		}

		/// <summary>
		/// Returns whether this row has groupped child row(s).
		/// </summary>
		public bool HasGrouppedChilds() {
			// Reads childRows directly so no empty collection is created. A null or empty
			// collection gives false, and only the first child is examined.
			return this.HasGroupRows( this.childRows );
		}

		/// <summary>
		/// Returns whether this row has expanded child row(s).
		/// </summary>
		public bool HasExpandedChilds() {
			return this.HasExpandedGroupRows( this.childRows );
		}

		private bool HasExpandedGroupRows( WebGridRowCollection rows ) {
			// Only the first row of each level is examined. The search descends through first rows
			// until one is in Expanded mode (true) or is not a group row (false).
			if( rows != null && rows.Count > 0 ) {
				WebGridRow firstRow = rows[0];
				if( firstRow.groupValue == null )
					return false;
				if( firstRow.groupValue.EffectiveGroupMode == GroupMode.Expanded )
					return true;
				return HasExpandedGroupRows(firstRow.childRows);
			}
			return false;
		}

		private bool HasGroupRows( WebGridRowCollection rows ) {
			bool result = false;
			switch( rows != null ? rows.Count : 0 ) {
				case 0:
					break;
				default:
					WebGridRow firstRow = rows[0];
					if( firstRow.groupValue != null )
						result = true;
					break;
			}
			return result;
		}

		/// <summary>
		/// Get the fullpath name of the row.
		/// </summary>
		public string GetGroupRowFullPathName() {
			WebGridRow row = this.parentRow;
			ArrayList items = new ArrayList(); 
			string str = "";
			while( row != null ) {
				// Each ancestor contributes the text of its first cell, and the list is reversed
				// so the outermost group comes first. For example, a grandparent "East" and a
				// parent "Books" give "East_Books"; a row with no parents gives "".
				items.Add( row.Cells[0].Text );
				row = row.parentRow;
			}
			items.Reverse();
			foreach( object item in items ) {
				str += item.ToString() + "_";
			}
			if( str != "" ) {
				str = str.Substring( 0, str.Length - 1 );
			}
			return str;
		}

		/// <summary>
		/// Gets row level.
		/// </summary>
		public string GetGroupRowLevel() {
			// Example: a parent at position 3 under one at position 1 collects [3,1], which is
			// reversed to "1_3". This row's own position is not included.
			WebGridRow row = this.parentRow;
			ArrayList items = new ArrayList(); 
			string str = "";
			while( row != null ) {
				items.Add( row.positionValue );
				row = row.parentRow;
			}
			items.Reverse();
			foreach( object item in items ) {
				str += item.ToString() + "_";
			}
			if( str != "" ) {
				str = str.Substring( 0, str.Length - 1 );
			}
			return str;
		}
		
		/// <summary>
		/// Gets the root much higher parent row in the hierachy.
		/// </summary>
		public WebGridRow GetRootRow() {
			// Returns the outermost ancestor reached through parentRow, or this row itself when it
			// has no parent.
			WebGridRow current = this.parentRow;
			WebGridRow root = current; 
			if( current == null )
				return this;
			while( current != null ) {
				current = current.parentRow;
				if( current != null )
					root = current;
			}
			return root;
		}

		public WebGridRow GetRootSelfRefRow() {
			// Needs selfRefParentCollection to be set, and a chain of at least selfRefLevel
			// collections. With selfRefLevel 3, the loop climbs two RelationshipRows; at level 0
			// or 1, the owner of this row's own collection is returned.
			WebGridRowCollection collection = this.selfRefParentCollection;
			for( int level = 1; level < this.selfRefLevel;  level++ )
				collection = collection.RelationshipRow.selfRefParentCollection;
			return collection.RelationshipRow;
		}

		/// <summary>
		/// Converts WebGridRow object to string value.
		/// </summary>
		public override string ToString() {
			return "";
		}

		/// <summary>
		/// Resets the specified WebGridRow object's settings to its default value.
		/// </summary>
		public void Reset() {
			this.childrenLoadedFlag = false;
			this.dataSourceIndexValue = 0;
			this.expandedFlag = false;
			// The parent row is reset too, and so on up the chain. Since CopyFrom shares parent
			// objects between rows, every row sharing that parent sees the reset.
			if( this.parentRow != null ) {
				this.Parent.Reset();
			}
			this.positionValue = 0;
			// The style is reset only when one exists, so no style is created through the Style
			// getter.
			if( this.styleValue != null ) {
				this.Style.Reset();
			}
			this.selectedFlag = false;
			this.visibleFlag = true;
			this.heightValue = default( Unit );
			this.rowType = NorroRa.WebUI.WebGrid.RowType.Record;
			this.dataChangedFlag = false;
			this.dataRowValue = null;
			this.forceNoEditFlag = false;

			this.checkedFlag = false;

		}

		/// <summary>
		/// Creates a copy of the specified WebGridRow object's settings and all of its properties.
		/// </summary>
		public void Clone() {
			WebGridRow copy = new WebGridRow();
			copy.CopyFrom( this );
		}


		/// <summary>
		/// Copies the specified WebGridRow object's settings and all of its properties to this WebGridRow object.
		/// </summary>
		public void CopyFrom( WebGridRow objSource ) {
			this.childrenLoadedFlag = objSource.ChildrenLoaded;
			this.dataSourceIndexValue = objSource.DataSourceIndex;
			this.expandedFlag = objSource.Expanded;
			this.selectedFlag = objSource.Selected;
			this.visibleFlag = objSource.Visible;
			this.heightValue = objSource.Height;
			this.rowType = objSource.Type;
			this.dataChangedFlag = objSource.DataChanged;
			this.dataRowValue = objSource.DataRow;
			this.keyValueField = objSource.KeyValue;
			if( objSource.parentRow != null )
				this.parentRow = objSource.parentRow;// No need to clone it. It's an object reference only!!
			this.positionValue = objSource.Position;
			// Style and cells are copied into this row's own objects. When the source has none,
			// this row's existing style or cells are left as they are.
			if( objSource.styleValue != null ) {
				this.Style.CopyFrom( objSource.Style );
			}
			if( objSource.cells != null ) {
				this.Cells.CopyFrom( objSource.cells );
			}
			this.forceNoEditFlag = objSource.ForceNoEdit;

			this.checkedFlag = objSource.Checked;

		}


		/// <summary>
		/// Copies the specified WebGridRow object's settings and all of its properties to this WebGridRow object.
		/// </summary>
		public void CopyFromSerializable( WebGridRow objSource ) {
			// Only values that differ from the defaults are copied, so a default in the source
			// never overwrites this row. For example, a source with Visible true and Position 0
			// leaves this row's Visible false and Position 7 unchanged.
			if( objSource.ChildrenLoaded ) {
				this.childrenLoadedFlag = objSource.ChildrenLoaded;
			}
			if( objSource.DataSourceIndex != 0 ) {
				this.dataSourceIndexValue = objSource.DataSourceIndex;
			}
			if( objSource.Expanded ) {
				this.expandedFlag = objSource.Expanded;
			}
			if( objSource.Position != 0 ) {
				this.positionValue = objSource.Position;
			}
			if( objSource.Selected ) {
				this.selectedFlag = objSource.Selected;
			}
			if( !objSource.Visible ) {
				this.visibleFlag = objSource.Visible;
			}
			System.Web.UI.WebControls.Unit height = objSource.Height;
			// Height counts as set when its string form is non-empty, the same test
			// HasHeightToSerialize uses.
			if( height.ToString() != "" ) {
				this.heightValue = objSource.Height;
			}
			if( objSource.Type != NorroRa.WebUI.WebGrid.RowType.Record ) {
				this.rowType = objSource.Type;
			}
			if( objSource.DataChanged ) {
				this.dataChangedFlag = objSource.DataChanged;
			}
			if( objSource.DataRow != null ) {
				this.dataRowValue = objSource.DataRow;
			}
			if( objSource.ForceNoEdit ) {
				this.forceNoEditFlag = objSource.ForceNoEdit;
			}
		}


		#region ISerializable Members
		/// <summary>
		/// Prepare this object to be serialized(XML, SOAP, Remoting)
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			// Each entry is written only when its check passes, so a default row produces few
			// entries; the deserialization constructor accepts any subset.
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			if( HasCellsToSerialize() == true )
				info.AddValue( "Cells", this.Cells );
			if( HasChildrenToSerialize() == true )
				info.AddValue( "Children", this.Children );
			if( HasChildrenLoadedToSerialize() == true )
				info.AddValue( "ChildrenLoaded", this.ChildrenLoaded );
			if( HasDataSourceIndexToSerialize() == true )
				info.AddValue( "DataSourceIndex", this.DataSourceIndex );
			if( HasExpandedToSerialize() == true )
				info.AddValue( "Expanded", this.Expanded );
			// The parent row is written by value together with its own nested settings, and only
			// when HasParentToSerialize finds something to write.
			if( HasParentToSerialize() == true )
				info.AddValue( "Parent", this.Parent );
			if( HasParentCollectionToSerialize() == true )
				info.AddValue( "ParentCollection", this.ParentCollection );
			if( HasPositionToSerialize() == true )
				info.AddValue( "Position", this.Position );
			if( HasStyleToSerialize() == true )
				info.AddValue( "Style", this.Style );
			if( HasSelectedToSerialize() == true )
				info.AddValue( "Selected", this.Selected );
			if( HasVisibleToSerialize() == true )
				info.AddValue( "Visible", this.Visible );
			// Height travels as its string form and is rebuilt with the Unit string constructor
			// when read back.
			if( HasHeightToSerialize() == true )
				info.AddValue( "Height", this.Height.ToString() );
			if( HasTypeToSerialize() == true )
				info.AddValue( "Type", this.Type );
			if( HasDataChangedToSerialize() == true )
				info.AddValue( "DataChanged", this.DataChanged );
			if( HasDataRowToSerialize() == true )
				info.AddValue( "DataRow", this.DataRow );
			if( HasForceNoEditToSerialize() == true )
				info.AddValue( "ForceNoEdit", this.ForceNoEdit );
		}

		/// <summary>
		/// Constructor for object deserialization.
		/// </summary>
		protected WebGridRow( SerializationInfo info , StreamingContext context ) {
			// All fields return to their declared defaults before any entry is applied, so
			// anything absent from the stream keeps its default.
			table = null;
			groupValue = null;
			groupLevel = 0;
			groupLevelPosition = 0;
			groupExpandForced = false;
			groupRowFlag = false;
			childExpandForced = false;
			childRowFlag = false;
			parentTableRow = null;
			indentFlag = false;
			selfRefChildRows = null;
			selfRefParentCollection = null;
			selfRefIndentFlag = false;
			selfRefLevel = 0;
			additionalItems = new ArrayList();
			checkedFlag = false;
			namedPeriodText = "";
			cells = null;
			childRows = null;
			childrenLoadedFlag = false;
			dataSourceIndexValue = 0;
			expandedFlag = false;
			gridValue = null;
			parentRow = null;
			parentCollectionRef = null;
			positionValue = 0;
			styleValue = null;
			selectedFlag = false;
			visibleFlag = true;
			heightValue = default( Unit );
			rowType = NorroRa.WebUI.WebGrid.RowType.Record;
			dataChangedFlag = false;
			dataRowValue = null;
			keyValueField = null;
			forceNoEditFlag = false;
			childNotExpandableFlag = false;
			selfRefChildNotExpandableFlag = false;
			previewRowValueField = null;
			keyValueList = null;

			// Entries with unknown names are ignored. Each value is cast to the type its setter
			// expects, so an entry holding a different type throws InvalidCastException.
			foreach( SerializationEntry entry in info ) {
				string fieldName = entry.Name;
				switch( fieldName ) {
					case "Cells" :
						// The Set methods install the deserialized collections directly, without
						// the on-demand creation the public getters perform.
						this.SetCells( (WebGridCellCollection) entry.Value );
						break;
					case "Children" :
						this.SetChildren( (WebGridRowCollection) entry.Value );
						break;
					case "ChildrenLoaded" :
						this.ChildrenLoaded = (bool) entry.Value;
						break;
					case "DataSourceIndex" :
						this.DataSourceIndex = (int) entry.Value;
						break;
					case "Expanded" :
						this.Expanded = (bool) entry.Value;
						break;
					case "Parent" :
						this.Parent = (WebGridRow) entry.Value;
						break;
					case "ParentCollection" :
						this.SetParentCollection( (WebGridRowCollection) entry.Value );
						break;
					case "Position" :
						this.Position = (int) entry.Value;
						break;
					case "Style" :
						this.Style = (WebGridFormatStyle) entry.Value;
						break;
					case "Selected" :
						this.Selected = (bool) entry.Value;
						break;
					case "Visible" :
						this.Visible = (bool) entry.Value;
						break;
					case "Height" :
						this.Height = new System.Web.UI.WebControls.Unit( (string) entry.Value );
						break;
					case "Type" :
						this.Type = (RowType) entry.Value;
						break;
					case "DataChanged" :
						this.DataChanged = (bool) entry.Value;
						break;
					case "DataRow" :
						this.DataRow = entry.Value;
						break;
					case "ForceNoEdit" :
						this.ForceNoEdit = (bool) entry.Value;
						break;
				}
			}
		}
		#endregion
		
			
		internal bool HasSettingsToSerialize() {
			// HasParentToSerialize calls this to decide whether a parent row is worth writing.
			if( this.HasCellsToSerialize() || this.HasChildrenToSerialize() || this.HasChildrenLoadedToSerialize()
				|| this.HasDataSourceIndexToSerialize() || this.HasExpandedToSerialize() || this.HasParentToSerialize()
				|| this.HasParentCollectionToSerialize() || this.HasPositionToSerialize() || this.HasStyleToSerialize()
				|| this.HasSelectedToSerialize() || this.HasVisibleToSerialize() || this.HasHeightToSerialize()
				|| this.HasTypeToSerialize() || this.HasDataChangedToSerialize() || this.HasDataRowToSerialize()
				|| this.HasForceNoEditToSerialize() )
				return true;
			else return false;
		}

		protected bool HasCellsToSerialize() {
			// The Cells getter creates a collection when none exists, so this returns true in
			// every case, and the read leaves an empty collection attached.
			if( this.Cells == null )
				return false;
			else return true;
		}

		protected bool HasChildrenToSerialize() {
			// As with Cells, the Children getter never yields null, so this is true in every case
			// and may attach an empty collection.
			if( this.Children == null )
				return false;
			else return true;
		}

		protected bool HasDataSourceIndexToSerialize() {
			// Zero is the default and is not written; the constructor restores 0 when the entry is
			// absent.
			if( this.dataSourceIndexValue == 0 )
				return false;
			else return true;
		}

		protected bool HasParentToSerialize() {
			// Reads parentRow directly, so no blank parent is created just to be checked.
			if( this.parentRow != null && this.parentRow.HasSettingsToSerialize() )
				return true;
			else return false;
		}

		protected bool HasParentCollectionToSerialize() {
			// The ParentCollection getter never yields null, so GetObjectData writes a
			// ParentCollection entry for every row.
			if( this.ParentCollection == null )
				return false;
			else return true;
		}

		protected bool HasPositionToSerialize() {
			if( this.Position == 0 )
				return false;
			else return true;
		}

		protected bool HasStyleToSerialize() {
			// The Style getter creates a style if none exists; a style is written only when it
			// reports HasStyle.
			if( this.Style != null && this.Style.HasStyle() )
				return true;
			else return false;
		}

		protected bool HasVisibleToSerialize() {
			// Visible defaults to true, so only hidden rows write the entry.
			if( this.Visible == true )
				return false;
			else return true;
		}

		protected bool HasHeightToSerialize() {
			if( this.heightValue.ToString() == "" )
				return false;
			else return true;
		}

		protected bool HasTypeToSerialize() {
			// Record is the default type and is not written.
			if( this.Type == NorroRa.WebUI.WebGrid.RowType.Record )
				return false;
			else return true;
		}

		protected bool HasDataRowToSerialize() {
			if( this.DataRow == null )
				return false;
			else return true;
		}
	
	}
}
