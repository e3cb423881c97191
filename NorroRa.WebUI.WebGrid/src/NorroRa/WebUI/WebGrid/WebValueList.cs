using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Represents a cell-value to text translator.
	/// </summary>
	[Serializable()]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	[Description("")]
	public class WebValueList: NamedObjectBase, ISerializable
	{
		const System.Object	defValue=null;
		const string		strDefDataMember="";
		const string		strdefDataTextField="";
		const string		strDefDataValueField="";
		const string		strDefPrompt="";
		internal WebGrid OwnerGrid;
		private System.Web.Caching.CacheItemRemovedCallback cacheItemRemovedCallback=null;
		internal WebGridColumn BoundColumn=null;
		internal System.Object SourceData=null;
		internal string DataMemberName="";
		internal string DataTextFieldName="";
		internal string DataValueFieldName="";
		internal WebGridFormatStyle StyleValue=null;
		internal string PromptText="";
		internal object FallbackValue=null;
		internal string TextTemplate="";
		private string dataSourceTypeName="";
		internal string cacheIdentifier="";

		/// <summary>
		/// Initializes a new instance of the WebValueList class.
		/// </summary>
		public WebValueList()
		{
		}

		/// <summary>
		/// Gets the WebGridColumn object which the WebValueList object assigned to.
		/// </summary>
		[NotifyParentProperty(true)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(defValue)]
		[Description("Gets the WebGridColumn object which the WebValueList object assigned to.")]
		public WebGridColumn Column
		{
			get
			{
				if (BoundColumn==null)
					BoundColumn=new WebGridColumn();
				return BoundColumn;
			}
		}


		/// <summary>
		/// Gets or sets the DataSource to be used to translate cell's text.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(defValue)]
		[Description("Gets or sets the DataSource to be used to translate cell's text.")]
		public object DataSource
		{
			get
			{
				// With auto caching on, every read replaces SourceData with whatever the cache or
				// session holds, which may be null even after a setter call. Hashtable sources are
				// exempt and keep the assigned value.
				if (OwnerGrid.AllowAutoDataCaching)
					if ((dataSourceTypeName != "System.Collections.Hashtable"))
						SourceData = GetCachedDataSource();
				return SourceData;
			}
			set
			{
				dataSourceTypeName = value is Hashtable ? "System.Collections.Hashtable" : (value == null ? "" : value.GetType().FullName);
				SourceData = value is Hashtable ? BuildKeyValueTable((Hashtable)value) : value;
			}
		}

		/// <summary>
		/// Turns a Hashtable into a two-column string table, where each key goes to TextField and
		/// its value to ValueField. Row order follows the Hashtable's enumeration order.
		/// </summary>
		internal System.Data.DataTable BuildKeyValueTable(Hashtable keyValues)
		{
			System.Data.DataTable dt=new System.Data.DataTable();
			dt.Columns.Add(new System.Data.DataColumn("TextField", System.Type.GetType("System.String")));
			dt.Columns.Add(new System.Data.DataColumn("ValueField", System.Type.GetType("System.String")));
			foreach (string str in keyValues.Keys)
				dt.Rows.Add(new object[2]{str, keyValues[str]});
			return dt;
		}

		/// <summary>
		/// Specifies the data member if the assigned DataSource contains multiple DataTable objects.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(strDefDataMember)]
		[Description("Specifies the data member if the assigned DataSource contains multiple DataTable objects.")]
		public string DataMember
		{
			get {return DataMemberName;}
			set {DataMemberName=value;}
		}

		/// <summary>
		/// Specifies the ID of the data source control that fills the value list.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Description("Specifies the ID of the data source control that fills the value list.")]
		public string DataSourceID { get; set; } = "";

		/// <summary>
		/// Specifies whether a cell may hold several values of the list.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Description("Specifies whether a cell may hold several values of the list.")]
		public bool EnableMultipleValues { get; set; }

		/// <summary>
		/// Specifies the text that separates multiple values in a cell.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(",")]
		[Description("Specifies the text that separates multiple values in a cell.")]
		public string MultipleValuesSeparator { get; set; } = ",";

		/// <summary>
		/// Specifies the data field which its value will be used to translate cell's value.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(strdefDataTextField)]
		[Description("Specifies the data field which its value will be used to translate cell's value.")]
		public string DataTextField
		{
			get {return DataTextFieldName;}
			set {DataTextFieldName=value;}
		}

		/// <summary>
		/// Specifies the data field that used to match its value against cell's text.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(strDefDataValueField)]
		[Description("Specifies the data field that used to match its value against cell's text.")]
		public string DataValueField
		{
			get {return DataValueFieldName;}
			set {DataValueFieldName=value;}
		}

		/// <summary>
		/// The style applied to the WebValueList's Edit object.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(defValue)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Description("The style applied to the WebValueList's Edit object.")]
		public WebGridFormatStyle Style
		{
			get
			{ 
				if (StyleValue==null)
					StyleValue=new WebGridFormatStyle();
				return StyleValue;
			}
			set {StyleValue=value;}
		}

		/// <summary>
		/// Gets or sets a value indicating the prompt that appears when the end-user switches a cell to edit mode.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(strDefPrompt)]
		[Description("")]
		public string Prompt
		{
			get {return PromptText;}
			set {PromptText=value;}
		}

		/// <summary>
		/// Gets the cache-id
		/// </summary>
		internal string CacheIdentifier
		{
			get
			{
				if (this.cacheIdentifier != String.Empty)
				{
					return this.cacheIdentifier;
				}
				else
				{
					// The key joins grid client id, page path, session id, table name and column
					// name, so each user, page and column gets its own entry. It is computed once
					// and then reused for the lifetime of this object.
					this.cacheIdentifier = "_" + OwnerGrid.ClientID + @"_" + OwnerGrid.Page.Request.CurrentExecutionFilePath + "_" + OwnerGrid.Page.Session.SessionID + "_" + this.Column.Table.Name + "_" + this.Column.Name;
				}
				return this.cacheIdentifier; 
			}
		}

		internal CacheStorage StorageLocation
		{
			get {return OwnerGrid.DataCacheStorage;}
		}

		internal System.Web.UI.Page OwnerPage
		{
			get {return OwnerGrid.Page;}
		}
		
		internal string GetDisplayText(object value)
		{
			
			System.Data.DataTable dt=null;
			if (DataSource!=null)
			{
				// Empty field names fall back to the column names created by BuildKeyValueTable,
				// so a table built from a Hashtable works without further settings. This writes
				// the defaults back into the properties.
				if (DataValueField=="")
					this.DataValueField = "ValueField";
				if (DataTextField == "")
					this.DataTextField = "TextField";

				// cAlt decides whether the lookup value is quoted in the filter: quoted for
				// Hashtable sources and for string or DateTime columns, bare otherwise.
				string s1 = "", cAlt = "'";
				if (dataSourceTypeName == "System.Collections.Hashtable") cAlt = "'";
				else cAlt = " ";
				// BoundColumn is read directly, so it must be set before this runs.
				if (BoundColumn.DataType == "System.String"  || BoundColumn.DataType == "System.DateTime")
					cAlt = "'";
				if (value != null && !(value is System.DBNull))
				{
					if (DataSource is System.Data.DataSet)
					{
						System.Data.DataSet ds = (System.Data.DataSet)DataSource;
						if (ds.Tables.Count>0)
						{
							if (DataMember != "" && DataMember != null)
								dt = ds.Tables[DataMember];
							else
							{
								// Reached only when DataMember is empty, so this always picks the
								// first table.
								if (DataMemberName=="")
									dt = ((System.Data.DataSet)DataSource).Tables[0];
								else dt=((System.Data.DataSet)DataSource).Tables[DataMemberName];
							}
						}
					}
					else if (SourceData is System.Data.DataView)
					{
						dt=(((System.Data.DataView)DataSource).Table);
					}
					else if (SourceData is System.Data.DataTable)
						dt=((System.Data.DataTable)SourceData);
					else
					{
						if (SourceData == null)
							throw new Exception("No datasource specified.");
						s1=SourceData.GetType().Namespace;
						// Only types whose namespace contains "C1" are handed to DataSetConverter;
						// any other unknown type throws. If the converter returns neither a table
						// nor a data set, dt stays null.
						if (s1.IndexOf("C1")>=0)
						{
							object co=null;
							DataSetConverter h=new DataSetConverter();
							co = h.ResolveDataSet(SourceData);
							
							if (co is System.Data.DataTable)
								dt = (System.Data.DataTable)co;
							else
							{
								if (co is System.Data.DataSet)
								{
									if (DataMember != "" && DataMember != null)
										dt = ((System.Data.DataSet)co).Tables[DataMember];
									else
										dt = ((System.Data.DataSet)co).Tables[0];
								}
							}

						}
						else
							throw new Exception("Unsupported datasource !");
					}
				}
				else
					return value == null ? "" : value.ToString();

				// Builds a Select filter of the form "[ValueField] = 'x'" when cAlt is a quote,
				// doubling any embedded quote so the value stays one literal; otherwise the value
				// is inserted unquoted, so it must be a valid numeric literal. Only the first
				// matching row is used; with no match the raw value is returned.
				System.Data.DataRow[] drs1 = dt.Select("[" + DataValueField + "] = " + (cAlt=="'"?"'"+value.ToString().Replace("'", "''")+"'" : value.ToString()));	
				if (drs1.Length>0)
					return drs1[0][DataTextField].ToString();
				else
					return value.ToString();
			}
			else
				return value.ToString();
		}

		/// <summary>
		/// Determines whether the data source is stored in the cache storage.
		/// </summary>
		/// <returns>True if the data source is stored in the cache storage; otherwise, False.</returns>
		public bool IsDataCached()
		{
			// Any storage setting other than Cache uses the session.
			switch (StorageLocation)
			{
				case CacheStorage.Cache: 
					if (OwnerPage.Cache.Get(this.CacheIdentifier) != null)
						return true;
					break;
				default:
					if (OwnerPage.Session[this.CacheIdentifier] != null)
						return true;
					break;
			}
			return false;
		}

		internal object GetCachedData()
		{
			switch (StorageLocation)
			{
				case CacheStorage.Cache: 
					if ((OwnerPage.Cache.Get(this.CacheIdentifier)!=null))
						return OwnerPage.Cache.Get(this.CacheIdentifier);
					break;
				default:
					if (OwnerPage.Session[this.CacheIdentifier]!=null)
						return OwnerPage.Session[this.CacheIdentifier];
					break;
			}
			return  null;
		}

		/// <summary>
		/// Clears data in cache
		/// </summary>
		public void ClearCachedDataSource()
		{
			// Failures during removal, for example when no session is available, are swallowed.
			try
			{
				switch (StorageLocation)
				{
					case CacheStorage.Cache: 
						OwnerPage.Cache.Remove(this.CacheIdentifier);
						break;
					
					default:
						OwnerPage.Session.Remove(this.CacheIdentifier);
						break;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Assigns the <paramref name="dataSource"/> to WebValueList object as data source along with its text and value fields.
		/// </summary>
		public void SetDataSource(object dataSource, string dataTextField, string dataValueField)
		{
			// An already cached source wins over the new one, but the field names are always
			// replaced.
			if (dataSource != null && !IsDataCached())
			{
				this.DataSource = dataSource;
			}
			this.DataTextField = dataTextField;
			this.DataValueField = dataValueField;
		}

		/// <summary>
		/// Gets the data source from cache storage.
		/// </summary>
		public object GetCachedDataSource()
		{
			return this.GetCachedData();
		}

		internal void OnCacheItemRemoved(string key, object value, System.Web.Caching.CacheItemRemovedReason reason)
		{
			// Assigning to the parameter has no effect outside this method.
			value=null;
		}

		/// <summary>
		/// Converts the value of a WebValueList object to its equivalent string representation.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		/// <summary>
		/// Resets the WebValueList instance to initial state.
		/// </summary>
		public void Reset()
		{
			if (BoundColumn!=null)
				Column.Reset();
			SourceData=null;
			this.DataMemberName="";
			this.DataTextFieldName="";
			this.DataValueFieldName="";
			if (StyleValue!=null)
				this.Style.Reset();
			this.PromptText="";
		}

		/// <summary>
		/// Clones the WebValueList instance.
		/// </summary>
		public void Clone()
		{
			// The copy is discarded and nothing is returned.
			WebValueList w=new WebValueList();
			w.CopyFrom(this);
		}

		/// <summary>
		/// Allow copying values of the WebValueList. Called by Clone method.
		/// </summary>
		/// <param name="objSource"></param>
		public void CopyFrom(WebValueList objSource)
		{
			// The column is shared by reference, not copied.
			if (objSource.BoundColumn != null)
				BoundColumn=objSource.BoundColumn;
			// Reading DataSource on the source may pull from the cache when auto caching is on.
			SourceData=objSource.DataSource;
			this.DataMemberName=objSource.DataMember;
			this.DataTextFieldName=objSource.DataTextField;
			this.DataValueFieldName=objSource.DataValueField;
			this.DataSourceID=objSource.DataSourceID;
			this.EnableMultipleValues=objSource.EnableMultipleValues;
			this.MultipleValuesSeparator=objSource.MultipleValuesSeparator;
			if (objSource.StyleValue != null)
				this.Style.CopyFrom(objSource.Style);
			this.PromptText = objSource.Prompt;
		}

		/// <summary>
		/// Allow copying serializable values from a source value-list-object. Called by FromWireup and CopyTo methods.
		/// </summary>
		/// <param name="objSource"></param>
		public void CopyFromSerializable(WebValueList objSource)
		{
			// Unlike CopyFrom, empty or null values leave this instance's settings unchanged.
			if (objSource.DataSource != null)
				this.SourceData = objSource.DataSource;
			if (objSource.DataMember != "")
				this.DataMemberName = objSource.DataMember;
			if (objSource.DataTextField != "")
				this.DataTextFieldName = objSource.DataTextField;
			if (objSource.DataValueField != "")
				this.DataValueFieldName = objSource.DataValueField;
			if (objSource.Prompt != "")
				this.PromptText = objSource.Prompt;
		}

		/// <summary>
		/// Allow writing values of the WebValueList to a stream (Serialized object).
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Only non-default settings are written. The column and the data source are never
			// serialized.
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			if (HasDataMember())
				info.AddValue("DataMember", this.DataMember);
			if (HasDataTextField())
				info.AddValue("DataTextField", this.DataTextField);
			if (HasDataValueField())
				info.AddValue("DataValueField", this.DataValueField);
			if (HasStyle())
				info.AddValue("Style", this.Style);
			if (HasPrompt())
				info.AddValue("Prompt", this.Prompt);
		}

		/// <summary>
		/// Unknown entry names are ignored. The setters run, so the order of entries does not
		/// matter.
		/// </summary>
		protected WebValueList(SerializationInfo info, StreamingContext context)
		{			
			SerializationInfoEnumerator enmr=info.GetEnumerator();
			
			while (enmr.MoveNext())
			{
				SerializationEntry entr=enmr.Current;
				switch (entr.Name)
				{
					case "Column":
						this.BoundColumn = (WebGridColumn)entr.Value;
						break;
					case "DataSource":
						this.DataSource= entr.Value;
						break;
					case "DataMember":
						this.DataMember = (string)entr.Value;
						break;
					case "DataTextField":
						this.DataTextField = (string)entr.Value;
						break;
					case "DataValueField":
						this.DataValueField = (string)entr.Value;
						break;
					case "Style":
						this.Style=(WebGridFormatStyle)entr.Value;
						break;
					case "Prompt":
						this.Prompt=(string)entr.Value;
						break;
				}

			}
		}

		internal bool ShouldSerialize()
		{
			if (HasColumnSettings())
				return true;
			if (HasDataSource())
				return true;
			if (HasDataMember())
				return true;
			if (HasDataTextField())
				return true;
			if (HasDataValueField())
				return true;
			if (HasStyle())
				return true;
			if (HasPrompt())
				return true;
			return false;
		}

		protected bool HasColumnSettings()
		{
			// Reading Column creates an empty column when none is set, so the null check always
			// passes.
			return ( Column!=null && Column.isPropModified());
		}
		
		protected bool HasDataSource()
		{
			return DataSource!=null;
		}
		
		protected bool HasDataMember()
		{
			return DataMember!="";
		}
		
		protected bool HasDataTextField()
		{
			return DataTextField!="";
		}
		
		protected bool HasDataValueField()
		{
			return DataValueField!="";
		}
		
		protected bool HasStyle()
		{
			// Reading Style creates a default style when none is set.
			return ( (Style!=null) && Style.HasStyle());
		}
		
		protected bool HasPrompt()
		{
			return Prompt!="";
		}
	}
}
