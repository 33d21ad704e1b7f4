/*
 * Builds the multi-line header text written at the top of a log. It shows each component's logging
 * level, the antivirus and antispam update status, licensing status, and DAG and CCR cluster
 * state. The three settable properties may be assigned at any time, and each ToString call reads
 * their current values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClusterAwareness.Dag;
using ClusterAwareness.Interfaces;
using Configuration.SecurityForExchange.Updates;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Licensing;

namespace Service.Logging
{
    public class LogHeader
    {
        private const string DetailLevel = "Logging detail levels:";
        private const string AntivirusUpdateStatus = "Antivirus update status: ";
        private const string AntispamUpdateStatus = "Antispam update status: ";
        private const string MaximumLoggingLevel = "maximum";
        private const string NormalLoggingLevel = "normal";

        private readonly IEnumerable<string> _allComponentIds;
        private readonly ILicensingFacade _licensingFacade;
        private readonly IDagClusterWatcher _dagClusterWatcher;
        private readonly IVirtualServerWatcher _virtualServerWatcher;

        public LogHeader(IEnumerable<string> allComponentIds, ILicensingFacade licensingFacade, IDagClusterWatcher dagClusterWatcher, IVirtualServerWatcher virtualServerWatcher)
        {
            Enterprise.Common.AdvancedGuard.CheckValuesNotNull(allComponentIds, licensingFacade, dagClusterWatcher, virtualServerWatcher);

            _allComponentIds = allComponentIds;
            _licensingFacade = licensingFacade;
            _dagClusterWatcher = dagClusterWatcher;
            _virtualServerWatcher = virtualServerWatcher;
        }

        /// <summary>
        /// May stay null; FormatUpdateSubset then prints every field empty.
        /// </summary>
        public IAntivirusUpdateStatusSubset AntivirusUpdateStatusSubset { get; set; }

        public IAntispamUpdateStatusSubset AntispamUpdateStatusSubset { get; set; }

        /// <summary>
        /// When null, every component is reported at the maximum level.
        /// </summary>
        public ILoggerSettings LoggerSettings { get; set; }

        public override string ToString()
        {
            // For ids "A" and "B" with only "A" in the maximum set, this yields "A : maximum" and
            // "B : normal" on separate lines. Aggregate has no seed, so an empty component list
            // makes it throw InvalidOperationException.
            return DetailLevel + Environment.NewLine +
                   _allComponentIds.Select(componentId => componentId + " : " + ((LoggerSettings == null || LoggerSettings.MaximumLoggingEnabledComponents.Contains(componentId)) ? MaximumLoggingLevel : NormalLoggingLevel))
                                   .Aggregate((first, second) => first + Environment.NewLine + second) +
                   Environment.NewLine + AntivirusUpdateStatus + FormatUpdateSubset(AntivirusUpdateStatusSubset) +
                   Environment.NewLine + AntispamUpdateStatus + FormatUpdateSubset(AntispamUpdateStatusSubset) +
                   Environment.NewLine + _licensingFacade.GetLicensingProvider().GetLicensingStatusInfo() +
                   Environment.NewLine + FormatClusterStatus() +
                   Environment.NewLine;
        }

        /// <summary>
        /// A null status still yields the full key layout with empty values, "IssueDate=;
        /// ResultCode=; Status=; StatusDescription=", so the header shape stays the same.
        /// </summary>
        private static string FormatUpdateSubset(IUpdateStatus updateStatus)
        {
            return String.Format(
                "IssueDate={0}; ResultCode={1}; Status={2}; StatusDescription={3}",
                updateStatus == null ? String.Empty : updateStatus.IssueDate.ToString(),
                updateStatus == null ? String.Empty : updateStatus.ResultCode.ToString(),
                updateStatus == null ? String.Empty : updateStatus.Status.ToString(),
                updateStatus == null ? String.Empty : updateStatus.StatusDescription);
        }

        private string FormatClusterStatus()
        {
            // The CCR line shows the server name only while the virtual server is active.
            return "DAG: " + _dagClusterWatcher.ClusterInformation + Environment.NewLine +
                   "CCR: " + (_virtualServerWatcher.IsActive ? _virtualServerWatcher.ServerName : "Not active");
        }
    }
}
