/*
 * Exception type for directory failures with the usual message and inner-exception constructors.
 * The [Serializable] attribute plus the SerializationInfo constructor let instances be serialized
 * and restored.
 */
namespace ClusterAwareness.ActiveDirectoryServices
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    [Serializable]
    public class ActiveDirectoryException : Exception
    {
        public ActiveDirectoryException()
        {
        }

        public ActiveDirectoryException(string message)
            : base(message)
        {
        }

        public ActiveDirectoryException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ActiveDirectoryException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
