/*
 * Carries the arguments for waiting on events: which event descriptors to wait for, how long to
 * wait, and whether errors are ignored. The public constructor checks the descriptor array before
 * storing it.
 */
using System;

namespace ReactiveTests.Interfaces
{
    [Serializable]
    public class EventWaitingParameters
    {
        private EventWaitingParameters()
        {

        }

        public EventWaitingParameters(ReactiveTestsEventDescriptor[] eventDescriptors, TimeSpan timeout, bool ignoreErrors)
        {
            // The array is wrapped in an anonymous object, which gives the guard both the value
            // and its name, eventDescriptors.
            Enterprise.Common.AdvancedGuard.CheckValuesNotNull(new { eventDescriptors });
            this.EventDescriptors = eventDescriptors;
            this.Timeout = timeout;
            this.IgnoreErrors = ignoreErrors;
        }

        public ReactiveTestsEventDescriptor[] EventDescriptors { get; set; }

        public TimeSpan Timeout { get; set; }

        public bool IgnoreErrors { get; set; }
    }
}
