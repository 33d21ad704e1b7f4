/*
 * Update source policy and a user-entered source location.
 */
using Enterprise.Configuration.Subsets.Validation;

namespace Enterprise.Configuration.Subsets.Updates
{
    public interface IUpdateSourceSettings
    {
        UpdateSourceUsagePolicy UpdateSource { get; set; }

        [MustMatchRegexIfOtherPropertyMatches(RegularExpression = @"^((https?|ftp)://)|\\\\\w*|([a-zA-Z]:(\\|/))", OtherPropertyName = "UpdateSource", OtherPropertyValue = UpdateSourceUsagePolicy.UserSpecified, MessageTemplateResourceId = "Update_SourceIncorrect")]
        string UserSpecifiedSource { get; set; }
    }
}
