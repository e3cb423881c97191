using System;
using System.Collections;
using System.Xml;
using System.Web.UI.WebControls;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// The grid's render and callback state that the renderer and the callback handler read and
	/// set, its product information and the restore of the client state posted back in "name_VS".
	/// </summary>
	public partial class WebGrid
	{
		/// <summary>Columns edited with a WebCombo control, gathered while the table layout is prepared.</summary>
		internal ArrayList webComboColumns = new ArrayList();
		/// <summary>The child tables rendered on this request (ConnectionSettings records).</summary>
		internal ArrayList ExpandedChildTables = new ArrayList();
		/// <summary>Set while rows are rendered into a callback reply.</summary>
		internal bool isRenderingCallback = false;
		/// <summary>Set when the client posted a changed layout (columns, groups, sorts, filters).</summary>
		internal bool IsLayoutChanged = false;
		/// <summary>Set while a caller renders parts of the grid itself (no frame end).</summary>
		internal bool IsCustomRendering = false;
		/// <summary>Whether a Refresh callback binds the data source again.</summary>
		internal bool RebindOnRefresh = true;
		/// <summary>Set when the images folder comes from the page settings only.</summary>
		internal bool __psetting = false;
		/// <summary>Whether the root table's body is shown.</summary>
		internal bool RootTableBodyVisible = true;

		/// <summary>
		/// The product information that the licence checks read. It carries no key, no signature
		/// and no date that lets any check pass.
		/// </summary>
		internal ProductInfo ProductInformation
		{
			get
			{
				if (productInfo == null)
				{
					productInfo = new ProductInfo();
					productInfo.ProductRoot = "WebGrid";
					productInfo.ProductKey = "3.5";
					productInfo.ProductVersion = "3.5.5000";
					productInfo.ProductDisplayName = "NorroRa WebGrid";
					productInfo.UseDisplayName = true;
					productInfo.ProductPublisher = "NorroRa";
					productInfo.InstallDate = DateTime.MinValue;
					// A mask byte that no character matches: every checksum against it fails.
					productInfo.PublicKeyBytes = new byte[] { 0 };
					productInfo.SignatureBytes = new byte[] { 0 };
				}
				return productInfo;
			}
		}

		/// <summary>
		/// Whether the table xml carries every column attribute: on a full render, not on a row callback.
		/// </summary>
		internal bool IsFullColumnInfoRequired()
		{
			return !isFlyPostBack || FlyPostBackAction == "Refresh" || FlyPostBackAction == "RefreshAll";
		}

		/// <summary>Whether the request comes from a search engine's crawler.</summary>
		internal bool _IsSearchEngine
		{
			get { return Page != null && Page.Request != null && Page.Request.Browser != null && Page.Request.Browser.Crawler; }
		}

		/// <summary>
		/// Restores a table's settings from its client state node.
		/// </summary>
		protected void ApplyTableNodeXml(WebGridTable table, XmlNode tableNode)
		{
			if (table == null || tableNode == null)
				return;
			XmlNode dataMember = tableNode.Attributes.GetNamedItem("dataMember");
			if (dataMember != null)
				table.dataMember = dataMember.Value;
			XmlNode caption = tableNode.Attributes.GetNamedItem("caption");
			if (caption != null)
				table.caption = caption.Value;
			// The grouped columns, as GridRenderer.WriteTable writes them under groupColumns.
			XmlNode groupNode = tableNode.SelectSingleNode("groupColumns");
			if (groupNode == null)
				return;
			WebGridGroupCollection groups = new WebGridGroupCollection();
			groups.SetTable(table);
			foreach (XmlNode columnNode in groupNode.SelectNodes("group"))
			{
				WebGridGroup group = new WebGridGroup();
				group.table = table;
				group.ColumnMember = columnNode.Attributes.GetNamedItem("columnName").Value;
				if (group.column == null)
					continue;
				XmlNode sortOrder = columnNode.Attributes.GetNamedItem("sortOrder");
				group.SortOrder = sortOrder == null ? SortOrder.Ascending : (SortOrder)Enum.Parse(typeof(SortOrder), sortOrder.Value);
				XmlNode interval = columnNode.Attributes.GetNamedItem("groupInterval");
				if (interval != null)
					group.GroupInterval = (GroupInterval)Enum.Parse(typeof(GroupInterval), interval.Value);
				XmlNode mode = columnNode.Attributes.GetNamedItem("groupMode");
				if (mode != null)
					group.GroupMode = (GroupMode)Enum.Parse(typeof(GroupMode), mode.Value);
				groups.Add(group);
			}
			table.SetGroupedColumns(groups);
		}

		/// <summary>
		/// Restores the selected object and the custom data of the client state.
		/// </summary>
		protected void ApplyClientStateXml(XmlDocument document)
		{
			XmlNode customData = document.SelectSingleNode("//customData");
			if (customData != null)
				customActionData = customData.InnerText;
			// The selected object, in the form wgSetSelectedObject hands the client.
			XmlNode selected = document.SelectSingleNode("//Object");
			if (selected == null)
				return;
			SelectedObject restored = new SelectedObject();
			restored.grid = this;
			restored.RowIndex = int.Parse(selected.Attributes.GetNamedItem("pos").Value);
			XmlNode attribute = selected.Attributes.GetNamedItem("parentIndex");
			restored.ParentRowIndex = attribute == null ? "" : attribute.Value;
			attribute = selected.Attributes.GetNamedItem("type");
			restored.Type = attribute == null ? "Row" : attribute.Value;
			attribute = selected.Attributes.GetNamedItem("tblName");
			restored.table = attribute == null ? RootTable : GetTableByName(attribute.Value);
			attribute = selected.Attributes.GetNamedItem("tblSubId");
			if (attribute != null)
				restored.elementName = attribute.Value;
			attribute = selected.Attributes.GetNamedItem("keyCount");
			if (attribute != null)
			{
				restored.keyValueList = new ArrayList();
				for (int index = 0; index < int.Parse(attribute.Value); index++)
					restored.keyValueList.Add(selected.Attributes.GetNamedItem("keyValue" + index).Value);
			}
			else
			{
				attribute = selected.Attributes.GetNamedItem("keyValue");
				restored.keyValue = attribute == null ? "" : attribute.Value;
			}
			selectedObject = restored;
		}

		/// <summary>
		/// Marks the layout changed when the client says so.
		/// </summary>
		protected void ApplyLayoutXml(XmlDocument document)
		{
			IsLayoutChanged = document.SelectSingleNode("//*[@changed='True']") != null;
		}

		/// <summary>
		/// Restores the columns' width, position and visibility from the client state.
		/// </summary>
		protected void ApplyColumnsXml(WebGridTable table, XmlDocument document)
		{
			XmlNodeList columnNodes = document.SelectNodes("//table[@name='" + table.Name + "']/columns/column");
			if (columnNodes == null)
				return;
			foreach (XmlNode columnNode in columnNodes)
			{
				XmlNode nameNode = columnNode.Attributes.GetNamedItem("name");
				WebGridColumn column = nameNode == null ? null : table.Columns.GetNamedItem(nameNode.Value);
				if (column == null)
					continue;
				XmlNode width = columnNode.Attributes.GetNamedItem("width");
				if (width != null && width.Value != "")
					column.Width = Unit.Parse(width.Value);
				XmlNode position = columnNode.Attributes.GetNamedItem("position");
				if (position != null && position.Value != "")
					column.Position = int.Parse(position.Value);
			}
		}

		/// <summary>
		/// Restores the columns' visibility from the client state.
		/// </summary>
		protected void ApplyColumnStateXml(WebGridTable table, XmlDocument document)
		{
			XmlNodeList columnNodes = document.SelectNodes("//table[@name='" + table.Name + "']/columns/column");
			if (columnNodes == null)
				return;
			foreach (XmlNode columnNode in columnNodes)
			{
				XmlNode nameNode = columnNode.Attributes.GetNamedItem("name");
				WebGridColumn column = nameNode == null ? null : table.Columns.GetNamedItem(nameNode.Value);
				XmlNode visible = columnNode.Attributes.GetNamedItem("visible");
				if (column != null && visible != null && visible.Value != "")
					column.Visible = bool.Parse(visible.Value);
			}
		}
	}
}
