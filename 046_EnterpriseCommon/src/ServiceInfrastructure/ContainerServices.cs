/*
 * Resolves objects from a Spring.NET application context, either by name or by being the only
 * object of a given type, and throws when that lookup is ambiguous or finds nothing.
 */
using System;
using Spring.Context;
using Spring.Context.Support;

namespace Enterprise.Common.ServiceInfrastructure
{
   public sealed class ContainerServices : IContainerServices
   {
      private readonly IApplicationContext _applicationContext;

      public ContainerServices(IApplicationContext applicationContext)
      {
         _applicationContext = Guard.GetNotNull(applicationContext, "applicationContext");
      }

      public T GetObject<T>()
      {
         var objectNames = _applicationContext.GetObjectNamesForType(typeof(T));
         // The type lookup must yield exactly one name: no match and several matches each throw an
         // ApplicationException with its own message.
         Guard.CheckTrue<ApplicationException>(objectNames != null && objectNames.Length > 0, () => new ApplicationException(String.Format("Container didn't provide any instance of {0}.", typeof(T))));
         Guard.CheckTrue<ApplicationException>(objectNames.Length == 1, () => new ApplicationException(String.Format("Container provided more that one instance of {0}.", typeof(T))));
         return GetObject<T>(objectNames[0]);
      }

      public T GetObject<T>(string name)
      {
         Guard.CheckNotNull(name, "name");
         object result = _applicationContext.GetObject(name, typeof(T));
         // A null result from the context is turned into a ContractViolationException that names
         // the object, so callers never receive null.
         Guard.CheckNotNull<object, ContractViolationException>(result, () => new ContractViolationException(String.Format("Container returned no object named {0}.", name)));
         return (T)result;
      }
   }
}
