/*
 * Supplies default wiring for the reactive-tests services. The constructor registers a stub facade
 * provider and an empty object-logger factory with the lite container. It then hands the container
 * and itself to an optional container, loaded by type name. The Create methods build loggers
 * through whatever accessors the two properties hold when they are called.
 */
using System;
using Common.Logging;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Logging;
using Enterprise.LiteContainer;
using Renvilia.ReactiveTests;
using Renvilia.ReactiveTests.Integration;

namespace Renvilia.Containers
{
    public class ReactiveTestsDefaultContainer
    {
        public ReactiveTestsDefaultContainer(ILiteContainer liteContainer)
        {
            ReactiveTestsApplicationFacadeProvider = liteContainer.RegisterSingleton(() => ReactiveTestsApplicationFacadeProvider,
                () => new ReactiveTestsApplicationFacadeProviderStub());

            ObjectLoggerFactory = liteContainer.RegisterSingleton(() => ObjectLoggerFactory,
                                                           () => new EmptyObjectLoggerFactory());

            // This runs after both defaults are registered, so the optional container receives
            // this instance with both properties already set. The properties' public setters let
            // any code holding this instance replace them.
            OptionalContainerLoader
                .Load("Renvilia.Containers.ReactiveTests.Optional.ReactiveTestsOptionalContainer, Renvilia.Containers.ReactiveTests.Optional",
                 new EmptyComponentLogger(), liteContainer, this);
        }

        public Func<IReactiveTestsApplicationFacadeProvider> ReactiveTestsApplicationFacadeProvider { get; set; }

        public Func<IObjectLoggerFactory> ObjectLoggerFactory { get; set; }

        public IObjectLogger<T> CreateObjectLogger<T>(string componentName, IComponentLogger componentLogger)
            where T : struct
        {
            // The factory accessor is invoked on every call, so the logger factory is resolved
            // when the logger is created, not at construction.
            return ObjectLoggerFactory().Create<T>(componentName, componentLogger);
        }

        public IComponentLogger<T> CreateReactiveTestsComponentLogger<T>(string componentName, IComponentLogger componentLogger)
            where T : struct
        {
            // The facade is cast explicitly to IEventRiser, so a facade that does not implement
            // that interface throws InvalidCastException here.
            return new ReactiveTestsComponentLogger<T>(componentLogger,
                                                       (global::ReactiveTests.Interfaces.IEventRiser)
                                                       ReactiveTestsApplicationFacadeProvider().ReactiveTestsApplicationFacade,
                                                       componentName);
        }

        /// <summary>
        /// This matches the overload above. C# picks this one when the caller's logger is
        /// statically typed as IComponentLogger&lt;T&gt;.
        /// </summary>
        public IComponentLogger<T> CreateReactiveTestsComponentLogger<T>(string componentName, IComponentLogger<T> componentLogger)
            where T : struct
        {
            return new ReactiveTestsComponentLogger<T>(componentLogger,
                                                       (global::ReactiveTests.Interfaces.IEventRiser)
                                                       ReactiveTestsApplicationFacadeProvider().ReactiveTestsApplicationFacade,
                                                       componentName);
        }
    }
}
