/*
 * Turns an antivirus update issue date into a numeric version. The version is the year offset from
 * 2000, then month, day, hour and minute, each as two digits, parsed as a UInt32.
 */
namespace Enterprise.Scanning.Antivirus.Processor
{
    #region Using Directives

    using Common;
    using System;

    #endregion

    public class VersionCalculator
    {
        #region Constants

        private const int MinumumSupportedYear = 2000;

        #endregion

        #region Factories

        public static UInt32 CalculateVersion(DateTime? baseIssueDate)
        {
            if (baseIssueDate == null)
            {
                // A missing issue date gives version 1.
                return 1;
            }
            else
            {
                Guard.CheckTrue(baseIssueDate.Value.Kind == DateTimeKind.Utc, "baseIssueDate is expected to have UTC kind.");

                DateTime issueDate = baseIssueDate.Value;

                if (issueDate.Year < MinumumSupportedYear)
                {
                    throw new ArgumentOutOfRangeException("baseIssueDate");
                }

                // For example, 2023-05-07 14:09 UTC gives "2305071409", which parses to
                // 2305071409, and 2000-01-01 00:00 gives 1010000 once the leading zeros are
                // dropped. From 2043 on, the string exceeds the UInt32 range and Parse throws
                // OverflowException.
                string version = string.Format(
                    "{0:D2}{1:D2}{2:D2}{3:D2}{4:D2}",
                    issueDate.Year - MinumumSupportedYear,
                    issueDate.Month,
                    issueDate.Day,
                    issueDate.Hour,
                    issueDate.Minute);
                return UInt32.Parse(version);
            }
        }

        #endregion
    }
}
