/*
 * Three facade states hand calls to each other through a shared context. The create-engine state
 * builds an engine from a factory, hands it to the state manager to enter the normal state, then
 * re-issues the pending call through the context; on failure it enters the fallback state with the
 * exception message and rethrows. The normal state forwards calls to its engine; the fallback
 * state refuses scans, reports zero records and retries creation on reload.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Enterprise.Common.Logging;
using Scanning.Antivirus.Engine;
using Scanning.Antivirus.Engine.Interop;
using Enterprise.Updater.Tasks;

namespace Enterprise.Scanning.Antivirus.Internal.AntivirusEngineFacadeStates
{
	#region ContractsAntivirusEngineFacadeCreateEngineState

	internal sealed class AntivirusEngineFacadeCreateEngineState :
		AntivirusEngineFacadeStateBase, IDisposable
	{
		#region Fields (4)

		private readonly IDatabaseChecker _databaseChecker;
		private readonly IObjectProvider<IAntivirusEngine> _factory;
		/// <summary>
		/// A stub until the first successful creation, so Dispose and SetMaxDepth always have an
		/// engine to act on.
		/// </summary>
		private IAntivirusEngine _antivirusEngine = new AntivirusEngineStub();
		/// <summary>
		/// Applied to each newly built engine; int.MaxValue until SetMaxDepth runs.
		/// </summary>
		private int _maxDepth = int.MaxValue;
		private readonly IComponentLogger _componentLogger;

		#endregion Fields

		#region Constructors (1)

		public AntivirusEngineFacadeCreateEngineState(
			IAntivirusEngineFacadeStateContext stateContext,
			IObjectProvider<IAntivirusEngine> antivirusEngineFactory, 
			IDatabaseChecker databaseChecker, 
			IComponentLogger componentLogger)
			: base(stateContext)
		{
			AdvancedGuard.CheckValuesNotNull(
				antivirusEngineFactory, databaseChecker, componentLogger);

			_factory = antivirusEngineFactory;
			_databaseChecker = databaseChecker;
			_componentLogger = componentLogger;
		}

		#endregion Constructors

		#region Properties (1)

		/// <summary>
		/// Answers by trying to build the engine: true if TryCreateEngine returns, and false with a
		/// warning when its exception reaches the handler lambda; the state has already switched in
		/// either case.
		/// </summary>
		public override bool IsInNormalMode
		{
			get { 
				return ExceptionHandling.CriticalExceptionSafeHandle(() =>
				{
					TryCreateEngine();
					return true;
				},
				exception =>
				{
					_componentLogger.WriteWarning(
						string.Format("Attempt to initiate antivirus engine failed with exception:{0}{1}",
						Environment.NewLine,
						exception));

					return false;
				});
			}
		}

		#endregion Properties

		#region Methods (5)

		#region Public methods (2)

		public void Dispose()
		{
			_antivirusEngine.Dispose();
		}

		public void SetMaxDepth(int maxDepth)
		{
			// Zero or less is rejected. SetMaxDepth(3) sets 3 on the current engine and stores it,
			// so the next engine built by TryCreateEngine also gets 3.
			Guard.CheckTrue(maxDepth > 0, "maxDepth");

			_antivirusEngine.MaxDepth = _maxDepth = maxDepth;
		}

		#endregion Public methods


		#region Protected methods (3)

		protected override IAntivirusScanningTask CreateScanTaskCore(
			IStream streamToScan,
			TimeSpan timeOut,
			CleaningMode cleaningMode, 
			ScanningMode scanningMode)
		{
			// Builds the engine and switches state first, then re-issues the scan through the
			// context instead of running it here; ReloadCore and GetNumberOfRecordsCore follow the
			// same pattern.
			TryCreateEngine();

			return StateContext.AntivirusScanner.CreateScanTask(
				streamToScan, timeOut, cleaningMode, scanningMode);
		}

		protected override void ReloadCore()
		{
			TryCreateEngine();

			StateContext.Scanner.Reload();
		}


		protected override int GetNumberOfRecordsCore()
		{
			TryCreateEngine();

			return StateContext.Scanner.GetNumberOfRecords();
		}

		#endregion Protected methods

		/// <summary>
		/// Databases are checked before the old engine is disposed, so a failed check leaves it in
		/// place; the new engine gets the stored depth before the manager receives it.
		/// </summary>
		private void TryCreateEngine()
		{
			try
			{
				CheckDatabases(_databaseChecker);

				_antivirusEngine.Dispose();

				_antivirusEngine = _factory.GetObject();
				_antivirusEngine.MaxDepth = _maxDepth;
				
				StateContext.StateManager.SwitchToNormalState(_antivirusEngine);
			}
			catch (Exception e)
			{
				// Rethrows after switching so callers still see the original exception.
				StateContext.StateManager.SwitchToFallbackState(e.Message);
				throw;
			}
		}

		#endregion Methods
	}

	#endregion


	#region ContractsAntivirusEngineFacadeFallbackState

	internal sealed class AntivirusEngineFacadeFallbackState : AntivirusEngineFacadeStateBase
	{
		#region Fields (1)

		/// <summary>
		/// Null until SetFallbackReason runs; scans throw with whatever it holds.
		/// </summary>
		private string _fallbackReason;

		public AntivirusEngineFacadeFallbackState(
			IAntivirusEngineFacadeStateContext stateContext)
			: base(stateContext)
		{
		}

		#endregion Fields

		#region Properties (1)

		public override bool IsInNormalMode
		{
			get { return false; }
		}

		#endregion Properties

		#region Methods (5)

		#region Public methods (1)

		public void SetFallbackReason(string fallbackReason)
		{
			AdvancedGuard.CheckValuesNotNull(fallbackReason);

			_fallbackReason = fallbackReason;
		}

		#endregion Public methods

		#region Protected methods (3)

		protected override IAntivirusScanningTask CreateScanTaskCore(
			IStream streamToScan,
			TimeSpan timeOut,
			CleaningMode cleaningMode,
			ScanningMode scanningMode)
		{
			throw new AntivirusEngineException(_fallbackReason);
		}

		protected override void ReloadCore()
		{
			// Switching first means the re-issued Reload retries engine creation.
			StateContext.StateManager.SwitchToCreateEngineState();
			StateContext.Scanner.Reload();
		}


		protected override int GetNumberOfRecordsCore()
		{
			return 0;
		}

		#endregion Protected methods

		#endregion Methods
	}

	#endregion


	#region ContractsAntivirusEngineFacadeNormalState

	internal sealed class AntivirusEngineFacadeNormalState :
		AntivirusEngineFacadeStateBase
	{
		#region Fields (2)

		private readonly IDatabaseChecker _databaseChecker;
		private IAntivirusEngine _engine = new AntivirusEngineStub();
		#endregion Fields

		#region Constructors (1)

		public AntivirusEngineFacadeNormalState(
			IAntivirusEngineFacadeStateContext stateContext, IDatabaseChecker databaseChecker)
			: base(stateContext)
		{
			AdvancedGuard.CheckValuesNotNull(databaseChecker);

			_databaseChecker = databaseChecker;
		}

		#endregion Constructors

		#region Properties (1)

		public override bool IsInNormalMode
		{
			get { return true; }
		}

		#endregion Properties

		#region Methods (5)

		#region Public methods (1)

		public void SetAntivirusEngine(IAntivirusEngine engine)
		{
			AdvancedGuard.CheckValuesNotNull(engine);

			_engine = engine;
		}

		#endregion Public methods

		#region Protected methods (3)

		protected override IAntivirusScanningTask CreateScanTaskCore(
			IStream streamToScan,
			TimeSpan timeOut,
			CleaningMode cleaningMode,
			ScanningMode scanningMode)
		{
			return _engine.CreateScanComStreamTask(
				streamToScan, 1, timeOut, cleaningMode, scanningMode);
		}

		protected override void ReloadCore()
		{
			// If the database check throws, ReloadBases is not called.
			CheckDatabases(_databaseChecker);

			_engine.ReloadBases();
		}

		protected override int GetNumberOfRecordsCore()
		{
			return _engine.NumberOfRecord;
		}

		#endregion Protected methods

		#endregion Methods
	}

	#endregion

}
