// Stand-in for Spring.NET's Spring.Aop.Framework.AutoProxy.ObjectNameAutoProxyCreator: a container object that wraps the objects named in ObjectNames in proxies running the interceptors named in InterceptorNames.
using System;
using System.Linq;
using AopAlliance.Intercept;
using Spring.Objects.Factory;
using Spring.Objects.Factory.Config;
using Spring.Objects.Factory.Support;

namespace Spring.Aop.Framework.AutoProxy
{
    public class ObjectNameAutoProxyCreator : IObjectPostProcessor, IObjectFactoryAware
    {
        private IObjectFactory _objectFactory;

        public ObjectNameAutoProxyCreator()
        {
            ObjectNames = new string[0];
            InterceptorNames = new string[0];
        }

        /// <summary>
        /// Names (or aliases) of the objects to proxy; "*" at either end matches any text.
        /// </summary>
        public string[] ObjectNames { get; set; }

        public string[] InterceptorNames { get; set; }

        public IObjectFactory ObjectFactory
        {
            set { _objectFactory = value; }
        }

        public object PostProcessAfterInitialization(object instance, string objectName)
        {
            var factory = _objectFactory as DefaultListableObjectFactory;
            var names = new[] { objectName }.Concat(factory != null ? factory.GetAliases(objectName) : new string[0]);
            if (instance == null || !ObjectNames.Any(pattern => names.Any(name => Matches(pattern, name))))
            {
                return instance;
            }
            if (instance.GetType().GetInterfaces().Length == 0)
            {
                throw new NotSupportedException(string.Format("Object '{0}' ({1}) implements no interface to proxy.", objectName, instance.GetType()));
            }
            var proxyFactory = new ProxyFactory(instance);
            foreach (var interceptorName in InterceptorNames)
            {
                proxyFactory.AddAdvice((IMethodInterceptor)_objectFactory.GetObject(interceptorName));
            }
            return proxyFactory.GetProxy();
        }

        /// <summary>
        /// A "*" counts only as the whole pattern or at one end, so "*Service*" matches names
        /// ending in "Service*". Spring.NET's simple-match patterns also allow "*" in the middle
        /// and at both ends.
        /// </summary>
        private static bool Matches(string pattern, string name)
        {
            if (pattern == "*")
            {
                return true;
            }
            if (pattern.StartsWith("*", StringComparison.Ordinal))
            {
                return name.EndsWith(pattern.Substring(1), StringComparison.Ordinal);
            }
            if (pattern.EndsWith("*", StringComparison.Ordinal))
            {
                return name.StartsWith(pattern.Substring(0, pattern.Length - 1), StringComparison.Ordinal);
            }
            return pattern == name;
        }
    }
}
