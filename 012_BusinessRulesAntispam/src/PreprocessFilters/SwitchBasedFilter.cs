/*
 * Lets the preprocess pipeline bypass messages whenever antispam protection is switched off in the
 * general settings. When X-headers are enabled, UpdateProperties sets a success status header.
 * Unlike the SCL, size and trust filters, this one derives directly from PreprocessFilter rather
 * than the statistics-aware base.
 */
using BusinessRules.Scanning;
using InterceptorContext;
using Enterprise.Common;
using BusinessRules.Scanning.Transport;

namespace BusinessRules.Antispam.PreprocessFilters
{
    /// <summary>
    /// Class that unconditionally passes messages if the antispam protection is switched off.
    /// </summary>
    public class SwitchBasedFilter : PreprocessFilter<AntispamMessage>
    {
        private readonly IAntispamConfigurationProvider _antispamConfigurationProvider;

        public SwitchBasedFilter(IAntispamConfigurationProvider antispamConfigurationProvider)
        {
            AdvancedGuard.CheckValuesNotNull(antispamConfigurationProvider);
            _antispamConfigurationProvider = antispamConfigurationProvider;
        }

        protected override bool MustMessageBeSkipped(AntispamMessage message)
        {
            // The message itself is not inspected: while protection is off, every message is
            // skipped, and while it is on, none is.
            return !_antispamConfigurationProvider.GeneralSettings.ProtectionEnabled;
        }

        /// <summary>
        /// Gets or sets the <see cref="InterceptorStatusHeaderFactory"/>.
        /// </summary>
        /// <value>
        /// The <see cref="InterceptorStatusHeaderFactory"/>.
        /// </value>
        public InterceptorStatusHeaderFactory InterceptorStatusHeaderFactory { get; set; }

        /// <summary>
        /// Replaces any existing Headers with one header; InterceptorStatusHeaderFactory must be
        /// set beforehand whenever AddXHeaders is on.
        /// </summary>
        protected override void UpdateProperties(AntispamMessage message)
        {
            if (!_antispamConfigurationProvider.AdvancedSettings.AddXHeaders)
                return;

            message.Headers = new[] { InterceptorStatusHeaderFactory.Create(InterceptorStatus.Success) };
        }
    }
}
