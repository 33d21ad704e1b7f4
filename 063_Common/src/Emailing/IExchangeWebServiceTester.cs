using System.Runtime.InteropServices;

namespace Common.Emailing
{
    /// <summary>
    /// Sends a test message through the given Exchange Web Services address and account, for the
    /// console to check e-mail settings before saving them. Served to the console like the other
    /// COM-visible service interfaces.
    /// </summary>
    [Guid("239C83A3-0191-4CEA-86D2-E425065E0C48")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IExchangeWebServiceTester
    {
        /// <summary>
        /// Returns whether the test send succeeded instead of throwing.
        /// </summary>
        bool TrySendTestEmail(string exchangeWebServiceAddress, string accountName, string password, string toRecipients);
    }
}
