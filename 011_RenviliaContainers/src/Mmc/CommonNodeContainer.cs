/*
 * Exposes three singletons held by the Spring application context as accessors: the reactive-tests
 * default container, the general logger and the eager objects initializer.
 */
using System;
using Enterprise.Common.Logging;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using LiteContainer.Spring;

namespace Renvilia.Containers.Mmc
{
    public class CommonNodeContainer : SpringAwareLiteContainerBase
    {
        public CommonNodeContainer(ILiteContainer container, IApplicationContextProvider applicationContextProvider) : base(container, applicationContextProvider)
        {
            // Each property receives the accessor returned for it, so derived classes can call
            // these accessors in their own constructors once this base constructor has run.
            reactiveTestsDefaultContainer = GetSingletonFromSpring(() => reactiveTestsDefaultContainer);
            
            generalLogger = GetSingletonFromSpring(() => generalLogger);
            
            eagerObjectsInitializer = GetSingletonFromSpring(() => eagerObjectsInitializer);
        }

        public Func<ReactiveTestsDefaultContainer> reactiveTestsDefaultContainer { get; private set; }

        public Func<IComponentLogger> generalLogger { get; private set; }

        public Func<IEagerObjectsInitializer> eagerObjectsInitializer { get; private set; }
    }
}
