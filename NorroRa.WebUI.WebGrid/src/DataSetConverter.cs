/*
 * Converts a bound data-source object into an ADO.NET DataSet or DataTable by reading its members
 * through reflection. RegisterKnownTypeNames lists the accepted type names, and ResolveDataSet
 * picks a strategy from fullName after assigning Source. Set-like sources are copied, and the
 * tables and relations from their export set are merged in. Table-like sources yield a stored
 * table, a table rebuilt from fields and rows, or a table from a nested data set resolved by a
 * second converter. The getters share storageProperty, so it only ever holds the property read by
 * the latest call.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;

internal class DataSetConverter : DataConverterBase
{
    /// <summary>
    /// Overwritten by each getter before use, so it never carries over between calls.
    /// </summary>
    private PropertyInfo storageProperty;
    /// <summary>
    /// Passed to GetExportDataSet when merging export tables.
    /// </summary>
    internal bool exportEnabled = true;

    public DataSetConverter()
    {
    }

    /// <summary>
    /// Each name added here needs a matching case in ResolveDataSet, or that source resolves to
    /// null.
    /// </summary>
    internal override void RegisterKnownTypeNames()
    {
        KnownTypeNames.Add("C1.Web.Data.C1DataSet");
        KnownTypeNames.Add("C1.Web.Data.C1WebDataSet");
        KnownTypeNames.Add("C1.Web.Data.Express.C1WebExpressTable");
        KnownTypeNames.Add("C1.Data.C1DataSet");
        KnownTypeNames.Add("C1.Data.C1DataTable");
        KnownTypeNames.Add("C1.Data.C1DataTableSource");
        KnownTypeNames.Add("C1.Data.C1DataView");
        KnownTypeNames.Add("C1.Data.Express.C1ExpressTable");
        KnownTypeNames.Add("C1.Data.Express.C1ExpressView");
    }

    /// <summary>
    /// Three names go to GetDataSet, one to GetStorageDataTable and five to GetDataTable. A null or
    /// unlisted fullName returns null.
    /// </summary>
    internal override object ResolveDataSet(object source)
    {
        Source = source;
        object o = null;
        string typeName = fullName;
        if (typeName == null)
        {
            return o;
        }
        switch (typeName)
        {
            case "C1.Web.Data.C1DataSet":
                o = GetDataSet();
                break;

            case "C1.Web.Data.C1WebDataSet":
                o = GetDataSet();
                break;

            case "C1.Web.Data.Express.C1WebExpressTable":
                o = GetDataTable();
                break;

            case "C1.Data.C1DataSet":
                o = GetDataSet();
                break;

            case "C1.Data.C1DataTable":
                o = GetStorageDataTable();
                break;

            case "C1.Data.C1DataTableSource":
                o = GetDataTable();
                break;

            case "C1.Data.C1DataView":
                o = GetDataTable();
                break;

            case "C1.Data.Express.C1ExpressTable":
                o = GetDataTable();
                break;

            case "C1.Data.Express.C1ExpressView":
                o = GetDataTable();
                break;
        }
        return o;
    }

    /// <summary>
    /// Reads StorageDataSet first. When it is null, the parameterless Fill method is invoked and
    /// the property is read again, which can still yield null.
    /// </summary>
    internal object GetStorageDataSet()
    {
        storageProperty = type.GetProperty("StorageDataSet", BindingFlags.Instance | BindingFlags.Public);
        object data = storageProperty.GetValue(dataSource, null);
        if (data != null)
        {
            return data;
        }
        this.type.GetMethod("Fill", new Type[0]).Invoke(this.dataSource, new object[0]);
        return storageProperty.GetValue(this.dataSource, null);
    }

    /// <summary>
    /// Tables are merged before relations because each rebuilt relation must point at columns of
    /// tables already in the result.
    /// </summary>
    private object GetDataSet()
    {
        object storageDataSet = this.GetStorageDataSet();
        DataSet result = null;
        if (storageDataSet != null)
        {
            DataSet set = (DataSet) storageDataSet;
            // Working on a copy keeps the merge from altering the source's own storage set.
            result = set.Copy();
            object exportDataSet = this.ExportDataSet(exportEnabled);
            if (exportDataSet != null)
            {
                DataSet exportSet = exportDataSet as DataSet;
                if (exportSet == null)
                {
                    return result;
                }

                foreach (DataTable table in exportSet.Tables)
                {
                    // A name clash keeps the storage table and skips the export one, so stored
                    // data wins.
                    if (result.Tables.Contains(table.TableName))
                    {
                        continue;
                    }
                    DataTable tableCopy = table.Copy();
                    ((Hashtable) tableCopy.ExtendedProperties)["IsTableView"] = true;
                    result.Tables.Add(tableCopy);
                }

                foreach (DataRelation relation in exportSet.Relations)
                {
                    if (result.Relations.Contains(relation.RelationName))
                    {
                        continue;
                    }
                    DataColumn[] parentColumns = new DataColumn[relation.ParentColumns.Length];
                    DataColumn[] childColumns = new DataColumn[relation.ChildColumns.Length];
                    // Relations must use columns from tables in the same DataSet, so parents and
                    // children are looked up by name in the result, not in the export set.
                    DataTable parentTable = result.Tables[relation.ParentTable.TableName];
                    DataTable childTable = result.Tables[relation.ChildTable.TableName];

                    int index = 0;
                    DataColumn[] columns = relation.ParentColumns;
                    for (int i = 0; i < columns.Length; i++)
                    {
                        parentColumns[index] = parentTable.Columns[columns[i].ColumnName];
                        index++;
                    }

                    index = 0;
                    columns = relation.ChildColumns;
                    for (int i = 0; i < columns.Length; i++)
                    {
                        childColumns[index] = childTable.Columns[columns[i].ColumnName];
                        index++;
                    }

                    DataRelation viewRelation = new DataRelation(relation.RelationName, parentColumns, childColumns);
                    ((Hashtable) viewRelation.ExtendedProperties)["IsViewRelation"] = true;
                    result.Relations.Add(viewRelation);
                }

                // The export set is disposed only after all its tables and relations have been
                // copied out.
                exportSet.Dispose();
                exportSet = null;
            }
        }
        return result;
    }

    internal object ExportDataSet(bool e)
    {
        object obj3;
        // The flag chooses which export overload argument is passed; the method must exist with
        // exactly one bool parameter.
        obj3 = this.type.GetMethod("GetExportDataSet", new Type[] { typeof(bool) }).Invoke(this.dataSource, new object[] { e });
        return obj3;
    }

    /// <summary>
    /// Lookup order is a stored table, then a table rebuilt from the DataTable property, then a
    /// table from the nested DataSet property.
    /// </summary>
    private object GetDataTable()
    {
        this.storageProperty = this.type.GetProperty("DataTable", BindingFlags.Instance | BindingFlags.Public);
        object obj2 = this.storageProperty.GetValue(this.dataSource, null);
        if (obj2 != null)
        {
            // The StorageDataTable property is taken from the declared type of DataTable, not from
            // the runtime object.
            object storageTable = this.storageProperty.PropertyType.GetProperty("StorageDataTable", BindingFlags.Instance | BindingFlags.Public).GetValue(obj2, null);
            if (storageTable != null)
            {
                return storageTable;
            }
            return this.CreateDataTable(obj2);
        }
        string str = "";
        try
        {
            // If reading TableViewName throws, the catch reads TableView instead.
            str = this.type.GetProperty("TableViewName").GetValue(this.dataSource, null).ToString();
        }
        catch
        {
            str = this.type.GetProperty("TableView").GetValue(this.dataSource, null).ToString();
        }
        object exportDataSet = this.type.GetProperty("DataSet").GetValue(this.dataSource, null);
        if (exportDataSet == null)
        {
            return null;
        }
        // A fresh converter keeps this instance's Source and storageProperty from being
        // overwritten by the nested resolve.
        DataSetConverter converter = new DataSetConverter();
        DataSet set = (DataSet) converter.ResolveDataSet(exportDataSet);
        if (set == null)
        {
            return null;
        }
        // An empty view name falls back to the first table. A name that is not found makes the
        // collection indexer return null.
        if (str != "")
        {
            return set.Tables[str];
        }
        return set.Tables[0];
    }

    private object GetStorageDataTable()
    {
        this.storageProperty = this.type.GetProperty("StorageDataTable", BindingFlags.Instance | BindingFlags.Public);
        return this.storageProperty.GetValue(this.dataSource, null);
    }

    /// <summary>
    /// The schema must exist before the rows, since rows are added by column position.
    /// </summary>
    private object CreateDataTable(object e)
    {
        DataTable table = this.BuildTableSchema(e);
        this.FillRows(e, table);
        return table;
    }

    /// <summary>
    /// Enumeration stops at the first null field as well as at the end. Primary-key columns are
    /// collected in field order, so key fields Id and Code, with Name between them, give PrimaryKey
    /// {Id, Code}.
    /// </summary>
    private DataTable BuildTableSchema(object e)
    {
        Type type = e.GetType();
        IEnumerator enumerator = ((IEnumerable) type.GetProperty("Fields").GetValue(e, null)).GetEnumerator();
        string tableName = type.GetProperty("Name").GetValue(e, null).ToString();
        DataTable table = new DataTable(tableName);
        ArrayList keyColumns = new ArrayList();
        while (enumerator.MoveNext() && enumerator.Current != null)
        {
            object field = enumerator.Current;
            Type fieldType = field.GetType();
            object schemaField = fieldType.GetProperty("SchemaField").GetValue(field, null);
            Type schemaType = schemaField.GetType();
            object dataType = fieldType.GetProperty("DataType").GetValue(field, null);
            // DataType may hold a Type itself; any other value contributes its runtime type
            // instead.
            Type columnType = dataType as Type ?? dataType.GetType();
            DataColumn dataColumn = table.Columns.Add(fieldType.GetProperty("Name").GetValue(field, null).ToString(), columnType);
            dataColumn.AllowDBNull = Convert.ToBoolean(schemaType.GetProperty("AllowDbNull").GetValue(schemaField, null));
            dataColumn.AutoIncrement = Convert.ToBoolean(schemaType.GetProperty("AutoIncrement").GetValue(schemaField, null));
            dataColumn.AutoIncrementSeed = Convert.ToInt64(schemaType.GetProperty("AutoIncrementSeed").GetValue(schemaField, null));
            dataColumn.AutoIncrementStep = Convert.ToInt64(schemaType.GetProperty("AutoIncrementStep").GetValue(schemaField, null));
            // A DataColumn does not accept a default value while AutoIncrement is set, so the
            // default is applied only to non-incrementing columns.
            if (!dataColumn.AutoIncrement)
            {
                dataColumn.DefaultValue = schemaType.GetProperty("DefaultValue").GetValue(schemaField, null);
            }
            // MaxLength is applied only to string columns.
            if (dataColumn.DataType == typeof(string))
            {
                dataColumn.MaxLength = Convert.ToInt32(schemaType.GetProperty("MaxLength").GetValue(schemaField, null));
            }
            dataColumn.ReadOnly = Convert.ToBoolean(schemaType.GetProperty("ReadOnly").GetValue(schemaField, null));
            dataColumn.Unique = Convert.ToBoolean(schemaType.GetProperty("Unique").GetValue(schemaField, null));
            if (schemaType.GetProperty("PrimaryKey").GetValue(schemaField, null).Equals(true))
            {
                keyColumns.Add(dataColumn);
            }
        }
        if (keyColumns.Count > 0)
        {
            DataColumn[] primaryKey = new DataColumn[keyColumns.Count];
            for (int i = 0; i < keyColumns.Count; i++)
            {
                primaryKey[i] = (DataColumn) keyColumns[i];
            }
            table.PrimaryKey = primaryKey;
        }
        return table;
    }

    /// <summary>
    /// Each row's ItemArray is added positionally, so its order must match the Fields order used in
    /// BuildTableSchema. Rows stop at the first null entry.
    /// </summary>
    private void FillRows(object e, DataTable o)
    {
        Type type = e.GetType();
        PropertyInfo property = type.GetProperty("Rows");
        IEnumerator enumerator = ((IEnumerable) property.GetValue(e, null)).GetEnumerator();
        while (enumerator.MoveNext() && enumerator.Current != null)
        {
            PropertyInfo itemArray = enumerator.Current.GetType().GetProperty("ItemArray");
            object[] values = (object[]) itemArray.GetValue(enumerator.Current, null);
            o.Rows.Add(values);
        }
    }
}
