/*
 * WCF contracts for raising events, waiting on them and handling component messages, plus the
 * severity levels events carry.
 */
using System.ServiceModel;

namespace ReactiveTests.Interfaces
{
    public enum EventSeverity
    {
        /// <summary>
        /// First member, so it is the default value of an EventSeverity field.
        /// </summary>
        Error,
        Information,
        Verbose
    }

    [ServiceContract]
    public interface IEventRiser
    {
        [OperationContract]
        void RiseEvent(ReactiveTestsEvent eventToRise);
    }

    [ServiceContract]
    public interface IEventWaiter
    {
        [OperationContract]
        ReactiveTestsEvent[] WaitAndReturnAllPreviousEvents(EventWaitingParameters waitingParameters);

        /// <summary>
        /// The bool reports the wait outcome, and the matching event, if any, comes back through
        /// the out parameter.
        /// </summary>
        [OperationContract]
        bool WaitEvent(EventWaitingParameters waitingParameters, out ReactiveTestsEvent reactiveTestsEvent);
    }

    [ServiceContract]
    public interface IMessageHandler
    {
        [OperationContract]
        MessageHandlingResult HandleMessage(ReactiveTestsMessage message);
    }
}
