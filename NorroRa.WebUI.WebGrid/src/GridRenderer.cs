/*
 * Builds a grid's HTML as text and returns what has collected in the shared Output builder.
 * Render2 rebinds rows and columns, then writes styles, view-state fields and layout settings,
 * rebuilds the layout and finally writes client script. In design mode only the rebind and layout
 * steps run. The editor writers add hidden inputs, images, a textarea and select lists, all
 * written with display:none.
 */
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

internal partial class GridRenderer : CssStyleWriter
{
	#region Private Fields

    /// <summary>
    /// Returns Output's text at the moment of the call; Render2 reads it only after all of its
    /// steps.
    /// </summary>
    internal string Output2
    {
        get { return Output.ToString(); }
    }
    internal NorroRa.WebUI.WebGrid.WebGrid Grid = null;
	internal NorroRa.WebUI.WebGrid.LayoutSet Layout;
	internal string PendingText = "";
	internal StringBuilder Output = new StringBuilder();
	/// <summary>
	/// Set by the constructor from design mode; when true, Render2 skips styles, view-state fields,
	/// layout settings and script, and WriteEditors writes nothing.
	/// </summary>
	internal bool DisableHtmlEncoding = false;

    private NorroRa.WebUI.WebGrid.WebGridColumnCollection columnCollection = null;
    private NorroRa.WebUI.WebGrid.WebGridRowCollection rowCollection = null;

	#endregion

	internal GridRenderer( NorroRa.WebUI.WebGrid.WebGrid ctrl )
	{
		Grid = ctrl;
        Layout = Grid.LayoutSettings;
        // When the grid has a site, the site's DesignMode decides; otherwise the grid's own
        // DesignMode does.
        if (Grid.Site != null)
            DisableHtmlEncoding = Grid.Site.DesignMode;
        else
            DisableHtmlEncoding = Grid.DesignMode;
	}

	internal string Render2()
	{
		RebindRowsAndColumns();
		if ( !DisableHtmlEncoding )
		{
			WriteStyles();
			WriteViewStateFields();
			WriteLayoutSettings();
		}
		RebuildLayout();
		if ( !DisableHtmlEncoding )
			WriteClientScript();
		return Output2;
    }

    protected void WriteCalendarFrame()
	{
		Append( "<iframe id='ISDefCal' src='" + Layout.scriptDirectory + "ISCalendar.htm' style='display:none'></iframe>" );
	}

	protected void WriteCustomEditors()
	{
		// Uses the same test as the shared textbox in WriteEditors: rows can be added or edited,
		// or filtering is set to Yes.
		if ( !Grid.CanAddOrEditRows() && Layout.AllowFilter != NorroRa.WebUI.WebGrid.Filter.Yes ) return;
		foreach ( NorroRa.WebUI.WebGrid.WebGridCustomEditor editor in Grid.GetUtilizedCustomEditors( Grid.RootTable ) )
		{
			if ( editor.Behavior.BaseEditorType == NorroRa.WebUI.WebGrid.BaseEditorType.TextBox )
				Append( "<input type='text' id='" + Grid.name + "_TB" + editor.Name + "' style='display:none'>" );
			// A TextBox-based editor keeps its input even when the image below is skipped.
			if ( !editor.Behavior.HasDropdownButton ) continue;
			// The image is written only for a CustomImage dropdown button whose image file name is
			// not empty.
			if ( editor.Behavior.DropdownButtonType != NorroRa.WebUI.WebGrid.DropdownButtonType.CustomImage || editor.Behavior.DropdownButtonImageFile == "" ) continue;
			// For grid "g1" and editor "Color" the id is "g1_DDColor", and the click passes "g1"
			// and "Color" to wgtgCEDD.
			string[] parts = new string[] {
							"<img style='display:none' id='",
							Grid.name,
							"_DD",
							editor.Name,
							"' src='",
							Grid.ResolveEditorPath( editor.ScriptFolder ),
							editor.Behavior.DropdownButtonImageFile,
							"' onclick='wgtgCEDD(this, \"",
							Grid.name,
							"\", \"",
							editor.Name,
							"\")' valign='absmiddle'>" };
			Append( string.Concat( parts ) );
		}
	}

	protected void WriteValueLists( NorroRa.WebUI.WebGrid.WebGridTable table )
	{
		foreach ( NorroRa.WebUI.WebGrid.WebGridColumn column in table.Columns )
		{
			// A column needs a list if either its edit type or its filter edit type is
			// DropdownList.
			if ( column.EditType != NorroRa.WebUI.WebGrid.EditType.DropdownList && column.FilterEditType != NorroRa.WebUI.WebGrid.FilterEditType.DropdownList ) continue;
			WriteSelectList( table.Name, column.Name, column.ValueList.DataSource, column.ValueList.DataMember, column.ValueList.DataTextField, column.ValueList.DataValueField );
		}
		// Recurses depth-first, so each child table's lists follow its parent's.
		foreach ( NorroRa.WebUI.WebGrid.WebGridTable childTable in table.ChildTables )
			WriteValueLists( childTable );
	}

	protected void WriteSelectList( string tableName, string columnName, object dataSource, string dataMember, string textField, string valueField )
	{
		DataTable sourceTable = null;
		if ( dataSource == null ) return;
		if ( dataSource is DataTable )
			sourceTable = ( DataTable )dataSource;
		else if ( dataSource is DataSet )
		{
			// An empty dataMember takes the DataSet's first table.
			if ( dataMember != "" )
				sourceTable = ( ( DataSet )dataSource ).Tables[dataMember];
			else
				sourceTable = ( ( DataSet )dataSource ).Tables[0];
		}
		else if ( dataSource is DataView )
			sourceTable = ( ( DataView )dataSource ).Table;
		Append( "<select id='" + Grid.name + "_" + tableName + "_" + columnName + "' style='display:none;" );
		WriteStyleRule( Layout.EditTextboxStyle, "font" );
		Append( "'>" );
		// Only DataTable, DataSet and DataView sources yield rows; any other source, or a DataSet
		// without the named table, writes an empty list.
		if ( sourceTable != null )
		foreach ( DataRow row in sourceTable.Rows )
			Append( "<option value='" + HttpUtility.HtmlEncode( row[valueField].ToString() ) + "'>" + HttpUtility.HtmlEncode( row[textField].ToString() ) + "</option>" );
		Append( "</select>" );
	}

	protected void WriteEditors()
	{
		if ( DisableHtmlEncoding )
			return;
		
		if ( Grid.CanAddOrEditRows() || Layout.AllowFilter == NorroRa.WebUI.WebGrid.Filter.Yes )
		{
			Append( "<input type='text' id='" + Grid.name + "_TB' style='display:none'>" );
		}
		// Filtering alone is enough to write the calendar image, whose file is CalendarDD.gif
		// inside Layout.ImageSettings.Folder.
		if ( Grid.HasCalendarEditors( Grid.RootTable ) || Layout.AllowFilter == NorroRa.WebUI.WebGrid.Filter.Yes )
		{
			// The two literals join to give the id suffix "_CalDD".
			string[] parts = new string[] {
						"<img style='display:none' id='",
						Grid.name,
						"_Cal" +
						"DD' onclick='wgtgCalDD(this, \"",
						Grid.name,
						@""")' valign='absmiddle' src='",
						Layout.ImageSettings.Folder,
						@"CalendarDD.gif'>" };
			Append( string.Concat( parts ) );
		}
		if ( Grid.HasMultilineEditors( Grid.RootTable ) || Layout.AllowFilter == NorroRa.WebUI.WebGrid.Filter.Yes )
		{
			Append( "<textarea style='display:none' id='" + Grid.name + "_TBML'></textarea>" );
		}
		// Custom editors and value lists come after the shared textbox, calendar image and
		// textarea.
		WriteCustomEditors();
		WriteValueLists( Grid.RootTable );
	}
}
