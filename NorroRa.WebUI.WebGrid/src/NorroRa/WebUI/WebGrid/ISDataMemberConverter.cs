using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Lists the view names (data members) of the data source control that the grid's designer (or,
	/// without one, the grid) names, read from that control's designer when it has one, else from
	/// the control.
	/// </summary>
	public class ISDataMemberConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return false;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList names = new ArrayList();
			WebGrid owner = context == null ? null : context.Instance as WebGrid;
			IDesignerHost host = owner == null ? null : (IDesignerHost)context.GetService(typeof(IDesignerHost));
			WebGridDesigner gridDesigner = host == null ? null : host.GetDesigner(owner) as WebGridDesigner;
			string dataSourceID = gridDesigner != null ? gridDesigner.DataSourceID : owner == null ? null : owner.DataSourceID;
			if (!string.IsNullOrEmpty(dataSourceID) && context.Container != null)
			{
				IComponent source = context.Container.Components[dataSourceID];
				IDataSourceDesigner designer = (host == null || source == null) ? null : host.GetDesigner(source) as IDataSourceDesigner;
				string[] views = null;
				if (designer != null)
					views = designer.GetViewNames();
				else if (source is IDataSource)
					views = new ArrayList(((IDataSource)source).GetViewNames()).ToArray(typeof(string)) as string[];
				if (views != null)
					names.AddRange(views);
			}
			return new StandardValuesCollection(names);
		}
	}
}
