using System;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Summary description for FunctionParameter.
	/// </summary>
	 public struct FunctionParameter
	{
		public string Value;
		public string Type;
		public FunctionParameter(string sValue, string sType)
		{
			Value = sValue;
			Type = sType;
		}
	}
}
