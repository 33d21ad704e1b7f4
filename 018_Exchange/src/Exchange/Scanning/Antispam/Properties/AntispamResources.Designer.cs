using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Exchange.Scanning.Antispam.Properties
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class AntispamResources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal AntispamResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    var manager = new ResourceManager("Exchange.Scanning.Antispam.Properties.AntispamResources", typeof(AntispamResources).Assembly);
                    resourceMan = manager;
                }

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }

            set
            {
                resourceCulture = value;
            }
        }

        internal static byte[] cytazo_client
        {
            get
            {
                object content = ResourceManager.GetObject("cytazo_client", resourceCulture);
                return (byte[])content;
            }
        }

        internal static byte[] cytazo_helper
        {
            get
            {
                object content = ResourceManager.GetObject("cytazo_helper", resourceCulture);
                return (byte[])content;
            }
        }

        internal static byte[] ksncliwin32keys
        {
            get
            {
                object content = ResourceManager.GetObject("ksncliwin32keys", resourceCulture);
                return (byte[])content;
            }
        }
    }
}
