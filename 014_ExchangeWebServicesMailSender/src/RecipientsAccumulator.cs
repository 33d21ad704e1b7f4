using System;
using System.Collections.Generic;
using System.Linq;

using Enterprise.Common;

using ExchangeWebServicesMailSender.WebReference;

namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// Class designed to accumulate <see cref="RecipientType.To" /> and <see cref="RecipientType.Cc" /> and 
    /// then move <see cref="RecipientType.Cc" /> to <see cref="RecipientType.To" /> if former is empty.
    /// </summary>
    internal sealed class RecipientsAccumulator
    {
        /// <summary>
        /// Only To and Cc are mapped; any other recipient type is rejected in Add.
        /// </summary>
        private readonly Dictionary<RecipientType, List<string>> _recipientTypeToRecipientListMap;
        private readonly List<string> _toRecipients = new List<string>();
        private readonly List<string> _ccRecipients = new List<string>();

        /// <summary>
        /// Creates new <see cref="RecipientsAccumulator"/>.
        /// </summary>
        public RecipientsAccumulator()
        {
            _recipientTypeToRecipientListMap = new Dictionary<RecipientType, List<string>>
                                               {
                                                   { RecipientType.To, _toRecipients },
                                                   { RecipientType.Cc, _ccRecipients }
                                               };
        }

        /// <summary>
        /// Adds the recipient.
        /// </summary>
        /// <param name="recipientType">
        /// Type of the recipient.
        /// </param>
        /// <param name="recipient">
        /// The email addessed of recipient.
        /// </param>
        public void Add(RecipientType recipientType, string recipient)
        {
            // Empty recipients are rejected before the type is checked.
            Guard.CheckNotEmpty(recipient, "recipient");

            List<string> recipients;

            // Both lists start empty, so there is nothing to set up until at least one recipient
            // has been added.
            if (!_recipientTypeToRecipientListMap.TryGetValue(recipientType, out recipients))
            {
                throw new ArgumentException("Invalid value for recipientType = " + recipientType);
            }

            recipients.Add(recipient);
        }

        /// <summary>
        /// Sends prepared data to message. This method is so long just because of taking advantage of linq,
        /// and because it can't be split to several methods easily.
        /// </summary>
        /// <param name="message">The email message.</param>
        /// <returns>
        /// <b>True</b> if recipients of message can be specified before sending or <b>false</b>
        /// if there are no recipients in To and Cc sections, so message can't be sent right now.
        /// </returns>
        public bool SetupRecipients(MessageType message)
        {
            // With no To and no Cc recipients the message is left untouched and false is returned.
            if (!EnsureAtLeastOneToRecipientExists())
            {
                return false;
            }

            Func<string, EmailAddressType> createEmailAddress = recipient => new EmailAddressType
                                                                             {
                                                                                 EmailAddress = recipient
                                                                             };

            // The lists are converted to arrays each time this runs.
            message.ToRecipients = _toRecipients.Select(createEmailAddress).ToArray();
            message.CcRecipients = _ccRecipients.Select(createEmailAddress).ToArray();

            return true;
        }

        private bool EnsureAtLeastOneToRecipientExists()
        {
            if (_toRecipients.Count > 0)
            {
                return true;
            }

            // There is nothing to promote when both lists are empty.
            if (_ccRecipients.Count == 0)
            {
                return false;
            }

            // Only the first Cc recipient is moved to To; for example To [] and Cc [a, b] become
            // To [a] and Cc [b]. Running this again changes nothing, because To is no longer
            // empty.
            string ccRecipient = _ccRecipients[0];
            _ccRecipients.RemoveAt(0);
            _toRecipients.Add(ccRecipient);

            return true;
        }
    }
}
