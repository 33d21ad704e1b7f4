/*
 * Exposes shared services taken from the Spring application context as Func properties and
 * registers one singleton of its own: an ErrorsInterceptor, exposed as Logger, built from the
 * logger swapper and the reactive tests event riser. The constructor fills the Spring references
 * first. The Logger factory invokes two of them, so they must be set before that factory runs.
 */
using System;
using Enterprise.LiteContainer;
using Enterprise.ObjectStore;
using IEventRisers = ReactiveTests.Interfaces.IEventRiser;
using LiteContainer.Spring;
using Common.Logging;
using Renvilia.ReactiveTests.Integration;
using Enterprise.Configuration.Transport;
using ErrorsInterceptor = Renvilia.ReactiveTests.Integration.ErrorsInterceptor;
using Enterprise.LiteContainer.EagerInitialization;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Common.Utilities;
using Enterprise.Common.XmlSerialization;
using Enterprise.Logging;

namespace Renvilia.Containers
{
	public class CommonContainer : SpringAwareLiteContainerBase
	{
		public CommonContainer(ILiteContainer container, IApplicationContextProvider applicationContextProvider)
			: base(container, applicationContextProvider)
		{
			// Must come before Logger can be resolved, because its factory invokes loggerSwapper
			// and reactiveTestsEventRiser.
			InitializeExternalSpringReferences();
			Logger = Container.RegisterSingleton(() => Logger,
				() => new ErrorsInterceptor(loggerSwapper(), reactiveTestsEventRiser())
				);
		}
		#region external spring references
		/// <summary>
		/// Each call passes an expression selecting the property it fills and stores the returned
		/// Func. None of these calls invokes another, so their order among themselves does not
		/// matter.
		/// </summary>
		private void InitializeExternalSpringReferences()
		{
			reactiveTestsEventRiser = GetSingletonFromSpring(() => reactiveTestsEventRiser);
			loggerSwapper = GetSingletonFromSpring(() => loggerSwapper);
			settingsComTransport = GetSingletonFromSpring(() => settingsComTransport);
			eagerObjectsInitializer = GetSingletonFromSpring(() => eagerObjectsInitializer);
			xmlSerializerProvider = GetSingletonFromSpring(() => xmlSerializerProvider);
			resourceProvider = GetSingletonFromSpring(() => resourceProvider);
			currentTimeProvider = GetSingletonFromSpring(() => currentTimeProvider);
			installationPathResolver = GetSingletonFromSpring(() => installationPathResolver);
			delayedJobExecuter = GetSingletonFromSpring(() => delayedJobExecuter);
			uiCultureName = GetSingletonFromSpring(() => uiCultureName);
		}
		#endregion

		public Func<IEagerObjectsInitializer> eagerObjectsInitializer { get; private set; }
		/// <summary>
		/// The only member registered here rather than fetched from Spring.
		/// </summary>
		public Func<ErrorsInterceptor> Logger { get; private set; }
		public Func<IEventRisers> reactiveTestsEventRiser { get; private set; }
		public Func<LoggerSwapperWithDevotedStartupLogFile> loggerSwapper { get; private set; }
		public Func<ISettingsComTransport> settingsComTransport { get; private set; }
		public Func<IXmlSerializerProvider> xmlSerializerProvider { get; private set; }
		public Func<IResourceProvider> resourceProvider { get; private set; }
		public Func<ICurrentTimeProvider> currentTimeProvider { get; private set; }
		public Func<PathResolver> installationPathResolver { get; private set; }
		public Func<IDelayedJobExecuter> delayedJobExecuter { get; private set; }
		/// <summary>
		/// Delivered as a Func like the other references, so callers get the culture name by
		/// invoking it.
		/// </summary>
		public Func<string> uiCultureName { get; private set; }
	}
}
