using System.Runtime.InteropServices;

namespace Scanning.Antispam.Engine
{
    /// <summary>
    /// Structure that describes timeouts which is set once on engine initialization.
    /// </summary>
    [ComVisible(true)]
    public struct Timeouts
    {
        /// <summary>
        /// Timeout for resolving of the single host name. If the 0 value is set then the default timeout
        /// (~15 seconds), which depends on the operation system, will be used.
        /// </summary>
        /// <remarks>MINIMUM 5, MAXIMUM 20.</remarks>
        public int Dns;

        /// <summary>
        /// Timeout for <em>Urgent Detection System</em> checking. Zero value means that UDS timeout
        /// will the same as on the mail server.
        /// </summary>
        /// <remarks>MINIMUM 5, MAXIMUM 160.</remarks>
        public int UrgentDetectionSystem;

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Doubled braces print literal braces, for example "{Dns: 5; UrgentDetectionSystem:
            // 10}".
            return string.Format("{{Dns: {0}; UrgentDetectionSystem: {1}}}", Dns, UrgentDetectionSystem);
        }
    }
}
