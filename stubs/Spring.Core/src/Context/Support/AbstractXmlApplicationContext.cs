// Stand-in for Spring.NET's Spring.Context.Support.AbstractXmlApplicationContext: a context whose definitions come from XML resources.
using Spring.Core.IO;
using Spring.Objects.Factory.Support;
using Spring.Objects.Factory.Xml;

namespace Spring.Context.Support
{
    public abstract class AbstractXmlApplicationContext : AbstractApplicationContext
    {
        protected AbstractXmlApplicationContext(string name, bool caseSensitive, IApplicationContext parentContext)
            : base(name, caseSensitive, parentContext)
        {
        }

        protected abstract string[] ConfigurationLocations { get; }

        internal override DefaultListableObjectFactory RefreshObjectFactory()
        {
            var objectFactory = CreateObjectFactory();
            LoadObjectDefinitions(objectFactory);
            return objectFactory;
        }

        protected virtual DefaultListableObjectFactory CreateObjectFactory()
        {
            return new DefaultListableObjectFactory(CaseSensitive, GetInternalParentObjectFactory());
        }

        /// <summary>
        /// Reads each location, in order, through the handler of its protocol.
        /// </summary>
        protected virtual void LoadObjectDefinitions(DefaultListableObjectFactory objectFactory)
        {
            foreach (var location in ConfigurationLocations)
            {
                var resource = ResourceHandlerRegistry.GetResource(location, DefaultResourceProtocol);
                new XmlObjectDefinitionReader(objectFactory, resource.Description).Load(resource.InputStream);
            }
        }
    }
}
