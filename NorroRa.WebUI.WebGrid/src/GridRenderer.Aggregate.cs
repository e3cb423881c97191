/*
 * Produces the footer text for one grid column. It picks the rows to aggregate, applies the
 * column's aggregate function according to the column's data type name, and appends the result as
 * text through Append. Column totals use the rows passed in directly, while group totals first
 * flatten the group's rows into a fresh collection via FlattenRows. Each typed branch reads the
 * cell at the column's Position in every row, skips null values, and folds the rest into a running
 * sum, minimum or maximum. When a format string is set, the result is formatted with the column's
 * DataFormatString and the culture from Layout.GetWebGridCulture; otherwise it is written with
 * plain ToString. Custom aggregates are handed to the grid's OnCustomAggregate handler.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NorroRa.WebUI.WebGrid;

	internal partial class GridRenderer : CssStyleWriter
	{
		/// <summary>
		/// Appends one value or nothing at all. Any combination with no matching case falls through
		/// every later check and returns without output, for example Average, Min or Max on a
		/// Boolean column, or any type name not listed. Cells are read by column.Position, so each
		/// row needs a cell at that index.
		/// </summary>
		protected void RenderAggregate( NorroRa.WebUI.WebGrid.WebGridRowCollection rows, NorroRa.WebUI.WebGrid.WebGridColumn column, NorroRa.WebUI.WebGrid.WebGridRowCollection groupRows )
		{
			// A column with no data type name produces no aggregate text, not even for Count or
			// Custom.
			if(column.DataType == null)	return;
			string sgk = "";
			NorroRa.WebUI.WebGrid.WebGridRowCollection sc = null;
			// A null groupRows means a whole-column total. The key chosen here is used only to
			// tell the custom handler which of the two cases it is in.
			if(groupRows == null)
			{
				sc = rows;
				sgk="ColumnTotal";
			}
			else
			{
				// The group's rows are copied into a new flat collection by FlattenRows before
				// aggregation, rather than being aggregated where they sit.
				sc = new WebGridRowCollection();
				FlattenRows(groupRows,sc);
				sgk = "GroupTotal";
			}
			NorroRa.WebUI.WebGrid.AggregateFunctions agf = column.AggregateFunction;
			if((int)agf==(int)(NorroRa.WebUI.WebGrid.AggregateFunctions.Count))
			{
				// Count is the number of rows in the set, including rows whose cell is null. It is
				// never formatted with DataFormatString.
				int dk = sc.Count;
				Append(dk.ToString());
				return;
			}
			if((int)agf==(int)(NorroRa.WebUI.WebGrid.AggregateFunctions.Sum))
			{
				switch(column.DataType)
				{
					case "System.Single":
						float sngsum=0;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								float seed=0;
								try
								{
									// Unboxing needs the boxed value to be exactly a float. A cell
									// holding, say, a double makes the cast throw, the exception
									// is swallowed, and that cell adds 0.
									seed = (float)v;
								}
								catch{}
								sngsum+=seed;
							}
						}
						// With a format string such as "N2", a sum of 1234.5 goes through the
						// pattern "{0:N2}" using the grid culture. In a culture with comma
						// grouping and a dot separator, that gives "1,234.50".
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,sngsum));

							return;
						}
						else
						{
							// Without a format string, ToString uses the thread's current culture,
							// not the grid culture.
							Append(sngsum.ToString());
							return;
						}
					case "System.Double":
						double dblsum=0;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								double seed=0;
								try
								{
									seed = (double)v;
								}
								catch{}
								dblsum+=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,dblsum));

							return;
						}
						else
						{
							Append(dblsum.ToString());
							return;
						}
					case "System.Decimal":
						decimal decsum=new decimal();
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								decimal seed=new decimal();
								try
								{
									seed = (decimal)v;
								}
								catch
								{
								}
								decsum+=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,decsum));

							return;
						}
						Append(decsum.ToString());
						return;
					case "System.Int16":
					case "System.UInt16":
					case "System.Int32":
					case "System.UInt32":
					case "System.Int64":
					case "System.UInt64":
					case "System.SByte":
					case "System.Byte":
						// All listed integral types are summed into a long.
						long intsum=0;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								long seed=0;
								try
								{
									// Going through text lets any boxed integral type be read the
									// same way. A UInt64 above long.MaxValue fails to parse and
									// counts as 0.
									seed = long.Parse(v.ToString());
								}
								catch
								{
								}
								intsum+=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,intsum));

							return;
						}
						else
						{
							Append(intsum.ToString());
							return;
						}
					case "System.String":
						// String cells are summed as integers, and text that is not a whole number
						// counts as 0. So "3", "x" and "4" give 7.
						int strsum=0;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								int seed=0;
								try
								{
									seed = int.Parse(v.ToString());
								}
								catch{}
								strsum+=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,strsum));

							return;
						}
						Append(strsum.ToString());
						return;
					case "System.Boolean":
						int boolsum=0;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								int seed=0;
								try
								{
									// Counts true values, since text that bool.Parse rejects
									// counts as 0. The sum is the number of cells reading "True"
									// or "true", in any letter case.
									seed = bool.Parse(v.ToString()) ? 1 : 0;
								}
								catch{}
								boolsum+=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,boolsum));

							return;
						}
						Append(boolsum.ToString());
						return;
					// An unlisted type leaves the Sum branch with nothing appended, because no
					// later check matches Sum.
					default:
						break;
				}
			}
			if((int)agf==(int)(NorroRa.WebUI.WebGrid.AggregateFunctions.Average))
			{
				switch(column.DataType)
				{
					case "System.Single":
						float sngavg=0;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								float seed=0;
								try
								{
									seed = (float)v;
								}
								catch{}
								sngavg+=seed;
							}
						}
						try
						{
							// The divisor is every row in the set, including rows with null cells,
							// so 4, null and 8 average to 4. With no rows, float division of 0 by
							// 0 gives NaN rather than throwing, so the catch is not reached and
							// NaN is written.
							sngavg = sngavg/sc.Count;
						}
						catch
						{
							sngavg = 0;
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,sngavg));

							return;
						}
						else
						{
							Append(sngavg.ToString());
							return;
						}
					case "System.Double":
						double dblavg=0;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								double seed=0;
								try
								{
									seed = (double)v;
								}
								catch{}
								dblavg+=seed;
							}
						}
						try
						{
							// As in the float case, an empty set yields NaN here, not 0.
							dblavg = dblavg/sc.Count;
						}
						catch
						{
							dblavg = 0;
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,dblavg));

							return;
						}
						Append(dblavg.ToString());
						return;
					case "System.Decimal":
						decimal decavg=new decimal();
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								decimal seed=new decimal();
								try
								{
									seed = (decimal)v;
								}
								catch
								{
								}
								decavg+=seed;
							}
						}
						try
						{
							// Decimal division by zero throws, so an empty set is caught here and
							// averages to 0.
							decavg = decavg/sc.Count;
						}
						catch
						{
							decavg = 0;
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,decavg));

							return;
						}
						Append(decavg.ToString());
						return;

					case "System.SByte":
					case "System.Byte":
					case "System.Int16":
					case "System.UInt16":
					case "System.Int32":
					case "System.UInt32":
					case "System.Int64":
					case "System.UInt64":
						long intavg=0;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								long seed=0;
								try
								{
									seed = long.Parse(v.ToString());
								}
								catch
								{
								}
								intavg+=seed;
							}
						}
						try
						{
							// Integer division truncates, so a sum of 7 over 2 rows gives 3. An
							// empty set throws DivideByZeroException and is caught as 0.
							intavg = intavg/sc.Count;
						}
						catch
						{
							intavg = 0;
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,intavg));

							return;
						}
						else
						{
							Append(intavg.ToString());
							return;
						}
					case "System.String":
						int stravg=0;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								int seed=0;
								try
								{
									seed = int.Parse(v.ToString());
								}
								catch{}
								stravg+=seed;
							}
						}
						try
						{
							// Same rules as the integral case: null rows count in the divisor, the
							// result truncates, and an empty set gives 0.
							stravg = stravg/sc.Count;
						}
						catch
						{
							stravg = 0;
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,stravg));

							return;
						}
						Append(stravg.ToString());
						return;
					default:
						break;
				}
			}
			if((int)agf==(int)(NorroRa.WebUI.WebGrid.AggregateFunctions.Min))
			{
				switch(column.DataType)
				{
					case "System.Single":
						// Starting at float.MaxValue means a set with no non-null cells writes
						// float.MaxValue itself.
						float sngmin=float.MaxValue;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								float seed=0;
								try
								{
									// Unlike Sum and Average, Min and Max parse the value's text,
									// so a boxed double or int is accepted too. Text that fails to
									// parse becomes 0 and still takes part in the comparison, so
									// cells 5, 9 and "n/a" give a minimum of 0.
									seed = float.Parse(v.ToString());
								}
								catch{}
								if(seed<sngmin)
									sngmin=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,sngmin));

							return;
						}
						Append(sngmin.ToString());
						return;
					case "System.Double":
						// Same text parsing as the float case; an empty or all-null set writes
						// double.MaxValue.
						double dblmin=double.MaxValue;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								double seed=0;
								try
								{
									seed = double.Parse(v.ToString());
								}
								catch{}
								if(seed<dblmin)
									dblmin=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,dblmin));

							return;
						}
						Append(dblmin.ToString());
						return;
					case "System.Decimal":
						// An empty or all-null set writes decimal.MaxValue.
						decimal decmin=decimal.MaxValue;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								decimal seed=new decimal();
								try
								{
									seed = decimal.Parse(v.ToString());
								}
								catch
								{
								}
								if(seed<decmin)
									decmin=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,decmin));

							return;
						}
						Append(decmin.ToString());
						return;
					case "System.SByte":
					case "System.Byte":
					case "System.Int16":
					case "System.UInt16":
					case "System.Int32":
					case "System.UInt32":
					case "System.Int64":
					case "System.UInt64":
						// An empty or all-null set writes long.MaxValue.
						long intmin=long.MaxValue;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								long seed=0;
								try
								{
									seed = long.Parse(v.ToString());
								}
								catch
								{
								}
								if(seed<intmin)
									intmin=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,intmin));

							return;
						}
						else
						{
							Append(intmin.ToString());
							return;
						}
					case "System.String":
						int strmin=int.MaxValue;
						for(int isk =0;isk<sc.Count;isk++)
						{
							// The string case reads the cell's Text rather than its Value. A null
							// Text is skipped, but any other unparseable text counts as 0.
							string v = sc[isk].Cells[column.Position].Text;
							if(v!=null)
							{
								int seed=0;
								try
								{
									seed = int.Parse(v);
								}
								catch{}
								if(seed<strmin)
									strmin=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,strmin));

							return;
						}
						Append(strmin.ToString());
						return;
					default:
						break;
				}
			}
			if((int)agf==(int)(NorroRa.WebUI.WebGrid.AggregateFunctions.Max))
			{
				switch(column.DataType)
				{
					case "System.Single":
						// float.MinValue is the most negative float, so any parsed value replaces
						// it. With no non-null cells, float.MinValue is what gets written.
						float sngmax=float.MinValue;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								float seed=0;
								try
								{
									seed = float.Parse(v.ToString());
								}
								catch{}
								if(seed>sngmax)
									sngmax=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,sngmax));

							return;
						}
						Append(sngmax.ToString());
						return;

					case "System.Double":
						// Same text parsing as the float case; an empty or all-null set writes
						// double.MinValue.
						double dblmax=double.MinValue;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								double seed=0;
								try
								{
									seed = double.Parse(v.ToString());
								}
								catch{}
								if(seed>dblmax)
									dblmax=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,dblmax));

							return;
						}
						Append(dblmax.ToString());
						return;
					case "System.Decimal":
						decimal decmax=decimal.MinValue;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								decimal seed=new decimal();
								try
								{
									seed = decimal.Parse(v.ToString());
								}
								catch
								{
								}
								if(seed>decmax)
									decmax=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,decmax));

							return;
						}
						Append(decmax.ToString());
						return;
					case "System.SByte":
					case "System.Byte":
					case "System.Int16":
					case "System.UInt16":
					case "System.Int32":
					case "System.UInt32":
					case "System.Int64":
					case "System.UInt64":
						// An empty or all-null set writes long.MinValue.
						long intmax=long.MinValue;
						for(int isk =0;isk<sc.Count;isk++)
						{
							object v = sc[isk].Cells[column.Position].Value;
							if(v!=null)
							{
								long seed=0;
								try
								{
									seed = long.Parse(v.ToString());
								}
								catch
								{
								}
								if(seed>intmax)
									intmax=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,intmax));

							return;
						}
						else
						{
							Append(intmax.ToString());
							return;
						}
					case "System.String":
						int strmax=int.MinValue;
						for(int isk =0;isk<sc.Count;isk++)
						{
							// As in the Min case, Text is read rather than Value, and unparseable
							// text competes as 0.
							string v = sc[isk].Cells[column.Position].Text;
							if(v!=null)
							{
								int seed=0;
								try
								{
									seed = int.Parse(v);
								}
								catch{}
								if(seed>strmax)
									strmax=seed;
							}
						}
						if(column.DataFormatString!="")
						{
							System.Globalization.CultureInfo info = Layout.GetWebGridCulture();
							string ss ="{0:"+column.DataFormatString+"}";
							Append( String.Format( info, ss,strmax));

							return;
						}
						Append(strmax.ToString());
						return;
					default:
						break;
				}
			}
			if((int)agf==(int)(NorroRa.WebUI.WebGrid.AggregateFunctions.Custom))
			{
				// The handler receives the column, the row set chosen above and the "ColumnTotal"
				// or "GroupTotal" key. Whatever object it returns is written.
				object result = this.Grid.OnCustomAggregate(column,sc,sgk);
				string dl = column.DataFormatString;
				if(dl!="")
				{
					var info = Layout.GetWebGridCulture();
					string ss ="{0:"+column.DataFormatString+"}";
					// With a format string, a null result formats as an empty string, while the
					// unformatted path below writes nothing for null.
					Append( String.Format( info, ss,result));

					return;
				}
				if(result!=null)
					Append(result.ToString());
				return;
			}
		}
	}
