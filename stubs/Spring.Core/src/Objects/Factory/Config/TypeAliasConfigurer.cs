// Stand-in for Spring.NET's Spring.Objects.Factory.Config.TypeAliasConfigurer: a container object whose TypeAliases (alias to type name) the container registers before it builds anything.
using System;
using System.Collections;
using Spring.Util;

namespace Spring.Objects.Factory.Config
{
    public class TypeAliasConfigurer
    {
        public IDictionary TypeAliases { get; set; }

        internal void RegisterAliases()
        {
            if (TypeAliases == null)
            {
                return;
            }
            foreach (DictionaryEntry entry in TypeAliases)
            {
                var type = entry.Value as Type;
                TypeResolver.RegisterAlias((string)entry.Key, type != null ? type.AssemblyQualifiedName : (string)entry.Value);
            }
        }
    }
}
