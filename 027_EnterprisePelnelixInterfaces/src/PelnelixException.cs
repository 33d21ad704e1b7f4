using System;
using System.Runtime.Serialization;

namespace Enterprise.Pelnelix.Interfaces
{
    [Serializable]
    public class PelnelixException : Exception
    {
        /// <summary>
        /// Delegates with no inner exception, so the code is added to the message only once.
        /// </summary>
        public PelnelixException(string message, uint pelnelixErrorCode)
            : this(message, pelnelixErrorCode, null)
        {
        }

        /// <summary>
        /// The message is formatted here; Message then reads, e.g., "Load failed; pelnelixErrorCode=5"
        /// for message "Load failed" and code 5.
        /// </summary>
        public PelnelixException(string message, uint pelnelixErrorCode, Exception innerException)
            : base(FormatMessage(message, pelnelixErrorCode), innerException)
        {
            PelnelixErrorCode = pelnelixErrorCode;
        }

        /// <summary>
        /// Passes the given exception's already formatted Message, so the suffix appears twice:
        /// "Load failed; pelnelixErrorCode=5; pelnelixErrorCode=5". The original becomes InnerException.
        /// </summary>
        protected PelnelixException(PelnelixException exception)
            : this(exception.Message, exception.PelnelixErrorCode, exception)
        {
        }

        protected PelnelixException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public uint PelnelixErrorCode { get; private set; }

        private static string FormatMessage(string message, uint pelnelixErrorCode)
        {
            return string.Format("{0}; pelnelixErrorCode={1}", message, pelnelixErrorCode);
        }
    }
}
