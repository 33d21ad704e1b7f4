/*
 * Builds a report for one registered statistics request. Build turns the reference point into a
 * TimeFrame and asks the statistics provider for that frame's XML data. It runs that data through
 * the configured XSL transformer, supplying named parameters and extension objects, and wraps the
 * resulting text in a Report. Every collaborator comes from the single ReportTemplateArguments
 * object given to the constructor. Two static tables set the frame length and the sampling step
 * for each report length.
 */
using Common;
using Configuration.SecurityForExchange.Statistics;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Statistics;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using System.Xml.Xsl;

namespace Statistics.Reports
{
    public class ReportTemplate : IReportTemplate
    {
        public ReportTemplate(ReportTemplateArguments reportTemplateArguments)
        {
            AdvancedGuard.CheckValuesNotNull(reportTemplateArguments);

            _reportTemplateArguments = reportTemplateArguments;
        }

        public IReport Build(string name, DateTimeOffset referencePoint, TimeFrameResolutionDirection direction, ReportDetalization detalization, ReportTimeFrameLength timeFrameLength)
        {
            TimeFrame timeFrame = GenerateTimeFrame(referencePoint, direction, detalization, timeFrameLength);

            // If the provider returns null, the query yields an empty XDocument, so the
            // transformation still runs and a report is produced.
            XDocument statisticalDataSet = Query(timeFrame);

            // The current UTC time is read once and used both as the report's generation time and
            // in the XSLT parameters, so the two always show the same moment.
            DateTime currentUtcTime = _reportTemplateArguments.CurrentTimeProvider.GetCurrentUtcTime();
            string transformedDataSet = _reportTemplateArguments.XslTransformer.Transform(statisticalDataSet, ConstructXsltArguments(name, timeFrame, currentUtcTime, timeFrameLength));

            Report report = new Report(name, _reportTemplateArguments.Type, timeFrame, transformedDataSet, currentUtcTime);

            return report;
        }

        /// <summary>
        /// Frame length for each report length type. A month is a fixed 30 days rather than a
        /// calendar month. A length type with no entry makes the lookup throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<ReportTimeFrameLength, TimeSpan> LengthLookup = new Dictionary<ReportTimeFrameLength, TimeSpan>
        {
            { ReportTimeFrameLength.Day, TimeSpan.FromDays(1) },
            { ReportTimeFrameLength.Week, TimeSpan.FromDays(7) },
            { ReportTimeFrameLength.Month, TimeSpan.FromDays(30) },   // days in month
        };

        /// <summary>
        /// Sampling step for detailed reports. A day is split into 24 one-hour slots, a week into
        /// 28 six-hour slots and a month into 30 one-day slots.
        /// </summary>
        private static readonly Dictionary<ReportTimeFrameLength, TimeSpan> QuantumLookup = new Dictionary<ReportTimeFrameLength, TimeSpan>
        {
            { ReportTimeFrameLength.Day, TimeSpan.FromHours(1) },
            { ReportTimeFrameLength.Week, TimeSpan.FromHours(6) },
            { ReportTimeFrameLength.Month, TimeSpan.FromDays(1) },
        };

        /// <summary>
        /// Example: a reference point at 15:40, Backward, Standard, Week. The time is cut back to
        /// 00:00 of that day, the length and the quantum are both 7 days, and the frame runs from
        /// seven days before that midnight up to that midnight as a single slot.
        /// </summary>
        private static TimeFrame GenerateTimeFrame(DateTimeOffset referencePoint, TimeFrameResolutionDirection direction, ReportDetalization detalization, ReportTimeFrameLength timeFrameLength)
        {
            // Subtracting TimeOfDay keeps the original offset, so the frame starts at midnight in
            // the reference point's own offset. That is UTC midnight only when the offset is zero.
            var utcDayBeginningReferencePoint = GetDatePartOfDateTimeOffset(referencePoint); // Get the date without time portion. Drop hours, mins, seconds

            TimeSpan length = LengthLookup[timeFrameLength];

            // Detailed takes the quantum from the per-length table. Standard uses the whole length
            // as the quantum, which leaves one slot. Any other value throws ArgumentException.
            TimeSpan quantum = BinaryEnumSwitch(
                detalization,
                ReportDetalization.Detailed,
                () => QuantumLookup[timeFrameLength],
                ReportDetalization.Standard,
                () => length);

            // Backward makes the frame end at that midnight, and Forward makes it start there. Any
            // other direction throws.
            return BinaryEnumSwitch(
                direction,
                TimeFrameResolutionDirection.Backward,
                () => new TimeFrame(utcDayBeginningReferencePoint.Subtract(length), utcDayBeginningReferencePoint, quantum),
                TimeFrameResolutionDirection.Forward,
                () => new TimeFrame(utcDayBeginningReferencePoint, utcDayBeginningReferencePoint.Add(length), quantum));
        }

        private static DateTimeOffset GetDatePartOfDateTimeOffset(DateTimeOffset datTimeOffset)
        {
            return datTimeOffset - datTimeOffset.TimeOfDay;
        }

        /// <summary>
        /// The stylesheet looks up these extension objects and parameters by name, so the names
        /// must match the XSLT. Every parameter is in the empty namespace.
        /// </summary>
        private XsltArgumentList ConstructXsltArguments(string name, TimeFrame timeFrame, DateTimeOffset timeOfGeneration, ReportTimeFrameLength timeFrameLength)
        {
            XsltArgumentList argumentList = new XsltArgumentList();
            // The formatter uses the machine's local time zone, so the rendered times depend on
            // where the report is built.
            var dateFormatter = new TimeFrameFormatter(timeOfGeneration, timeFrameLength, _reportTemplateArguments.RegionalSettingsProvider, TimeZoneInfo.Local, _reportTemplateArguments.ResourceProvider);
            argumentList.AddExtensionObject("resourceManager", _reportTemplateArguments.ResourceProvider);
            argumentList.AddExtensionObject("dateFormatter", dateFormatter);
            argumentList.AddParam("name", string.Empty, name);
            // The time-frame text is built from the frame's start and the length type only.
            argumentList.AddParam("timeFrame", string.Empty, dateFormatter.GetTimeFrame(timeFrame));
            argumentList.AddParam("serverName", string.Empty, GetReportingServerName());
            // The generation time is formatted with the regional settings provider, not the
            // thread's culture.
            argumentList.AddParam("timeOfGeneration", string.Empty, timeOfGeneration.ToString(_reportTemplateArguments.RegionalSettingsProvider));
            argumentList.AddParam("reportCaption", string.Empty, GetReportCaption(_reportTemplateArguments.Type));

            return argumentList;
        }

        private string GetReportCaption(ReportType type)
        {
            var resourceProvider = _reportTemplateArguments.ResourceProvider;
            // The dictionary is rebuilt on every call, and all three captions are fetched from the
            // resource provider each time.
            var reportCaptions = new Dictionary<ReportType, string>
                                 {
                                     { ReportType.AntivirusForMailbox, resourceProvider.GetString_Antivirus_MailboxReportCaption() },
                                     { ReportType.AntivirusForTransport, resourceProvider.GetString_Antivirus_TransportReportCaption() },
                                     { ReportType.Antispam, resourceProvider.GetString_Antispam_ReportCaption() },
                                 };

            // A report type with no caption entry fails here with the type named in the message.
            Guard.CheckTrue(reportCaptions.ContainsKey(type), "No Report caption is registered for ReportType "+type);

            return reportCaptions[type];
        }

        /// <summary>
        /// Only mailbox antivirus reports depend on the Exchange setup: stand-alone uses the host
        /// name, a Windows cluster uses the virtual server name, and a DAG uses the DAG cluster
        /// name. Any other report type gets the host name.
        /// </summary>
        private string GetReportingServerName()
        {
            var serverEnvironment = _reportTemplateArguments.ExchangeServerEnvironment;
            if (_reportTemplateArguments.Type == ReportType.AntivirusForMailbox)
            {
                switch (serverEnvironment.MailboxConfigurationType)
                {
                    case MailboxConfigurationType.StandAlone:
                        return serverEnvironment.ServerHostName;
                    case MailboxConfigurationType.WindowsClusteredConfiguration:
                        return serverEnvironment.VirtualServerName;
                    case MailboxConfigurationType.DagConfiguration:
                        return serverEnvironment.DagClusterInformation.Name;
                    default:
                        // A mailbox configuration type outside the three known ones stops the
                        // report with InvalidOperationException.
                        throw new InvalidOperationException("exchangeServerEnvironment returned unknown MailboxConfigurationType "+serverEnvironment.MailboxConfigurationType);
                }
            }
            return serverEnvironment.ServerHostName;
        }

        private XDocument Query(TimeFrame timeFrame)
        {
            // The data is requested by the id of the configured request for exactly the computed
            // frame.
            string reportStatisticalData = _reportTemplateArguments.StatisticsProvider.RequestData(_reportTemplateArguments.Request.Id, timeFrame);

            if (reportStatisticalData == null)
            {
                return new XDocument();
            }

            return XDocument.Parse(reportStatisticalData);
        }

        /// <summary>
        /// For a certain structure of switch over binary enum: calls the function that belongs to the
        /// matching value, or throws if the value matches neither.
        /// </summary>
        private static TResult BinaryEnumSwitch<TEnum, TResult>(TEnum value, TEnum firstValue, Func<TResult> firstFunction, TEnum secondValue, Func<TResult> secondFunction)
        {
            // Equals compares the enum values by value, and the first match wins. Anything that
            // matches neither value falls through to the exception.
            if (value.Equals(firstValue))
            {
                return firstFunction();
            }
            else if (value.Equals(secondValue))
            {
                return secondFunction();
            }
            else
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Unexpected value of type {0} : {1}", typeof(TEnum), value));
            }
        }

        /// <summary>
        /// Supplies the time source, XSL transformer, statistics provider and request, resource and
        /// regional providers, server environment and report type.
        /// </summary>
        private readonly ReportTemplateArguments _reportTemplateArguments;
    }
}
