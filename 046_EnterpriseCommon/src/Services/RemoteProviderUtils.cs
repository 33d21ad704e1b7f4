/*
 * Extension check that a reconnect lag is zero or positive, throwing ArgumentOutOfRangeException
 * under the caller's parameter name.
 */
using System;

namespace Enterprise.Common.Services
{
    internal static class RemoteProviderUtils
    {
        public static void CheckReconnectAttemptLag(this TimeSpan value, string name)
        {
            Guard.CheckTrue<ArgumentOutOfRangeException>(value >= TimeSpan.Zero, () =>
            {
                return new ArgumentOutOfRangeException(name);
            });
        }
    }
}
