/*
 * Returns the host name, a dot and the domain name; with an empty domain the result ends in the
 * dot.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Enterprise.Common
{
	public static class HostAndDomainEnvironment
	{
		public static String FullMachineName
		{
			get { return Dns.GetHostName() + "." + IPGlobalProperties.GetIPGlobalProperties().DomainName; }
		}
	}
}
