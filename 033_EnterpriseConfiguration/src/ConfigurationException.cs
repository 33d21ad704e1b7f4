/*
 * Exception type for configuration errors, offering the standard constructor set, including the
 * serialization constructor used with the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;

namespace Enterprise.Configuration
{
    [Serializable]
    public sealed class ConfigurationException : Exception
    {
        public ConfigurationException()
        { }

        public ConfigurationException(string message) : base(message)
        { }

        public ConfigurationException(string message, Exception innerException) : base(message, innerException)
        { }

        public ConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }
}
