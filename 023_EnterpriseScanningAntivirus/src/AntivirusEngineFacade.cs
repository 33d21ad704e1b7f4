using System;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Enterprise.Common.Logging;
using Enterprise.Common.Scanning;
using Enterprise.Common.Threading;
using Enterprise.Scanning.Antivirus.Internal;
using Enterprise.Scanning.Antivirus.Internal.AntivirusEngineFacadeStates;
using Enterprise.Updater.Tasks;
using Scanning.Antivirus.Engine;
using Scanning.Antivirus.Engine.Interop;
using Updater.BusinessRules.Interfaces;

namespace Enterprise.Scanning.Antivirus
{
    /// <summary>
    /// Provides methods to handle an antivirus engine: normal mode and fallback mode.
    /// </summary>
    public sealed class AntivirusEngineFacade : IAntivirusEngineFacade, IAntivirusScanner, IScanner, IDisposable, IEngineStatusProvider
    {
        private AntivirusEngineFacadeStateBase _state;
        private readonly AntivirusEngineFacadeNormalState _normalState;
        private readonly AntivirusEngineFacadeCreateEngineState _createEngineState;
        private readonly AntivirusEngineFacadeFallbackState _fallbackState;
        private readonly IGuard _basesGuard;
        private IExecuter _dueSynchronizedExecuter;

        /// <summary>
        /// Initializes a new instance of the <see cref="AntivirusEngineFacade" /> class.
        /// </summary>
        /// <param name="antivirusEngineFactory">The antivirus engine factory.</param>
        /// <param name="basesGuard">The bases guard.</param>
        /// <param name="databaseChecker">The database checker.</param>
        /// <param name="componentLogger">The component logger.</param>
        public AntivirusEngineFacade(IObjectProvider<IAntivirusEngine> antivirusEngineFactory, IGuard basesGuard, IDatabaseChecker databaseChecker, IComponentLogger componentLogger)
        {
            AdvancedGuard.CheckValuesNotNull(new { antivirusEngineFactory, basesGuard, databaseChecker, componentLogger });

            _basesGuard = basesGuard;
            // Until an engine exists, every state access runs through a synchronized executer
            // built on the bases guard.
            _dueSynchronizedExecuter = new SynchronizedExecuter(_basesGuard);

            var antivirusEngineFacadeStateContext = new AntivirusEngineFacadeStateContext(this);
            _createEngineState = new AntivirusEngineFacadeCreateEngineState(antivirusEngineFacadeStateContext, antivirusEngineFactory, databaseChecker, componentLogger);
            _normalState = new AntivirusEngineFacadeNormalState(antivirusEngineFacadeStateContext, databaseChecker);
            _fallbackState = new AntivirusEngineFacadeFallbackState(antivirusEngineFacadeStateContext);

            // The facade always starts in the create-engine state; that state decides whether to
            // move to normal or fallback.
            SwitchToCreateEngineState();
        }

        /// <summary>
        /// Gets a value that specifies if the <see cref="IAntivirusEngineFacade"/> is currently in the normal mode.
        /// </summary>
        public bool IsInNormalMode
        {
            // This goes through the current executer, so after the switch to normal mode the read
            // is no longer synchronized.
            get { return _dueSynchronizedExecuter.Execute(() => _state.IsInNormalMode); }
        }

        /// <summary>
        /// Gives the states a way to switch the facade's mode and to reach the facade as a scanner,
        /// without exposing the facade's private members.
        /// </summary>
        private sealed class AntivirusEngineFacadeStateContext : IAntivirusEngineFacadeStateContext
        {
            public AntivirusEngineFacadeStateContext(AntivirusEngineFacade antivirusEngineFacade)
            {
                StateManager = new AntivirusEngineFacadeStateManager(antivirusEngineFacade);
                AntivirusScanner = antivirusEngineFacade;
                Scanner = antivirusEngineFacade;
            }

            public IAntivirusEngineFacadeStateManager StateManager { get; private set; }
            public IAntivirusScanner AntivirusScanner { get; private set; }
            public IScanner Scanner { get; private set; }
        }

        private sealed class AntivirusEngineFacadeStateManager : IAntivirusEngineFacadeStateManager
        {
            private readonly AntivirusEngineFacade _antivirusEngineFacade;

            public AntivirusEngineFacadeStateManager(AntivirusEngineFacade antivirusEngineFacade)
            {
                _antivirusEngineFacade = antivirusEngineFacade;
            }

            public void SwitchToCreateEngineState()
            {
                _antivirusEngineFacade.SwitchToCreateEngineState();
            }

            public void SwitchToFallbackState(string fallbackReason)
            {
                _antivirusEngineFacade.SwitchToFallbackState(fallbackReason);
            }

            public void SwitchToNormalState(IAntivirusEngine antivirusEngine)
            {
                _antivirusEngineFacade.SwitchToNormalState(antivirusEngine);
            }
        }

        /// <summary>
        /// Sets the maximum depth of how deep objects will be analyzed.
        /// </summary>
        /// <param name="maxDepth">The new value in recursive steps.</param>
        public void SetMaxDepth(int maxDepth)
        {
            // Only the create-engine state receives the depth, so it affects engines created
            // afterwards and not one already handed to the normal state.
            _createEngineState.SetMaxDepth(maxDepth);
        }
        /// <summary>
        /// Creates a <see cref="IAntivirusScanningTask"/> for the specified parameters.
        /// </summary>
        /// <param name="streamToScan">The stream to scan.</param>
        /// <param name="timeOut">The time out.</param>
        /// <param name="cleaningMode">The cleaning mode.</param>
        /// <param name="scanningMode">The scanning mode.</param>
        /// <returns></returns>
        public IAntivirusScanningTask CreateScanTask(IStream streamToScan, TimeSpan timeOut, CleaningMode cleaningMode, ScanningMode scanningMode)
        {
            // The task comes from whichever state is current, so in create-engine or fallback mode
            // the result depends on that state rather than on a real engine.
            return _dueSynchronizedExecuter.Execute(() => _state.CreateScanTask(streamToScan, timeOut, cleaningMode, scanningMode));
        }
        /// <summary>
        /// Guarantees exclusive access to the antivirus engine.
        /// </summary>
        public void Lock() { }
        /// <summary>
        /// Ends the previously started exclusive access to the underlying antivirus engine.
        /// </summary>
        public void Unlock() { }
        /// <summary>
        /// Reloads the databases of the underlying antivirus engine.
        /// </summary>
        public void Reload()
        {
            _dueSynchronizedExecuter.Execute(() => _state.Reload());
        }
        /// <summary>
        /// Gets the number of records of the underlying engine.
        /// </summary>
        public int GetNumberOfRecords()
        {
            return _dueSynchronizedExecuter.Execute(() => _state.GetNumberOfRecords());
        }
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Only the create-engine state is disposed; the normal and fallback states are not
            // disposed here.
            _createEngineState.Dispose();
        }

        private void SwitchToCreateEngineState()
        {
            SetState(_createEngineState);
        }

        private void SwitchToFallbackState(string fallbackReason)
        {
            // The reason must be set before the state switch so the fallback state never runs
            // without it.
            _fallbackState.SetFallbackReason(fallbackReason);
            SetState(_fallbackState);
        }

        private void SwitchToNormalState(IAntivirusEngine antivirusEngine)
        {
            // The engine is given to the normal state before that state becomes current, so calls
            // never see a normal state without an engine.
            _normalState.SetAntivirusEngine(antivirusEngine);
            SetState(_normalState);
            // Once in normal mode, the executer is replaced by one without synchronization, and
            // nothing here ever restores the synchronized one. Any later switch back to create or
            // fallback runs unsynchronized.
            _dueSynchronizedExecuter = new SimpleExecuter();
        }

        private void SetState(AntivirusEngineFacadeStateBase state)
        {
            // Rejects a null state, which would leave every forwarded call with nothing to
            // dispatch to.
            AdvancedGuard.CheckValuesNotNull(new { state });
            _state = state;
        }
    }
}
