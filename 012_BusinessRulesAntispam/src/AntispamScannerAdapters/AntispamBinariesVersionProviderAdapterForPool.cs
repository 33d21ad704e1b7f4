/*
 * Presents a pool of version providers as one IAntispamBinariesVersionProvider. GetVersion is
 * passed to the base's ExecuteFunc, which supplies the adaptee, and that adaptee's result is
 * returned.
 */
using System;
using Enterprise.Common.Patterns.ObjectsPooling;
using Exchange.Scanning.Antispam.Interfaces;
using Scanning.Antispam;
using BusinessRules.Scanning;

namespace BusinessRules.Antispam.AntispamScannerAdapters
{
	public class AntispamBinariesVersionProviderAdapterForPool : ObjectsPoolAdapterBase<IAntispamBinariesVersionProvider>, IAntispamBinariesVersionProvider
	{
		public AntispamBinariesVersionProviderAdapterForPool(IObjectsPool<IAntispamBinariesVersionProvider> objectsPool)
			:base(objectsPool)
		{
		}

		public Version GetVersion()
		{
			return ExecuteFunc(adaptee => adaptee.GetVersion());
		}
	}
}
