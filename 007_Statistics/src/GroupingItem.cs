using System;
using Enterprise.Common;

namespace Statistics
{
	/// <summary>
	/// A grouping item that stores data about grouping information.
	/// 
	/// Bus is called Item, in order to associate with grouping_items table.
	/// </summary>
	public class GroupingItem
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GroupingItem"/> class.
		/// </summary>
		public GroupingItem(
			TimeSpan threshold)
			: this(threshold, false)
		{
		}

		public GroupingItem(
			int minutesThreshold)
			: this(minutesThreshold, false)
		{
		}

		/// <summary>
		/// Converts minutes to a TimeSpan; for example, 60 becomes one hour.
		/// </summary>
		public GroupingItem(
			int minutesThreshold,
			bool saveToDatabase)
			: this(new TimeSpan(0, 0, minutesThreshold, 0), saveToDatabase)
		{
		}

		/// <summary>
		/// Other constructors end here; unless given, saveToDatabase defaults to false.
		/// </summary>
		public GroupingItem(
			TimeSpan threshold,
			bool saveToDatabase)
		{
			this.Threshold = threshold;
			this.SaveToDatabase = saveToDatabase;
		}

		/// <summary>
		/// Gets grouping tables threshold.
		/// </summary>
		public TimeSpan Threshold
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets a value indicating whether grouping table should be stored in database.
		/// </summary>
		public bool SaveToDatabase
		{
			get;
			private set;
		}
	}
}
