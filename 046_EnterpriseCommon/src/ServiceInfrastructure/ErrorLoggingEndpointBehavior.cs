/*
 * Logs errors only on the client side, through callback dispatch. ApplyClientBehavior attaches a
 * WcfGenericErrorHandler to the channel dispatcher of the callback runtime, and the other endpoint
 * hooks do nothing.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Enterprise.Common.Logging;

namespace Enterprise.Common.ServiceInfrastructure
{
   public class ErrorLoggingEndpointBehavior : IEndpointBehavior
   {
      private readonly IErrorHandler _errorHandler;

      public ErrorLoggingEndpointBehavior(IComponentLogger logger)
      {
         _errorHandler = new WcfGenericErrorHandler(logger);
      }

      public void Validate(ServiceEndpoint endpoint)
      {
      }

      public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
      {
      }

      public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
      {
      }

      public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
      {
         // The same handler instance is added for every client runtime this behavior is applied
         // to.
         clientRuntime.CallbackDispatchRuntime.ChannelDispatcher.ErrorHandlers.Add(_errorHandler);
      }
   }
}
