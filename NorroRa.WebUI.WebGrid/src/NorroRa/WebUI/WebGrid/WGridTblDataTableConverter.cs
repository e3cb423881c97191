/*
 * Builds a new ADO.NET DataTable from a WebGridTable's columns and rows. Convert first calls
 * InitDataTable, which adds one DataTable column per grid column. Each column is typed as a .NET
 * numeric or DateTime type when the column's DataType names one, and as string otherwise or when
 * all-string conversion is requested; each grid column's DataMember is rewritten to its name.
 * GenerateRows then copies each row's cells into new DataRows, adding missing string columns when
 * AutoAddColumn is on. NetTypeIs and GetNetType recognize the same list of type names, and
 * NetTypeIs keeps its lookup table in ObjectTables.Table17, which is built on first use.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Collections;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Converts the WebGridTable object to the .NET DataTable object.
	/// </summary>
	public class WGridTblDataTableConverter : IWGridTableConverter
	{
		/// <summary>
		/// Must be set before Convert, which reads its Name, RowLayout, Columns, ColumnSets and
		/// rows.
		/// </summary>
		private WebGridTable _wgTbl;
		/// <summary>
		/// Replaced by a new table on each Convert, so a table assigned through DataTarget is
		/// discarded rather than filled.
		/// </summary>
		private DataTable dataTbl;

		#region IWGridTableConverter Members

		/// <summary>
		/// Gets or sets the WebGridTable object, from which conversion is performed.
		/// </summary>
		public WebGridTable DataSource
		{
			get { return _wgTbl; }
			set { _wgTbl = value; }
		}

		/// <summary>
		/// Gets or sets the DataTable object, into which conversion is performed.
		/// </summary>
		public object DataTarget
		{
			get { return dataTbl; }
			// The cast throws InvalidCastException for a value that is not a DataTable; null is
			// accepted.
			set { dataTbl = (DataTable)value; }
		}

		/// <summary>
		/// Gets or sets the flag that indicates whether missing DataTable columns are added automatically while rows are generated.
		/// </summary>
		public bool AutoAddColumn
		{
			get { return autoAddCol; }
			set { autoAddCol = value; }
		}

		/// <summary>
		/// Performs the conversion.
		/// </summary>
		/// <param name="convertAllTypeToString">Convert all types to string.</param>
		/// <returns>The converted object.</returns>
		public object Convert(bool convertAllTypeToString)
		{
			// Order matters: InitDataTable creates the table and sets each column's DataMember,
			// which GenerateRows then uses to find the target column.
			InitDataTable(convertAllTypeToString);
			// prepare datatable

			GenerateRows(convertAllTypeToString);
			// Generate Rows

			return this.dataTbl;
			// return the datatable
		}

		#endregion
		/// <summary>
		/// Initializes a new instance of the <see cref="WGridTblDataTableConverter"/> class.
		/// </summary>
		public WGridTblDataTableConverter()
			: base()
		{
		}
		#region private members

		/// <summary>
		/// Every added column allows DBNull, so cells that GenerateRows does not copy stay null.
		/// </summary>
		private void InitDataTable(bool convertAllTypeToString)
		{
			this.dataTbl = new DataTable();
			DataTable dt = this.dataTbl;

			// A null or empty grid name falls back to "Table1".
			dt.TableName = (this._wgTbl.Name != null) && (this._wgTbl.Name != "") ? this._wgTbl.Name : "Table1";

			// In column-set mode the columns come from the layouts, and their Visible flag is not
			// checked; a column that appears in no layout gets no DataTable column here.
			if (this._wgTbl.RowLayout == RowLayoutMode.PlainColumn)
			{
				foreach (WebGridColumn column in this._wgTbl.Columns)
				{
					if (!column.Visible) continue;

					// NetTypeIs returns true for unrecognized or null types, so "System.Int32"
					// gives an int column while "Int32" or "bool" gives a string column.
					if (convertAllTypeToString || this.NetTypeIs(column.DataType))
					{
						dt.Columns.Add(column.Name, System.Type.GetType("System.String"));
						this.dataTbl.Columns[column.Name].AllowDBNull = true;
						// DataMember is set to the column name so that GenerateRows writes into
						// this same column.
						column.DataMember = column.Name;
					}
					else
					{
						// Columns.Add throws DuplicateNameException if two grid columns share a
						// name, so names must be unique.
						dt.Columns.Add(column.Name, this.GetNetType(column.DataType));
						this.dataTbl.Columns[column.Name].AllowDBNull = true;
						column.DataMember = column.Name;
					}
				}
			}
			else
			{
				foreach (WebGridColumnSet colSet in this._wgTbl.ColumnSets)
				{
					foreach(WebGridRowLayout layout in colSet.Layout)
					{
						if (layout.Column != null)
						{
							if (convertAllTypeToString || this.NetTypeIs(layout.Column.DataType))
							{
								dt.Columns.Add(layout.Column.Name,  System.Type.GetType("System.String"));
								this.dataTbl.Columns[layout.Column.Name].AllowDBNull = true;
								layout.Column.DataMember = layout.Column.Name;
							}
							else
							{
								dt.Columns.Add(layout.Column.Name,  this.GetNetType(layout.Column.DataType));
								this.dataTbl.Columns[layout.Column.Name].AllowDBNull = true;
								layout.Column.DataMember = layout.Column.Name;
							}
						}
					}
				}
			}

			// Marks the table as produced by this converter through an "IsConverted" extended
			// property.
			dt.ExtendedProperties.Add("IsConverted", "true");
		}

		/// <summary>
		/// Adds a string column for each visible grid column whose DataMember, or Name when
		/// DataMember is empty, is not yet in the table, and stores that name back into DataMember.
		/// </summary>
		private void GenerateColumns()
		{
			ArrayList names = new ArrayList();
			// collect the names of the columns that are not in the datatable yet

			foreach (WebGridColumn col in this._wgTbl.Columns)
			{
				if (!col.Visible) continue;

				string currentName = (col.DataMember != null && col.DataMember != "") ? col.DataMember : col.Name;
				// if the column has a user-defined data-source then use it

				if (dataTbl.Columns.Contains(currentName))
					continue;

				names.Add(currentName);
				col.DataMember = currentName;
			}

			if (names.Count > 0)
			{
				foreach (object name in names.ToArray())
					this.dataTbl.Columns.Add(name.ToString(), System.Type.GetType("System.String"));
			}
		}

		/// <summary>
		/// Clears the relations, constraints and primary key first, because a column that takes
		/// part in them cannot be removed. It then drops the columns of invisible grid columns and
		/// retypes the rest to string, which DataColumn only permits while the column holds no
		/// data.
		/// </summary>
		private void UnconvertColumns()
		{
			this.dataTbl.ParentRelations.Clear();
			this.dataTbl.ChildRelations.Clear();
			this.dataTbl.Constraints.Clear();
			this.dataTbl.PrimaryKey = null;

			string currentName;
			foreach (WebGridColumn col in this._wgTbl.Columns)
			{
				if (col.DataMember != null && col.DataMember != "") currentName = col.DataMember;
				else currentName = col.Name;
				
				if (!dataTbl.Columns.Contains(currentName)) continue;
				
				if (!col.Visible)
				{
					dataTbl.Columns.Remove(currentName);
					continue;
				}

				dataTbl.Columns[currentName].DataType = System.Type.GetType("System.String");
			}
		}

		private void GenerateRows(bool convertAllTypeToString)
		{
			DataRow dr;
			string currentName;

			// Each row from GetUngrouppedRows becomes one new DataRow, which is added to the table
			// only after all its cells are set.
			foreach (WebGridRow wr in this._wgTbl.GetUngrouppedRows())
			{
				dr = this.dataTbl.NewRow();
				foreach (WebGridColumn col in this._wgTbl.Columns)
				{
					// An explicit DataMember takes precedence over Name when choosing the target
					// column.
					if (col.DataMember != null && col.DataMember != "")
					{
						currentName = col.DataMember;
					}
					else
					{
						currentName = col.Name;
					}

					if (!col.Visible)
					{
						continue;
					}
					
					// A name missing from the table gets a new string column when AutoAddColumn is
					// on; otherwise the cell is skipped by the next check.
					if (dataTbl.Columns.Contains(currentName) || !autoAddCol)
					{
					}
					else
					{
						dataTbl.Columns.Add(currentName, System.Type.GetType("System.String"));
					}

					if (dataTbl.Columns.Contains(currentName))
					{
						// Typed columns receive the cell's Value, which the DataRow must be able
						// to convert to the column type; string columns receive the cell's Text.
						if (!convertAllTypeToString && !this.NetTypeIs(col.DataType))
						{
							// Cells are indexed by the column's Position, not by its place in the
							// Columns collection.
							dr[currentName] = wr.Cells[col.Position].Value;
						}
						else if (col.ColumnType != ColumnType.Text)
						{
							// Cells of non-Text columns have markup tags stripped, so "<b>12</b>"
							// becomes "12".
							dr[currentName] = this.ExtractText(wr.Cells[col.Position].Text);
						}
						else
						{
							dr[currentName] = (wr.Cells[col.Position].Text);
						}
					}
				}
				
				this.dataTbl.Rows.Add(dr);
			}
		}

		/// <summary>
		/// Matching ignores case and surrounding spaces, so " Double " gives typeof(double);
		/// "datetime" without the "system." prefix matches no case. An unmatched name goes to
		/// Type.GetType in its original, untrimmed form.
		/// </summary>
		private System.Type GetNetType(string _type)
		{
			switch (_type.Trim().ToLower())
			{
				case "float": case "system.single": return typeof(float);
				case "double": case "system.double": return typeof(double);
				case "decimal": case "system.decimal": return typeof(decimal);
				case "sbyte": case "system.sbyte": return typeof(sbyte);
				case "byte": case "system.byte": return typeof(byte);
				case "short": case "system.int16": return typeof(short);
				case "ushort": case "system.uint16": return typeof(ushort);
				case "int": case "system.int32": return typeof(int);
				case "uint": case "system.uint32": return typeof(uint);
				case "long": case "system.int64": return typeof(long);
				case "ulong": case "system.uint64": return typeof(ulong);
				case "system.datetime": return typeof(DateTime);
			}
			return System.Type.GetType(_type);
		}

		private string ExtractText(string _src)
		{
			// Removes each "<...>" run that has at least one character and no inner angle
			// brackets; a lone "<" or an empty "<>" is left in place.
			return Regex.Replace(_src, @"\<[^\<\>]+\>", "", RegexOptions.Singleline);
		}

		/// <summary>
		/// Returns false when the trimmed, lowercased name is one of the 23 keys below, and true
		/// otherwise, including for null; callers treat true as "store as string".
		/// </summary>
		private bool NetTypeIs(string _type)
		{

			// The table is built only while ObjectTables.Table17 is null, and later calls reuse
			// it.
			if (ObjectTables.Table17 == null)
			{
				Hashtable ht = new Hashtable(46, 0.5f);
				ht.Add("system.single", 0);
				ht.Add("float", 1);
				ht.Add("double", 2);
				ht.Add("system.double", 3);
				ht.Add("decimal", 4);
				ht.Add("system.decimal", 5);
				ht.Add("sbyte", 6);
				ht.Add("byte", 7);
				ht.Add("system.sbyte", 8);
				ht.Add("system.byte", 9);
				ht.Add("short", 10);
				ht.Add("ushort", 11);
				ht.Add("int", 12);
				ht.Add("uint", 13);
				ht.Add("long", 14);
				ht.Add("ulong", 15);
				ht.Add("system.int16", 16);
				ht.Add("system.uint16", 17);
				ht.Add("system.int32", 18);
				ht.Add("system.uint32", 19);
				ht.Add("system.int64", 20);
				ht.Add("system.uint64", 21);
				ht.Add("system.datetime", 22);
				
				ObjectTables.Table17 = ht;
			}
			
			if (_type != null)
			{
				bool retVal = true;
				_type = _type.Trim().ToLower();
				object key = _type;
				// A missing key yields null, which matches no case and leaves retVal true.
				switch (ObjectTables.Table17[key])
				{
					case 0:
						{
							retVal = false;
							break;
						}
					case 1:
						{
							retVal = false;
							break;
						}
					case 2:
						{
							retVal = false;
							break;
						}
					case 3:
						{
							retVal = false;
							break;
						}
					case 4:
						{
							retVal = false;
							break;
						}
					case 5:
						{
							retVal = false;
							break;
						}
					case 6:
						{
							retVal = false;
							break;
						}
					case 7:
						{
							retVal = false;
							break;
						}
					case 8:
						{
							retVal = false;
							break;
						}
					case 9:
						{
							retVal = false;
							break;
						}
					case 10:
						{
							retVal = false;
							break;
						}
					case 11:
						{
							retVal = false;
							break;
						}
					case 12:
						{
							retVal = false;
							break;
						}
					case 13:
						{
							retVal = false;
							break;
						}
					case 14:
						{
							retVal = false;
							break;
						}
					case 15:
						{
							retVal = false;
							break;
						}
					case 16:
						{
							retVal = false;
							break;
						}
					case 17:
						{
							retVal = false;
							break;
						}
					case 18:
						{
							retVal = false;
							break;
						}
					case 19:
						{
							retVal = false;
							break;
						}
					case 20:
						{
							retVal = false;
							break;
						}
					case 21:
						{
							retVal = false;
							break;
						}
					case 22:
						{
							retVal = false;
							break;
						}
				}
				return retVal;

			}
			return true;
		}
		/// <summary>
		/// Defaults to true, so GenerateRows adds a string column for any visible grid column that
		/// is missing from the table.
		/// </summary>
		private bool autoAddCol = true;
		#endregion
	}
}
