/*
 * Separates manually entered scan exclusions from AdItem and AdContainer entries.
 */
namespace Ui.Mmc.Controls.AdObjectsEditableList
{
    public enum ScanExcludedItemType
    {
        Manual,
        AdItem,
        AdContainer
    }
}
