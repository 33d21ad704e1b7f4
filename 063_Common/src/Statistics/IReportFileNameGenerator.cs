using System;

namespace Common.Statistics
{
    /// <summary>
    /// The file name a report is saved or attached under.
    /// </summary>
    public interface IReportFileNameGenerator
    {
        string GenerateReportFileName(string reportName, DateTimeOffset timeOfGeneration, string extension);
    }
}
