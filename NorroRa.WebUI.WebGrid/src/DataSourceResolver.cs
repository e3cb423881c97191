/*
 * Checks a candidate data source by the full name of its runtime type against KnownTypeNames,
 * which each subclass fills in RegisterKnownTypeNames during base construction. The Source setter
 * clears the stored object, name and type on null, and throws ArgumentException for unregistered
 * types.
 */
using System;
using System.Collections.Specialized;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;

	internal abstract class DataConverterBase
	{	
		internal StringCollection KnownTypeNames;
		protected object dataSource;
		protected string fullName;
		protected Type type;

		internal abstract object ResolveDataSet(object inObject);
		internal abstract void RegisterKnownTypeNames();

		internal DataConverterBase() 
		{
			KnownTypeNames = new StringCollection();
			RegisterKnownTypeNames();
		}
		internal virtual object Source
		{
			get 
			{
				return dataSource;
			}
			set
			{
				if (value == null)
				{
					dataSource = null;
					fullName = null;
					type = null;
				}
				else
				{
					if (checkIsValidDataSource(value))
					{
						dataSource = value;
						fullName = dataSource.GetType().FullName;
						type = dataSource.GetType();
					}
					else
						throw new ArgumentException("DataSource type is invalid !");
				}
			}
		}

		internal virtual bool checkIsValidDataSource()
		{
			return KnownTypeNames.Contains(fullName);
		}

		internal virtual bool checkIsValidDataSource(object inVal)
		{
			bool isValid;
			// fullName is used as scratch space here and is reset to null before returning.
			fullName = inVal.GetType().FullName;
			isValid = KnownTypeNames.Contains(fullName);
			fullName = null;
			return isValid;
		}
	}
