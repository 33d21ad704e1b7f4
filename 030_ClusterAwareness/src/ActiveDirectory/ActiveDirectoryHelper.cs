/*
 * Builds LDAP paths to a directory's configuration and services partitions and answers whether
 * that directory can be reached. A path is the prefix from GetPathPrefix plus a distinguished
 * name. The configuration name is read from the server's RootDSE entry, and the services name is
 * "CN=Services," placed in front of it. The class also escapes strings for LDAP filters and reads
 * string attributes by name.
 */
using System.DirectoryServices;
using System.Runtime.InteropServices;
using System.Text;
using ClusterAwareness.ActiveDirectoryServices;


namespace ClusterAwareness.ActiveDirectory
{
	public static class ActiveDirectoryHelper
	{
		private static string GetServicesPartition( ActiveDirectoryCredential credential )
		{
			return string.Format( "CN=Services,{0}", GetConfigurationPartition( credential ) );
		}
		
		private static string GetConfigurationPartition( ActiveDirectoryCredential credential )
		{
			const string ConfigurationPartitionPropertyName = "configurationNamingContext";         

			string pathToRootDSE = GetPathPrefix( credential.Server ) + "RootDSE";

			using( DirectoryEntry configurationDse = new DirectoryEntry( pathToRootDSE, credential.UserName, 
					credential.Password, AuthenticationTypes.Secure ) )
			{
				// The first value of configurationNamingContext is the distinguished name that the
				// services path is built on.
				return ( string ) configurationDse.Properties[ ConfigurationPartitionPropertyName ][ 0 ];
			}
		}      
      
      /// <summary>
      /// Each backslash, '*', '(', ')', NUL and '/' becomes a backslash plus two hex digits, so
      /// "a*b" gives "a\2ab". The backslash is escaped too, so an existing backslash can't be read
      /// as the start of a sequence. A null input throws when the loop starts.
      /// </summary>
      public static string EscapeLdapString( string ldapString )
		{
			const char EscapeSequenceStart = '\\';
			StringBuilder escapedString = new StringBuilder();
			foreach( char ch in ldapString )
			{
				switch( ch )
				{
					case EscapeSequenceStart:
						escapedString.Append( EscapeSequenceStart ).Append( "5c" );
						break;
					case '*':
						escapedString.Append( EscapeSequenceStart ).Append( "2a" );
						break;
					case '(':
						escapedString.Append( EscapeSequenceStart ).Append( "28" );
						break;
					case ')':
						escapedString.Append( EscapeSequenceStart ).Append( "29" );
						break;
					case '\0':
						escapedString.Append( EscapeSequenceStart ).Append( "00" );
						break;
					case '/':
						escapedString.Append( EscapeSequenceStart ).Append( "2f" );
						break;
					default:
						escapedString.Append( ch );
						break;
				}
			}
			return escapedString.ToString();
		}      

		/// <summary>
		/// Only a COMException or Mono's LDAP exception gives false. Any other exception reaches
		/// the caller.
		/// </summary>
		public static bool IsConfigurationPartitionAvailable()
		{
			// A default credential is used here because this is an optional call and the user
			// should not be prompted for credentials.
			try
			{
				// The path itself is thrown away: the call is made only for the directory bind it
				// performs.
				GetServicesPartitionPath( new ActiveDirectoryCredential() );
			}
			catch( COMException )
			{
				return false;
			}
			// Mono's System.DirectoryServices reports a directory it cannot reach with its own LDAP
			// exception instead of a COMException.
			catch( System.Exception exception ) when ( exception.GetType().FullName == "Novell.Directory.Ldap.LdapException" )
			{
				return false;
			}
			return true;
		}

		public static string GetServicesPartitionPath()
		{
		    ActiveDirectoryCredential credential = new ActiveDirectoryCredential();
			return GetPathPrefix( credential.Server ) + GetServicesPartition( credential );
		}

		public static string GetServicesPartitionPath( ActiveDirectoryCredential credential )
		{
			return GetPathPrefix( credential.Server ) + GetServicesPartition( credential );
		}

		public static string GetConfigurationPartitionPath( ActiveDirectoryCredential credential )
		{
			return GetPathPrefix( credential.Server ) + GetConfigurationPartition( credential );
		}

		public static string GetPathPrefix( string server )
		{
			return string.Format( "LDAP://{0}", server != null ? ( server + "/" ) : string.Empty );
		}

		/// <summary>
		/// Returns null if the attribute is missing or its value is not a string.
		/// </summary>
		public static string GetStringAttributeSafely( this IActiveDirectoryAttributesCollection attributes, string attributeName )
		{
			if( !attributes.ContainsKey( attributeName ) )
			{
				return null;
			}

			return attributes[ attributeName ] as string;
		}
	}
}
