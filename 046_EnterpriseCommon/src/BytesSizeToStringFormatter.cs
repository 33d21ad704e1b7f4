using System;
using Enterprise.Common.Localizing;

namespace Enterprise.Common
{
    /// <summary>
    /// Formats a size in bytes in the largest unit it reaches (bytes, Kb, Mb, Gb), with up to two
    /// decimals in the given regional settings: 1536 gives "1.5 Kb".
    /// </summary>
    public sealed class BytesSizeToStringFormatter : IBytesSizeToStringFormatter
    {
        private const long BytesInKilobyte = 1024;

        private static readonly string[] UnitResourceNames = { "Common_Bytes", "Common_Kb", "Common_Mb", "Common_Gb" };

        private readonly IResourceProvider _resourceProvider;
        private readonly IFormatProvider _regionalSettingsProvider;

        public BytesSizeToStringFormatter(IResourceProvider resourceProvider, IFormatProvider regionalSettingsProvider)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider, regionalSettingsProvider);

            _resourceProvider = resourceProvider;
            _regionalSettingsProvider = regionalSettingsProvider;
        }

        public string ToString(long size)
        {
            decimal value = size;
            var unitIndex = 0;
            while (Math.Abs(value) >= BytesInKilobyte && unitIndex < UnitResourceNames.Length - 1)
            {
                value /= BytesInKilobyte;
                unitIndex++;
            }

            return string.Format(_regionalSettingsProvider, "{0:#,0.##} {1}", value, _resourceProvider.GetString(UnitResourceNames[unitIndex]));
        }
    }
}
