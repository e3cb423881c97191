/*
 * Translates a grid aggregate function into the matching ActiveReports summary function.
 */
using System.Web;
using System.Web.UI;

    internal class SummaryFunctionMapper
    {
		public static DataDynamics.ActiveReports.SummaryFunc GetSummaryFunction(NorroRa.WebUI.WebGrid.AggregateFunctions func)
		{
			// Sum is the default, so any AggregateFunctions value without a case below maps to Sum
			// instead of throwing.
			DataDynamics.ActiveReports.SummaryFunc _f = DataDynamics.ActiveReports.SummaryFunc.Sum;
			switch(func)
			{
				case NorroRa.WebUI.WebGrid.AggregateFunctions.Avg:
					_f = DataDynamics.ActiveReports.SummaryFunc.Avg;
					break;
				case NorroRa.WebUI.WebGrid.AggregateFunctions.Count:
					_f = DataDynamics.ActiveReports.SummaryFunc.Count;
					break;
				case NorroRa.WebUI.WebGrid.AggregateFunctions.Max:
					_f = DataDynamics.ActiveReports.SummaryFunc.Max;
					break;
				case NorroRa.WebUI.WebGrid.AggregateFunctions.Min:
					_f = DataDynamics.ActiveReports.SummaryFunc.Min;
					break;
				case NorroRa.WebUI.WebGrid.AggregateFunctions.Sum:
					_f = DataDynamics.ActiveReports.SummaryFunc.Sum;
					break;
			}
			return _f;
		}
    }
