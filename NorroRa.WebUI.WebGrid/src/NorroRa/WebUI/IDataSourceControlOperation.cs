using System.Data;

namespace NorroRa.WebUI
{
	/// <summary>
	/// A data source control that can hand a designer its data as a DataSet with relations, so a
	/// grid's hierarchical structure (child tables from the relations) can be retrieved from it.
	/// The WebGrid editor offers "Retrieve Hierarchical Structure" only for such controls.
	/// </summary>
	public interface IDataSourceControlOperation
	{
		DataSet GetHierarchicalDataSet();
	}
}
