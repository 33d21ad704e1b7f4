/*
 * Argument checks that return the value unchanged when it passes, so a caller can validate and
 * assign in one expression.
 */
using System;

namespace Enterprise.Pelnelix.Interfaces
{
    public static class Guard
    {
        public static T GetNotNull<T>(T value, string valueName)
            where T : class
        {
            if (value == null)
            {
                throw new ArgumentNullException(valueName);
            }

            return value;
        }

        public static string GetNotEmpty(string value, string valueName)
        {
            if (string.IsNullOrEmpty(value))
            {
                // An empty string also raises ArgumentNullException; the quoted value prints empty
                // for both null and empty input.
                throw new ArgumentNullException(valueName, string.Format("Argument '{0}' cannot be null or resolve to an empty string : '{1}'.", valueName, value));
            }

            return value;
        }
    }
}
