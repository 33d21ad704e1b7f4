using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Spring.Context;
using Spring.Objects.Factory.Support;

namespace Common.Helpers
{
    /// <summary>
    /// Replaces a factory method in container XML (replaced-method): each call builds a Spring
    /// context from ContainerResource, child of the context this factory lives in, with the
    /// method's arguments injected under their parameter names, and returns the object ObjectName
    /// of that context (for example one result pane of the console per call).
    /// </summary>
    public sealed class ParametrizedObjectFactory : IMethodReplacer, IApplicationContextAware
    {
        private IApplicationContext _applicationContext;

        public string ContainerResource { get; set; }

        public string ObjectName { get; set; }

        public IApplicationContext ApplicationContext
        {
            set { _applicationContext = value; }
        }

        object IMethodReplacer.Implement(object target, MethodInfo method, object[] arguments)
        {
            var objectsToInjectInContext = method.GetParameters()
                .Select((parameter, index) => new { parameter.Name, Value = arguments[index] })
                .ToDictionary(argument => argument.Name, argument => argument.Value);
            return CreateContextResidedObject(objectsToInjectInContext);
        }

        private object CreateContextResidedObject(IDictionary<string, object> objectsToInjectInContext)
        {
            Guard.CheckNotEmpty(ContainerResource, "ContainerResource");
            Guard.CheckNotEmpty(ObjectName, "ObjectName");

            var context = new ParametrizedContextFactory().CreateApplicationContext(_applicationContext, ContainerResource, objectsToInjectInContext);
            return context.GetObject(ObjectName);
        }
    }
}
