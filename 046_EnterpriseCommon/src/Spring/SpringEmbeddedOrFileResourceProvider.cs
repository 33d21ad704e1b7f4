namespace Enterprise.Common.Spring
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using global::Spring.Context.Support;
    using global::Spring.Core.IO;

    /// <summary>
    /// Provides Spring configuration resources. The provider uri format has next format:
    /// embeddedOrFile://assemblyName/resourceName.
    /// First provides access to the file using folderPath setted with <see cref="SetContainersPath(string)"/>.
    /// If the file is not found, then provides access to specified assembly embedded resource.
    /// </summary>
    public class SpringEmbeddedOrFileResourceProvider : AbstractResource
    {
        private const string ProtocolName = "embeddedOrFile";

        /// <summary>
        /// This sets defaults so a provider works before any explicit SetContainersPath call. A
        /// later call replaces both paths for all instances, because the fields are static.
        /// </summary>
        static SpringEmbeddedOrFileResourceProvider()
        {
            // Probably, will be overwritten when SetContainersPath will be called.
            SetContainersPath(SpringContainerProperties.ContainerDirectoryFullPath, SpringContainerProperties.ContainerDirectoryName);
        }

        private readonly EmbeddableResourceDescriptor _embeddedResourceDescriptor;
        private readonly string _uri;

        /// <summary>
        /// These are static and shared by every provider instance. The setter takes no lock.
        /// </summary>
        private static string _folderPath;
        private static string _resourcePath;

        /// <summary>
        /// Initializes new instance of the <see cref="SpringEmbeddedOrFileResourceProvider"/> provider.
        /// </summary>
        /// <param name="uri">current URI</param>
        /// <exception cref="ArgumentException">If uri is null, empty or contain only spaces.</exception>
        public SpringEmbeddedOrFileResourceProvider(string uri) : base(uri)
        {
            Guard.CheckNotEmpty(uri, "uri");

            _uri = uri;
            // The URI is parsed once here into an assembly name and a resource name, so a
            // malformed URI fails at construction, not on first read.
            _embeddedResourceDescriptor = new EmbeddableResourceDescriptor(GetResourceNameWithoutProtocol(uri));
        }

        /// <summary>
        /// Sets path to configuration files directory.
        /// </summary>
        public static void SetContainersPath(string folderPath)
        {
            SetContainersPath(folderPath, SpringContainerProperties.ContainerDirectoryName);
        }

        /// <summary>
        /// Sets path to configuration files directory and embedded resource path.
        /// </summary>
        /// <param name="folderPath">The folder path</param>
        /// <param name="resourcePath">The resource path</param>
        public static void SetContainersPath(string folderPath, string resourcePath)
        {
            // Empty strings pass this check; only null is rejected.
            AdvancedGuard.CheckValuesNotNull(folderPath, resourcePath);

            _folderPath = folderPath;
            _resourcePath = resourcePath;
        }

        /// <summary>
        /// Registers the provider protocol at <see cref="ResourceHandlerRegistry" />.
        /// </summary>
        public static void Register()
        {
            ResourceHandlerRegistry.RegisterResourceHandler(
                ProtocolName, typeof(SpringEmbeddedOrFileResourceProvider));
        }

        /// <summary>
        /// RegistersMakes the protocol used by this resource provider as a default
        /// protocol.
        /// <p>
        /// The protocol will be used to resolve all resource locations that do not
        /// have a prefix, i.e. do not begin with "xxx://" notation. Note that the
        /// protocol is resolved using a <see cref="ResourceHandlerRegistry" />, so it
        /// has to be registered via
        /// <see cref="ResourceHandlerRegistry.RegisterResourceHandler" />
        /// before setting it as default.
        /// </p>
        /// </summary>
        public static void RegisterAsDefaultProtocol(AbstractApplicationContext applicationContext)
        {
            AdvancedGuard.CheckValuesNotNull(applicationContext);
            // Registration must come before setting the default protocol, because the context
            // resolves the protocol name through ResourceHandlerRegistry.
            Register();
            applicationContext.DefaultResourceProtocol = ProtocolName;
        }

        /// <inheritdoc/>
        public override string Description
        {
            get
            {
                return _uri;
            }
        }

        /// <inheritdoc/>
        protected override bool SupportsRelativeResources
        {
            get
            {
                return true;
            }
        }

        /// <inheritdoc/>
        public override Stream InputStream
        {
            get 
            {
                Guard.CheckNotNull(_folderPath, "FolderPath not set");
                Guard.CheckNotNull(_resourcePath, "ResourcePath not set");
                
                Stream stream;
                // A file in the containers folder takes precedence over the embedded resource with
                // the same name, which allows the embedded configuration to be overridden on disk.
                if (!TryFindResourceInFiles(out stream))
                {
                    stream = GetResourceFromSpecifiedAssembly();
                }

                return stream;
            }
        }

        private Stream GetResourceFromSpecifiedAssembly()
        {
            // Assembly.Load throws when the assembly cannot be found, so the null check only
            // covers a null return.
            var assembly = Guard.GetNotNull(Assembly.Load(_embeddedResourceDescriptor.AssemblyName), "assembly");
            var resourceNames = assembly.GetManifestResourceNames();
            // If several manifest names match the suffix, the first one in manifest order wins.
            var resource = resourceNames.FirstOrDefault(MatchResourceName);
            if (string.IsNullOrEmpty(resource))
            {
                throw CreateResourceNotFoundException();
            }

            return assembly.GetManifestResourceStream(resource);
        }

        private bool MatchResourceName(string resourceName)
        {
            // The match is case-insensitive and by suffix. For example, resourcePath "Ioc.Config"
            // and resource "app.xml" match "My.Assembly.Ioc.Config.App.xml". The leading dot
            // prevents matching a name that merely ends with the same text.
            var target = ("." + _resourcePath + "." + _embeddedResourceDescriptor.ResourceName).ToLower();
            return resourceName.ToLower().EndsWith(target);
        }

        private bool TryFindResourceInFiles(out Stream stream)
        {
            stream = null;
            var path = Path.Combine(_folderPath, _embeddedResourceDescriptor.ResourceName);

            if (!File.Exists(path))
            {
                return false;
            }

            // The caller owns the returned stream and must dispose it.
            stream = File.OpenRead(path);
            return true;
        }

        private ApplicationException CreateResourceNotFoundException()
        {
            // This throws directly; the caller's throw statement is never reached.
            throw new ApplicationException("Resource can not be loaded: " + _uri);
        }
    }
}
