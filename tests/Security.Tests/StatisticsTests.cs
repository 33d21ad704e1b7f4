/*
 * The tests put statistics rows into a statistics server through data sinks and read them back
 * through the dashboard fetchers and the standard antispam report. xUnit makes a new instance for
 * each test, so every test starts with its own StatServerImplementation, held by a
 * StatisticsServerHolder that Dispose releases. PutMessage sends one row through a
 * ComponentDataSink that wraps the shared subset-aware sink, and FetchDays reads the days back
 * through the dashboard fetcher. The report tests build a ReportTemplate over the same server and
 * match its HTML body with regular expressions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BusinessRules.Antivirus;
using Common;
using Common.Statistics;
using Configuration.SecurityForExchange.Statistics;
using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;
using Enterprise.Common.Localizing;
using Enterprise.Common.XmlSerialization;
using Enterprise.Statistics;
using Enterprise.Statistics.Server;
using Statistics;
using Statistics.Dal;
using Statistics.Dashboard;
using Statistics.Reports;
using Statistics.Reports.Model;
using Statistics.Server;
using StringResources;
using Xunit;
using AntispamStatisticsSchema = BusinessRules.Antispam.Statistics.AntispamStatisticsSchema;

namespace Security.Tests
{
    /// <summary>
    /// Statistics (054, 007, 020 over the statistics server stand-in): what the scanners put through
    /// their data sink is counted by the server and read back by the dashboard.
    /// </summary>
    public class StatisticsTests : IDisposable
    {
        /// <summary>
        /// A fresh server for each test, because each test has its own instance of the class.
        /// </summary>
        private readonly StatServerImplementation _server = new StatServerImplementation(new EmptyComponentLogger<StatServerImplementationEvents>());
        private readonly StatisticsServerHolder _holder;
        private readonly StatisticsSubsetAwareDataSink _dataSink;

        public StatisticsTests()
        {
            // Schema metadata and requests are read from the Statistics folder beside the test
            // assembly.
            var schemas = new StatisticsSchemaProviderFromFile(SchemaFile("AntispamStatisticsMetadata.xml"), SchemaFile("AntispamStatisticsRequests.xml"));
            // The holder's data layer connects to a Statistics database on the local host.
            var dal = new StatisticsDal(new DatabaseConnectionFactoryAdapter(new SqlServerDbConnectionFactory("localhost", "Statistics")), new StatisticsLoggerStub());
            // The message format takes its two arguments as {0} and {1}.
            _holder = new StatisticsServerHolder(_server, dal, schemas, new StatisticsServerLogger("Antispam", new EmptyComponentLogger<StatisticsLoggerEvents>())
            {
                StatsRegisteredMessage = "{1}: statistics of {0} registered",
            });
            // Every PutMessage row goes through this sink, so a StatisticsSubset set on it affects
            // all later rows of the test.
            _dataSink = new StatisticsSubsetAwareDataSink(new StatisticsDataSinkAdapter(_server));
        }

        public void Dispose()
        {
            _holder.Dispose();
        }

        [Fact]
        public void ScannedMessagesPutThroughTheDataSinkAreCountedOnTheDashboard()
        {
            // Four rows come from EXCH01 and one from EXCH02. The dashboard identity is exch01,
            // and the totals below count only the four.
            PutMessage("EXCH01", AntispamStatisticsVerdict.Spam);
            PutMessage("EXCH01", AntispamStatisticsVerdict.Spam);
            PutMessage("EXCH01", AntispamStatisticsVerdict.Clean);
            PutMessage("EXCH01", AntispamStatisticsVerdict.UnscannedDueToSizeRestrictions);
            PutMessage("EXCH02", AntispamStatisticsVerdict.Spam);

            // Two days, oldest first: yesterday, then today.
            var days = FetchDays(2);
            var today = days[1];

            Assert.Equal(DateTime.Now.Date.AddDays(-1), days[0].Date);
            Assert.Equal(0UL, days[0].Statistics.Total);
            Assert.Equal(DateTime.Now.Date, today.Date);
            // 4 is made up of 2 spam rows (Bad), 1 clean row (Good) and 1 unscanned for its size
            // (Unchecked), following the verdict lists in FetchDays.
            Assert.Equal(4UL, today.Statistics.Total);
            Assert.Equal(2UL, today.Statistics.Bad);
            Assert.Equal(1UL, today.Statistics.Good);
            Assert.Equal(1UL, today.Statistics.Unchecked);
        }

        [Fact]
        public void StatisticsSwitchedOffInTheSubsetAreNotRecorded()
        {
            // With StoreStatistics false, the row put next is not recorded.
            _dataSink.StatisticsSubset = new StatisticsSubset { StoreStatistics = false };
            PutMessage("EXCH01", AntispamStatisticsVerdict.Spam);
            Assert.Equal(0UL, FetchDays(1)[0].Statistics.Total);

            // The flag is changed on the same subset object, so only the second spam row counts:
            // total 1.
            _dataSink.StatisticsSubset.StoreStatistics = true;
            PutMessage("EXCH01", AntispamStatisticsVerdict.Spam);
            Assert.Equal(1UL, FetchDays(1)[0].Statistics.Total);
        }

        /// <summary>
        /// The quick report the console asks for: the builder takes the template of the report's type and
        /// level of detail, and the period's start as the console's report page gives it (midnight, UTC).
        /// </summary>
        [Fact]
        public void TheStandardAntispamQuickReportOfTheDayListsTheMessagesByVerdict()
        {
            PutMessage("EXCH01", AntispamStatisticsVerdict.Spam);
            PutMessage("EXCH01", AntispamStatisticsVerdict.Spam);
            PutMessage("EXCH01", AntispamStatisticsVerdict.Clean);

            var template = AntispamReportTemplate();

            // One recorder serves as both storage and sender, so the test can check that the
            // stored report and the sent one are the same object.
            var storage = new ReportRecorder();
            var other = new ReportTemplateStub();
            // One stub object fills the six parameters the test does not examine.
            var builder = new QuickReportBuilder(other, other, other, other, template, other, storage, storage);

            // Today's report at standard detail, starting at midnight UTC of the current UTC date.
            builder.Build(new QuickReportSettings
            {
                Name = "Daily", Type = ReportType.Antispam, Detalization = ReportDetalization.Standard, TimeFrameLength = ReportTimeFrameLength.Day,
                TimeFrameStart = DateTime.SpecifyKind(DateTime.UtcNow.Date, DateTimeKind.Utc)
            });

            var report = storage.Reports.Single();
            Assert.Same(report, storage.Sent.Single());
            // Each verdict's label cell must be followed by its count cell: 2 spam, 1 clean, 3 in
            // all.
            Assert.Matches(@"Antispam_Spam</td>\s*<td>2</td>", report.Body);
            Assert.Matches(@"Statistics_Clean</td>\s*<td>1</td>", report.Body);
            Assert.Matches(@"Statistics_Antispam_Total</td>\s*<td>3</td>", report.Body);
        }

        private ReportTemplate AntispamReportTemplate()
        {
            // Resources for the invariant culture. The assertions expect labels such as
            // Antispam_Spam in the body.
            var resources = new StringResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture);
            // The transformer reads the standard antispam XSLT from the Statistics/Reports folder
            // of the test output.
            var transformer = new AntispamStandardReportTransformer(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Statistics", "Reports", "AntispamStandardReport.xslt"),
                new ModelBasedReportTransformerParameters(
                    new RunTimeGenerationXmlSerializerProvider(), resources,
                    new StatisticsReportModelBaseParameters(resources, CultureInfo.InvariantCulture, new ServerIdentity("exch01"))));
            // Grouped by verdict and server, with no fixed field values, over the antispam_overall
            // request.
            var request = new GroupingRequest(typeof(AntispamStatisticsSchema), "antispam_overall", new FixedField[0], new[] { "Verdict", "ServerIdentifier" });
            return new ReportTemplate(new ReportTemplateArguments(
                new StatisticsProviderAdapter(_server), request, transformer, ReportType.Antispam, CultureInfo.InvariantCulture,
                new CurrentTimeProvider(), resources, new ServerEnvironment()));
        }

        /// <summary>
        /// A message unscanned for its size has its own row and is repeated in the unchecked row: it counts
        /// once in the total, and the verdict rows share the 100 percent.
        /// </summary>
        [Fact]
        public void TheStandardAntispamReportCountsAnUncheckedMessageOnceInTheTotal()
        {
            PutMessage("EXCH01", AntispamStatisticsVerdict.Spam);
            PutMessage("EXCH01", AntispamStatisticsVerdict.Spam);
            PutMessage("EXCH01", AntispamStatisticsVerdict.Clean);
            PutMessage("EXCH01", AntispamStatisticsVerdict.UnscannedDueToSizeRestrictions);

            var template = AntispamReportTemplate();

            // Built straight on the template, forward from today's UTC midnight, for one day.
            var body = template.Build("Daily", DateTime.SpecifyKind(DateTime.UtcNow.Date, DateTimeKind.Utc), TimeFrameResolutionDirection.Forward,
                ReportDetalization.Standard, ReportTimeFrameLength.Day).Body;

            // The total is 4, because the unscanned message counts once even though it appears in
            // two rows.
            Assert.Matches(@"Statistics_Antispam_Total</td>\s*<td>4</td>", body);
            // Spam is 2 of 4, which gives 50.0%. The cell between the count and the percent is
            // skipped with [^<]*.
            Assert.Matches(@"Antispam_Spam</td>\s*<td>2</td>\s*<td>[^<]*</td>\s*<td>50.0%</td>", body);
            // Unchecked is 1 of 4, which gives 25.0%.
            Assert.Matches(@"Statistics_Antispam_Unchecked</td>\s*<td>1</td>\s*<td>[^<]*</td>\s*<td>25.0%</td>", body);
            // No cell in the body may begin with a minus sign.
            Assert.DoesNotMatch(@"<td>-", body);
        }

        [Fact]
        public void TheAntivirusDashboardOfOneSourceCountsOnlyItsOwnDetections()
        {
            // This test uses its own server and holder with the antivirus schemas, and the using
            // block disposes them.
            var server = new StatServerImplementation(new EmptyComponentLogger<StatServerImplementationEvents>());
            var schemas = new StatisticsSchemaProviderFromFile(SchemaFile("AntivirusStatisticsMetadata.xml"), SchemaFile("AntivirusStatisticsRequests.xml"));
            var dal = new StatisticsDal(new DatabaseConnectionFactoryAdapter(new SqlServerDbConnectionFactory("localhost", "Statistics")), new StatisticsLoggerStub());
            using (new StatisticsServerHolder(server, dal, schemas, new StatisticsServerLogger("Antivirus", new EmptyComponentLogger<StatisticsLoggerEvents>()) { StatsRegisteredMessage = "{1}: statistics of {0} registered" }))
            {
                IComponentDataSink sink = new ComponentDataSink(new StatisticsDataSinkAdapter(server), new CurrentTimeProvider());
                // Three rows from EXCH01: infected from Mailbox, infected from Transport, and
                // clean from Transport.
                sink.PutData(new AntivirusStatisticsSchema { ServerIdentifier = "EXCH01", Source = AntivirusStatisticsElementSource.Mailbox, Verdict = AntivirusStatisticsVerdict.InfectedObjectVerdict, Size = 1000 });
                sink.PutData(new AntivirusStatisticsSchema { ServerIdentifier = "EXCH01", Source = AntivirusStatisticsElementSource.Transport, Verdict = AntivirusStatisticsVerdict.InfectedObjectVerdict, Size = 1000 });
                sink.PutData(new AntivirusStatisticsSchema { ServerIdentifier = "EXCH01", Source = AntivirusStatisticsElementSource.Transport, Verdict = AntivirusStatisticsVerdict.CleanObjectVerdict, Size = 1000 });

                var parameters = new DasboardStatisticsReportModelParameters(
                    new EmptyResourceProvider(), CultureInfo.InvariantCulture, new ServerIdentity("exch01"),
                    new[] { (int)AntivirusStatisticsVerdict.InfectedObjectVerdict },
                    new[] { (int)AntivirusStatisticsVerdict.LicenseViolationVerdict },
                    new[] { (int)AntivirusStatisticsVerdict.CleanObjectVerdict });
                // Restricted to the Mailbox source, so only the first of the three rows counts:
                // total 1, bad 1.
                var fetcher = new AntivirusStatisticsFetcher(new StatisticsProviderAdapter(server), "antivirus_overall", parameters,
                    new RunTimeGenerationXmlSerializerProvider(), AntivirusStatisticsElementSource.Mailbox);

                var today = fetcher.GetDailyStaticstics(1).Single().Statistics;
                Assert.Equal(1UL, today.Total);
                Assert.Equal(1UL, today.Bad);
            }
        }

        private void PutMessage(string server, AntispamStatisticsVerdict verdict)
        {
            // A new component sink for each message, wrapped around the shared subset-aware sink,
            // so the subset set on _dataSink applies to every row.
            IComponentDataSink sink = new ComponentDataSink(_dataSink, new CurrentTimeProvider());
            sink.PutData(new AntispamStatisticsSchema { ServerIdentifier = server, Verdict = verdict, Size = 1000 });
        }

        private List<Common.Dashboard.DatedVerdictStatistics> FetchDays(int count)
        {
            // The three verdict lists feed the Bad, Unchecked and Good counts, as the first test's
            // assertions show: Spam, then the two unscanned verdicts, then Clean.
            var parameters = new DasboardStatisticsReportModelParameters(
                new EmptyResourceProvider(), CultureInfo.InvariantCulture, new ServerIdentity("exch01"),
                new[] { (int)AntispamStatisticsVerdict.Spam },
                new[] { (int)AntispamStatisticsVerdict.UnscannedDueToAdditionalAntispamRules, (int)AntispamStatisticsVerdict.UnscannedDueToSizeRestrictions },
                new[] { (int)AntispamStatisticsVerdict.Clean });
            var fetcher = new ComponentStatisticsFetcher(
                new StatisticsProviderAdapter(_server), "antispam_overall", parameters, new RunTimeGenerationXmlSerializerProvider());

            // One entry per day, count entries in all.
            return fetcher.GetDailyStaticstics(count).ToList();
        }

        private static string SchemaFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Statistics", name);
        }

        /// <summary>
        /// The report storage (SQL Server, not on this host) and the mail sender: what they are handed.
        /// </summary>
        private sealed class ReportRecorder : Statistics.Reports.Storage.IReportStorage, IReportSender
        {
            public readonly List<IReport> Reports = new List<IReport>();
            public readonly List<IReport> Sent = new List<IReport>();

            /// <summary>
            /// Detalization and length are not kept; only the report is recorded.
            /// </summary>
            public void Add(IReport report, ReportDetalization detalization, ReportTimeFrameLength length)
            {
                Reports.Add(report);
            }

            public void SendReport(IReport report, ReportDetalization reportDetalization, bool sendToAdministrator, bool sendToCustomList, string customList)
            {
                Sent.Add(report);
            }
        }

        /// <summary>
        /// A hub transport role only, with fixed host names; the virtual server name and the
        /// cluster information are null.
        /// </summary>
        private sealed class ServerEnvironment : IExchangeServerEnvironment
        {
            public bool IsMailboxRoleExist { get { return false; } }
            public bool IsHubTransportRoleExist { get { return true; } }
            public bool IsEdgeTransportRoleExist { get { return false; } }
            public string CanonicalServerHostName { get { return "exch01.example.test"; } }
            public string ServerHostName { get { return "EXCH01"; } }
            public string VirtualServerName { get { return null; } }
            public ClusterAwareness.Dag.DagClusterInformation DagClusterInformation { get { return null; } }
            public MailboxConfigurationType MailboxConfigurationType { get { return MailboxConfigurationType.StandAlone; } }
        }

        private sealed class ServerIdentity : IExchangeServerIdentityProvider
        {
            /// <summary>
            /// Returns the identifier it was given. The tests give exch01.
            /// </summary>
            public ServerIdentity(string serverIdentifier)
            {
                ServerIdentifier = serverIdentifier;
            }

            public string ServerIdentifier { get; private set; }
        }
    }

    /// <summary>
    /// The antivirus statistics row as AntivirusStatisticsMetadata.xml describes it (no part declares
    /// the antivirus scanners' own row yet).
    /// </summary>
    [StatisticsComponent]
    public class AntivirusStatisticsSchema
    {
        /// <summary>
        /// The key properties are the fields a row is grouped by. Count carries the counter
        /// attribute and Size the accumulator attribute, and the tests set only the keys they need
        /// plus Size.
        /// </summary>
        [Key]
        public AntivirusStatisticsElementSource Source { get; set; }

        [Key]
        public AntivirusStatisticsVerdict Verdict { get; set; }

        [Key]
        public Scanning.Antivirus.Engine.ThreatReactionType Action { get; set; }

        [Key]
        public string ServerIdentifier { get; set; }

        [Counter]
        public ulong Count { get; set; }

        [Accumulator]
        public ulong Size { get; set; }
    }
}
