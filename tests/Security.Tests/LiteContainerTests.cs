/*
 * Checks the lite IoC container's rules for registering and looking up objects. Singletons are
 * created on first use and only once, and can be found by name. A taken name is refused. An
 * unknown name fails with that name in the message. Eager initialization creates objects in a set
 * order around an anchor object. Each test runs on a fresh container from the field initializer,
 * because xUnit builds a new class instance for every test.
 */
using System;
using System.Collections.Generic;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using Enterprise.LiteContainer.ObjectProviders;
using Xunit;

namespace Security.Tests
{
    public class LiteContainerTests
    {
        private readonly LiteIocContainer _container = new LiteIocContainer();

        /// <summary>
        /// These properties serve as both the stored getter and the registration key:
        /// RegisterSingleton gets a lambda that reads the property, and the object is then found
        /// under the member name, such as "Settings".
        /// </summary>
        private Func<object> Settings { get; set; }
        private Func<string> Publisher { get; set; }

        [Fact]
        public void SingletonIsCreatedOnFirstUseOnceUnderItsMemberName()
        {
            var created = 0;
            // The factory counts its calls, so the checks below can tell when creation happens and
            // how many times.
            Settings = _container.RegisterSingleton(() => Settings, () => { created++; return new object(); });

            Assert.Equal(0, created);
            var first = Settings();
            // The getter fetched by name returns the same instance, and the factory ran once, so
            // both ways of reaching the object share one singleton.
            Assert.Same(first, _container.GetObjectGetter<object>("Settings")());
            Assert.Equal(1, created);
        }

        [Fact]
        public void EagerObjectsAreCreatedInOrderWithDependedObjectsAroundTheirAnchor()
        {
            var created = new List<string>();
            var initializer = new EagerObjectsInitializer(_container);
            // Three singletons are registered by name and Publisher under its member name; the
            // empty list checked below shows none is created before InitializeObjects.
            _container.RegisterSingleton("first", () => { created.Add("first"); return "first"; });
            _container.RegisterSingleton("early", () => { created.Add("early"); return "early"; });
            _container.RegisterSingleton("relay", () => { created.Add("relay"); return "relay"; });
            Publisher = _container.RegisterSingleton(() => Publisher, () => { created.Add("Publisher"); return "Publisher"; });

            // relay depends on Publisher and early is set to come before it, and neither is added
            // on its own; with "first" added ahead of the Publisher anchor, the expected order is
            // first, early, Publisher, relay.
            initializer.AddDependend<string>("relay", () => Publisher);
            initializer.AddDepended("early", "Publisher", InitializationOrder.Before);
            initializer.Add("first");
            initializer.Add(() => Publisher);
            Assert.Empty(created);

            initializer.InitializeObjects();
            Assert.Equal(new[] { "first", "early", "Publisher", "relay" }, created);
        }

        [Fact]
        public void UnknownObjectFailsWithItsName()
        {
            // The lookup fails as soon as the getter is asked for, whereas Add accepts the unknown
            // name and only InitializeObjects throws.
            var exception = Assert.Throws<ApplicationException>(() => _container.GetObjectGetter<object>("missing"));
            Assert.Contains("missing", exception.Message);

            var initializer = new EagerObjectsInitializer(_container);
            initializer.Add("missing");
            Assert.Throws<ApplicationException>(() => initializer.InitializeObjects());
        }

        [Fact]
        public void NameTakenFailsUnlessRegisteredAsNotNewWhenTheFirstStays()
        {
            _container.RegisterSingleton("shared", () => "first");

            Assert.Throws<ApplicationException>(() => _container.RegisterSingleton("shared", () => "second"));
            // Register with false as its last argument does not throw on the taken name, and the
            // first registration stays, as the lookup below shows.
            _container.Register("shared", typeof(string), new SingletonObjectProvider(() => "second"), false);
            Assert.Equal("first", _container.GetObjectGetter<string>("shared")());
        }
    }
}
