/*
 * Separates start/stop control of Moebius from a restart contract.
 */
namespace Exchange.Scanning.Antispam.Moebius
{
    public interface IMoebiusController
    {
        void Start();
        void Stop();
    }

    public interface IMoebiusRestarter
    {
        void RestartMoebius();
    }
}
