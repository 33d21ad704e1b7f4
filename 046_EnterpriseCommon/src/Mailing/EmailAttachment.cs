/*
 * Holds an email attachment as a name plus a delegate that produces its bytes on demand.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Mailing;

namespace Enterprise.Common.Mailing
{
    public class EmailAttachment : IEmailAttachment
    {
        private readonly Func<byte[]> _contentGetter;

        public EmailAttachment(string name, Func<byte[]> contentGetter)
        {
            Guard.CheckNotNull(name, "name");
            Guard.CheckNotNull(contentGetter, "contentGetter");
            Name = name;
            _contentGetter = contentGetter;
        }
        public string Name
        {
            get; 
            private set;
        }
        public byte[] GetContent()
        {
            // The delegate runs on every call, and nothing is cached, so repeated calls may return
            // different arrays.
            return _contentGetter();
        }
    }
}
