/*
 * Tries to send a test email through the given web service address, using the given account
 * credentials, to the given recipients.
 */
namespace Ui.Mmc.Controls.EmailSendingSettings.ViewModel
{
    public interface IExchangeWebServiceSettingsTester
    {
        void TrySendTestEmail(string exchangeWebServiceAddress, string accountName,
            string password, string toRecipients);
    }
}
