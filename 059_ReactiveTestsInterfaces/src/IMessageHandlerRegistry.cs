/*
 * WCF duplex contract through which a component registers under its name, with calls back to it
 * made through the IMessageHandler callback contract.
 */
using System.ServiceModel;

namespace ReactiveTests.Interfaces
{
    [ServiceContract(CallbackContract = typeof(IMessageHandler))]
    public interface IMessageHandlerRegistry
    {
        [OperationContract]
        void RegisterMessageHandler(string componentName);
    }
}
