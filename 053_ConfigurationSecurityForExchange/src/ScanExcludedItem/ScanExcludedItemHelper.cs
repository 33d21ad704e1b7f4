/*
 * Extension treating an item as AD-verified when its ItemGuid differs from Guid.Empty.
 */
namespace Configuration.SecurityForExchange.ScanExcludedItem
{
    public static class ScanExcludedItemHelper
    {
        public static bool IsAdVerified(this IScanExcludedItem item)
        {
            return (!item.ItemGuid.Equals(System.Guid.Empty));
        }
    }
}
