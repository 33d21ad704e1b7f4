/*
 * Presents a pool of antispam scanners as one IAntispamScanner. Scan passes through the base's
 * ExecuteFunc to the adaptee that ExecuteFunc supplies.
 */
using System;
using Enterprise.Common.Patterns.ObjectsPooling;
using Exchange.Scanning.Antispam;
using Exchange.Scanning.Antispam.Interfaces;
using Scanning.Antispam;
using BusinessRules.Scanning;

namespace BusinessRules.Antispam.AntispamScannerAdapters
{
	public class AntispamScannerAdapterForPool : ObjectsPoolAdapterBase<IAntispamScanner>, IAntispamScanner
	{
		public AntispamScannerAdapterForPool(IObjectsPool<IAntispamScanner> objectsPool)
			:base(objectsPool)
		{
		}

		public AntispamScanResult Scan(Guid storeObjectId, Envelope envelope, AntispamScanSettings settings)
		{
			// The lambda captures storeObjectId, envelope and settings and hands them to the
			// adaptee unchanged; its result is returned as is.
			return ExecuteFunc(adaptee => adaptee.Scan(storeObjectId, envelope, settings));
		}
	}
}
