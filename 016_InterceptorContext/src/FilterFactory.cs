using System;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Services;
using Enterprise.LiteContainer;
using LiteContainer.Spring;
using Spring.Context;

namespace InterceptorContext
{
	/// <summary>
	/// Builds filters from a Spring container loaded from the given resource, layered over a
	/// startup container.
	/// </summary>
	public sealed class FilterFactory : IFilterFactory
	{
		private const string EmergencyLoggerName = "emergencyComponentLogger";
		private const string NormalLoggerName = "logger";
		private IApplicationContext _factoryContainer;
		private IApplicationContext _startupContainer;

		/// <summary>
		/// Creates new instance of <see cref="FilterFactory"/> with specified factory container resource.
		/// </summary>
		/// <param name="filterId">Cannot be null.</param>
		/// <param name="factoryContainerResource">Cannot be null.</param>
		public FilterFactory(string filterId, string factoryContainerResource)
		{
			Guard.CheckNotEmpty(filterId, "filterId");
			Guard.CheckNotEmpty(factoryContainerResource, "factoryContainerResource");
			FactoryContainerResource = factoryContainerResource;
			FilterId = filterId;
			CreateStartupAndFactoryContainers();
		}

		/// <summary>
		/// The factory container is disposed before the startup container it was built on.
		/// </summary>
		public void Dispose()
		{
			((IDisposable) _factoryContainer).Dispose();
			((IDisposable) _startupContainer).Dispose();
		}

		/// <summary>
		/// Creates filter registered under <see cref="FilterId"/> in the factory container.
		/// Filter is created with specified constructor arguments.
		/// </summary>
		/// <typeparam name="T">Requested filter type.</typeparam>
		/// <param name="constructorArguments">Cannot be null.</param>
		/// <returns>Filter instance.</returns>
		public T CreateFilter<T>(params object[] constructorArguments)
		{
			AdvancedGuard.CheckValuesNotNull(constructorArguments);
			try
			{
				// The object registered under FilterId is created with the given constructor
				// arguments and cast to T.
				return (T) _factoryContainer.GetObject(FilterId, typeof (T), constructorArguments);
			}
			catch (Exception exception)
			{
				// Failures are written to the emergency logger and rethrown unchanged to the
				// caller.
				EmergencyLogger.Write(EventSeverity.Error, exception.ToString());
				throw;
			}
		}

		public string FilterId { get; private set; }
		public string FactoryContainerResource { get; private set; }

		private IComponentLogger EmergencyLogger
		{
			// Resolved from the container on every access, not cached.
			get { return (IComponentLogger) _factoryContainer.GetObject(EmergencyLoggerName); }
		}

		private ILogger NormalLogger
		{
			get { return (ILogger) _factoryContainer.GetObject(NormalLoggerName); }
		}

		private ILogger PrivateLogger
		{
			get { return (ILogger) _factoryContainer.GetObject("interceptorPrivateLogger"); }
		}

		private void CreateStartupAndFactoryContainers()
		{
			// The startup container must exist first, since the factory container is built on top
			// of it.
			_startupContainer = Common.ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext();

			_factoryContainer = Common.Helpers.LiteContainerAwareParametrizedContextFactory.CreateApplicationContext(_startupContainer, FactoryContainerResource);
		}
	}
}
