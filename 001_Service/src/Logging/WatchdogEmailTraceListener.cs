/*
 * Wraps an email trace listener and forwards writes, trace data, flushing and disposal to it. The
 * recipient list and filter are pushed to the inner listener only when EmailSendingSettingsSubset
 * is assigned. Until then the inner listener keeps whatever recipients its own constructor gave
 * it.
 */
using System;
using System.Diagnostics;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Mailing;
using Enterprise.Configuration.Subsets.EmailSendingSettings;
using Enterprise.Logging.TraceListeners;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Service.Logging
{
    /// <summary>
    /// Extends the standard Enterprise <see cref="EmailTraceListener"/> to provide a way for a clients to
    /// set the "toRecipients" via an <see cref="IEmailSendingSettingsSubset"/>
    /// </summary>
    public sealed class WatchdogEmailTraceListener : TraceListener
    {
        /// <summary>
        /// Created in the constructor and owned by this wrapper; Dispose releases it.
        /// </summary>
        private readonly EmailTraceListener _emailTraceListener;

        public WatchdogEmailTraceListener(IEmailSender emailSender, IComponentLogger logger, ILogFormatter subjectFormatter, ILogFormatter bodyFormatter)
        {
            _emailTraceListener = new EmailTraceListener(emailSender, logger, subjectFormatter, bodyFormatter);
        }

        /// <summary>
        /// Passes null formatters on to the inner listener unchanged.
        /// </summary>
        public WatchdogEmailTraceListener(IEmailSender emailSender, IComponentLogger logger) : this(emailSender, logger, null, null)
        {
        }

        /// <summary>
        /// Sets the email settings using <see cref="IEmailSendingSettingsSubset"/>
        /// </summary>
        public IEmailSendingSettingsSubset EmailSendingSettingsSubset
        {
            get
            {
                // The property is effectively write-only; reading it always throws.
                throw new InvalidOperationException();
            }
            set
            {
                Guard.CheckNotNull(value, "EmailSendingSettingsSubset");

                // Replaces any earlier recipients with a single-element array holding the
                // administrator address.
                _emailTraceListener.ToRecipients = new[] { value.AdministratorEmailAddress };

                // Copies this wrapper's Filter as it is now. A later Filter change reaches the
                // inner listener only when the subset is assigned again.
                _emailTraceListener.Filter = Filter;
            }
        }

        public override void Write(string message)
        {
            _emailTraceListener.Write(message);
        }

        public override void WriteLine(string message)
        {
            _emailTraceListener.WriteLine(message);
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            _emailTraceListener.TraceData(eventCache, source, eventType, id, data);
        }

        public override void Flush()
        {
            _emailTraceListener.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _emailTraceListener.Dispose();
            }
        }
    }
}
