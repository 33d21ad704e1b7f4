// Stand-in for Spring.NET's AOP proxies: a RealProxy (transparent proxy) over interfaces; each call runs the interceptor chain, then the target.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using AopAlliance.Intercept;

namespace Spring.Aop.Framework
{
    internal sealed class InterceptingProxy : RealProxy, IRemotingTypeInfo
    {
        private readonly Type[] _interfaces;
        private readonly IMethodInterceptor[] _interceptors;
        private readonly ITargetSource _targetSource;

        public InterceptingProxy(Type[] interfaces, IMethodInterceptor[] interceptors, ITargetSource targetSource)
            : base(interfaces[0])
        {
            _interfaces = interfaces;
            _interceptors = interceptors;
            _targetSource = targetSource;
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            return _interfaces.Any(fromType.IsAssignableFrom);
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            try
            {
                var invocation = new Invocation((MethodInfo)call.MethodBase, call.Args, _interceptors, _targetSource);
                var result = invocation.Proceed();
                return new ReturnMessage(result, invocation.Arguments, invocation.Arguments.Length, call.LogicalCallContext, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
        }

        private sealed class Invocation : IMethodInvocation
        {
            private readonly IMethodInterceptor[] _interceptors;
            private readonly ITargetSource _targetSource;
            private int _next;

            public Invocation(MethodInfo method, object[] arguments, IMethodInterceptor[] interceptors, ITargetSource targetSource)
            {
                Method = method;
                Arguments = arguments;
                _interceptors = interceptors;
                _targetSource = targetSource;
            }

            public MethodInfo Method { get; private set; }

            public object[] Arguments { get; private set; }

            public object Proceed()
            {
                if (_next < _interceptors.Length)
                {
                    return _interceptors[_next++].Invoke(this);
                }
                var target = _targetSource.GetTarget();
                try
                {
                    return Method.Invoke(target, Arguments);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    throw;
                }
                finally
                {
                    _targetSource.ReleaseTarget(target);
                }
            }
        }
    }
}
