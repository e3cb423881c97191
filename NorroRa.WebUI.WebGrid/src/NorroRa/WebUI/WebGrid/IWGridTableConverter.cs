namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Converts a WebGridTable into another kind of table (see WGridTableConvertManager).
	/// </summary>
	public interface IWGridTableConverter
	{
		/// <summary>
		/// The WebGridTable to convert from.
		/// </summary>
		WebGridTable DataSource { get; set; }

		/// <summary>
		/// The object to convert into.
		/// </summary>
		object DataTarget { get; set; }

		/// <summary>
		/// Whether missing target columns are added while rows are generated.
		/// </summary>
		bool AutoAddColumn { get; set; }

		/// <summary>
		/// Performs the conversion and returns the converted object.
		/// </summary>
		object Convert(bool convertAllTypeToString);
	}
}
