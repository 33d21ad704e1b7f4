using System;
using System.Globalization;

using Enterprise.Common;

namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	/// <summary>
	/// Represents a semantically whole filter which can be fed to (interpreted by) a selection query executor.
	/// </summary>
	public class FullyQualifiedFilter : IFullyQualifiedFilter, IEquatable<IFullyQualifiedFilter>
	{
		public FullyQualifiedFilter(IColumnDescriptor columnDescriptor, ConditionType conditionType,
		                            IPropertyFilter filter, string filterType)
		{
			Guard.CheckNotNull(columnDescriptor, "columnDescriptor");
			Guard.CheckNotNull(filter, "filter");
			Guard.CheckNotEmpty(filterType, "filterType");

			Column = columnDescriptor;
			Condition = conditionType;
			Filter = filter;
			FilterType = filterType;
		}

		/// <summary>
		/// This filter property specifies the type of value that the filter will take, for example
		/// INT ‘System.Int32’, DATETIME ‘System.DateTime’, NVARCHAR ‘System.String’
		/// </summary>
		public string FilterType { get; private set; }

		/// <summary>
		/// Column represented by the filter, for example “Id”, “DateStart”, “RequestId”.
		/// </summary>
		public IColumnDescriptor Column { get; private set; }

		/// <summary>
		/// Specifies type of comparison operator, as dictated by user. For example: equal, greater, between.
		/// </summary>
		public ConditionType Condition { get; private set; }

		/// <summary>
		/// Abstract data that represents filter values.
		/// </summary>
		public IPropertyFilter Filter { get; private set; }

		#region Equatable<IFullyQualifiedFilter> Members

		public bool Equals(IFullyQualifiedFilter other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}

			// Columns match by CultureNeutralName alone, so descriptors from different instances
			// are equal if their neutral names agree.
			var isSameColumn = Column.CultureNeutralName == other.Column.CultureNeutralName;
			var isSameCondition = Condition == other.Condition;
			var isSameFilter = FilterVarieties.EqualsFilter(Filter, other.Filter);
			var isSameFilterType = FilterType == other.FilterType;

			return isSameColumn && isSameCondition && isSameFilter && isSameFilterType;
		}

		#endregion

		#region Overrides of Object

		public override bool Equals(object obj)
		{
			// An argument that is an IFullyQualifiedFilter but not this class becomes null here
			// and compares unequal.
			return Equals(obj as FullyQualifiedFilter);
		}

		public override int GetHashCode()
		{
			return Column.GetHashCode() ^ Condition.GetHashCode() ^ Filter.GetHashCode() ^ FilterType.GetHashCode();
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture,
			                     "FullyQualifiedFilter({0}, {1}, {2}, {3})",
			                     Column.Name,
			                     Condition.Name,
			                     Filter,
			                     FilterType
				);
		}

		#endregion

		#region Comparer operators

		public static bool operator ==(FullyQualifiedFilter left, FullyQualifiedFilter right)
		{
			return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
		}

		public static bool operator !=(FullyQualifiedFilter left, FullyQualifiedFilter right)
		{
			return !(left == right);
		}

		#endregion
	}
}
