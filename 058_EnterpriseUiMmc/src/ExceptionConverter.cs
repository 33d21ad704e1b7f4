using System;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc
{
    public static class ExceptionConverter
    {
        /// <summary>
        /// Flattens any exception into a plain Exception whose message carries the full ToString
        /// text, including inner exceptions and stack traces.
        /// </summary>
        public static Exception ConvertToMmcSerializationSafeException(this Exception exception)
        {
            AdvancedGuard.CheckValuesNotNull(new { exception });

            // MMC seems to be serializing exceptions internally, so internal exceptions of custom types will cause trouble
            return new Exception(exception.ToString());
        }
    }
}
