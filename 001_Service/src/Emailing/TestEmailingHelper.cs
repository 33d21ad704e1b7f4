/*
 * Sends one test email to the given recipients and reports the outcome as a boolean instead of
 * letting errors escape. The sender comes from the supplied factory inside the try block, so a
 * factory that throws or returns null is logged and becomes false, just like a failed send.
 * Subject and body are localized resources, and the body text also names the item in the success
 * or warning log line.
 */
using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Mailing;
using Enterprise.Configuration.Subsets.EmailSendingSettings;

namespace Service.Emailing
{
    public static class TestEmailingHelper
    {
        public static bool TrySendTestMessage(
            Func<IEmailSender> emailSenderCreator,
            IList<string> toRecipients,
            IComponentLogger logger,
            IResourceProvider resourceProvider)
        {
            // These checks run outside the try, so null arguments throw to the caller instead of
            // returning false.
            AdvancedGuard.CheckValuesNotNull(emailSenderCreator, toRecipients, logger, resourceProvider);

            try
            {
                IEmailSender emailSender = emailSenderCreator();
                // A null sender raises a contract violation, which the catch below turns into a
                // warning and false.
                Guard.CheckNotNull(emailSender, () => new ContractViolationException("emailSenderCreator returned null"));

                var message = new EmailMessage();
                message.ToRecipients.AddRange(toRecipients);
                message.Subject = resourceProvider.GetString_Service_Watchdog_EmailSendingTestMessageSubject();
                message.Body = resourceProvider.GetString_Service_Watchdog_EmailSendingTestMessageBody();

                emailSender.SendMessage(message);

                logger.Write(EventSeverity.Information,
                             String.Format(
                                 resourceProvider.GetString_Service_Watchdog_ItemSentSuccessfully(),
                                 resourceProvider.GetString_Service_Watchdog_EmailSendingTestMessageBody()));

                return true;
            }
            catch (Exception error)
            {
                // The exception is passed as an extra format argument; it appears in the log only
                // if the localized format string has a placeholder for it.
                logger.Write(EventSeverity.Warning,
                             String.Format(
                                 resourceProvider.GetString_Service_Watchdog_ItemIsNotSent(),
                                 resourceProvider.GetString_Service_Watchdog_EmailSendingTestMessageBody(),
                                 error));
                return false;
            }
        }
    }
}
