/*
 * Names the field to sort metadata by and the direction.
 */
using Enterprise.Common;
using System.ComponentModel;

namespace Enterprise.Backup.MetadataStore
{
	#region Metadata Sorting rule

	public class MetadataSortingRule
	{
		/// <summary>
		/// The default uses an empty field name, not null, which passes the guard, and ascending
		/// order.
		/// </summary>
		public MetadataSortingRule()
			: this(string.Empty, ListSortDirection.Ascending)
		{
		}

		public MetadataSortingRule(string fieldName, ListSortDirection sortDirection)
		{
			FieldName = Guard.GetNotNull(fieldName, "fieldName");
			SortDirection = sortDirection;
		}

		public string FieldName { get; private set; }

		/// <summary>
		/// Only code in this assembly can change the direction after construction; the field name
		/// cannot change.
		/// </summary>
		public ListSortDirection SortDirection { get; internal set; }
	}

	#endregion
}
