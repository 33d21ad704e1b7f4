using System.Text.RegularExpressions;

using Enterprise.Common;

namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// Decides, by a regex, whether a recipient string can go out unchanged or must first be
    /// resolved through the server's address book.
    /// </summary>
    internal class RecipientNameResolver : IRecipientNameResolver
    {
        private readonly IExchangeWebServices _exchangeWebServices;
        private readonly Regex _goodAddressPattern;

        /// <summary>
        /// Initializes new <see cref="RecipientNameResolver"/>.
        /// </summary>
        /// <param name="exchangeWebServices">
        /// The channel to <see cref="IExchangeWebServices"/> instance.
        /// </param>
        /// <param name="goodAddressPattern">
        /// The pattern for non-resolvable addresses.
        /// </param>
        public RecipientNameResolver(IExchangeWebServices exchangeWebServices, Regex goodAddressPattern)
        {
            Guard.CheckNotNull(exchangeWebServices, "exchangeWebServices");
            Guard.CheckNotNull(goodAddressPattern, "goodAddressPattern");

            _exchangeWebServices = exchangeWebServices;
            _goodAddressPattern = goodAddressPattern;
        }

        /// <summary>
        /// Checks whether recipient requires resolving.
        /// </summary>
        /// <param name="recipient">
        /// The checked recipient.
        /// </param>
        /// <returns>
        /// <b>True</b> when given recipient should be resolved or <b>false</b> otherwise.
        /// </returns>
        public bool IsRecipientResolvingRequired(string recipient)
        {
            // Anything the pattern does not match is treated as needing resolution, including
            // names that are not addresses at all.
            return !_goodAddressPattern.IsMatch(recipient);
        }

        /// <summary>
        /// Resolves the recipient.
        /// </summary>
        /// <param name="recipient">
        /// The recipient subjected to resolving.
        /// </param>
        /// <returns>
        /// Name that email server will be able to resolve in it's address book.
        /// </returns>
        public string ResolveRecipient(string recipient)
        {
            // Returns whatever the server resolves the name to; this class does no further
            // checking of the result.
            return _exchangeWebServices.ResolveName(recipient);
        }
    }
}
