// Stand-in for Spring.NET's Spring.Objects.Factory.ObjectCreationException: an object could not be built.
using System;

namespace Spring.Objects.Factory
{
    public class ObjectCreationException : ObjectsException
    {
        public ObjectCreationException(string message) : base(message)
        {
        }

        public ObjectCreationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
