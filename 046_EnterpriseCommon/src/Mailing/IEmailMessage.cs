/*
 * Describes an email message. Subject, body, sender and body type are settable, but the recipient
 * and attachment lists are get-only, so callers fill the returned collections instead of replacing
 * them.
 */
using System.Collections.Generic;

namespace Enterprise.Common.Mailing
{
    public interface IEmailMessage
    {
        string Subject
        {
            get;
            set;
        }

        string Body
        {
            get;
            set;
        }

        string Sender
        {
            get;
            set;
        }

        IList<string> ToRecipients
        {
            get;
        }

        IList<string> CcRecipients
        {
            get;
        }

        IList<IEmailAttachment> Attachments
        {
            get;
        }

        EmailMessageBodyType BodyType
        {
            get;
            set;
        }
    }
}
