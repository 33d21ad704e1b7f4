using System;
using Configuration.SecurityForExchange.Statistics;

namespace Common.Statistics
{
    /// <summary>
    /// One report to build now: what the console's report page asks the service for.
    /// </summary>
    [Serializable]
    public class QuickReportSettings
    {
        public string Name { get; set; }

        public ReportType Type { get; set; }

        public ReportDetalization Detalization { get; set; }

        private DateTime _timeFrameStart;

        /// <summary>
        /// The start of the period, a wall-clock time of kind Unspecified read as UTC: the kind the
        /// console gives (UTC) is not kept, as a date crossing COM keeps none.
        /// </summary>
        public DateTime TimeFrameStart
        {
            get { return _timeFrameStart; }
            set { _timeFrameStart = DateTime.SpecifyKind(value, DateTimeKind.Unspecified); }
        }

        public ReportTimeFrameLength TimeFrameLength { get; set; }

        public bool SendToAdministrator { get; set; }

        public bool SendToCustomNotificationList { get; set; }

        public string CustomNotificationList { get; set; }
    }
}
