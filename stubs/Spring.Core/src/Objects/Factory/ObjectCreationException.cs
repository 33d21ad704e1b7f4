// Stand-in for Spring.NET's Spring.Objects.Factory.ObjectCreationException: an object could not be built.
using System;
using System.Runtime.Serialization;

namespace Spring.Objects.Factory
{
    [Serializable]
    public class ObjectCreationException : ObjectsException
    {
        public ObjectCreationException(string message) : base(message)
        {
        }

        public ObjectCreationException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>The error as it crosses to a remote caller.</summary>
        protected ObjectCreationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
