/*
 * Adds logging shortcuts. The typed overload supplies an empty message, and the untyped ones fix
 * the severity and pass any object to a shared writer that converts it to text.
 */
namespace Enterprise.Common.Logging
{
    public static class ComponentLoggerExtensions
    {
        #region IComponentLogger<T>

        /// <summary>
        /// For example, logger.Write(SomeEvent.X) becomes logger.Write("", SomeEvent.X).
        /// </summary>
        public static void Write<T>(this IComponentLogger<T> logger, T eventItem) where T : struct
        {
            AdvancedGuard.CheckValuesNotNull(logger);

            logger.Write(string.Empty, eventItem);
        }

        #endregion

        #region IComponentLogger

        /// <summary>
        /// Each public method checks source first, because InternalWrite does no argument checks of
        /// its own.
        /// </summary>
        public static void Write(this IComponentLogger source, EventSeverity severity, object data)
        {
            AdvancedGuard.CheckValuesNotNull(source);

            InternalWrite(source, severity, data);
        }

        public static void WriteCritical(this IComponentLogger source, object data)
        {
            AdvancedGuard.CheckValuesNotNull(source);

            InternalWrite(source, EventSeverity.Critical, data);
        }

        public static void WriteError(this IComponentLogger source, object data)
        {
            AdvancedGuard.CheckValuesNotNull(source);

            InternalWrite(source, EventSeverity.Error, data);
        }

        public static void WriteWarning(this IComponentLogger source, object data)
        {
            AdvancedGuard.CheckValuesNotNull(source);

            InternalWrite(source, EventSeverity.Warning, data);
        }

        public static void WriteInformation(this IComponentLogger source, object data)
        {
            AdvancedGuard.CheckValuesNotNull(source);

            InternalWrite(source, EventSeverity.Information, data);
        }

        public static void WriteVerbose(this IComponentLogger source, object data)
        {
            AdvancedGuard.CheckValuesNotNull(source);

            InternalWrite(source, EventSeverity.Verbose, data);
        }

        static void InternalWrite(this IComponentLogger source, EventSeverity severity, object data)
        {
            // A null data argument is logged as an empty string. Otherwise ToString is used, so an
            // exception logs its full text including the stack trace.
            source.Write(severity, data != null ? data.ToString() : string.Empty);
        }
        #endregion
    }
}
