// Stand-in for Spring.NET's Spring.Core.IO.AssemblyResource: the "assembly" protocol, "assembly://Assembly/Namespace/Name.xml" read from a manifest resource.
using System;
using System.IO;
using System.Reflection;
using Spring.Util;

namespace Spring.Core.IO
{
    public class AssemblyResource : AbstractResource
    {
        public AssemblyResource(string resourceName) : base(resourceName)
        {
        }

        public override Stream InputStream
        {
            get
            {
                var parts = GetResourceNameWithoutProtocol(ResourceName).Split('/');
                if (parts.Length != 3)
                {
                    throw new ArgumentException("Expected assembly://Assembly/Namespace/Name: " + ResourceName);
                }
                var assembly = TypeResolver.LoadAssembly(new AssemblyName(parts[0]));
                var manifestName = parts[1] + "." + parts[2];
                var stream = assembly.GetManifestResourceStream(manifestName);
                if (stream == null)
                {
                    throw new FileNotFoundException(string.Format("Assembly '{0}' has no resource '{1}'.", assembly.FullName, manifestName));
                }
                return stream;
            }
        }
    }
}
