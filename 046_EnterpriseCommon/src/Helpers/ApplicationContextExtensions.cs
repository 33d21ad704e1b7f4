using Enterprise.Common.ServiceInfrastructure;
using Spring.Context;

namespace Enterprise.Common.Helpers
{
    /// <summary>
    /// Typed lookups on a Spring context, by the rules of ContainerServices.
    /// </summary>
    public static class ApplicationContextExtensions
    {
        public static T GetObject<T>(this IApplicationContext applicationContext)
        {
            return new ContainerServices(applicationContext).GetObject<T>();
        }

        public static T GetObject<T>(this IApplicationContext applicationContext, string name)
        {
            return new ContainerServices(applicationContext).GetObject<T>(name);
        }
    }
}
