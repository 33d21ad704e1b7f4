/*
 * Read-only flags telling whether the mailbox, transport antivirus and antispam components can be
 * installed.
 */
using Enterprise.Licensing;

namespace Service.Dashboard
{
    public interface IComponentInstallabilityInfo
    {
        bool MailboxInstallable { get; }

        bool TransportAntivirusInstallable { get; }

        bool AntispamInstallable { get; }
    }

}
