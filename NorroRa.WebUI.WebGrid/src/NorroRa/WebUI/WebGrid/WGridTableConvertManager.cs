using System;
using System.Data;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Provides interface to converting WebGridTable to other objects such as DataTable object. 
	/// </summary>
	public class WGridTableConvertManager
	{
		/// <summary>
		/// Converts the WebGridTable to the specified type. 
		/// </summary>
		/// <param name="wTable">The WebGridTable instance to convert</param>
		/// <param name="dataTarget">The target DataTable for storing converted value from wTable</param> 
		/// <param name="type">The type of converting. For example DataTable</param>
		/// <param name="convertAllTypeToString">Determines whether all values in wTable must be converted to string in target</param>
		public static object Convert(WebGridTable wTable, object dataTarget, string type, bool convertAllTypeToString)
		{
			// "DataTable" is the only supported type name, compared case-sensitively; any other
			// name returns null without converting.
			if (type=="DataTable")
			{
				IWGridTableConverter conv=new WGridTblDataTableConverter();
				conv.DataSource=wTable;
				conv.DataTarget=dataTarget;

				return conv.Convert(convertAllTypeToString);
			}
			return null;
		}

		/// <summary>
		/// Converts the WebGridTable to the specified type. 
		/// </summary>
		/// <param name="wTable">The WebGridTable instance to convert</param>
		/// <param name="dataTarget">The target DataTable for storing converted value from wTable</param> 
		/// <param name="type">The type of converting. For example DataTable</param>
		/// <param name="autoAddColumn">Determines whether new columns in target can be added automatically</param>
		/// <param name="convertAllTypeToString">Determines whether all values in wTable must be converted to string in target</param>
		public static object Convert(WebGridTable wTable, object dataTarget, string type, bool autoAddColumn, bool convertAllTypeToString)
		{
			// Same as the overload above, but it also passes autoAddColumn to the converter. The
			// other overload leaves that setting at the converter's own default.
			if (type=="DataTable")
			{
				IWGridTableConverter conv=new WGridTblDataTableConverter();
				conv.DataSource=wTable;
				conv.DataTarget=dataTarget;
				conv.AutoAddColumn=autoAddColumn;

				return conv.Convert(convertAllTypeToString);
			}
			return null;
		}

	}
}
