using System;
using Enterprise.Configuration.Subsets.Updates;

namespace Common.Dashboard
{
    /// <summary>
    /// The last update of one database: whether it succeeded, its result, when it ran, the issue
    /// date of the database and, for the antivirus database, its record count.
    /// </summary>
    public class DatabaseUpdateStatus
    {
        public DatabaseUpdateStatus()
        {
        }

        public DatabaseUpdateStatus(DatabaseType type, bool lastUpdateSucceeded, ResultCode? resultCode, DateTime? dateOfLastUpdate, DateTime? issueDate)
            : this(type, lastUpdateSucceeded, resultCode, dateOfLastUpdate, issueDate, null)
        {
        }

        public DatabaseUpdateStatus(DatabaseType type, bool lastUpdateSucceeded, ResultCode? resultCode, DateTime? dateOfLastUpdate, DateTime? issueDate, int? recordsCount)
        {
            Type = type;
            LastUpdateSucceeded = lastUpdateSucceeded;
            LastUpdateResultCode = resultCode;
            DateOfLastUpdate = dateOfLastUpdate;
            IssueDate = issueDate;
            RecordsCount = recordsCount;
        }

        public DatabaseType Type { get; set; }

        public bool LastUpdateSucceeded { get; set; }

        public ResultCode? LastUpdateResultCode { get; set; }

        public DateTime? DateOfLastUpdate { get; set; }

        public DateTime? IssueDate { get; set; }

        public int? RecordsCount { get; set; }
    }
}
