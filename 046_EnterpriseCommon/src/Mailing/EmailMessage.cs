/*
 * Mutable data holder for an outgoing mail. The To, Cc and attachment lists are created empty in
 * the constructor and cannot be replaced from outside, only filled. ToString gives a
 * culture-invariant diagnostic summary with the subject, comma-joined To and Cc addresses, and the
 * body type; it leaves out body, sender and attachments.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Enterprise.Common.Collections;

namespace Enterprise.Common.Mailing
{
    public sealed class EmailMessage : IEmailMessage
    {
        public EmailMessage ()
        {
            ToRecipients = new List<string>();
            CcRecipients = new List<string> ();
            Attachments = new List<IEmailAttachment> ();
        }

        public string Subject { get; set; }
        public string Body { get; set; }
        public string Sender { get; set; }

        public IList<string> ToRecipients { get; private set; }
        public IList<string> CcRecipients { get; private set; }
        public IList<IEmailAttachment> Attachments { get; private set; }

        public EmailMessageBodyType BodyType { get; set; }

        public override string ToString ()
        {
            // A null subject prints as the marker "#NULL#" so the summary never fails on a missing
            // subject.
            return String.Format (CultureInfo.InvariantCulture, format: "EmailMessage(Subject={0}, To={1}, Cc={2}, BodyType={3})",
                args: new object[]{Subject?? "#NULL#", ToRecipients.JoinToString (","),
                    CcRecipients.JoinToString (","), BodyType});
        }
    }
}
