using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Web.UI;
using System.Web.UI.Design;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// What the component designer (the WebGrid editor) reads from the grid's designer: the page
	/// it opens on, the data source the grid is being bound to, and the structure retrieval into
	/// the editor's working copy of the grid. The data source ID and member are held here while the
	/// editor is open and reach the grid itself only through the editor's working copy.
	/// </summary>
	public sealed partial class WebGridDesigner
	{
		/// <summary>The page the editor opens on (the Metro editor's names beside the classic ones).</summary>
		public enum DialogType
		{
			QuickStart,
			Style,
			DataSource,
			Styles,
			CommonSettings,
			PivotChart
		}

		private DialogType initialDialog = DialogType.QuickStart;
		private string dataSourceID;
		private string dataMember;

		public DialogType InitialDialog
		{
			get { return initialDialog; }
			set { initialDialog = value; }
		}

		/// <summary>
		/// Ties the designer to its grid when the editor opens, before any preview was drawn, and
		/// starts from the grid's own data source again.
		/// </summary>
		public void LaunchFromEditor()
		{
			dataSourceID = null;
			dataMember = null;
			grid = (WebGrid)Component;
			grid.designer = this;
		}

		public new string DataSourceID
		{
			get { return dataSourceID ?? ((WebGrid)Component).DataSourceID; }
			set { dataSourceID = value; }
		}

		public new string DataMember
		{
			get { return dataMember ?? ((WebGrid)Component).DataMember; }
			set { dataMember = value; }
		}

		/// <summary>The design-time view of the selected data source control, when it has a designer.</summary>
		public new DesignerDataSourceView DesignerView
		{
			get
			{
				IDataSourceDesigner designer = GetDataSourceDesigner(DataSourceID);
				return designer == null ? null : designer.GetView(DataMember ?? string.Empty);
			}
		}

		/// <summary>Reads the data source's schema again (asks the data source's designer to refresh it).</summary>
		public void RefreshSchema(bool preferSilent)
		{
			IDataSourceDesigner designer = GetDataSourceDesigner(DataSourceID);
			if (designer != null && designer.CanRefreshSchema)
				designer.RefreshSchema(preferSilent);
		}

		public void SetDirty()
		{
			base.IsDirty = true;
		}

		/// <summary>Creates the columns of target's root table from its data source's data.</summary>
		public void OnRetrieveStructure(object sender, EventArgs e, WebGrid target)
		{
			target.designer = this;
			target.dataSourceValue = GetEditorData(target, false);
			target.RetrieveStructure();
		}

		/// <summary>Creates target's tables and child tables from its data source's related DataSet.</summary>
		public void OnRetrieveHierarchicalStructure(object sender, EventArgs e, WebGrid target)
		{
			target.designer = this;
			target.dataSourceValue = GetEditorData(target, true);
			target.RetrieveHierarchicalStructure();
		}

		/// <summary>The related DataSet of the selected data source control, or null.</summary>
		public DataSet GetDesignTimeHierarchicalDataSource()
		{
			IDataSourceControlOperation operation = FindDataSourceControl(DataSourceID) as IDataSourceControlOperation;
			return operation == null ? null : operation.GetHierarchicalDataSet();
		}

		private object GetEditorData(WebGrid target, bool hierarchical)
		{
			object source = FindDataSourceControl(target.DataSourceID);
			IDataSourceControlOperation operation = source as IDataSourceControlOperation;
			if (operation != null && (hierarchical || string.IsNullOrEmpty(target.DataMember)))
				return operation.GetHierarchicalDataSet();
			IDataSource dataSource = source as IDataSource;
			if (dataSource != null)
			{
				IEnumerable data = null;
				dataSource.GetView(target.DataMember ?? string.Empty).Select(DataSourceSelectArguments.Empty, delegate (IEnumerable result) { data = result; });
				return data;
			}
			return GetSelectedDataSource();
		}

		private IComponent FindDataSourceControl(string id)
		{
			ISite site = Component == null ? null : Component.Site;
			if (site == null || site.Container == null || string.IsNullOrEmpty(id))
				return null;
			return site.Container.Components[id];
		}

		private IDataSourceDesigner GetDataSourceDesigner(string id)
		{
			IComponent source = FindDataSourceControl(id);
			IDesignerHost host = source == null ? null : (IDesignerHost)Component.Site.GetService(typeof(IDesignerHost));
			return host == null ? null : host.GetDesigner(source) as IDataSourceDesigner;
		}
	}
}
