/*
 * Registers, in a lite container, a singleton factory for WCF service wrappers aimed at the
 * watchdog pipeline endpoint. It keeps the delegate that the registration returns so the factory
 * can be reached through this configuration class.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Configuration;
using Enterprise.Common.Services;
using Enterprise.Common.Services.Wcf;
using Enterprise.LiteContainer;
using LiteContainer.Spring;

namespace InterceptorContext.Ioc.Config
{
	public class CommonInterceptorContainer : SpringAwareLiteContainerBase
	{
		public CommonInterceptorContainer(ILiteContainer container, IApplicationContextProvider applicationContextProvider)
			: base(container, applicationContextProvider)
		{
			AdvancedGuard.CheckValuesNotNull(container);

			// watchdog
			WatchdogServiceWrapperFactory = Container.RegisterSingleton(() => WatchdogServiceWrapperFactory,
				() => new WcfServiceWrapperFactory(new Common.WatchdogPipelineEndpointDescriber()));
		}

		/// <summary>
		/// Holds the delegate returned by RegisterSingleton; it is set only in the constructor.
		/// </summary>
		public Func<IWcfServiceWrapperFactory> WatchdogServiceWrapperFactory { get; private set; }
	}
}
