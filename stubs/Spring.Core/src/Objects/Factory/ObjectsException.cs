// Stand-in for Spring.NET's Spring.Objects.ObjectsException: base of the container's errors.
using System;
using System.Runtime.Serialization;

namespace Spring.Objects
{
    [Serializable]
    public class ObjectsException : ApplicationException
    {
        public ObjectsException(string message) : base(message)
        {
        }

        public ObjectsException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>The error as it crosses to a remote caller.</summary>
        protected ObjectsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
