using System;
using System.Linq.Expressions;

using Enterprise.Common;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Configuration.Validation;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.Internal;


namespace Enterprise.Configuration
{
    /// <summary>
    /// Utility for configuring lite containers with settings.
    /// </summary>
    public static class ContainerUtilities
    {
        /// <summary>
        /// Registers a single instance of <typeparamref name="TInterface" /> to a lite container
        /// with a persistence manager, whenever the singleton instance is requested.
        /// </summary>
        /// <typeparam name="TInterface">
        /// The interface to register.
        /// </typeparam>
        /// <typeparam name="TClass">
        /// The class to registered as the implementation of <typeparamref name="TInterface" />.
        /// </typeparam>
        /// <param name="container">
        /// The container to register the singleton instance.
        /// </param>
        /// <param name="getSubsetTypeManager">
        /// A function returning access to the <see cref="ISubsetTypeManager" /> service.
        /// </param>
        /// <param name="getValidator">
        /// A function returning access to the <see cref="IValidator" /> service.
        /// </param>
        /// <param name="getConfigurationManager">
        /// A function returning access to the <see cref="IConfigurationManager" /> service.
        /// </param>
        /// <param name="getSubsetUpdatedEventSource">
        /// A function returning access to the <see cref="ISubsetUpdatedEventSource" /> service.
        /// </param>
        /// <param name="member">
        /// The name of the member to register the singleton instance in. For example, if the method is called
        /// with <c>RegisterSingletonWithPersistenceManager(container, ..., c => c.SomeName));</c>, the member
        /// will be registered with the name <c>SomeName</c>.
        /// </param>
        /// <param name="createObject">
        /// The method to create an object of type <typeparamref name="TClass"/>.
        /// </param>
        /// <param name="configurePersistenceManager">
        /// The method to configure the persistence manager.
        /// </param>
        /// <returns>
        /// A function which, called, retrieved the singleton instance from the container.
        /// </returns>
        public static Func<TInterface> RegisterSingletonWithPersistenceManager<TInterface, TClass>(
            ILiteContainer container,
            Func<ISubsetTypeManager> getSubsetTypeManager,
            Func<IValidator> getValidator,
            Func<IConfigurationManager> getConfigurationManager,
            Func<ISubsetUpdatedEventSource> getSubsetUpdatedEventSource,
            Expression<Func<Func<TInterface>>> member,
            Func<TClass> createObject,
            Action<IInitializedPersistenceManagerConfigurator, TClass> configurePersistenceManager)
            where TClass : TInterface
        {
            AdvancedGuard.CheckValuesNotNull(new
                {
                    container, 
                    getSubsetTypeManager,
                    getValidator,
                    getConfigurationManager,
                    getSubsetUpdatedEventSource,
                    member,
                    createObject, 
                    configurePersistenceManager
                });

            // The factory lambda runs when the singleton is first requested, not at registration
            // time, so the service getters are called lazily.
            return LiteContainerExtensions.RegisterSingleton(
                container,
                LiteContainerUtilities.GetMemberName(member),
                () =>
                    {
                        // The persistence manager is registered as its own instance in the
                        // container before the object is built, so it can be resolved alongside
                        // the settings object.
                        var persistenceManager = container.RegisterInstance(
                            new PersistenceManager(
                                getSubsetTypeManager(),
                                getValidator(),
                                getConfigurationManager(),
                                getSubsetUpdatedEventSource())).Invoke();

                        var @object = createObject();
                        // Initialize must come before configuration; the configurator it returns
                        // is bound to this specific object.
                        var initializedPersistenceManagerConfigurator = persistenceManager.Initialize(@object);

                        // Configuration has to finish before Build, because Build produces the
                        // instance that is cast and returned to callers.
                        configurePersistenceManager(initializedPersistenceManagerConfigurator, @object);

                        // The cast requires Build to return something implementing TInterface; the
                        // constraint TClass : TInterface covers the object createObject made.
                        return (TInterface)persistenceManager.Build();
                    });
        }
    }
}
