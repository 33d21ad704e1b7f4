using Licensing2.Interop;

namespace Enterprise.Licensing.Interop
{
    /// <summary>
    /// Snapshot of licensing state. The key fields are nullable because an active or reserved key
    /// may be absent.
    /// </summary>
    public struct StatusInfo
    {

        /// <summary>
        /// Текущий уровень функциональности защищаемого приложения
        /// </summary>
        public LicensingFunctionalityLevel FunctionalityLevel { get; set; }

        /// <summary>
        /// Код фатальной ошибки, в случае, если защищаемое приложение работает в режиме ограничений
        /// </summary>
        public LicensingInvalidityReason InvalidityReason { get; set; }

        /// <summary>
        /// Дата окончания действия текущей лицензии
        /// </summary>
        public System.DateTime LicenseExpirationDate { get; set; }

        /// <summary>
        /// Количество оставшихся дней до момента окончания текущей лицензии
        /// </summary>
        public uint DaysTillExpirationDate { get; set; }

        /// <summary>
        /// Информация о текущем ключе
        /// </summary>
        public CheckInfo? ActiveKey { get; set; }

        /// <summary>
        /// – информация о текущем зарезервированном ключе
        /// </summary>
        public CheckInfo? ReservedKey { get; set; }
    }
}
