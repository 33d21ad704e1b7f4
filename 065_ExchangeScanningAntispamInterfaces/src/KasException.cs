using System;

namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// An antispam engine error: the error code and the engine's full result.
    /// </summary>
    public class KasException : Exception
    {
        public KasException(string message, KasErrorCode errorCode, uint result) : base(message)
        {
            ErrorCode = errorCode;
            Result = result;
        }

        public KasErrorCode ErrorCode { get; private set; }
        public uint Result { get; private set; }
    }
}
