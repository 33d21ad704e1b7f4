/*
 * Immutable IReport implementation that keeps the values passed to its constructor and returns
 * them unchanged from its properties.
 */
using Configuration.SecurityForExchange.Statistics;

using Enterprise.Common;
using Enterprise.Statistics;

using System;

namespace Statistics.Reports
{
    public class Report : IReport
    {
        /// <summary>
        /// Guard.GetNotNull rejects a null name or body when the object is constructed. The type,
        /// time frame and generation time are stored exactly as given.
        /// </summary>
        public Report(string name, ReportType type, TimeFrame timeFrame, string body, DateTimeOffset timeOfGeneration)
        {
            _name = Guard.GetNotNull(name, "name");
            _type = type;
            _timeFrame = timeFrame;
            _body = Guard.GetNotNull(body, "body");
            _timeOfGeneration = timeOfGeneration;
        }

        public string Name
        {
            get { return _name; }
        }

        public ReportType Type
        {
            get { return _type; }
        }

        public TimeFrame TimeFrame
        {
            get { return _timeFrame; }
        }

        public DateTimeOffset TimeOfGeneration
        {
            get { return _timeOfGeneration; }
        }

        public string Body
        {
            get { return _body; }
        }

        private readonly string _name;
        private readonly ReportType _type;
        private readonly TimeFrame _timeFrame;
        private readonly DateTimeOffset _timeOfGeneration;
        private readonly string _body;
    }
}
