namespace Enterprise.Statistics.Reports.Storage
{
    /// <summary>
    /// Represents interface for storing and retrieving report text.
    /// </summary>
    public interface IReportTextStorage
    {
        /// <summary>
        /// Gets the report text.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        string GetReportText(string reportId);

        /// <summary>
        /// Puts text.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <param name="text">The text.</param>
        void PutReportText(string reportId, string text);

        /// <summary>
        /// Deletes text associated with the specified report id.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        void DeleteReportText(string reportId);
    }
}
