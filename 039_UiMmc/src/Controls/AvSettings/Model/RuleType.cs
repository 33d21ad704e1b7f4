/*
 * Categories a rule applies to, from Infected through Timeouted.
 */
namespace Ui.Mmc.Controls.AvSettings.Model
{
   public enum RuleType
    {
        Infected,
        Suspicious,
        Corrupted,
        Erroneous,
        Timeouted
    }
}
