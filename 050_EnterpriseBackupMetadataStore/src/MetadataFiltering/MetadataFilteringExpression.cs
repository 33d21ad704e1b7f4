/*
 * Defines the nodes of a metadata filter expression tree. And and Or nodes hold child expressions,
 * a match-all node carries no data, and field predicates name a field and carry values, a value
 * set or a range. The types hold data only and contain no matching logic.
 */
using Enterprise.Common;
using System;

namespace Enterprise.Backup.MetadataStore.MetadataFiltering
{
	#region Base expression

	/// <summary>
	/// Describes basic class for all expressions.
	/// </summary>
	public abstract class MetadataFilteringExpression
	{
		#region ctor
		protected MetadataFilteringExpression()
		{
		}

		#endregion
	}

	#endregion

	#region Aggregated expressions

	/// <summary>
	/// Basic class for aggregated expression.
	/// </summary>
	public abstract class AggregatedExpression : MetadataFilteringExpression
	{
		#region Declarations

		/// <summary>
		/// Never null once constructed, because the property setter rejects null.
		/// </summary>
		private MetadataFilteringExpression[] _aggregatedExpressions;

		#endregion

		#region ctor

		protected AggregatedExpression(MetadataFilteringExpression[] aggregatedExpressions)
		{
			AggregatedExpressions = aggregatedExpressions;
		}

		#endregion

		#region Properties

		public MetadataFilteringExpression[] AggregatedExpressions
		{
			get
			{
				return _aggregatedExpressions;
			}
			set
			{
				// A null array is rejected, but an empty array and null elements are accepted.
				_aggregatedExpressions = value.GetNotNull("AggregatedExpressions");
			}
		}

		#endregion
	}

	/// <summary>
	/// Expression, which matches any data available.
	/// </summary>
	public class EverythingMatchExpression : MetadataFilteringExpression
	{
	}

	/// <summary>
	/// Takes a plain array, unlike OrAggregatedExpression, so callers must build the array
	/// themselves.
	/// </summary>
	public class AndAggregatedExpression : AggregatedExpression
	{
		#region ctor

		public AndAggregatedExpression(MetadataFilteringExpression[] aggregatedExpressions)
			: base(aggregatedExpressions)
		{
		}

		#endregion
	}

	#endregion

	#region Predicates

	/// <summary>
	/// Describes basic class for all predicates.
	/// </summary>
	public abstract class FieldPredicate : MetadataFilteringExpression
	{
		#region Declarations

		public const String AnyField = "*";

		#endregion

		#region ctor

		protected FieldPredicate()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// The setter is public and unguarded, although each predicate constructor shown rejects a
		/// null name.
		/// </summary>
		public string FieldName { get; set; }

		#endregion
	}

	/// <summary>
	/// Describes a concrete predicate for checking enumeration belonging predicate.
	/// </summary>
	public class EnumerationPredicate : FieldPredicate
	{
		#region ctor

		public EnumerationPredicate(string fieldName, object[] possibleValues)
		{
			FieldName = fieldName.GetNotNull("fieldName");
			// A null array is rejected; an empty one is accepted.
			Values = possibleValues.GetNotNull("possibleValues");
		}

		#endregion

		#region Properties

		public object[] Values { get; private set; }

		#endregion
	}

	public class OrAggregatedExpression : AggregatedExpression
	{
		#region ctor

		/// <summary>
		/// Uses params, so calling it with no arguments gives an empty array rather than null.
		/// </summary>
		public OrAggregatedExpression(params MetadataFilteringExpression[] aggregatedExpressions)
			: base(aggregatedExpressions)
		{
		}

		#endregion
	}

	/// <summary>
	/// Describes a concrete predicate for checking range belonging predicate.
	/// </summary>
	public class RangePredicate : FieldPredicate
	{
		#region ctor

		/// <summary>
		/// Both bounds must be non-null; their types and order are not checked, and InvertRegion is
		/// stored as given.
		/// </summary>
		public RangePredicate(string fieldName, object rangeValueLeft, object rangeValueRight, bool invertRegion)
		{
			FieldName = fieldName.GetNotNull("fieldName");
			RangeValueLeft = rangeValueLeft.GetNotNull("rangeValueLeft");
			RangeValueRight = rangeValueRight.GetNotNull("rangeValueRight");
			InvertRegion = invertRegion;
		}

		#endregion

		#region Properties

		public object RangeValueLeft { get; private set; }
		public object RangeValueRight { get; private set; }
		public bool InvertRegion { get; private set; }

		#endregion
	}

	#endregion
}
