/*
 * Exception type for facade errors, such as a second container instance of one type in a
 * definition graph; the protected constructor supports serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Enterprise.Common.Spring.Facade
{
    [Serializable]
    public class SpringFacadeException : Exception
    {
        public SpringFacadeException() { }
        public SpringFacadeException(string message) : base(message) { }
        public SpringFacadeException(string message, Exception innerException) : base(message, innerException) { }
        protected SpringFacadeException(
            SerializationInfo info,
            StreamingContext context) : base(info, context) { }
    }
}
