/// <summary>
/// Holds connection, command, source, table, filter and source-type values, each defaulting to
/// empty or zero.
/// </summary>
internal class ConnectionSettings
{
    internal string ConnectionString = "";
    internal string ProviderName = "";
    internal string CommandText = "";
    internal string SourceName = "";
    internal string TableName = "";
    internal int SourceType = 0;
    internal string Filter = "";

    public ConnectionSettings()
    {
    }
}
