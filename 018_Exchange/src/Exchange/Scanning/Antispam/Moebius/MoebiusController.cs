using System;
using Exchange.Scanning.Antispam.Interfaces;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Updater.BusinessRules.UpdaterTransactions;

namespace Exchange.Scanning.Antispam.Moebius
{
    /// <summary>
    /// Контроллер Мебиуса. Пока контроллер активен, периодически проверяет Мебиус методом
    /// <see cref="MoebiusController.CheckMoebiusHealth"/>, в частности:
    /// 1) перезапускает Мебиус, если он настоятельно в этом нуждается;
    /// 2) запускает Мебиус, если он не был до текущего момента запущен;
    /// 3) сбрасывает пул JALSANOR-ных сессий, тем самым активируя обновленные черные, белые списки и WRS/DCI параметры.
    /// </summary>
    [Concurrent]
    public class MoebiusController : IMoebiusController
    {
        #region Fields

        /// <summary>
        /// Guards both flags and all start, stop and restart calls on Moebius.
        /// </summary>
        private readonly object _moebiusSyncRoot = new object();
        
        /// <summary>
        /// True between Start and Stop; the periodic check does nothing while false.
        /// </summary>
        private volatile bool _isMoebiusActive;
        
        /// <summary>
        /// True only after Moebius.Start succeeded; may be false while active if the base smoke
        /// test or the start failed.
        /// </summary>
        private volatile bool _isMoebuisStarted;

        private readonly IComponentLogger _logger;

        private readonly IMoebius _moebius;

        private readonly TimeSpan _moebiusHealthCheckingPeriod;

        private readonly IDelayedJobExecuter _delayedJobExecuter;

        private readonly MoebiusInitData _moebiusInitData;
        
        private readonly IBasesSmokeTester _basesSmokeTester;

        /// <summary>
        /// Функция, создающая <see cref="IJalsanorSessionPoolResetter"/>. 
        /// </summary>
        /// <remarks>
        /// Получается ленивое создавание <see cref="IJalsanorSessionPoolResetter"/>, необходимые для сброса пула.
        /// <see cref="MoebiusController"/> должен инициализироваться раньше, чем <see cref="IJalsanorSessionPoolResetter"/>.
        /// <see cref="IJalsanorSessionPoolResetter"/> заметно "тяжелее", чем <see cref="MoebiusController"/>. IOC этого не понимает 
        /// и инициаллизирует <see cref="IJalsanorSessionPoolResetter"/> также в главном потоке сервиса, соответственно больше 5 сек.
        /// Так как <see cref="IJalsanorSessionPoolResetter"/> нужен только при старте <see cref="MoebiusController"/>,
        /// то необходимо создавать <see cref="IJalsanorSessionPoolResetter"/> лениво.
        /// </remarks>
        private readonly Func<IKasSessionPoolResetter> _jalsanorSessionPoolResetter;
        #endregion

        /// <summary>
        /// Конструктор контроллера Мебиуса.
        /// </summary>
        /// <param name="moebius">Мебиус.</param>
        /// <param name="moebiusInitData">Данные инициализации Мебиуса.</param>
        /// <param name="delayedJobExecuter">Исполнитель отложенных заданий.</param>
        /// <param name="moebiusHealthCheckingPeriod">Время, через которое производится периодическая проверка "здоровья" Мебиуса.</param>
        /// <param name="logger">Компонентный логгер.</param>
        /// <param name="basesSmokeTester">Подверяющий корректность установки баз.</param>
        /// <param name="jalsanorSessionPoolResetter">Функция, создающая <see cref="IJalsanorSessionPoolResetter"/>. </param>
        public MoebiusController(IMoebius moebius, MoebiusInitData moebiusInitData, 
            IDelayedJobExecuter delayedJobExecuter, TimeSpan moebiusHealthCheckingPeriod, IComponentLogger logger, 
            IBasesSmokeTester basesSmokeTester, Func<IKasSessionPoolResetter> jalsanorSessionPoolResetter)
        {
            // The resetter factory is only invoked after a successful start, which lets the heavy
            // pool object be built lazily.
            AdvancedGuard.CheckValuesNotNull(moebius, moebiusInitData, delayedJobExecuter, logger, basesSmokeTester,
                jalsanorSessionPoolResetter);
            this._moebius = moebius;
            this._moebiusHealthCheckingPeriod = moebiusHealthCheckingPeriod;
            this._delayedJobExecuter = delayedJobExecuter;
            this._moebiusInitData = moebiusInitData;
            this._logger = logger;
            this._basesSmokeTester = basesSmokeTester;
            this._jalsanorSessionPoolResetter = jalsanorSessionPoolResetter;

            // The check chain starts in the constructor and reschedules itself forever, even
            // before Start and after Stop; only the active flag gates real work.
            this.ScheduleNextMoebiusHealthChecking();
        }

        #region Implementation of IMoebiusController

        /// <summary>
        /// Запустить контроллер.
        /// </summary>
        public void Start()
        {
            lock (this._moebiusSyncRoot)
            {
                if (this._isMoebiusActive)
                {
                    return;
                }

                this.StartMoebiusCore();

                this._isMoebiusActive = true;
            }

            // Logged outside the lock so logging does not extend the time the lock is held.
            this.LogMoebiusState();
        }

        /// <summary>
        /// Остановить контроллер.
        /// </summary>
        public void Stop()
        {
            lock (this._moebiusSyncRoot)
            {
                if (!this._isMoebiusActive)
                {
                    return;
                }

                // Moebius is stopped only if it actually started; otherwise only the flags are
                // reset.
                if (this._isMoebuisStarted)
                {
                    this.ExecuteHandlingJalsanorExceptions(() => this._moebius.Stop());
                }

                this._isMoebiusActive = false;
                this._isMoebuisStarted = false;
            }

            this.LogMoebiusState();
        }

        #endregion

        #region Implementation of IDisposable

        /// <summary>
        /// Выгрузить контроллер.
        /// </summary>
        public void Dispose()
        {
            this.Stop();
        }

        #endregion

        /// <summary>
        /// Проверить Мебиус на устойчивость и запланировать следующую проверку.
        /// </summary>
        private void CheckMoebiusHealthAndSchedultNextCheck()
        {
            this.CheckMoebiusHealth();

            // Rescheduled after the check returns; an exception other than JalsanorException from
            // the check would end the chain.
            this.ScheduleNextMoebiusHealthChecking();
        }

        /// <summary>
        /// Запланировать проверку устойчивости Мебиуса на время, через которое производится периодическая проверка "здоровья" Мебиуса.
        /// </summary>
        private void ScheduleNextMoebiusHealthChecking()
        {
            this._delayedJobExecuter.AddDelayedJob(this._moebiusHealthCheckingPeriod, this.CheckMoebiusHealthAndSchedultNextCheck);
        }

        /// <summary>
        /// Проверить Мебиус на устойчивость.
        /// </summary>
        private void CheckMoebiusHealth()
        {
            lock (this._moebiusSyncRoot)
            {
                if (!this._isMoebiusActive)
                {
                    return;
                }

                // An active but unstarted Moebius is retried on each period, for example after a
                // failed smoke test.
                if (!this._isMoebuisStarted)
                {
                    this.StartMoebiusCore();
                }
                else
                {
                    this.ExecuteHandlingJalsanorExceptions(() =>
                        {
                            if (!this._moebius.NeedRestart())
                            {
                                return;
                            }

                            this._logger.Write(EventSeverity.Notice, "Moebius should be restarted");
                            
                            this._moebius.Stop();
                            this._logger.Write(EventSeverity.Notice, "Moebius was stopped");

                            // Cleared before restarting so that a failed restart leaves the state
                            // as not started and the next check retries it.
                            this._isMoebuisStarted = false;

                            this.StartMoebiusCore();
                        });
                }
            }

            this.LogMoebiusState();
        }

        private void StartMoebiusCore()
        {
            // Returning without touching the flag keeps it false, so the start is retried on the
            // next check.
            if (!this._basesSmokeTester.PerformBasesSmokeTest())
            {
                return;
            }

            // The flag becomes true only if Start, the log and the pool reset all succeed; a
            // JalsanorException from the reset also leaves it false.
            this._isMoebuisStarted = this.ExecuteHandlingJalsanorExceptions(() =>
                {   
                    this._moebius.Start(this._moebiusInitData);

                    this._logger.Write(EventSeverity.Notice, "Moebius was successfully started");
                    // сбрасываем пул JALSANOR-сессий, чтобы новые сессии создавались уже после запуска Мебиуса
                    this._jalsanorSessionPoolResetter().ResetSessionPool();
                });
        }

        /// <summary>
        /// Выполнить "действие" с перехватом исключений JALSANOR.
        /// </summary>
        /// <param name="actionToExecute">Действие.</param>
        /// <returns>Признак успешного выполнения.</returns>
        private bool ExecuteHandlingJalsanorExceptions(Action actionToExecute)
        {
            // Only JalsanorException is caught and logged; any other exception propagates to the
            // caller.
            try
            {
                actionToExecute();
                return true;
            }
            catch (KasException x)
            {
                this._logger.WriteError(x);
                return false;
            }
        }

        /// <summary>
        /// Протоколировать текущее состояние Мебиуса.
        /// </summary>
        private void LogMoebiusState()
        {
            this._logger.Write(EventSeverity.Notice, string.Format("IsMoebuisActive={0}; IsMoebuisStarted={1}", this._isMoebiusActive, this._isMoebuisStarted));
        }
    }
}
