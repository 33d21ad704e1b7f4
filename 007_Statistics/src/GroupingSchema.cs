using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Enterprise.Common;
using Enterprise.Statistics.MetadataGenerator;

namespace Statistics
{
	/// <summary>
	/// Schema that defines grouping information for all data schema types.
	/// </summary>
	public class GroupingSchema
	{
		#region Fields

		private readonly IDictionary<Type, IEnumerable<GroupingItem>> _data;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupingSchema"/> class.
		/// </summary>
		public GroupingSchema(
			IEnumerable<GroupingEntry> data)
		{
			Guard.CheckNotNull(data, "data");

			// Two entries with the same schema type make ToDictionary throw ArgumentException.
			_data = data.ToDictionary(entry => entry.SchemaType, entry => entry.Items);
		}

		/// <summary>
		/// Gets the <see cref="System.Collections.Generic.IEnumerable"/> with <see cref="GroupingItem"/> for the specified schema type.
		/// </summary>
		/// <param name="schemaType">Type for which grouping should be received.</param>
		/// <returns>Grouping for the specified schema type.</returns>
		public IEnumerable<GroupingItem> this[
			Type schemaType]
		{
			get
			{
				// A missing type raises MetadataException naming the type, not
				// KeyNotFoundException, so the cause reads clearly.
				if (!_data.ContainsKey(schemaType))
				{
					throw new MetadataException(
						string.Format(
							CultureInfo.InvariantCulture,
							"A schema type {0} has no associated grouping information.",
							schemaType));
				}

				return _data[schemaType];
			}
		}
	}
}
