namespace Common.Statistics
{
    /// <summary>
    /// The stored reports, by id: their bodies, and removal.
    /// </summary>
    public interface IReportBrowser
    {
        string GetReportBody(string reportId);

        void Remove(string reportId);
    }
}
