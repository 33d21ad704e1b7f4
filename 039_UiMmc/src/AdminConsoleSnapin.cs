/*
 * An MMC snap-in that builds its object graph from Spring.NET XML application contexts and hands
 * the base class the root scope node, resource provider, exception handler and persistence events
 * it looks up there. The constructor loads icon strips from a separate images context.
 * SafeInitialize then creates a startup context and a product context, passing in the snap-in
 * itself and the console shutdown lock under fixed names, and merges the WPF style dictionaries.
 * The Get overrides all read through ApplicationContext, so they depend on SafeInitialize having
 * run first. Shutdown disposes the contexts in reverse order of creation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Common;
using Common.Helpers;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Helpers;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Services;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Persistence.EventHandlers;
using Enterprise.Ui.Mmc;
using Enterprise.Ui.Mmc.Presentation;
using Microsoft.ManagementConsole;
using StringResources;

namespace Ui.Mmc
{
    [SnapInSettings (AdminConsoleSnapInGuid, Vendor = "", Description = "", DisplayName = "", ConfigurationFile = "app.config")]
    [System.Runtime.InteropServices.Guid(AdminConsoleSnapInGuid)]
     [SnapInHelpTopicAttribute(@"Guide.chm", ApplicationBaseRelative = true)]
     public sealed class AdminConsoleSnapin : SnapInBase
     {
	 /// <summary>
	 /// Both the SnapInSettings attribute and the COM Guid attribute read this constant, so they
	 /// always carry the same identifier.
	 /// </summary>
	 internal const string AdminConsoleSnapInGuid = "CCF061C4-B4B1-405f-9AF6-E04741F5E7E3";
         const string IconsContainerPath = "assembly://Ui.Mmc/Ui.Mmc.Ioc.Config/StripContainer.xml";
         const string SmallImageStripObjectName = "smallImageStrip";
         const string LargeImageStripObjectName = "largeImageStrip";
         const string MmcComponentId = "Kernel";
         const string ProductContainerObjectName = "ProductContainer.xml, Ui.Mmc";
         const string RootNodeName = "rootNode";
         private const string PersistenceEventsObjectName = "persistenceEvents";
         /// <summary>
         /// Both image strips treat pixels of this colour as transparent.
         /// </summary>
         readonly static Color IconTransparentColor = Color.FromArgb(0, 128, 128);
         /// <summary>
         /// This key and ProductServicesGuardObjectName form the parameter dictionary passed to the
         /// product context factory in SafeInitialize.
         /// </summary>
         internal const string SnapinObjectName = "snapin";
         internal const string ProductServicesGuardObjectName = "productServicesGuard";
         /// <summary>
         /// _imagesContext is set in the constructor, while _startupContext and _applicationContext
         /// are set in SafeInitialize.
         /// </summary>
         Spring.Context.IApplicationContext _imagesContext;
         Spring.Context.IApplicationContext _startupContext;
         Spring.Context.IApplicationContext _applicationContext;

         public AdminConsoleSnapin()
        {
            ClrBugWalkaround.DoWalkaround<RemoteProviderEvent>();
            // If loading fails, LoadImages throws a converted exception and construction fails.
            LoadImages();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // If ApplicationContext is still unset here, its getter throws
            // InvalidOperationException.
            ApplicationContext.GetObject<IComponentLogger<SnapInLifeCycleEvents>>().Write(SnapInLifeCycleEvents.SnapinInitialized);
        }

        protected override void SafeInitialize()
        {
            // Created first because the product context factory takes it as an input.
            _startupContext = ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext();
            // The setter rejects a null context.
            ApplicationContext = new ParametrizedContextFactory().CreateApplicationContext(
                _startupContext, ProductContainerObjectName,
                new System.Collections.Generic.Dictionary<string, object>
                    {
                        {SnapinObjectName, this}, 
                        {ProductServicesGuardObjectName, ConsoleShutdownLock}
                    });
            // Runs after the contexts exist, and needs a current WPF Application.
            AddStyles();
        }

        protected override StartupEmergencyLogger CreateEmergencyLogger()
        {
            return ProductStartupEnvironment.CreateStartupEmergencyLoggerInstance(MmcComponentId);
        }

        protected override IResourceProviderFactory GetEmergencyResourceProviderFactory()
        {
            return new StringResourcesProviderFactory();
        }

        protected override ScopeNode GetRootNode()
        {
            return ApplicationContext.GetObject<ScopeNode>(RootNodeName);
        }

        protected override UnhandledExceptionsHandler GetUnhandledExceptionsHandler()
        {
            return ApplicationContext.GetObject<UnhandledExceptionsHandler>();
        }

        protected override IResourceProvider GetResourceProvider()
        {
            return ApplicationContext.GetObject<IResourceProvider>();
        }

        protected override PersistenceEvents GetPersistenceEvents()
        {
            return ApplicationContext.GetObject<PersistenceEvents>(PersistenceEventsObjectName);
        }

       
        /// <summary>
        /// The getter throws InvalidOperationException while unset, and the setter rejects null, so
        /// later reads never see a null context.
        /// </summary>
        Spring.Context.IApplicationContext ApplicationContext 
        {
            get { return Guard.GetNotNull(_applicationContext, () => new InvalidOperationException()); }
            set { _applicationContext = Guard.GetNotNull(value, "value"); }
        }

        protected override void Shutdown()
        {
            // The null checks cover a shutdown where SafeInitialize never assigned these contexts.
            // _imagesContext needs no check, because a failed LoadImages aborts the constructor.
            if (_applicationContext != null)
                _applicationContext.Dispose();

            if (_startupContext != null)
                _startupContext.Dispose();
            _imagesContext.Dispose();
            base.Shutdown();
        }

        void LoadImages()
        {
            try
            {
                _imagesContext = new Spring.Context.Support.XmlApplicationContext(IconsContainerPath);
                SmallImages.AddStrip(_imagesContext.GetObject<Image>(SmallImageStripObjectName));
                LargeImages.AddStrip(_imagesContext.GetObject<Image>(LargeImageStripObjectName));
                SmallImages.TransparentColor = 
                    LargeImages.TransparentColor = IconTransparentColor;
            }
            catch (Exception exception)
            {
                throw ExceptionConverter.ConvertToMmcSerializationSafeException(exception);
            }
        }

        void AddStyles()
        {
            // Throws if Application.Current is null, before its Resources are touched.
            AdvancedGuard.GetNotNullProperty<Application>(() => Application.Current);
            var styles = new string[] {
                                    GetPathToStyle("ButtonStyles.xaml"),
                                    GetPathToStyle("Styles.xaml")
                                };

            // Dictionaries are appended in array order, ButtonStyles then Styles. For duplicate
            // keys, WPF uses the later merged dictionary.
            Application.Current.Resources.MergedDictionaries.AddRange(styles.Select(
                source => new ResourceDictionary { Source = new Uri(source)}
            ));
        }

        static string GetPathToStyle(string resourceFileName)
        {
            return string.Format("pack://application:,,,/Ui.Common;component/Styles/{0}", resourceFileName);         
        }
    }
}
