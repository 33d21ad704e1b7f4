/*
 * Declares a COM-visible contract, with a fixed interface GUID, for sending a test email to given
 * recipients.
 */
using System.Runtime.InteropServices;

namespace Enterprise.Common.Mailing
{
    [Guid("930DE7DC-1B4E-48B5-AB5E-1395041E5516")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEmailAddressesTester
    {
        bool TrySendTestEmail(string toRecipients);
    }
}
