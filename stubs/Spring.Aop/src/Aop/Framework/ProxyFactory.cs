// Stand-in for Spring.NET's Spring.Aop.Framework.ProxyFactory: builds an interface proxy whose calls run the interceptors, then the target.
using System;
using System.Collections.Generic;
using AopAlliance.Intercept;

namespace Spring.Aop.Framework
{
    public class ProxyFactory
    {
        private readonly List<Type> _interfaces = new List<Type>();
        private readonly List<IMethodInterceptor> _interceptors = new List<IMethodInterceptor>();

        public ProxyFactory()
        {
        }

        /// <summary>
        /// Proxies every interface the target implements, with the target as a static target source.
        /// </summary>
        public ProxyFactory(object target)
        {
            TargetSource = new SingletonTargetSource(target);
            foreach (var type in target.GetType().GetInterfaces())
            {
                AddInterface(type);
            }
        }

        public ITargetSource TargetSource { get; set; }

        public Type[] Interfaces
        {
            get { return _interfaces.ToArray(); }
            set { _interfaces.Clear(); Array.ForEach(value, AddInterface); }
        }

        public void AddInterface(Type intf)
        {
            if (!intf.IsInterface)
            {
                throw new ArgumentException(intf + " is not an interface.", "intf");
            }
            if (!_interfaces.Contains(intf))
            {
                _interfaces.Add(intf);
            }
        }

        /// <summary>
        /// Interceptors run in the order they are added.
        /// </summary>
        public void AddAdvice(IMethodInterceptor advice)
        {
            _interceptors.Add(advice);
        }

        public object GetProxy()
        {
            // With no interface this stub throws, whereas Spring.NET's ProxyFactory builds a proxy
            // of the target's class instead.
            if (_interfaces.Count == 0)
            {
                throw new InvalidOperationException("A proxy needs at least one interface.");
            }
            return new InterceptingProxy(_interfaces.ToArray(), _interceptors.ToArray(), TargetSource).GetTransparentProxy();
        }

        private sealed class SingletonTargetSource : ITargetSource
        {
            private readonly object _target;

            public SingletonTargetSource(object target)
            {
                _target = target;
            }

            public Type TargetType
            {
                get { return _target.GetType(); }
            }

            public bool IsStatic
            {
                get { return true; }
            }

            public object GetTarget()
            {
                return _target;
            }

            public void ReleaseTarget(object target)
            {
            }
        }
    }
}
