using System;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Mailing;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    /// <summary>
    /// Implements <see cref="IEmailTester"/>. Shows user informations about status of sending emails.
    /// Uses <see cref="IEmailAddressesTester"/> to performe its job.
    /// </summary>
    public sealed class EmailTester : IEmailTester
    {
        private readonly IEmailAddressesTester _emailTester;
        private readonly IRemoteOperationTester _remoteOperationTester;
        private readonly IResourceProvider _resourceProvider;

        /// <summary>Initializes a new instance of the <see cref=" EmailTester"/> class.</summary>
        /// <param name="emailTester">The email tester.</param>
        /// <param name="remoteOperationTester">The remote operation tester.</param>
        /// <param name="resourceProvider">The message resource provider.</param>
        public EmailTester(IEmailAddressesTester emailTester, IRemoteOperationTester remoteOperationTester, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(emailTester, remoteOperationTester, resourceProvider);
            _emailTester = emailTester;
            _remoteOperationTester = remoteOperationTester;
            _resourceProvider = resourceProvider;
        }

        #region Implementation of IEmailTester
        /// <summary>
        /// Tries to send test email to given email addresses.
        /// </summary>
        /// <param name="emailAddresses">Email addresses.</param>
        /// <exception cref="ArgumentNullException">Thrown when parameter is <c>null</c>"/></exception>
        public void TrySendTestEmail(String emailAddresses)
        {
            // The argument is a single string; how it splits into addresses is left to
            // IEmailAddressesTester.
            Guard.CheckNotNull(emailAddresses, "emailAdresses");
            // The send is passed as a delegate so the remote operation tester runs it and reports
            // the outcome. The three strings are the running, success and failure messages, in
            // that order.
            _remoteOperationTester.TestRemoteOperation(() => _emailTester.TrySendTestEmail(emailAddresses),
                                                       _resourceProvider.GetString_Emailing_TrySendTestEmailRunning(),
                                                       _resourceProvider.GetString_Emailing_TrySendTestEmailSuccessfully(),
                                                       _resourceProvider.GetString_Emailing_TrySendTestEmailFailed());
        }
        #endregion
    }
}
