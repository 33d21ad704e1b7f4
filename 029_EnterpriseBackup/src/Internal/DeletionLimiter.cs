/*
 * Throttles deletions to a per-second budget. Each call to WaitUntilDeletionIsAllowed either opens
 * a new one-second window or counts one deletion in the current window, and once the count passes
 * the maximum it blocks through the injected sleeper. The time source and the sleeper are
 * injected. QuarantineBackupDataPurger creates a fresh limiter for every purge.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Backup.Internal
{
    /// <summary>
    /// Блокировщик слишком частых удалений
    /// </summary>
    internal sealed class DeletionLimiter
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="maxDeletionPerSecond">Максимальное количество удалений в секунду</param>
        /// <param name="currentTimeProvider">Провайдер текущего времени</param>
        /// <param name="sleeper">Механизм засыпаний</param>
        public DeletionLimiter(uint maxDeletionPerSecond, ICurrentTimeProvider currentTimeProvider, ISleeper sleeper)
        {
            AdvancedGuard.CheckValuesNotNull(new { currentTimeProvider, sleeper });
            _maxDeletionPerSecond = maxDeletionPerSecond;
            _currentTimeProvider = currentTimeProvider;
            _sleeper = sleeper;
            InitializePeriod();
        }

        /// <summary>
        /// Ожидает наступления момента, когда можно производить удаления
        /// </summary>
        public void WaitUntilDeletionIsAllowed()
        {
            // A window older than one second restarts and this call is not counted. Exactly 1.0 s
            // still belongs to the old window.
            if ((_currentTimeProvider.GetCurrentUtcTime() - _periodStart).TotalSeconds > OneSecondTotalSeconds)
            {
                InitializePeriod();
                return;
            }

            _deletesCountForPeriod++;
            if (_deletesCountForPeriod > _maxDeletionPerSecond)
            {
                // Example with a maximum of 2: the third call in a window makes the count 3 and,
                // if 0.3 s have passed, sleeps 0.3 s. The count is not reset here, so later calls
                // keep sleeping until one finds the window older than a second. With a maximum of
                // 0, every counted call sleeps.
                _sleeper.Sleep(_currentTimeProvider.GetCurrentUtcTime() - _periodStart);
            }
        }

        /// <summary>
        /// Инициализирует период расчета частоты удалений
        /// </summary>
        private void InitializePeriod()
        {
            _periodStart = _currentTimeProvider.GetCurrentUtcTime();
            _deletesCountForPeriod = 0;
        }

        private DateTime _periodStart;
        private uint _deletesCountForPeriod;
        private readonly uint _maxDeletionPerSecond;
        private readonly ICurrentTimeProvider _currentTimeProvider;
        private readonly ISleeper _sleeper;

        private const int OneSecondTotalSeconds = 1;
    }
}
