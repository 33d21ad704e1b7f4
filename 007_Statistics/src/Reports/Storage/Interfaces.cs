namespace Statistics.Reports.Storage {
	using Configuration.SecurityForExchange.Statistics;

	/// <summary>
	/// Provides interface for low-level storage operations
	/// </summary>
	public interface IRegistryStorage {
		/// <summary>
		/// Loads storage registration
		/// </summary>
		/// <returns>Storage registration</returns>
		StorageRegistry LoadRegistry();

		/// <summary>
		/// Saves storage registration
		/// </summary>
		/// <param name="registry">Storage registration</param>
		void SaveRegistry(StorageRegistry registry);
	}

	/// <summary>
	/// Provides interface for high-level storage operations
	/// </summary>
	public interface IReportStorage {
		/// <summary>
		/// Adds new report to storage
		/// </summary>
		/// <param name="report">Report data</param>
		/// <param name="detalization">Report detalization</param>
		/// <param name="length">Report time frame length</param>
		void Add(IReport report, ReportDetalization detalization, ReportTimeFrameLength length);
	}

	/// <summary>
	/// Provides interface for basic file operations
	/// </summary>
	public interface IFileOperations {
		/// <summary>
		/// Stores body in file
		/// </summary>
		/// <param name="fileName">File name</param>
		/// <param name="body">File body</param>
		void Store(string fileName, string body);

		/// <summary>
		/// Reads file body
		/// </summary>
		/// <param name="fileName">File name</param>
		/// <returns>File body</returns>
		string Read(string fileName);

		/// <summary>
		/// Deletes file
		/// </summary>
		/// <param name="fileName">File name</param>
		void Delete(string fileName);

		/// <summary>
		/// Gets whether file already exists
		/// </summary>
		/// <param name="fileName">File name</param>
		/// <returns>True if file already exists</returns>
		bool Exists(string fileName);
	}
}
