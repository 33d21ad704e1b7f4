using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Enterprise.Common.ServiceInfrastructure
{
   /// <summary>
   /// This class represensts metadata describing service - it contains its type and name.
   /// </summary>
   public sealed class ProvidedServices
   {
      /// <summary>
      /// Both collections start empty and are exposed mutable, so callers fill them after
      /// construction.
      /// </summary>
      private readonly Collection<Type> _serviceTypes = new Collection<Type>();
      /// <summary>
      /// Keys are unique, so adding an existing key a second time throws.
      /// </summary>
      private readonly IDictionary<string, string> _qualifiedServiceTypes = new Dictionary<string, string>();

      /// <summary> Unqualified C# types of services. For example: IWhateverService. </summary>
      public ICollection<Type> ServiceTypes
      {
         get { return _serviceTypes; }
      }

      /// <summary> Qualified types of services. For example: Enterprise.Common.SomeService, Enterprise.Common.Services.v1_0. </summary>
      public IDictionary<string, string> QualifiedServiceTypes
      {
         get { return _qualifiedServiceTypes; }
      }
   }
}
