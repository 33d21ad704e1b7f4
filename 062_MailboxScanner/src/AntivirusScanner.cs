/*
 * Builds a Spring.NET application context from a startup context and the embedded XML
 * configuration named in IocContainerName, then serves every scanner request through objects
 * fetched from it. Process checks the item and hands it to the container's IScannedItemProcessor.
 * Version and VendorName read settings and resources from the same container, and LogScanningEvent
 * writes through its component logger. Each of these looks its object up again on every access
 * instead of caching it, so both contexts must stay alive until Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Common;
using Common.Helpers;
using Common.PerformanceCounters;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Configuration.Subsets.Antivirus;
using InterceptorContext;
using Spring.Context;

namespace Mailbox.Scanner
{
	public sealed class AntivirusScanner : IAntivirusScanner
	{
		public AntivirusScanner()
		{
			ClrBugWalkaround.DoWalkaround<MessageHandlerLoggerEvents>();

			// Startup failures go to an emergency logger named by ComponentName, which is created
			// before either context exists. The exception is then rethrown, so construction fails.
			using (var logger = ProductStartupEnvironment.CreateStartupEmergencyLoggerInstance(ComponentName))
			{
				try
				{
					_startupContainer = ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext();
					var factory = new ParametrizedContextFactory();
					_container = factory.CreateApplicationContext(_startupContainer, IocContainerName, new Dictionary<string, object>());

				}
				catch (Exception ex)
				{
					logger.Write(ex);
					throw;
				}
			}
		}

		public uint Version
		{
			get 
			{
				IVsapiVersionSettings versionSettings = _container.GetObject<IVsapiVersionSettings>();
				return versionSettings.Version; 
			}
		}


		public string VendorName
		{
			get 
			{
				IResourceProvider resProvider = _container.GetObject<IResourceProvider>(ResourceProviderId);
				return resProvider.GetString_Antivirus_StampVendorName(); 
			}
		}

		public ScanningResult Process(IScannedItem item)
		{
			AdvancedGuard.CheckValuesNotNull(new { item });

			return Processor.Process(item);
		}

		public void LogScanningEvent(LogEventType eventType, string message)
		{
			Guard.CheckNotEmpty(message, "message");
			Logger.Write(message, eventType);
		}

		/// <summary>
		/// The contexts are disposed in the reverse of the order they were created.
		/// </summary>
		public void Dispose()
		{
			_container.Dispose();
			_startupContainer.Dispose();
		}


		private IScannedItemProcessor Processor
		{
			get { return _container.GetObject<IScannedItemProcessor>(); }
		}

		private IComponentLogger<LogEventType> Logger
		{
			get { return _container.GetObject<IComponentLogger<LogEventType>>(); }
		}


		private readonly IApplicationContext _container;
		private readonly IApplicationContext _startupContainer;

		private const string ComponentName = "AntivirusMailboxAgent"; // pouziva sa pri vytvarani startupEmergencyLogger v kontajneri
		private const string IocContainerName = "Mailbox.Scanner.xml, ExchangeIntegration.Mailbox.Scanner"; // nazov resource XML Spring configu
		private const string ResourceProviderId = "resourceProvider";
	}
}
