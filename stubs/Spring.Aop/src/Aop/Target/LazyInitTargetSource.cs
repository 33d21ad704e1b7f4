// Stand-in for Spring.NET's Spring.Aop.Target.LazyInitTargetSource: the target is the named object, got from the container on the first call.
using System;
using Spring.Objects.Factory;

namespace Spring.Aop.Target
{
    public class LazyInitTargetSource : ITargetSource, IObjectFactoryAware
    {
        private readonly object _lock = new object();
        private IObjectFactory _objectFactory;
        private object _target;

        public string TargetObjectName { get; set; }

        public IObjectFactory ObjectFactory
        {
            set { _objectFactory = value; }
        }

        public Type TargetType
        {
            // Reading this creates the target, whereas Spring.NET's LazyInitTargetSource takes the
            // type from the container without creating the object.
            get { return GetTarget().GetType(); }
        }

        public bool IsStatic
        {
            get { return false; }
        }

        public object GetTarget()
        {
            lock (_lock)
            {
                return _target ?? (_target = _objectFactory.GetObject(TargetObjectName));
            }
        }

        public void ReleaseTarget(object target)
        {
        }
    }
}
