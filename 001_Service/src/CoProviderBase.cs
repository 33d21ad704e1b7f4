/*
 * Gives COM callers an IComProvider that forwards each GetService call to an inner provider, which
 * is created once from the singleton factory during construction.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

using Enterprise.Common.Services;

namespace Service
{
	public class CoProviderBase : IComProvider
	{
		[Conditional("DEBUG")]
		private static void Break()
		{
			System.Diagnostics.Debugger.Break();
		}

		public const int ErrorCreateFailed = unchecked((int)0x8004FFFF);

		public CoProviderBase()
		{
		    try
		    {
		        Enterprise.Common.Guard.EnsureNotNull(ServiceProviderFactory.SingletonProvider, "SingletonProvider");
		        _provider = ServiceProviderFactory.SingletonProvider.CreateProvider();
		    }
		    catch (Exception exc)
		    {
		        // Any creation failure, including a null singleton provider, reaches the COM
		        // caller as HRESULT ErrorCreateFailed, with the full exception text as the
		        // message.
		        throw new COMException(exc.ToString(), ErrorCreateFailed);
		    }
		}

		private readonly IComProvider _provider;

		#region IComProvider Members

		public object GetService(string serviceTypeName)
		{
			return _provider.GetService(serviceTypeName);
		}
		#endregion
	}
}
