using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Enterprise.Common.Collections;
using Enterprise.Common.Logging;
using System.Linq;
using Enterprise.Pelnelix.Interfaces;

namespace Enterprise.Common.ServiceInfrastructure
{
   // NOTE: this class should not have any state info such as _errorHandler, but keep this 
   // immutable noe becouse Enterprise.Common.Remoting.WcfHost doesn't create new instance of this class
   // for every service host
   public sealed class ErrorLoggerServiceBehavior : IServiceBehavior
   {
      /// <summary>
      /// One handler is built here and shared by every dispatcher of every host this behavior is
      /// applied to.
      /// </summary>
      private readonly IErrorHandler _errorHandler;

      public ErrorLoggerServiceBehavior(IComponentLogger logger)
      {
         AdvancedGuard.CheckValuesNotNull(new { logger });
         _errorHandler = new WcfGenericErrorHandler(logger);
      }

      /// <summary>
      /// Adds no binding parameters.
      /// </summary>
      public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
                                       Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
      {
      }

      public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
      {
         AdvancedGuard.CheckValuesNotNull(new { serviceHostBase });
         // Only ChannelDispatcher entries get the handler, and other dispatcher types are skipped.
         // Errors raised on those channels go to the component logger.
         serviceHostBase
            .ChannelDispatchers.OfType<ChannelDispatcher>()
            .ForEach(dispatcher => dispatcher.ErrorHandlers.Add(_errorHandler));
      }

      /// <summary>
      /// Performs no validation.
      /// </summary>
      public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
      {
      }
   }
}
