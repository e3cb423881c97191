using System.Data;
using System.Collections;
using System.Xml;

namespace NorroRa.WebUI.WebGrid
{
/// <summary>
/// ChildTableDataSource event arguments class.
/// </summary>
public class ChildTableDataSourceEventArgs : BaseEventArgs
{
    #region Constructor
    internal ChildTableDataSourceEventArgs(WebGridTable table, object dataSource, string parentConstraints, string customReqData)
    {
        this.table = table;
        _dataSource = dataSource;
        _parentConstraints = parentConstraints;
        customRequestData = customReqData;
    }
    #endregion

    #region Properties
    private WebGridTable table = null;
    private object _dataSource = null;
    private string _parentConstraints = null;
    private string customRequestData = null;
    /// <summary>
    /// Stays null until ParentKeyValues is first read, then is cached for later reads.
    /// </summary>
    private Hashtable _parentKeyValues = null;

    /// <summary>
    /// Return a reference to a table for which the data source is beeing requested.
    /// </summary>
    public WebGridTable Table
    {
        get
        {
            return table;
        }
    }

    /// <summary>
    /// Return the DataSource property object.
    /// Could be DataTable, DataSet, or IEnumerable.
    /// </summary>
    public object DataSource
    {
        get
        {
            return _dataSource;
        }
    }

    /// <summary>
    /// Return constraints of the parent table, necessary for the requested data from datasource.
    /// </summary>
    public string ParentConstraints
    {
        get
        {
            return _parentConstraints;
        }
    }

    /// <summary>
    /// Return custom data stored in el.CustomRequestData.
    /// </summary>
    public string CustomRequestData
    {
        get
        {
            return customRequestData;
        }
    }

    /// <summary>
    /// Key-value pairs of the Master/Detail relation. Key = Field name of master table, 
    /// Value = value of the relationship field specified in the ParentConstraints.
    /// </summary>
    public Hashtable ParentKeyValues
    {
        get
        {
            // Parsed once on first access; later reads return the same table, including any
            // entries callers added.
            if (_parentKeyValues == null)
            {
                ChildTableDataSourceEventArgs e = this;
                XmlDocument doc;
                string sVal;
        
                e._parentKeyValues = new Hashtable();

                doc = new XmlDocument();
                // A null resolver stops the parser from loading external entities or DTDs named in
                // the constraints text.
                doc.XmlResolver = null;
                sVal = ParentConstraints;
                // ParentConstraints must be well-formed XML; null or malformed text throws here,
                // and because the table was already assigned, the next read returns it empty.
                doc.LoadXml(sVal);
        
                XmlElement xe = doc.DocumentElement;                

                foreach (XmlNode sib in xe.ChildNodes)
                {
                    // Each child element needs a "name" attribute, else this throws; a repeated
                    // name throws ArgumentException from Hashtable.Add.
                    _parentKeyValues.Add(sib.Attributes.GetNamedItem("name").Value, sib.InnerText);
                }
            }
            return _parentKeyValues;
        }
    }
    #endregion
}
}
