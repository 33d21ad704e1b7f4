/*
 * Sort directions: ascending is 0 and descending is 1.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public enum SortingOrder
	{
		Ascending = 0,
		Descending = 1,
	}
}
