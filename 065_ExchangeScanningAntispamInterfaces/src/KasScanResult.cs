using System;

namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// The engine's verdict on a message: status, the method that decided it, the spam rate and
    /// the headers the engine adds.
    /// </summary>
    [Serializable]
    public class KasScanResult
    {
        public KasScanResult(KasStatus status)
        {
            Status = status;
        }

        public KasStatus Status { get; private set; }
        public string Method { get; set; }
        public uint Rate { get; set; }
        public string[] NewHeaders { get; set; }

        public override string ToString()
        {
            return string.Format("{{Status: {0}; Method: {1}; Rate: {2}}}", Status, Method, Rate);
        }
    }
}
