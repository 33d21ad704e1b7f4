/*
 * Spring XML application context that registers custom resource providers once per type load, and
 * makes one of them the default protocol for each instance before that instance refreshes.
 */
using Enterprise.Common.Helpers;
using Spring.Context;
using Spring.Context.Support;

namespace Enterprise.Common.Spring
{
	public class EmbeddedApplicationContext : XmlApplicationContext
	{
		static EmbeddedApplicationContext()
		{
			SpringEmbeddedOrFileResourceProvider.Register();
			DirectorySpecificFileSystemResource.Register();
		}

		/// <summary>
		/// Both short constructors refresh at once, ignore name case and use the path as the
		/// context name.
		/// </summary>
		public EmbeddedApplicationContext(IApplicationContext parentApplicationContext, string containerPath)
			: this(refresh: true, name: containerPath, caseSensitive: false, parentContext: parentApplicationContext, configurationLocations: new[] { containerPath })
		{
		}

		public EmbeddedApplicationContext(string containerPath)
			: this(refresh: true, name: containerPath, caseSensitive: false, parentContext: null, configurationLocations: new[] { containerPath })
		{
		}

		public EmbeddedApplicationContext(bool refresh, string name, bool caseSensitive, IApplicationContext parentContext, params string[] configurationLocations)
            : base(refresh: false, name: name, caseSensitive: caseSensitive, parentContext:parentContext, configurationLocations: configurationLocations)
		{
			// The base is built with refresh false so this registration happens before any
			// configuration is loaded; callers passing refresh false must call Refresh themselves.
			SpringEmbeddedOrFileResourceProvider.RegisterAsDefaultProtocol(this);
			if (refresh)
			{
				Refresh();
			}
		}
	}
}
