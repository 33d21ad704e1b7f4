/*
 * Builds a Spring application context from an XML resource in which chosen object names resolve to
 * instances supplied by the caller. The factory creates the context unrefreshed, records each
 * injected object as an override, and only then refreshes it. During refresh the context hands the
 * overrides to its object factory, which registers each one as a singleton after the definitions
 * are loaded. The object factory skips creating or destroying those names itself, so the caller
 * keeps ownership of the injected instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Enterprise.Common.Spring;
using Spring.Context;
using Spring.Context.Support;
using Spring.Core.IO;
using Spring.Objects.Factory;
using Spring.Objects.Factory.Config;
using Spring.Objects.Factory.Support;

namespace Enterprise.Common.Helpers
{
	public sealed class ParametrizedContextFactory
	{
		public AbstractApplicationContext CreateApplicationContext(IApplicationContext parentContext, string sourceResource, IDictionary<string, object> injectedObjects)
		{
			AdvancedGuard.CheckValuesNotNull(sourceResource, injectedObjects);
			var context = new ParametrizedContext(parentContext, sourceResource);
			foreach (var pair in injectedObjects)
			{
				// A null or empty name, or a null instance, is rejected with ArgumentException
				// before anything is added.
				CheckInjectObjectIsCorrect(pair);
				context.AddOverride(pair.Key, pair.Value);
			}
			// Overrides must all be added before this call, because CreateObjectFactory copies the
			// list when the factory is built during refresh.
			context.Refresh();
			return context;
		}

		public IApplicationContext CreateApplicationContext(IApplicationContext parentContext, string sourceResource, string injectedObjectName, object injectedObject)
		{
			// A null injectedObject is not caught here but by CheckInjectObjectIsCorrect inside
			// the other overload.
			AdvancedGuard.CheckValuesNotNull(injectedObjectName);
			return CreateApplicationContext(parentContext, sourceResource,
				new Dictionary<string, object>
			{
				{ injectedObjectName, injectedObject }
			});
		}

		private static void CheckInjectObjectIsCorrect(KeyValuePair<string, object> pair)
		{
			Guard.CheckTrue<ArgumentException>(!string.IsNullOrEmpty(pair.Key), () => new ArgumentException("injectedObjects names must not be null or empty.", "injectedObjects"));
			Guard.CheckNotNull<object, ArgumentException>(pair.Value, () => new ArgumentException("injectedObject of name '" + pair.Key + "' is null.", "injectedObjects"));
		}

		private sealed class ParametrizedContext : EmbeddedApplicationContext
		{
			private readonly Dictionary<string, object> _overrides = new Dictionary<string, object>();

			/// <summary>
			/// Passing refresh false lets overrides be added before the factory refreshes the
			/// context; object names are case-sensitive.
			/// </summary>
			public ParametrizedContext(IApplicationContext parentContext, string contextResource)
				: base(refresh: false, name: null, caseSensitive: true, parentContext: parentContext, configurationLocations: new[] { contextResource })
			{
			}

			public void AddOverride(string name, object instance)
			{
				_overrides.Add(name, instance);
			}

			protected override DefaultListableObjectFactory CreateObjectFactory()
			{
				var factory = new OverridenFactory(CaseSensitive, GetInternalParentObjectFactory());
				foreach (var pair in _overrides)
				{
					factory.AddOverride(pair.Key, pair.Value);
				}
				return factory;
			}

			protected override void LoadObjectDefinitions(DefaultListableObjectFactory objectFactory)
			{
				base.LoadObjectDefinitions(objectFactory);
				((OverridenFactory)objectFactory).ApplyOverrides();
			}
		}

		private sealed class OverridenFactory : DefaultListableObjectFactory
		{
			private readonly Dictionary<string, object> _overrides = new Dictionary<string, object>();

			public OverridenFactory(bool caseSensitive, IObjectFactory parentFactory)
				: base(caseSensitive, parentFactory)
			{
				// Lets a later definition with the same name replace an earlier one.
				AllowObjectDefinitionOverriding = true;
			}

			public void AddOverride(string name, object instance)
			{
				_overrides.Add(name, instance);
			}

            internal void ApplyOverrides()
			{
				foreach (var pair in _overrides)
				{
					var definition = GetObjectDefinition(pair.Key);
					// An injected name that has no definition in the XML fails here with
					// ObjectCreationException, so the resource must declare every injected name.
					Guard.CheckNotNull(definition, () => new ObjectCreationException("Inserted via parameters object must be explicitly declared in the context." +
						"Try adding empty declaration of '" + pair.Key + "'."));
					// Calls the base method directly, because the override below ignores these
					// names.
					base.AddSingleton(pair.Key, pair.Value);
				}
			}

			protected override void AddSingleton(string name, object singleton)
			{
				// Keeps the factory from replacing an injected instance with one it creates from
				// the definition.
				if (_overrides.ContainsKey(name))
				{
					return;
				}
				base.AddSingleton(name, singleton);
			}

			protected override void DestroyObject(string name, object target)
			{
				// Injected instances are not destroyed along with the context, since the caller
				// owns them.
				if (_overrides.ContainsKey(name))
				{
					return;
				}
				base.DestroyObject(name, target);
			}
		}
	}
}
