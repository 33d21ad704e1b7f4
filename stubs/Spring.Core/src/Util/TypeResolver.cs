// Stand-in for Spring.NET's type resolution (Spring.Core.TypeResolution): "Namespace.Type, Assembly" names and the aliases TypeAliasConfigurer registers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Spring.Util
{
    internal static class TypeResolver
    {
        private static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>();
        private static readonly Dictionary<string, Type> Resolved = new Dictionary<string, Type>();

        public static void RegisterAlias(string alias, string typeName)
        {
            lock (Aliases)
            {
                Aliases[alias] = typeName;
            }
        }

        /// <summary>
        /// Only aliases added through RegisterAlias are known here, whereas Spring.NET's type
        /// registry also knows built-in aliases such as int and string without any registration.
        /// </summary>
        public static Type Resolve(string typeName)
        {
            var name = typeName.Trim();
            lock (Aliases)
            {
                string aliased;
                if (Aliases.TryGetValue(name, out aliased))
                {
                    name = aliased;
                }
            }
            Type type;
            lock (Resolved)
            {
                if (Resolved.TryGetValue(name, out type))
                {
                    return type;
                }
            }
            type = Type.GetType(name, LoadAssembly, FindType, false);
            if (type == null)
            {
                throw new TypeLoadException(string.Format("Could not load type '{0}'.", typeName));
            }
            lock (Resolved)
            {
                Resolved[name] = type;
            }
            return type;
        }

        /// <summary>
        /// A name without an assembly is looked for in mscorlib, then in every loaded assembly.
        /// </summary>
        private static Type FindType(Assembly assembly, string name, bool ignoreCase)
        {
            return assembly != null
                ? assembly.GetType(name, false, ignoreCase)
                : Type.GetType(name, false, ignoreCase)
                    ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name, false, ignoreCase)).FirstOrDefault(t => t != null);
        }

        /// <summary>
        /// Assembly.Load first (the application's folder), then the file in bin/ beside the entry assembly.
        /// </summary>
        public static Assembly LoadAssembly(AssemblyName name)
        {
            try
            {
                return Assembly.Load(name);
            }
            catch (FileNotFoundException)
            {
                var entry = Assembly.GetEntryAssembly();
                var folder = entry != null ? Path.GetDirectoryName(entry.Location) : AppDomain.CurrentDomain.BaseDirectory;
                var path = Path.Combine(Path.Combine(folder, "bin"), name.Name + ".dll");
                if (!File.Exists(path))
                {
                    throw;
                }
                return Assembly.LoadFrom(path);
            }
        }
    }
}
