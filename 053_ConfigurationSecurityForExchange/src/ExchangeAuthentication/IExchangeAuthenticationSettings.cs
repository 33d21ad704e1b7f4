using Enterprise.Common;
using Enterprise.Configuration;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Validation;

namespace Configuration.SecurityForExchange.ExchangeAuthentication
{
	/// <summary>Exchange connection settings.</summary>
	[ClusterStored]
	public interface IExchangeAuthenticationSettings
	{
        /// <summary>
        /// Gets or sets login to be used.
        /// </summary>
        [SensitiveInformation]
        [RegexValidator(Pattern = @"^([.a-zA-Z0-9\-_]{1,64})(\\|@)([.a-zA-Z0-9\-_]{1,64})$|^$", MessageTemplateResourceId = "Common_NotAValidAccountName")]
        string Login { get; set; }

        /// <summary>
        /// Gets or sets password to be used.
        /// </summary>
        [SensitiveInformation]
        string Password { get; set; }
	}
}
