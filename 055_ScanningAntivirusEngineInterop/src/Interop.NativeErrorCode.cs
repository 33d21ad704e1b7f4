/*
 * Native failure codes, each with a human-readable Description; Undefined is zero, so it is also
 * the enum's default value.
 */
using System.ComponentModel;

namespace Scanning.Antivirus.Engine.Interop
{
    public enum NativeErrorCode
    {
        [Description("Undefined error value.")] Undefined = 0,
        /// <summary>
        /// These codes exceed Int32.MaxValue, so the unchecked casts store them as negative ints;
        /// for example, 0x80040258 becomes -2147220904.
        /// </summary>
        [Description("Scanning queue overflow.")] QueueOverflow = unchecked((int)0x80040258),
        [Description("Antivirus engine module not found.")] ModuleNotfound = unchecked((int)0x80040259),
        [Description("Antivirus bases are invalid.")] InvalidBases = unchecked((int)0x8004025b),
        [Description("Product is not registered.")] ProductNotRegistered = unchecked((int)0x8004025c),
        [Description("License is expired or missing.")] LicenseExpiredOrMissing = unchecked((int)0x8004025d),
        [Description("License is limited.")] LicenseLimited = unchecked((int)0x8004025e),
        [Description("Timeout.")] Timeout = unchecked((int)0x8004025f),
        [Description("Out of space.")] OutOfSpace = unchecked((int)0x80040260),
        [Description("Access denied.")] AceessDenied = unchecked((int)0x80040262),
        [Description("Mail bomb is suspected.")] MailbombSuspicious = unchecked((int)0x80040263),
        [Description("Reboot is needed.")] NeedReboot = unchecked((int)0x80040264),
        /// <summary>
        /// Members are not in value order: WriteError (0x80040261) sits between NeedReboot and
        /// ReadError, and no member uses 0x8004025a.
        /// </summary>
        [Description("Write error.")] WriteError = unchecked((int)0x80040261),
        [Description("Read error.")] ReadError = unchecked((int)0x80040265),
        /// <summary>
        /// Casting a native code that matches no member still yields an enum value, just an unnamed
        /// one; this member is one fixed value, not a catch-all.
        /// </summary>
        [Description("Unknown error, see AntivirusEngineException.RawErrorCode for the error code returned from the Anti-Virus Engine.")] UnknownError = unchecked((int)0x80030000)
    }
}
