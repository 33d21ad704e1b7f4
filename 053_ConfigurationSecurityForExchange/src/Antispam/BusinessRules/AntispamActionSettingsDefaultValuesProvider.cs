/*
 * Fills a blank antispam action settings object with defaults and returns that same instance,
 * changed in place. Every category (Clean, Spam, ProbableSpam, Blacklisted, Formal) gets the Pass
 * action. The three spam-like categories also add the confidence-level header and a subject prefix
 * of their own, with message backup off.
 */
using Enterprise.Configuration.DefaultValues;
using Enterprise.Common;

namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
    public class AntispamActionSettingsDefaultValuesProvider : SubsetBuilderBase<IAntispamActionSettings>
    {
        protected override IAntispamActionSettings BuildCode(IAntispamActionSettings blankInstance)
        {
            // A null instance fails the guard before any property is touched.
            Guard.CheckNotNull(blankInstance, "blankInstance");

            blankInstance.Clean.Action = AntispamFilterAction.Pass;

            blankInstance.Spam.Action = AntispamFilterAction.Pass;
            blankInstance.Spam.AddSpamConfidenceLevelHeader = true;
            blankInstance.Spam.AddSubjectPrefix = true;
            blankInstance.Spam.SubjectPrefix = "[!!Spam]";
            blankInstance.Spam.BackupMessage = false;

            blankInstance.ProbableSpam.Action = AntispamFilterAction.Pass;
            blankInstance.ProbableSpam.AddSpamConfidenceLevelHeader = true;
            blankInstance.ProbableSpam.AddSubjectPrefix = true;
            blankInstance.ProbableSpam.SubjectPrefix = "[!!Probable Spam]";
            blankInstance.ProbableSpam.BackupMessage = false;

            blankInstance.Blacklisted.Action = AntispamFilterAction.Pass;
            blankInstance.Blacklisted.AddSpamConfidenceLevelHeader = true;
            blankInstance.Blacklisted.AddSubjectPrefix = true;
            blankInstance.Blacklisted.SubjectPrefix = "[!!Blacklisted]";
            blankInstance.Blacklisted.BackupMessage = false;

            // Formal gets only an action and a backup flag; its header and subject prefix settings
            // keep whatever the blank instance already holds.
            blankInstance.Formal.Action = AntispamFilterAction.Pass;
            blankInstance.Formal.BackupMessage = false;

            return blankInstance;
        }
    }
}
