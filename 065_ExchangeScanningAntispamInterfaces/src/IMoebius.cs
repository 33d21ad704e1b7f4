namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// The Moebius component of the antispam engine, started, stopped and health-checked by the
    /// scanner.
    /// </summary>
    public interface IMoebius
    {
        void Start(MoebiusInitData initData);
        void Stop();
        bool NeedRestart();
    }
}
