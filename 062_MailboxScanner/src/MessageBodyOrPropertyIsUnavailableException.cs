/*
 * Signals that a message body or property could not be read. ScannedItemProcessor catches it, logs
 * the skip and returns the default NoVirus result.
 */
using System;
using System.Runtime.Serialization;

namespace Mailbox.Scanner
{
    [Serializable]
    public class MessageBodyOrPropertyIsUnavailableException : Exception
    {
        public MessageBodyOrPropertyIsUnavailableException() { }
        protected MessageBodyOrPropertyIsUnavailableException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public MessageBodyOrPropertyIsUnavailableException(string message) : base(message) { }
    }
}
