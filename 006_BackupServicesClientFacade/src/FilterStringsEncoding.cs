/*
 * Escapes each asterisk in a filter string as (**) and reverses this, so a*b becomes a(**)b; both
 * methods reject null input through AdvancedGuard.
 */
#region Using directives

using Enterprise.Common;

#endregion

namespace BackupServices.ClientFacade
{
    public static class FilterStringsEncoding
    {
        public static string EncodeString(string value)
        {
            AdvancedGuard.CheckValuesNotNull(new { value });
            return value.Replace("*", "(**)");
        }

        public static string DecodeString(string value)
        {
            AdvancedGuard.CheckValuesNotNull(new { value });
            return value.Replace("(**)", "*");
        }
    }
}
