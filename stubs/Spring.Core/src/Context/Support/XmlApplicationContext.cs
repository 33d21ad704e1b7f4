// Stand-in for Spring.NET's Spring.Context.Support.XmlApplicationContext: a context read from XML at the given locations.
namespace Spring.Context.Support
{
    public class XmlApplicationContext : AbstractXmlApplicationContext
    {
        private readonly string[] _configurationLocations;

        public XmlApplicationContext(params string[] configurationLocations)
            : this(true, null, true, null, configurationLocations)
        {
        }

        public XmlApplicationContext(bool refresh, string name, bool caseSensitive, IApplicationContext parentContext, params string[] configurationLocations)
            : base(name, caseSensitive, parentContext)
        {
            _configurationLocations = configurationLocations;
            if (refresh)
            {
                Refresh();
            }
        }

        protected override string[] ConfigurationLocations
        {
            get { return _configurationLocations; }
        }
    }
}
