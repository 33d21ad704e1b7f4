/*
 * Adds two events, sent to recipients and sent to analysis, on top of the base event manager. Each
 * event keeps its own delegate chain, and the matching On method invokes that chain with the
 * affected metadata.
 */
using System;
using Enterprise.Backup.MetadataStore;
using Enterprise.Backup.Events;

namespace QuarantineBackup.Adapters.Events
{
    /// <summary>
    /// This class is the same as QuarantineBackupEventManager but it's also implementing IQuarantineBackupAdaptersEventSource and IQuarantineBackupAdaptersEventGenerator.
    /// </summary>
    public class QuarantineBackupAdaptersEventManager : QuarantineBackupEventManager, IQuarantineBackupAdaptersEventGenerator, IQuarantineBackupAdaptersEventSource
    {
        /// <summary>
        /// Both chains start with a no-op lambda that subscribers cannot remove, so the On methods
        /// can invoke them without a null check even when no one has subscribed.
        /// </summary>
        private Action<Metadata> _objectSentToRecipients = _ => {};
        private Action<Metadata> _objectSentToAnalysis = _ => {};

        public void OnObjectSentToRecipients(Metadata quarantinedObject)
        {
            _objectSentToRecipients(quarantinedObject);
        }

        public void OnObjectSentToAnalysis(Metadata quarantinedObject)
        {
            _objectSentToAnalysis(quarantinedObject);
        }

        public event Action<Metadata> ObjectSentToRecipients
        {
            add { _objectSentToRecipients += value; }
            remove { _objectSentToRecipients -= value; }
        }

        public event Action<Metadata> ObjectSentToAnalysis
        {
            add { _objectSentToAnalysis += value; }
            remove { _objectSentToAnalysis -= value; }
        }
    }
}
