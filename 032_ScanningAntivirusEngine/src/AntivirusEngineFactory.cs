/*
 * Builds AntivirusEngine instances that share one native interface and one licensing setting.
 * Every method uses the InitializeEx constructor. The three methods differ only in the host flags
 * they combine with the mapped engine type and in whether a scanner count is passed. The engine
 * type is converted with EnumMapper.ReverseMap before it reaches the engine.
 */
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

using Enterprise.Common;
using Enterprise.Common.Utilities;

namespace Scanning.Antivirus.Engine
{
	public class AntivirusEngineFactory : IAntivirusEngineFactory
	{
		private readonly string _licensingPath;
		private readonly LicensingMode _licensingMode;
		private readonly INativeAntivirus _nativeAntivirus;

		/// <summary>
		/// The short form uses an empty licensing path and LicensingMode.Standard.
		/// </summary>
		public AntivirusEngineFactory(INativeAntivirus nativeAntivirus) : this(nativeAntivirus, "", LicensingMode.Standard)
		{
		}

		public AntivirusEngineFactory(INativeAntivirus nativeAntivirus, string licensingPath, LicensingMode licensingMode)
		{
			_nativeAntivirus = Guard.GetNotNull(nativeAntivirus, "nativeAntivirus");
			_licensingMode = licensingMode;
			// A null licensing path is rejected here, so every engine built later gets a non-null
			// folder.
			_licensingPath = Guard.GetNotNull(licensingPath, "licensingPath");
		}

		/// <summary>
		/// In-process mode passes only the mapped engine-type flag and a scanner count of 0.
		/// </summary>
		public IAntivirusEngine CreateInprocEngine(string databasePath, string tempPath, int threadCount, int queueLength, AntivirusEngineType engineType)
		{
			return new AntivirusEngine(_nativeAntivirus, tempPath, databasePath, EnumMapper.ReverseMap<AntivirusEngineType, ScannerHostAndEngineType>(engineType), 0, threadCount, queueLength, _licensingPath, _licensingMode);
		}

		public IAntivirusEngine CreateOutprocEngine(string databasePath, string tempPath, int threadCount, int scannersCount, int queueLength, AntivirusEngineType engineType)
		{
			// This mode ORs Outproc with the engine-type flag. It is the only mode that
			// passes scannersCount on.
			return new AntivirusEngine(_nativeAntivirus, tempPath, databasePath, ScannerHostAndEngineType.Outproc | EnumMapper.ReverseMap<AntivirusEngineType, ScannerHostAndEngineType>(engineType), scannersCount, threadCount, queueLength, _licensingPath, _licensingMode);
		}

		public IAntivirusEngine CreateServiceEngine(string databasePath, string tempPath, int threadCount, int queueLength, AntivirusEngineType engineType)
		{
			// Service is combined with the engine-type flags, so the mapped engine type must
			// not set host bits of its own.
			return new AntivirusEngine(_nativeAntivirus, tempPath, databasePath, ScannerHostAndEngineType.Service | EnumMapper.ReverseMap<AntivirusEngineType, ScannerHostAndEngineType>(engineType), 0, threadCount, queueLength, _licensingPath, _licensingMode);
		}
	}
}
