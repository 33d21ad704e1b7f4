using System;

namespace Enterprise.Common
{
    public static class EnvironmentHelper
    {
        /// <summary>
        /// Replaces each %NAME% by the value of the environment variable NAME; names that are not
        /// set stay as they are.
        /// </summary>
        public static string ReplaceEnvironmentVariables(string value)
        {
            Guard.CheckNotNull(value, "value");
            return Environment.ExpandEnvironmentVariables(value);
        }
    }
}
