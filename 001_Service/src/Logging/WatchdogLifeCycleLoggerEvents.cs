namespace Service.Logging
{
    /// <summary>
    /// Service lifecycle points recorded in the log. Values follow declaration order, 0 to 2.
    /// </summary>
    public enum WatchdogLifeCycleLoggerEvents
    {
        /// <summary>Сервис запущен.</summary>
        ServiceStart,

        /// <summary>Сервис остановлен.</summary>
        ServiceStop,

        /// <summary>Подключился клиент.</summary>
        ClientConnected
    }
}
