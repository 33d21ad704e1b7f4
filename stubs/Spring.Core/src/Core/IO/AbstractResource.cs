// Stand-in for Spring.NET's Spring.Core.IO.AbstractResource: a container XML source named by "protocol://name".
using System.IO;

namespace Spring.Core.IO
{
    public abstract class AbstractResource
    {
        private const string ProtocolSeparator = "://";

        protected AbstractResource(string resourceName)
        {
            ResourceName = resourceName;
        }

        protected string ResourceName { get; private set; }

        public virtual string Description
        {
            get { return ResourceName; }
        }

        public abstract Stream InputStream { get; }

        protected virtual bool SupportsRelativeResources
        {
            get { return false; }
        }

        /// <summary>
        /// "file://C:/a.xml" gives "C:/a.xml"; a name without a protocol is returned as it is.
        /// </summary>
        protected virtual string GetResourceNameWithoutProtocol(string resourceName)
        {
            var index = resourceName.IndexOf(ProtocolSeparator);
            return index < 0 ? resourceName : resourceName.Substring(index + ProtocolSeparator.Length);
        }
    }
}
