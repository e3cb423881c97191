using System.Collections;
using System.ComponentModel;
using System.Web.UI;

namespace NorroRa.WebUI.WebGrid.Editor
{
	/// <summary>
	/// Lists "(None)" and the IDs of the data source controls in the edited control's container,
	/// as the framework's DataSourceIDConverter does in Visual Studio (Mono's throws
	/// NotImplementedException). Creating a new data source is left to the host's designer.
	/// </summary>
	public class ISDataSourceIDConverter : System.Web.UI.Design.WebControls.DataSourceIDConverter
	{
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList ids = new ArrayList();
			ids.Add("(None)");
			if (context != null && context.Container != null)
			{
				foreach (IComponent component in context.Container.Components)
				{
					Control control = component as Control;
					if (component is IDataSource && control != null && !string.IsNullOrEmpty(control.ID))
						ids.Add(control.ID);
				}
			}
			return new StandardValuesCollection(ids);
		}
	}
}
