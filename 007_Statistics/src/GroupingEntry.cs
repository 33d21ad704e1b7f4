using System;
using System.Collections.Generic;
using Enterprise.Common;

namespace Statistics
{
	/// <summary>
	/// An entry that contains grouping for the specified schema type.
	/// </summary>
	public class GroupingEntry
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GroupingEntry"/> class.
		/// </summary>
		public GroupingEntry(
			Type schemaType,
			IEnumerable<GroupingItem> items)
		{
			// Both values are required; null throws at construction, so later lookups never see a
			// null type or list.
			this.SchemaType = schemaType.GetNotNull("schemaType");
			this.Items = items.GetNotNull("items");
		}

		public Type SchemaType
		{
			get;
			private set;
		}

		public IEnumerable<GroupingItem> Items
		{
			get;
			private set;
		}
	}
}
