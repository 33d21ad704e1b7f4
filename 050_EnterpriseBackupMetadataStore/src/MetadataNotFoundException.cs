/*
 * An exception type for missing metadata, with the usual message, inner-exception and
 * serialization constructors.
 */
using System;
using System.Data.Common;
using System.Runtime.Serialization;

namespace Enterprise.Backup.MetadataStore
{
    [Serializable]
    public class MetadataNotFoundException : Exception
    {
        #region Constructors

        public MetadataNotFoundException() { }

        public MetadataNotFoundException(string message) : base(message) { }

        public MetadataNotFoundException(string message, Exception exception) : base(message, exception) { }

        /// <summary>
        /// Used when an instance is deserialized through the runtime serialization support that the
        /// Serializable attribute enables.
        /// </summary>
        protected MetadataNotFoundException(
            SerializationInfo info,
            StreamingContext context) : base(info, context) { }

        #endregion
    }

}
