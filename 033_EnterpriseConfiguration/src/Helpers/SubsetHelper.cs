/*
 * Collects, from every given assembly, each type carrying any of the four storage attributes
 * (cluster, file, registry or explicit), including attributes inherited from base classes; any
 * such type qualifies, not only interfaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Enterprise.Common;
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Helpers
{
    public static class SubsetHelper
    {
        public static Type[] GetAllSubsetInterfaces(IEnumerable<Assembly> subsetAssemblies)
        {
            AdvancedGuard.CheckValuesNotNull(subsetAssemblies);

            return subsetAssemblies.SelectMany(assembly => assembly.GetTypes()
                    .Where(type => type.GetCustomAttributes(true).Any(attribute =>
                    attribute is ClusterStoredAttribute || attribute is FileStoredAttribute || attribute is RegistryStoredAttribute || attribute is ExplicitlyStoredAttribute))
                ).ToArray();
        }
    }
}
