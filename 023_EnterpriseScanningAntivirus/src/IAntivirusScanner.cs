/*
 * Creates a scanning task for a stream, given a timeout plus cleaning and scanning modes.
 */
namespace Enterprise.Scanning.Antivirus
{
	#region using directives

	using global::Scanning.Antivirus.Engine;
	using global::Scanning.Antivirus.Engine.Interop;
	using Common.Interop;
	using System;

	#endregion

	public interface IAntivirusScanner
	{
		IAntivirusScanningTask CreateScanTask(
			IStream streamToScan,
			TimeSpan timeOut,
			CleaningMode cleaningMode,
			ScanningMode scanningMode);
	}
}
