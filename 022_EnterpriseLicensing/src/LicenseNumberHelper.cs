/*
 * Formats a key serial number as three uppercase hexadecimal groups. For example, MemberId 0x1A,
 * ApplicationId 0x2B and SerialNumber 0x3C give 001A-00002B-0000003C.
 */
using System.Globalization;

using Enterprise.Licensing.Interop;

namespace Enterprise.Licensing
{
    static class LicenseNumberHelper
    {
        #region Public Constants

        /// <summary>
        /// The widths are minimums, so longer values print in full.
        /// </summary>
        public const string NumberFormatMask = "{0:X4}-{1:X6}-{2:X8}";

        #endregion

        #region Public Methods

        public static string ToString(this KeySerialNumber keySerialNumber)
        {
            return string.Format(CultureInfo.InvariantCulture, NumberFormatMask, keySerialNumber.MemberId, keySerialNumber.ApplicationId, keySerialNumber.SerialNumber);
        }
        #endregion
    }
}
