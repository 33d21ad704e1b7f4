using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using AopAlliance.Intercept;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using Spring.Objects.Factory.Support;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The Spring.NET stand-in reading container XML as the program's containers are written.
    /// </summary>
    public class SpringContainerTests
    {
        private const string Header = "<objects xmlns='http://www.springframework.net'>";
        private static readonly string Types = ", " + typeof(SpringContainerTests).Assembly.GetName().Name;

        [Fact]
        public void ObjectsAreBuiltWithReferencesValuesListsDictionariesAndNestedObjects()
        {
            using (var context = Load(null,
                "<object id='counter' type='Security.Tests.Counter" + Types + "'><property name='Value' value='7'/></object>" +
                "<object id='greeter' type='Security.Tests.Greeter" + Types + "'>" +
                "  <constructor-arg name='greeting' value='Hello'/><constructor-arg name='counter' ref='counter'/>" +
                "  <property name='Names'><list element-type='System.String'><value>a</value><value>b</value></list></property>" +
                "  <property name='Counters'><dictionary><entry key='own' value-ref='counter'/>" +
                "    <entry key='inner'><object type='Security.Tests.Counter" + Types + "'><property name='Value' value='3'/></object></entry></dictionary></property>" +
                "</object>" +
                "<object id='fresh' type='Security.Tests.Counter" + Types + "' singleton='false'/>"))
            {
                var greeter = (Greeter)context.GetObject("greeter");
                Assert.Equal("Hello x (7)", greeter.Greet("x"));
                Assert.Equal(new[] { "a", "b" }, greeter.Names);
                Assert.Same(context.GetObject("counter"), greeter.Counters["own"]);
                Assert.Equal(3, greeter.Counters["inner"].Value);
                Assert.NotSame(context.GetObject("fresh"), context.GetObject("fresh"));
                Assert.Equal(new[] { "counter", "fresh" }, context.GetObjectNamesForType(typeof(Counter)));
                Assert.Same(context, greeter.ApplicationContext);
            }
        }

        [Fact]
        public void NameNotFoundGoesToParentThenFails()
        {
            using (var parent = Load(null, "<object id='shared' type='Security.Tests.Counter" + Types + "'/>"))
            using (var child = Load(parent, "<object id='greeter' type='Security.Tests.Greeter" + Types + "'>" +
                "<constructor-arg value='Hi'/><constructor-arg ref='shared'/></object>"))
            {
                Assert.Same(parent.GetObject("shared"), ((Greeter)child.GetObject("greeter")).Counter);
                Assert.True(child.ContainsObject("shared"));
                Assert.False(child.ContainsObject("missing"));
                Assert.Throws<NoSuchObjectDefinitionException>(() => child.GetObject("missing"));
                var error = Assert.Throws<ObjectCreationException>(() => Load(null,
                    "<object id='broken' type='Security.Tests.Greeter" + Types + "'><constructor-arg value='Hi'/><constructor-arg ref='missing'/></object>"));
                Assert.Contains("missing", error.Message);
            }
        }

        [Fact]
        public void InjectedObjectReplacesItsDeclarationAndOnlyContainerSingletonsAreDisposed()
        {
            var injected = new Greeter("Injected", new Counter());
            var context = new InjectingContext("injected", injected,
                Header + "<object id='injected'/><object id='own' type='Security.Tests.Greeter" + Types + "'>" +
                "<constructor-arg value='Own'/><constructor-arg><object type='Security.Tests.Counter" + Types + "'/></constructor-arg></object></objects>");
            var own = (Greeter)context.GetObject("own");
            Assert.Same(injected, context.GetObject("injected"));

            context.Dispose();

            Assert.True(own.Disposed);
            Assert.False(injected.Disposed);
        }

        [Fact]
        public void AbstractMethodsAreSuppliedByLookupMethodAndMethodReplacer()
        {
            using (var context = Load(null,
                "<object id='counter' type='Security.Tests.Counter" + Types + "' singleton='false'/>" +
                "<object id='replacer' type='Security.Tests.DoublingReplacer" + Types + "'/>" +
                "<object id='tester' type='Security.Tests.AbstractTester" + Types + "'>" +
                "<lookup-method name='CreateCounter' object='counter'/><replaced-method name='Compute' replacer='replacer'/></object>"))
            {
                var tester = (AbstractTester)context.GetObject("tester");
                Assert.NotSame(tester.NewCounter(), tester.NewCounter());
                Assert.Equal(42, tester.Compute(21));
            }
        }

        [Fact]
        public void AutoProxyRunsInterceptorsThenTarget()
        {
            using (var context = Load(null,
                "<object id='greeter' type='Security.Tests.Greeter" + Types + "'><constructor-arg value='Hello'/><constructor-arg><null/></constructor-arg></object>" +
                "<object id='upper' type='Security.Tests.UpperCasingInterceptor" + Types + "'/>" +
                "<object type='Spring.Aop.Framework.AutoProxy.ObjectNameAutoProxyCreator, Spring.Aop'>" +
                "<property name='ObjectNames'><list><value>greeter</value></list></property>" +
                "<property name='InterceptorNames'><list><value>upper</value></list></property></object>"))
            {
                var greeter = (IGreeter)context.GetObject("greeter");
                Assert.False(greeter is Greeter);
                Assert.Equal("HELLO X", greeter.Greet("x"));
                Assert.Equal("Greet", ((UpperCasingInterceptor)context.GetObject("upper")).LastMethod);
            }
        }

        [Fact]
        public void GeneratedFormsResolveAliasesFactoriesExpressionsAndTypeAliases()
        {
            using (var context = Load(null,
                "<object type='Spring.Objects.Factory.Config.TypeAliasConfigurer, Spring.Core'><property name='TypeAliases'><dictionary>" +
                "<entry key='Counter' value='Security.Tests.Counter" + Types + "'/></dictionary></property></object>" +
                "<object name='source' type='Security.Tests.Counter" + Types + "'><property name='Value' value='5'/></object>" +
                "<alias name='source' alias='origin'/>" +
                "<object name='factory' type='Security.Tests.CounterFactory" + Types + "'/>" +
                "<object name='made' factory-object='factory' factory-method='Make&lt;Counter&gt;'><constructor-arg name='value' expression='@(origin).Value'/></object>"))
            {
                Assert.Same(context.GetObject("source"), context.GetObject("origin"));
                Assert.Equal(5, ((Counter)context.GetObject("made")).Value);
            }
        }

        private static XmlApplicationContext Load(IApplicationContext parent, string objects)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, Header + objects + "</objects>");
            try
            {
                return new XmlApplicationContext(true, null, true, parent, "file://" + path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Declares one name in the XML and hands the container an instance for it, as 046's ParametrizedContextFactory does.
        /// </summary>
        private sealed class InjectingContext : XmlApplicationContext
        {
            private readonly string _name;
            private readonly object _instance;

            public InjectingContext(string name, object instance, string xml)
                : base(false, null, true, null, WriteTemporary(xml))
            {
                _name = name;
                _instance = instance;
                Refresh();
                File.Delete(ConfigurationLocations[0]);
            }

            private static string WriteTemporary(string xml)
            {
                var path = Path.GetTempFileName();
                File.WriteAllText(path, xml);
                return path;
            }

            protected override DefaultListableObjectFactory CreateObjectFactory()
            {
                return new InjectingFactory(_name);
            }

            protected override void LoadObjectDefinitions(DefaultListableObjectFactory objectFactory)
            {
                base.LoadObjectDefinitions(objectFactory);
                Assert.NotNull(objectFactory.GetObjectDefinition(_name));
                ((InjectingFactory)objectFactory).Inject(_instance);
            }

            private sealed class InjectingFactory : DefaultListableObjectFactory
            {
                private readonly string _name;

                public InjectingFactory(string name) : base(true, null)
                {
                    _name = name;
                }

                public void Inject(object instance)
                {
                    AddSingleton(_name, instance);
                }

                protected override void DestroyObject(string name, object target)
                {
                    if (name != _name)
                    {
                        base.DestroyObject(name, target);
                    }
                }
            }
        }
    }

    public interface IGreeter
    {
        string Greet(string name);
    }

    public class Counter
    {
        public int Value { get; set; }
    }

    public class Greeter : IGreeter, IDisposable, IApplicationContextAware
    {
        private readonly string _greeting;

        public Greeter(string greeting, Counter counter)
        {
            _greeting = greeting;
            Counter = counter;
        }

        public Counter Counter { get; private set; }
        public IList<string> Names { get; set; }
        public IDictionary<string, Counter> Counters { get; set; }
        public IApplicationContext ApplicationContext { get; set; }
        public bool Disposed { get; private set; }

        public string Greet(string name)
        {
            return Counter == null ? _greeting + " " + name : string.Format("{0} {1} ({2})", _greeting, name, Counter.Value);
        }

        public void Dispose()
        {
            Disposed = true;
        }
    }

    public abstract class AbstractTester
    {
        public Counter NewCounter()
        {
            return CreateCounter();
        }

        public abstract int Compute(int value);

        protected abstract Counter CreateCounter();
    }

    public class DoublingReplacer : IMethodReplacer
    {
        public object Implement(object target, MethodInfo method, object[] arguments)
        {
            return (int)arguments[0] * 2;
        }
    }

    public class UpperCasingInterceptor : IMethodInterceptor
    {
        public string LastMethod { get; private set; }

        public object Invoke(IMethodInvocation invocation)
        {
            LastMethod = invocation.Method.Name;
            var result = invocation.Proceed();
            return result is string ? ((string)result).ToUpperInvariant() : result;
        }
    }

    public class CounterFactory
    {
        public T Make<T>(int value) where T : Counter, new()
        {
            return new T { Value = value };
        }
    }
}
