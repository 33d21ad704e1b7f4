namespace Scanning.Antivirus.Engine.Interop
{
    /// <summary>
    /// Type of the event passed to the <see cref="CallbackDelegate"/>.
    /// </summary>
    public enum CallbackEventType : uint
    {
        /// <summary>
        /// Undefined event.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Error occurred.
        /// </summary>
        Error = 1,

        /// <summary>
        /// Scanning is in progress.
        /// </summary>
        InProgress = 2,

        /// <summary>
        /// Preliminary detection.
        /// </summary>
        Predetect = 3,

        /// <summary>
        /// Detection.
        /// </summary>
        Detect = 4,

        /// <summary>
        /// Suspicious object.
        /// </summary>
        Suspected = 8,

        /// <summary>
        /// Object disinfected.
        /// </summary>
        Disinfected = 10,

        /// <summary>
        /// Object deleted.
        /// </summary>
        Deleted = 12,

        /// <summary>
        /// Object is clean.
        /// </summary>
        Ok = 14,

        /// <summary>
        /// Request for a decision.
        /// </summary>
        Request = 16,

        /// <summary>
        /// Password is asked for.
        /// </summary>
        AskPassword = 19,

        /// <summary>
        /// Object is an archive.
        /// </summary>
        Archive = 20,

        /// <summary>
        /// Object is packed.
        /// </summary>
        Packed = 21,

        /// <summary>
        /// Object is encrypted.
        /// </summary>
        Encrypted = 22,

        /// <summary>
        /// Object is corrupted.
        /// </summary>
        Corrupted = 23,

        /// <summary>
        /// Object is password protected.
        /// </summary>
        PasswordProtected = 24,

        /// <summary>
        /// Object is a mail base.
        /// </summary>
        Mailbase = 25,

        /// <summary>
        /// Curability verdict.
        /// </summary>
        VerdictCurability = 26,

        /// <summary>
        /// Scanning result.
        /// </summary>
        Result = 32,

        /// <summary>
        /// Cleaning failed.
        /// </summary>
        CleanFailed = 64,

        /// <summary>
        /// New object size.
        /// </summary>
        NewSize = 128,

        /// <summary>
        /// Object scanning begins.
        /// </summary>
        ObjectBegin = 257,

        /// <summary>
        /// First bytes of the object.
        /// </summary>
        FirstBytes = 258,

        /// <summary>
        /// Maximal depth of compound objects exceeded.
        /// </summary>
        MaxDepthExceeded = 259,

        /// <summary>
        /// Databases reloading started.
        /// </summary>
        ReloadDatabasesStarted = 512,

        /// <summary>
        /// Databases reloading finished.
        /// </summary>
        ReloadDatabasesFinished = 1024,

        /// <summary>
        /// Unknown behaviour.
        /// </summary>
        Unknown = 2048,

        /// <summary>
        /// Network worm behaviour.
        /// </summary>
        NetworkWorm = 2049,

        /// <summary>
        /// Registration for autostart.
        /// </summary>
        RegisterForAutostart = 2050,

        /// <summary>
        /// P2P worm behaviour.
        /// </summary>
        P2PWorm = 2051,

        /// <summary>
        /// Copy to network.
        /// </summary>
        NetworkCopy = 2052,

        /// <summary>
        /// Redirection.
        /// </summary>
        Redirect = 2053,

        /// <summary>
        /// Hidden object.
        /// </summary>
        HiddenObj = 2054,

        /// <summary>
        /// Invader behaviour.
        /// </summary>
        Invader = 2055,

        /// <summary>
        /// Invader loader behaviour.
        /// </summary>
        InvaderLoader = 2056,

        /// <summary>
        /// System change.
        /// </summary>
        SystemChange = 2057,

        /// <summary>
        /// Hidden installation.
        /// </summary>
        HiddenInstall = 2058,

        /// <summary>
        /// Buffer overrun.
        /// </summary>
        BufferOverrun = 2059,

        /// <summary>
        /// Data execution prevention event.
        /// </summary>
        Dep = 2060,

        /// <summary>
        /// Hosts file change.
        /// </summary>
        Hosts = 2061,

        /// <summary>
        /// Downloader behaviour.
        /// </summary>
        Downloader = 2062,

        /// <summary>
        /// Trojan behaviour.
        /// </summary>
        Trojan = 2063,

        /// <summary>
        /// Driver installation.
        /// </summary>
        DriverInstallation = 2064,

        /// <summary>
        /// Protected storage access.
        /// </summary>
        Pstore = 2065,

        /// <summary>
        /// Hidden sending of data.
        /// </summary>
        HiddenSend = 2066,

        /// <summary>
        /// Keylogger behaviour.
        /// </summary>
        Keylogger = 2067,

        /// <summary>
        /// IRP table changed.
        /// </summary>
        IrpTableChanged = 2068,

        /// <summary>
        /// Negative process ID.
        /// </summary>
        NegativePid = 2069,

        /// <summary>
        /// DNS query.
        /// </summary>
        DnsQuery = 2070,
    }
}
