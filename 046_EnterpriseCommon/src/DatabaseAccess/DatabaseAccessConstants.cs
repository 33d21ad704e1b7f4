/*
 * Holds the one-day default used for command and transaction timeouts.
 */
using System;

namespace Enterprise.Common.DatabaseAccess
{
    public static class DatabaseAccessConstants
    {
        public static readonly TimeSpan DefaultTimeout = TimeSpan.FromDays(1);
    }
}
