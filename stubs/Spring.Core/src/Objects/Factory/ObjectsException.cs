// Stand-in for Spring.NET's Spring.Objects.ObjectsException: base of the container's errors.
using System;

namespace Spring.Objects
{
    public class ObjectsException : ApplicationException
    {
        public ObjectsException(string message) : base(message)
        {
        }

        public ObjectsException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
