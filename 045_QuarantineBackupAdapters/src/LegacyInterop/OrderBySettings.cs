/*
 * Sort settings: the column to sort by and the direction.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public class OrderBySettings
	{
		public string ColumnName;
		public SortingOrder SortingOrder;
	}
}
