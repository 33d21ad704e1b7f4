namespace Enterprise.Statistics
{
    /// <summary>
    /// Represents all logging events, that must be supported by component statistics log event source.
    /// </summary>
    public enum StatisticsLoggerEvents
    {
        /// <summary>
        /// Occurs when internal logic error happens.
        /// </summary>
        LogicError,

        /// <summary>
        /// Occurs when sql error happens.
        /// </summary>
        SqLiteError,

        /// <summary>
        /// Occurs when database error happens.
        /// </summary>
        DbError,

        /// <summary>
        /// Occurs when cannot add stats.
        /// </summary>
        CannotAddStats,

        /// <summary>
        /// Occurs when cannot register stats.
        /// </summary>
        CannotRegisterStats,

        /// <summary>
        /// Occurs when stats were registered successfully.
        /// </summary>
        StatsRegistered,

        /// <summary>
        /// Occurs when cannot register requests.
        /// </summary>
        CannotRegisterRequests,

        /// <summary>
        /// Occurs when request processing failed.
        /// </summary>
        RequestFailed,

        /// <summary>
        /// Occurs when database clearing is started.
        /// </summary>
        DbClearStart,

        /// <summary>
        /// Occurs when database clearing finished successfully.
        /// </summary>
        DbClearSuccess
    }
}
