using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using Spring.Context;

namespace Common.Helpers
{
    /// <summary>
    /// Builds a Spring context whose code containers share one lite container: the context gets
    /// the lite container and its eager objects initializer injected (the XML declares both names),
    /// and once every object of the context exists the lite container's registration is completed
    /// and the eager objects are created.
    /// </summary>
    public static class LiteContainerAwareParametrizedContextFactory
    {
        public const string LiteContainerObjectName = "liteContainer";
        public const string EagerObjectsInitializerObjectName = "eagerObjectsInitializer";

        public static IApplicationContext CreateApplicationContext(IApplicationContext parentContext, string sourceResource)
        {
            return CreateApplicationContext(parentContext, sourceResource, new Dictionary<string, object>());
        }

        public static IApplicationContext CreateApplicationContext(IApplicationContext parentContext, string sourceResource, IDictionary<string, object> injectedObjects)
        {
            AdvancedGuard.CheckValuesNotNull(new { sourceResource, injectedObjects });

            var liteContainer = new LiteIocContainer();
            var eagerObjectsInitializer = new EagerObjectsInitializer(liteContainer);
            var objects = new Dictionary<string, object>(injectedObjects)
                {
                    { LiteContainerObjectName, liteContainer },
                    { EagerObjectsInitializerObjectName, eagerObjectsInitializer },
                };

            var context = new ParametrizedContextFactory().CreateApplicationContext(parentContext, sourceResource, objects);
            liteContainer.OnProvidersRegistrationIsComplete();
            eagerObjectsInitializer.InitializeObjects();
            return context;
        }
    }
}
