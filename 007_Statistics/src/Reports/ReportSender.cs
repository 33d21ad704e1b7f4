/*
 * Mails a generated report. It collects recipients from the administrator settings and/or a
 * semicolon-separated list, then builds a message from a fixed template whose placeholders get the
 * report name and localized detail level. The report body is attached as a UTF-8 file and the
 * message is handed to the email sender. AdministratorEmail must be set before SendReport for the
 * administrator to be included, and nothing is sent when no address results.
 */
namespace Statistics.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Common.Statistics;

    using Configuration.SecurityForExchange.Statistics;

    using Enterprise.Common;
    using Enterprise.Common.Localizing;
    using Enterprise.Common.Mailing;
    using Enterprise.Configuration.Subsets.EmailSendingSettings;
    using Enterprise.Notifications;
    using Enterprise.Notifications.Notifiers;
    using Enterprise.Notifications.Providers;

    public class ReportSender : IReportSender
    {
        private readonly ITemplatedEmailFactory _emailFactory;

        private readonly IEmailSender _emailSender;

        private readonly EmailTemplate _emailTemplate;

        private readonly IReportFileNameGenerator _reportFileNameGenerator;

        private readonly IResourceProvider _resourceProvider;

        private readonly IEntityValueProvider _environmentEntityProvider;

        public ReportSender(
            ITemplatedEmailFactory emailFactory,
            IEmailSender emailSender,
            EmailTemplate emailTemplate,
            IReportFileNameGenerator reportFileNameGenerator,
            IResourceProvider resourceProvider,
            IEntityValueProvider environmentEntityProvider)
        {
            AdvancedGuard.CheckValuesNotNull(
                emailFactory,
                emailSender,
                emailTemplate,
                reportFileNameGenerator,
                resourceProvider,
                environmentEntityProvider);

            _emailFactory = emailFactory;
            _emailSender = emailSender;
            _emailTemplate = emailTemplate;
            _reportFileNameGenerator = reportFileNameGenerator;
            _resourceProvider = resourceProvider;
            _environmentEntityProvider = environmentEntityProvider;
        }

        /// <summary>
        /// When this is null or its address is empty, the administrator is left out even when
        /// requested.
        /// </summary>
        public IEmailSendingSettingsSubset AdministratorEmail { get; set; }

        public void SendReport(
            IReport report,
            ReportDetalization reportDetalization,
            bool sendToAdministrator,
            bool sendToCustomList,
            string customList)
        {
            // Neither target chosen, so nothing is built or sent.
            if (!sendToAdministrator && !sendToCustomList)
            {
                return;
            }

            var addresses = GetAdresses(sendToAdministrator, sendToCustomList, customList);
            // Also covers chosen targets that yield no addresses, such as an unset administrator
            // address or a list made only of separators.
            if (addresses.Count == 0)
            {
                return;
            }

            var message =
                _emailFactory.CreateMessage(
                    _emailTemplate, addresses.ToArray(), GetValueProvider(report, reportDetalization));

            // The file name combines the report name, its generation time and a localized
            // extension. The body is passed as a callback, so it is encoded to UTF-8 bytes when
            // the attachment invokes it.
            message.Attachments.Add(
                new EmailAttachment(
                    _reportFileNameGenerator.GenerateReportFileName(
                        report.Name,
                        report.TimeOfGeneration,
                        Enterprise.Common.Localizing.EnterpriseResourcesBrandInvariantResourceProviderHelper.GetString_ReportExtension(_resourceProvider)),
                    () => Encoding.UTF8.GetBytes(report.Body)));

            _emailSender.SendMessage(message);
        }

        /// <summary>
        /// Template values are lambdas, so the report name and localized detail level are computed
        /// when the template asks for them. They are supplied alongside the environment entity
        /// provider.
        /// </summary>
        private CustomEntitiesProvider GetValueProvider(IReport report, ReportDetalization reportDetalization)
        {
            return
                new CustomEntitiesProvider(
                    _environmentEntityProvider,
                    new Dictionary<string, Func<string>> { 
                        { "REPORT_NAME", () => report.Name },
                        { "REPORT_DETALIZATION", () => EnumValueLocalizer.GetLocalizedValue(reportDetalization, _resourceProvider) },
                    });
        }

        /// <summary>
        /// The administrator address comes first, then the custom entries in list order; duplicates
        /// are kept.
        /// </summary>
        private List<string> GetAdresses(bool sendToAdministrator, bool sendToCustomList, string customList)
        {
            var result = new List<string>();

            if (sendToAdministrator && AdministratorEmail != null && !string.IsNullOrEmpty(AdministratorEmail.AdministratorEmailAddress))
            {
                result.Add(AdministratorEmail.AdministratorEmailAddress);
            }
            
            if (sendToCustomList)
            {
                // Empty pieces from doubled or trailing separators are dropped, so "a;;b;" gives a
                // and b, but surrounding spaces are not trimmed.
                result.AddRange(customList.Split(';').Where(address => address != string.Empty));
            }

            return result;
        }
    }
}
