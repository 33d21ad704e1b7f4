/*
 * Strips a bracketed SMTP or Exchange address-type prefix from a raw address string.
 */
using System.Linq.Expressions;
using System;
using InterceptorContext;

namespace Mailbox.Scanner
{
    public static class EmailAddressesExtractor
    {
        private const string SmtpAddressPrefix = "[SMTP:";
        private const string ExchangeAddressPrefix = "[EX:";
        private const string AddressSuffix = "]";

        public static string Extract(string rawAddress)
        {
            Enterprise.Common.Guard.CheckNotNull(rawAddress, "rawAddress");

            if (rawAddress.StartsWith(SmtpAddressPrefix))
            {
                rawAddress = rawAddress.Replace(SmtpAddressPrefix, string.Empty).Replace(AddressSuffix, string.Empty);
            }

            // This runs after the SMTP branch and handles a leading [EX: the same way. A string
            // with neither prefix comes back unchanged.
            if (rawAddress.StartsWith(ExchangeAddressPrefix))
            {
                rawAddress = rawAddress.Replace(ExchangeAddressPrefix, string.Empty).Replace(AddressSuffix, string.Empty);
            }
            return rawAddress;
        }
    }
}
