/*
 * Exception for a failed compilation of the antispam bases. AntispamUpdater throws it around a
 * KasException, and the walkaround looks for it inside a RollbackFailedException.
 */
using System;
using System.Runtime.Serialization;
using Enterprise.Common.Services;

namespace Updater.BusinessRules.SecurityForExchange
{
	[Serializable]
    public sealed class AntispamBaseCompilationFailedException : CustomStepFailException
    {
        public AntispamBaseCompilationFailedException() { }
        public AntispamBaseCompilationFailedException(String message) : base(message) { }
        public AntispamBaseCompilationFailedException(String message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// This constructor lets the [Serializable] exception be rebuilt from serialized data.
        /// </summary>
        public AntispamBaseCompilationFailedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
