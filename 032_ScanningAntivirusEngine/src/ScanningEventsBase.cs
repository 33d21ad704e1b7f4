/*
 * Turns callbacks from a native scan engine into .NET events and turns the subscribers' answers
 * back into callback results. Each handler method carries an EventHandler attribute naming a
 * CallbackEventType. The constructor passes this instance and the _eventHandlers map, keyed by
 * CallbackEventType, to Utilities.PopulateEventMap. A handler builds an event-args object from the
 * ScanTaskCallbackEventArgs fields, raises one event synchronously, then reads the answer the
 * subscribers left on that same object and maps it to a CallbackResult through one of two static
 * converters. The password handler also calls back into NativeAntivirus, and the raw-data handler
 * reads native memory.
 */
namespace Scanning.Antivirus.Engine
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using Scanning.Antivirus.Engine.Interop;
    using Scanning.Antivirus.Engine.Interop.Facade;
    using Enterprise.Common;

    /// <summary>
    /// Provides a list of events for the Scanning class. 
    /// </summary>
    abstract class ScanningEventsBase
    {
        // This is the list of events that this scanner will raise.
        #region Events that this scanner will raise.
        public event EventHandler<ScanEventArgs> ObjectScanningStarted = (x, y) => { };
        /// <summary>
        /// Every event here starts with an empty handler, so the dispatch methods can raise it with
        /// no subscribers and need no null check; outside code cannot remove that initial handler
        /// because it holds no reference to it.
        /// </summary>
        public event EventHandler<ScanEventArgs> ObjectScanInProgress = (x, y) => { };
        public event EventHandler<RawDataEventArgs> RawDataSupplied = (x, y) => { };
        public event EventHandler<OverloadedScanEventArgs<int>> ErrorOccured = (x, y) => { };
        public event EventHandler<ScanEventArgs> ScanDepthExceeded = (x, y) => { };
        public event EventHandler<ScanEventArgs> ObjectCleaningFailed = (x, y) => { };
        public event EventHandler<ScanEventArgs> ObjectDeleted = (x, y) => { };
        public event EventHandler<ScanEventArgs> ObjectDisinfected = (x, y) => { };
        public event EventHandler<ScanEventArgs> ObjectFoundToBeClean = (x, y) => { };
        public event EventHandler<ScanEventArgs> ObjectFoundToBeMailbase = (x, y) => { };
        public event EventHandler<OverloadedScanEventArgs<int>> ObjectNewSize = (x, y) => { };
        public event EventHandler<OverloadedScanEventArgs<string>> ObjectFoundToBePacked = (x, y) => { };
        public event EventHandler<OverloadedScanEventArgs<string>> ObjectFoundToBeArchived = (x, y) => { };
        public event EventHandler<ScanEventArgs> ObjectFoundToBeCorrupted = (x, y) => { };
        public event EventHandler<ScanEventArgs> ObjectFoundToBeEncrypted = (x, y) => { };
        public event EventHandler<ScanEventArgs> ObjectFoundToBePasswordProtected = (x, y) => { };
        public event EventHandler<OverloadedScanEventArgs<CurabilityVerdict>> CurabitityVerdict = (x, y) => { };
        /// <summary>
        /// Subscribers answer this one through the Reaction property rather than ResponseType, and
        /// RequestEventHandler converts it with ConvertThreatReactionType.
        /// </summary>
        public event EventHandler<ThreatReactionRequestEventArgs> ActionOnThreatRequesting = (x, y) => { };
        public event EventHandler<ThreatDetectedEventArgs> ThreatDetected = (x, y) => { };
        public event EventHandler<ThreatDetectedEventArgs> ThreatDetecting = (x, y) => { };
        public event EventHandler<ThreatDetectedEventArgs> ThreatSuspected = (x, y) => { };
        /// <summary>
        /// Subscribers answer by setting Password; if it is left null, AskPasswordEventHandler
        /// returns CancelObject and registers nothing.
        /// </summary>
        public event EventHandler<PasswordRequestingEventArgs> PasswordRequesting = (x, y) => { };
        #endregion
        
        #region Dispatching code

        // This stores the map of what native event type has been registered to what local event handler (which is also here).
        protected Dictionary<CallbackEventType, NativeEventHandlerDelegate> _eventHandlers = new Dictionary<CallbackEventType, NativeEventHandlerDelegate>();

        /// <summary>
        /// NativeAntivirus is assigned before the map is filled, and both happen inside the base
        /// constructor, so they are done before any derived constructor body runs.
        /// </summary>
        protected ScanningEventsBase(INativeAntivirus nativeAntivirus)
        {
            this.NativeAntivirus = Guard.GetNotNull(nativeAntivirus, "nativeAntivirus");

            Utilities.PopulateEventMap(this, this._eventHandlers);
        }

        /// <summary>
        /// Assigned only in the constructor; AskPasswordEventHandler uses it to hand a supplied
        /// password back to the native side.
        /// </summary>
        public INativeAntivirus NativeAntivirus
        {
            get;
            private set;
        } 

        #region Event dispatching handlers


        /// <summary>
        /// Shared by the suspected, detect and predetect handlers: Parameter1 is read as the
        /// DetectType and Parameter2 as the DetectDanger. One args object goes to every subscriber
        /// in turn, so with several subscribers the ResponseType set last is the one converted.
        /// </summary>
        protected CallbackResult ThreatEventHanlder(EventHandler<ThreatDetectedEventArgs> function, ScanTaskCallbackEventArgs e)
        {
            var args = new ThreatDetectedEventArgs(e.ObjectName, e.VirusName, (DetectType)e.Parameter1, (DetectDanger)e.Parameter2);
            function(this, args);
            return ConvertScanEventResponseType(args.ResponseType);
        }

        [EventHandler(CallbackEventType.Suspected)]
        protected CallbackResult ThreatSuspectedEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.ThreatEventHanlder(this.ThreatSuspected, e);
        }

        [EventHandler(CallbackEventType.Detect)]
        protected CallbackResult ThreatDetectedEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.ThreatEventHanlder(this.ThreatDetected, e);
        }

        [EventHandler(CallbackEventType.Predetect)]
        protected CallbackResult ThreatDetectingEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.ThreatEventHanlder(this.ThreatDetecting, e);
        }

        /// <summary>
        /// Used for archive and packed notifications; e.VirusName is passed as the event's string
        /// value, and the numeric parameters are ignored.
        /// </summary>
        private CallbackResult VirusNameEventHandler(EventHandler<OverloadedScanEventArgs<string>> function, ScanTaskCallbackEventArgs e)
        {
            var eventArgs = new OverloadedScanEventArgs<string>(e.ObjectName, e.VirusName);
            function(this, eventArgs);
            return ConvertScanEventResponseType(eventArgs.ResponseType);
        }

        [EventHandler(CallbackEventType.Archive)]
        protected CallbackResult ObjectIsArchivedEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.VirusNameEventHandler(this.ObjectFoundToBeArchived, e);
        }

        [EventHandler(CallbackEventType.Packed)]
        protected CallbackResult ObjectIsPackedEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.VirusNameEventHandler(this.ObjectFoundToBePacked, e);
        }


        /// <summary>
        /// Used by every callback that needs only the object name; Parameter1, Parameter2 and
        /// VirusName are not read.
        /// </summary>
        protected CallbackResult ParameterlessEventHandler(EventHandler<ScanEventArgs> function, ScanTaskCallbackEventArgs e)
        {
            var args = new ScanEventArgs(e.ObjectName);
            function(this, args);
            return ConvertScanEventResponseType(args.ResponseType);
        }

        /// <summary>
        /// Even for a clean object the subscriber's ResponseType decides the result, so a
        /// subscriber can still answer CancelObject or CancelAll here.
        /// </summary>
        [EventHandler(CallbackEventType.Ok)]
        protected CallbackResult ObjectIsCleanEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.ParameterlessEventHandler(this.ObjectFoundToBeClean, e);
        }

        [EventHandler(CallbackEventType.Corrupted)]
        protected CallbackResult ObjectIsCorruptedEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.ParameterlessEventHandler(this.ObjectFoundToBeCorrupted, e);
        }

        [EventHandler(CallbackEventType.Mailbase)]
        protected CallbackResult ObjectIsMailbaseEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.ParameterlessEventHandler(this.ObjectFoundToBeMailbase, e);
        }

        [EventHandler(CallbackEventType.Encrypted)]
        protected CallbackResult ObjectIsEncryptedEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.ParameterlessEventHandler(this.ObjectFoundToBeEncrypted, e);
        }

        [EventHandler(CallbackEventType.Deleted)]
        protected CallbackResult ObjectDeletedEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.ParameterlessEventHandler(this.ObjectDeleted, e);
        }

        [EventHandler(CallbackEventType.MaxDepthExceeded)]
        protected CallbackResult MaximalDepthExceededEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.ParameterlessEventHandler(this.ScanDepthExceeded, e);
        }

        [EventHandler(CallbackEventType.Disinfected)]
        protected CallbackResult DisinfectedEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.ParameterlessEventHandler(this.ObjectDisinfected, e);
        }

        [EventHandler(CallbackEventType.CleanFailed)]
        protected CallbackResult CleanFailedEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.ParameterlessEventHandler(this.ObjectCleaningFailed, e);
        }

        [EventHandler(CallbackEventType.Error)]
        protected CallbackResult ErrorEventHandler(ScanTaskCallbackEventArgs e)
        {
            // Parameter1 is cast to int and passed as the event's value; the answer comes back
            // through ResponseType like the other scan events.
            var eventArgs = new OverloadedScanEventArgs<int>(e.ObjectName, (int)e.Parameter1);
            this.ErrorOccured(this, eventArgs);
            return ConvertScanEventResponseType(eventArgs.ResponseType);
        }

        [EventHandler(CallbackEventType.PasswordProtected)]
        protected CallbackResult ObjectIsPasswordProtectedEventHandler(ScanTaskCallbackEventArgs e)
        {
            return this.ParameterlessEventHandler(this.ObjectFoundToBePasswordProtected, e);
        }

        [EventHandler(CallbackEventType.ObjectBegin)]
        protected CallbackResult ObjectBeginEventHandler(ScanTaskCallbackEventArgs e)
        {
            return ParameterlessEventHandler(this.ObjectScanningStarted, e);
        }

        [EventHandler(CallbackEventType.InProgress)]
        protected CallbackResult InProgressEventHandler(ScanTaskCallbackEventArgs e)
        {
            return ParameterlessEventHandler(this.ObjectScanInProgress, e);
        }

        [EventHandler(CallbackEventType.VerdictCurability)]
        protected CallbackResult VerdictCurabilityEventHandler(ScanTaskCallbackEventArgs e)
        {
            // Parameter1 is cast straight to CurabilityVerdict; the cast itself does not check
            // that the value is a named member.
            var eventArgs = new OverloadedScanEventArgs<CurabilityVerdict>(e.ObjectName, (CurabilityVerdict)e.Parameter1);
            this.CurabitityVerdict(this, eventArgs);

            return ConvertScanEventResponseType(eventArgs.ResponseType);
        }

        [EventHandler(CallbackEventType.NewSize)]
        protected CallbackResult NewSizeEventHandler(ScanTaskCallbackEventArgs e)
        {
            // Parameter1 is cast to int and passed as the new size value.
            var eventArgs = new OverloadedScanEventArgs<int>(e.ObjectName, (int)e.Parameter1);
            this.ObjectNewSize(this, eventArgs);

            return ConvertScanEventResponseType(eventArgs.ResponseType);
        }

        [EventHandler(CallbackEventType.AskPassword)]
        protected CallbackResult AskPasswordEventHandler(ScanTaskCallbackEventArgs e)
        {
            var eventArgs = new PasswordRequestingEventArgs(e.ObjectName);
            this.PasswordRequesting(this, eventArgs);

            // No password was set by any subscriber, so the object is cancelled and
            // RegisterPassword is not called.
            if (eventArgs.Password == null)
            {
                return CallbackResult.CancelObject;
            }
            else
            {
                // Parameter1 is passed back unchanged alongside the password, and Ok is returned
                // only after the registration call completes.
                this.NativeAntivirus.RegisterPassword(e.Parameter1, eventArgs.Password);
                return CallbackResult.Ok;
            }
        }

        [EventHandler(CallbackEventType.Request)]
        protected CallbackResult RequestEventHandler(ScanTaskCallbackEventArgs e)
        {
            // Same parameter layout as the threat handlers, but the answer is read from Reaction,
            // so this callback can only yield the threat actions in ConvertThreatReactionType and
            // never CancelAll.
            var args = new ThreatReactionRequestEventArgs(e.ObjectName, e.VirusName, (DetectType)e.Parameter1, (DetectDanger)e.Parameter2);
            this.ActionOnThreatRequesting(this, args);
            return ConvertThreatReactionType(args.Reaction);
        }

        [EventHandler(CallbackEventType.FirstBytes)]
        protected CallbackResult FirstBytesEventHandler(ScanTaskCallbackEventArgs e)
        {
            // Parameter1 carries the address of a native block: a 4-byte length, then that many
            // data bytes. Example: a block starting 03 00 00 00 followed by AA BB CC gives count 3
            // and data {AA, BB, CC}. The long cast widens the unsigned value without sign
            // extension before it becomes a pointer.
            IntPtr ptrParam1 = new IntPtr((long)e.Parameter1);
            // A count of zero gives an empty array, the copy loop is skipped and subscribers
            // receive an empty stream.
            int count = Marshal.ReadInt32(ptrParam1, 0);
            
            byte[] data = new byte[count];
            for (int i = 0; i < count; i++)
            {
                // First 4 bytes of the block are the number of bytes.
                data[i] = Marshal.ReadByte(ptrParam1, Marshal.SizeOf(typeof(int)) + i);
            }

            // The stream wraps the managed copy made above, so subscribers read from managed
            // memory rather than from the native block.
            var args = new RawDataEventArgs(e.ObjectName, new MemoryStream(data));
            this.RawDataSupplied(this, args);
            // RequestMore takes priority over ResponseType. For example, RequestMore set to true
            // together with ResponseType CancelAll still returns MoreBytes.
            if (!args.RequestMore)
            {
                return ConvertScanEventResponseType(args.ResponseType);
            }

            return CallbackResult.MoreBytes;
        }

        /// <summary>
        /// Maps the three scan answers one to one: Nothing becomes Ok, and CancelObject and
        /// CancelAll map to the results of the same name. Any other value throws
        /// InvalidEnumValueException, which propagates out of the dispatch handler that called
        /// this.
        /// </summary>
        private static CallbackResult ConvertScanEventResponseType(ScanEventResponseType scanEventResponseType)
        {
            switch (scanEventResponseType)
            {
                case ScanEventResponseType.Nothing:
                    return CallbackResult.Ok;

                case ScanEventResponseType.CancelObject:
                    return CallbackResult.CancelObject;

                case ScanEventResponseType.CancelAll:
                    return CallbackResult.CancelAll;

                default:
                    throw new InvalidEnumValueException(scanEventResponseType);
            }
        }

        /// <summary>
        /// Example: a subscriber choosing ClearOrDelete yields CleanDeleteObject, Deny yields
        /// DenyAction and Terminate yields TerminateProcess; a value not listed here throws
        /// InvalidEnumValueException.
        /// </summary>
        private static CallbackResult ConvertThreatReactionType(ThreatReactionType threatReactionType)
        {
            switch (threatReactionType)
            {
                case ThreatReactionType.Cancel:
                    return CallbackResult.CancelObject;

                case ThreatReactionType.Clean:
                    return CallbackResult.CleanObject;

                case ThreatReactionType.Delete:
                    return CallbackResult.DeleteObject;

                case ThreatReactionType.ClearOrDelete:
                    return CallbackResult.CleanDeleteObject;

                case ThreatReactionType.Deny:
                    return CallbackResult.DenyAction;

                case ThreatReactionType.Terminate:
                    return CallbackResult.TerminateProcess;

                default: 
                    throw new InvalidEnumValueException(threatReactionType);
            }
        }

        #endregion
        #endregion
    }
}
