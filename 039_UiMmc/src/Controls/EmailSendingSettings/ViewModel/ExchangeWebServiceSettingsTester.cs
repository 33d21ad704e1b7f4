/*
 * Runs a test email send through an Exchange web service while reporting progress to the user. The
 * send itself is delegated to an Exchange web service tester. It is wrapped in a remote-operation
 * tester that receives localized running, success and failure messages. The four arguments are
 * captured by a lambda and passed through unchanged, with no checks here.
 */
using Common.Emailing;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using JetBrains.Annotations;

namespace Ui.Mmc.Controls.EmailSendingSettings.ViewModel
{
    public sealed class ExchangeWebServiceSettingsTester : IExchangeWebServiceSettingsTester
    {
        [NotNull] private readonly IExchangeWebServiceTester _exchangeWebServiceTester;

        [NotNull] private readonly IRemoteOperationTester _remoteOperationTester;
        [NotNull] private readonly IResourceProvider _resourceProvider;

        public ExchangeWebServiceSettingsTester(
            [NotNull] IExchangeWebServiceTester exchangeWebServiceTester, [NotNull] IRemoteOperationTester remoteOperationTester,
            [NotNull] IResourceProvider resourceProvider)
        {
            Enterprise.Common.AdvancedGuard.CheckValuesNotNull(new {
                exchangeWebServiceTester,
                remoteOperationTester, resourceProvider
            });

            _exchangeWebServiceTester = exchangeWebServiceTester;
            _remoteOperationTester = remoteOperationTester;
            _resourceProvider = resourceProvider;
        }

        public void TrySendTestEmail(string exchangeWebServiceAddress, string accountName, string password, string toRecipients)
        {
            // The send is passed as a delegate, so it runs whenever the remote-operation tester
            // invokes it; the three message strings are resolved now, before the send starts.
            _remoteOperationTester.TestRemoteOperation(() => _exchangeWebServiceTester.TrySendTestEmail(exchangeWebServiceAddress, accountName, password, toRecipients),
                                                       EnterpriseResourcesStringsResourceProviderHelper.GetString_Emailing_TrySendTestEmailRunning(_resourceProvider),
                                                       EnterpriseResourcesStringsResourceProviderHelper.GetString_Emailing_TrySendTestEmailSuccessfully(_resourceProvider),
                                                       EnterpriseResourcesStringsResourceProviderHelper.GetString_Emailing_TrySendTestEmailFailed(_resourceProvider));
        }
    }
}
