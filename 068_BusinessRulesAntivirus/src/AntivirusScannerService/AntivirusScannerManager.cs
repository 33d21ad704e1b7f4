/*
 * Forwards lock, unlock, reload and record-count calls straight to the injected scanner, and
 * answers IsInNormalMode from the engine status provider; it keeps no state besides these two
 * references.
 */
using Enterprise.Common;
using Enterprise.Common.Scanning;
using Updater.BusinessRules.Interfaces;

namespace BusinessRules.Antivirus.AntivirusScannerService
{
	/// <summary>
	/// Hands the management calls to the engine.
	/// </summary>
	public class AntivirusScannerManager : IAntivirusScannerManager
	{
		private readonly IScanner _scanner;
		private readonly IEngineStatusProvider _engineStatusProvider;

		public AntivirusScannerManager(IScanner scanner, IEngineStatusProvider engineStatusProvider)
		{
			AdvancedGuard.CheckValuesNotNull(scanner, engineStatusProvider);
			_scanner = scanner;
			_engineStatusProvider = engineStatusProvider;
		}

		public void Lock()
		{
			_scanner.Lock();
		}

		public void Unlock()
		{
			_scanner.Unlock();
		}

		public void Reload()
		{
			_scanner.Reload();
		}

		public int GetNumberOfRecords()
		{
			return _scanner.GetNumberOfRecords();
		}

		public bool IsInNormalMode()
		{
			// Read anew at each call; nothing is cached here.
			return _engineStatusProvider.IsInNormalMode;
		}
	}
}
