using System.Collections;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web.UI.WebControls;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// The table's render and callback state (the rows being rendered, the added and the edited
	/// row, its sub-table id and relation names) and its settings resolved against the layout.
	/// </summary>
	public partial class WebGridTable
	{
		/// <summary>The row collection being rendered or answered on this request.</summary>
		internal WebGridRowCollection activeRows = null;
		/// <summary>The row added by an AddRow callback.</summary>
		internal WebGridRow currentRow = null;
		/// <summary>The row edited by an UpdateRow callback.</summary>
		internal WebGridRow updatedRow = null;
		/// <summary>The id of a child table's rendered sub table.</summary>
		internal string subTableId = "";
		/// <summary>The relation names that lead from the root table to this table's rows.</summary>
		internal string relationNames = "";

		/// <summary>The focus cell style: the table's own when set, else the layout's, else null.</summary>
		internal FocusStyle EffectiveFocusCellStyle
		{
			get
			{
				if (this.FocusCellStyle.ShouldSerialize())
					return this.FocusCellStyle;
				if (this.layout != null && this.layout.FocusCellStyle.ShouldSerialize())
					return this.layout.FocusCellStyle;
				return null;
			}
		}

		internal HeaderClick EffectiveHeaderClickAction
		{
			get { return (this.HeaderClickAction != HeaderClick.NotSet || this.layout == null) ? this.HeaderClickAction : this.layout.HeaderClickAction; }
		}

		internal ColumnVisibility EffectiveColumnFooters
		{
			get { return (this.ColumnFooters != ColumnVisibility.Default || this.layout == null) ? this.ColumnFooters : this.layout.ColumnFooters; }
		}

		/// <summary>The filter row's rule: the layout's filter row style under the shared "FilterRow" class.</summary>
		internal StyleDefinition FilterStyleDefinition
		{
			get
			{
				StyleDefinition definition = new StyleDefinition();
				definition.Style = this.layout.FilterRowStyle;
				definition.ClassName = "FilterRow";
				definition.UseParent = true;
				return definition;
			}
		}

		/// <summary>Collects the unique constraints of the table's data before it is rendered.</summary>
		internal void PrepareRender()
		{
			if (this.m_oAlUniqueConstraints == null)
				this.CollectUniqueConstraints();
		}

		/// <summary>
		/// Collects the unique constraints of the table's DataTable; a key of more than one column
		/// makes the table's key composite.
		/// </summary>
		internal void CollectUniqueConstraints()
		{
			this.m_oAlUniqueConstraints = new ArrayList();
			DataTable dataTable = null;
			try
			{
				dataTable = this.DispatchDataTableFromDataSource();
			}
			catch
			{
				dataTable = null;
			}
			if (dataTable == null)
				return;
			foreach (Constraint constraint in dataTable.Constraints)
			{
				UniqueConstraint unique = constraint as UniqueConstraint;
				if (unique != null)
					this.m_oAlUniqueConstraints.Add(unique);
			}
			if (this.m_oAlUniqueConstraints.Count > 0)
				this.m_bIsCompositeKey = ((UniqueConstraint)this.m_oAlUniqueConstraints[0]).Columns.Length > 1;
		}

		/// <summary>Drops the table's grouping, sorting and filtering.</summary>
		public void Reset()
		{
			this.GroupedColumns.Clear();
			this.SortedColumns.Clear();
			this.FilteredColumns.Clear();
		}

		protected bool HasTableHeaderVisible()
		{
			return this.TableHeaderVisible != p_DefTableHeaderVisible;
		}

		protected bool HasGroupTotalVisible()
		{
			return this.GroupTotalVisible != p_DefGroupTotalVisible;
		}

		protected bool HasPreviewRowVisible()
		{
			return this.PreviewRowVisible != p_DefPreviewRowVisible;
		}

		public WebGridTable()
		{
			alternatingColors = p_DefAlternatingColors;
			automaticSort = p_DefAutomaticSort;
			automaticFilter = p_DefAutomaticFilter;
			cellPaddingDefault = p_DefCellPaddingDefault;
			cellSpacingDefault = p_DefCellSpacingDefault;
			caption = p_DefCaption;
			captionImage = p_DefCaptionImage;
			newRowInfoText = p_DefNewRowInfoText;
			dataMember = p_DefDataMember;
			groupMode = p_DefGroupMode;
			rowHeaderWidth = p_DefRowHeaderWidth;
			dataKeyField = p_DefDataKeyField;
		}

		/// <summary>
		/// Reads back what GetObjectData writes: each entry goes to the field of the same name
		/// (first letter lower-cased), units and colours from their stored string and ARGB forms;
		/// an absent entry keeps its default.
		/// </summary>
		protected WebGridTable(SerializationInfo info, StreamingContext context) : this()
		{
			foreach (SerializationEntry entry in info)
			{
				FieldInfo field = typeof(WebGridTable).GetField(char.ToLower(entry.Name[0]) + entry.Name.Substring(1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (field == null)
					continue;
				object value = entry.Value;
				if (field.FieldType == typeof(Unit) && value is string)
					value = Unit.Parse((string)value);
				else if (field.FieldType == typeof(Color) && value is int)
					value = Color.FromArgb((int)value);
				field.SetValue(this, value);
			}
		}
	}
}
