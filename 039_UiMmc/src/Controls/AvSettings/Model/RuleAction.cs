/*
 * Actions a rule can take: skip, rename, replace with text, delete.
 */
namespace Ui.Mmc.Controls.AvSettings.Model
{
    public enum RuleAction
    {
        Skip,
        Rename,
        ReplaceWithText,
        Delete
    }
}
