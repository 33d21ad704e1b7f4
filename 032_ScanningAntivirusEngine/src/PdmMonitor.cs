namespace Scanning.Antivirus.Engine
{
    using System;

    using Scanning.Antivirus.Engine.Interop;
    using Scanning.Antivirus.Engine.Interop.Facade;

    /// <summary>
    /// The pdm Monitor event handler for the antivirus engine.
    /// </summary>
    internal class PdmMonitor : Monitor<PdmMonitorSettings>, IPdmMonitor
    {
        #pragma warning disable 0067
        /// <summary>
        /// The pdm Network Worm Detected event is fired when pdm network worm is detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> NetworkWormDetected = delegate { };

        /// <summary>
        /// The Autostart Registration Detected event is fired when a autostart registration is detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> AutostartRegistrationDetected = delegate { };

        /// <summary>
        /// The P2P Worm event is fired when a P2P worm is detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> P2PWormDetected = delegate { };

        /// <summary>
        /// The Network Copy event is fired when network copy detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> NetworkCopyDetected = delegate { };

        /// <summary>
        /// The Redirect event is fired when redirect detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> RedirectDetected = delegate { };

        /// <summary>
        /// The Rootkit event is fired when rootkit is detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> RootkitDetected = delegate { };

        /// <summary>
        /// The Invader event is fired when Invader detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> InvaderDetected = delegate { };

        /// <summary>
        /// The Invader Loader event is fired when Invader Loader detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> InvaderLoaderDetected = delegate { };

        /// <summary>
        /// The System Change event is fired when system change detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> SuspiciousSystemActivityDetected = delegate { };

        /// <summary>
        /// The Hidden Install event is fired when Hidden Install detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> HiddenInstallationDetected = delegate { };

        /// <summary>
        /// The Buffer Overrun event is fired when buffer overrun detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> BufferOverrunDetected = delegate { };

        /// <summary>
        /// The DEP event is fired when DEP Detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> DataExecutionDetected = delegate { };

        /// <summary>
        /// The IE Hosts event is fired when IE Hosts Detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> HostsModificationDetected = delegate { };

        /// <summary>
        /// The Downloader event is fired when downloader detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> DownloaderDetected = delegate { };

        /// <summary>
        /// The Trojan event is fired when trojan detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> TrojanDetected = delegate { };

        /// <summary>
        /// The Driver Installation event is fired when driver installer detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> DriverInstallationDetected = delegate { };

        /// <summary>
        /// The Private Store Access event is fired when private store access detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> PersonalDataAccessDetected = delegate { };

        /// <summary>
        /// The Hidden Send event is fired when hidden send detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> HiddenDataSendDetected = delegate { };

        /// <summary>
        /// The Keylogger event is fired when keylogger is detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> KeyLoggerDetected = delegate { };

        /// <summary>
        /// The IRP table change event is fired when an IRP table change is detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> IrpTableChangeDetected = delegate { };

        /// <summary>
        /// The Negative PID event is fired when a negative PID is detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> NegativePidDetected = delegate { };

        /// <summary>
        /// The DNS query event is fired when a DNS query is detected.
        /// </summary>
        public event EventHandler<PdmThreatEventArgs> DnsQueryDetected = delegate { };
        #pragma warning restore 0067

        /// <summary>
        /// Initializes a new instance of the <see cref="PdmMonitor"/> class.
        /// </summary>
        /// <param name="nativeAntivirus">The native antivirus.</param>
        /// <param name="settings">The pdm monitor settings.</param>
        public PdmMonitor(INativeAntivirus nativeAntivirus, PdmMonitorSettings settings) : base(nativeAntivirus, settings)
        {
        }

        /// <summary>
        /// The pstore event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.Pstore)]
        protected CallbackResult PstoreEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The pstore alert is raised as PersonalDataAccessDetected, so the event names the
            // data touched rather than the store.
            return PdmThreatEventHandler(this.PersonalDataAccessDetected, e);
        }

        /// <summary>
        /// The Driver Installation event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.DriverInstallation)]
        protected CallbackResult DriverInstallationEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The suspicious-driver alert is raised as DriverInstallationDetected.
            return PdmThreatEventHandler(this.DriverInstallationDetected, e);
        }

        /// <summary>
        /// The Trojan event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.Trojan)]
        protected CallbackResult TrojanEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The engine's virus-found alert is raised as TrojanDetected. Subscribers to
            // TrojanDetected receive every virus-found alert from this monitor.
            return PdmThreatEventHandler(this.TrojanDetected, e);
        }

        /// <summary>
        /// The Downloader event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.Downloader)]
        protected CallbackResult DownloaderEventHandler(ScanTaskCallbackEventArgs e)
        {
            return PdmThreatEventHandler(this.DownloaderDetected, e);
        }

        /// <summary>
        /// The Hosts event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.Hosts)]
        protected CallbackResult HostsEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The HostsIE alert is raised as HostsModificationDetected; the handler adds nothing
            // to the engine's data.
            return PdmThreatEventHandler(this.HostsModificationDetected, e);
        }

        /// <summary>
        /// The DEP event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.Dep)]
        protected CallbackResult DepEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The DEP alert is raised as DataExecutionDetected.
            return PdmThreatEventHandler(this.DataExecutionDetected, e);
        }

        /// <summary>
        /// The Buffer Overrun event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.BufferOverrun)]
        protected CallbackResult BufferOverrunEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The SEH overwrite alert is raised as BufferOverrunDetected. This is the only handler
            // bound to HipsPdmSehOverwrite.
            return PdmThreatEventHandler(this.BufferOverrunDetected, e);
        }

        /// <summary>
        /// The Hidden Install event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.HiddenInstall)]
        protected CallbackResult HiddenInstallEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The hidden-install alert is raised as HiddenInstallationDetected.
            return PdmThreatEventHandler(this.HiddenInstallationDetected, e);
        }

        /// <summary>
        /// The System Change event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.SystemChange)]
        protected CallbackResult SystemChangeEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The system-change alert is raised as SuspiciousSystemActivityDetected. Only
            // HipsPdmSystemChange reaches this event.
            return PdmThreatEventHandler(this.SuspiciousSystemActivityDetected, e);
        }

        /// <summary>
        /// The Invader Loader event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.InvaderLoader)]
        protected CallbackResult InvaderLoaderEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The invader-loader alert keeps its own event, separate from InvaderDetected, so
            // subscribers can tell the loader from the invader.
            return PdmThreatEventHandler(this.InvaderLoaderDetected, e);
        }

        /// <summary>
        /// The Invader event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.Invader)]
        protected CallbackResult InvaderEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The invader-found alert is raised as InvaderDetected and never as
            // InvaderLoaderDetected.
            return PdmThreatEventHandler(this.InvaderDetected, e);
        }

        /// <summary>
        /// The Hidden event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.HiddenObj)]
        protected CallbackResult HiddenObjEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The engine's hidden-object alert is raised as RootkitDetected, so the event name and
            // the callback type differ here. Subscribers to RootkitDetected receive every
            // hidden-object alert.
            return PdmThreatEventHandler(this.RootkitDetected, e);
        }

        /// <summary>
        /// The Redirect Copy event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.Redirect)]
        protected CallbackResult RedirectEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The redirect alert is raised as RedirectDetected with the same object name and
            // action as every other alert kind.
            return PdmThreatEventHandler(this.RedirectDetected, e);
        }

        /// <summary>
        /// The Network Copy event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.NetworkCopy)]
        protected CallbackResult NetworkCopyEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The shared-network copy alert is raised as NetworkCopyDetected.
            return PdmThreatEventHandler(this.NetworkCopyDetected, e);
        }

        /// <summary>
        /// The P2P Worm event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.P2PWorm)]
        protected CallbackResult P2PWormEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The P2P worm alert has its own event, separate from the network worm event.
            return PdmThreatEventHandler(this.P2PWormDetected, e);
        }

        /// <summary>
        /// The Network Worm event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.NetworkWorm)]
        protected CallbackResult NetworkWormEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The network worm alert is raised as NetworkWormDetected and never as
            // P2PWormDetected.
            return PdmThreatEventHandler(this.NetworkWormDetected, e);
        }

        /// <summary>
        /// The Registration For Autostart event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.RegisterForAutostart)]
        protected CallbackResult RegisterForAutostartEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The autorun registry alert is raised as AutostartRegistrationDetected.
            return PdmThreatEventHandler(this.AutostartRegistrationDetected, e);
        }

        /// <summary>
        /// The Send Hidden event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.HiddenSend)]
        protected CallbackResult HiddenSendEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The hidden-send alert is raised as HiddenDataSendDetected.
            return PdmThreatEventHandler(this.HiddenDataSendDetected, e);
        }

        /// <summary>
        /// The keylogger event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.Keylogger)]
        protected CallbackResult KeyloggerEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The keylogger alert is raised as KeyLoggerDetected.
            return PdmThreatEventHandler(this.KeyLoggerDetected, e);
        }

        /// <summary>
        /// The IRP table changed event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.IrpTableChanged)]
        protected CallbackResult IrpTableChangedEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The IRP table alert is raised as IrpTableChangeDetected.
            return PdmThreatEventHandler(this.IrpTableChangeDetected, e);
        }

        /// <summary>
        /// The negative pid event handler which calls the callback method.
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.NegativePid)]
        protected CallbackResult NegativePidEventHandler(ScanTaskCallbackEventArgs e)
        {
            // The negative PID alert is raised as NegativePidDetected.
            return PdmThreatEventHandler(this.NegativePidDetected, e);
        }

        /// <summary>
        /// The DNS Event handler which calls the callback method
        /// </summary>
        /// <param name="e">The <see cref="ScanTaskCallbackEventArgs"/> instance containing the event data.</param>
        [EventHandler(CallbackEventType.DnsQuery)]
        protected CallbackResult DnsQueryHandler(ScanTaskCallbackEventArgs e)
        {
            // The DNS query alert is raised as DnsQueryDetected, and like every other alert it is
            // acknowledged with Ok. Each handler is tied to one callback type by its attribute, so
            // adding an alert kind takes a new event, a new handler carrying the matching
            // attribute and a call to PdmThreatEventHandler.
            return PdmThreatEventHandler(this.DnsQueryDetected, e);
        }

        /// <summary>
        /// Shared body of every alert handler, so all alert kinds behave the same: one event is
        /// raised per callback and the result is always Ok. The event passed in must not be null;
        /// that holds for every field here because each one starts with an empty delegate.
        /// </summary>
        private CallbackResult PdmThreatEventHandler(EventHandler<PdmThreatEventArgs> function, ScanTaskCallbackEventArgs e)
        {
            // No null check is needed before the call, because each event field starts with an
            // empty delegate and so always has at least one target. Subscribers run one after
            // another on the engine's callback thread. If one throws, the later subscribers are
            // skipped and the exception leaves this method before Ok is returned.
            function(this, new PdmThreatEventArgs(e.ObjectName, (PdmActions)(int)e.Parameter1));
            // Ok is returned no matter what the subscribers did, so every alert is acknowledged as
            // handled. A subscriber has no way to change the result sent back to the engine.
            return CallbackResult.Ok;
        }
    }
}
