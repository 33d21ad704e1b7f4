/*
 * Lists the antispam verdicts kept in statistics, each tied by attribute to the localization id of
 * its display text.
 */
namespace Statistics.Reports
{
    public enum AntispamStatisticsVerdict
    {
        [Enterprise.Common.Localizing.LocalizationId("Statistics_Clean")]
        Clean = 0x00,
        [Enterprise.Common.Localizing.LocalizationId("Antispam_Spam")]
        Spam = 0x01,
        [Enterprise.Common.Localizing.LocalizationId("Antispam_ProbableSpam")]
        ProbableSpam = 0x02,
        [Enterprise.Common.Localizing.LocalizationId("Antispam_Formal")]
        Formal = 0x03,
        [Enterprise.Common.Localizing.LocalizationId("Antispam_Blacklisted")]
        Blacklisted = 0x04,
        [Enterprise.Common.Localizing.LocalizationId("Antispam_Trusted")]
        Trusted = 0x05,
        /// <summary>
        /// Both unscanned verdicts use the "Antispam_Pass" id, so they show the same text even
        /// though their numeric values differ.
        /// </summary>
        [Enterprise.Common.Localizing.LocalizationId("Antispam_Pass")]
        UnscannedDueToAdditionalAntispamRules = 0x06,
        [Enterprise.Common.Localizing.LocalizationId("Antispam_Pass")]
        UnscannedDueToSizeRestrictions = 0x07,
    }
}
