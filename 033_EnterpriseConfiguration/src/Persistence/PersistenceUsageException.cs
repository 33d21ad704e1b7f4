namespace Enterprise.Configuration.Persistence {
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines exception that is thrown when persistence is used incorrectly
    /// </summary>
    [Serializable]
    public sealed class PersistenceUsageException : ApplicationException {
        /// <summary>
        /// Initializes a new instance of the <see cref="PersistenceUsageException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        public PersistenceUsageException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PersistenceUsageException"/> class.
        /// </summary>
        /// <param name="message">Message describing the reason for the exception.</param>
        /// <param name="exception">The exception that caused this one.</param>
        public PersistenceUsageException(string message, Exception exception) : base(message, exception) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PersistenceUsageException"/> class.
        /// </summary>
        /// <param name="message">Message describing the reason for the exception.</param>
        public PersistenceUsageException(string message) : base(message) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PersistenceUsageException"/> class.
        /// </summary>
        public PersistenceUsageException() {
        }
    }
}
