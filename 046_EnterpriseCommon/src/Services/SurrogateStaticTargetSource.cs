/*
 * Spring AOP target source that reports a given target type but returns itself as the target;
 * being static, it has nothing to release.
 */
using System;
using Spring.Aop;

namespace Enterprise.Common.Services
{
    public sealed class SurrogateStaticTargetSource : ITargetSource
    {
        public SurrogateStaticTargetSource(Type type)
        {
            TargetType = Guard.GetNotNull(type, "type");
        }

        public Type TargetType { get; private set; }

        public bool IsStatic
        {
            get { return true; }
        }

        public object GetTarget()
        {
            return this;
        }

        public void ReleaseTarget(object target)
        {
        }
    }
}
