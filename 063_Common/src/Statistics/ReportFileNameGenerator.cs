using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Common.Statistics
{
    /// <summary>
    /// A report's file is named after the report and the time it was generated, e.g.
    /// "Daily 2024-03-05 14-15-00.html"; characters a file name may not hold become '_'.
    /// </summary>
    public sealed class ReportFileNameGenerator : IReportFileNameGenerator
    {
        public string GenerateReportFileName(string reportName, DateTimeOffset timeOfGeneration, string extension)
        {
            var name = reportName + " " + timeOfGeneration.ToString("yyyy-MM-dd HH-mm-ss", CultureInfo.InvariantCulture);
            return new string(name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray()) + extension;
        }
    }
}
