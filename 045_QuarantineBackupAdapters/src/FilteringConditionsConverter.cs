/*
 * Turns console filter conditions into metadata filtering expressions and ANDs one expression per
 * condition. Each condition is classified by the fields it fills, checked in this order: the
 * multi-column token, lower and upper bounds, listed values, then an exact value whose "(*)"
 * markers select a like-style match. For the Type and Verdict columns, listed numbers are turned
 * into enum names before matching.
 */
using System;
using System.Linq;
using BackupServices.ClientFacade;
using Enterprise.Backup.MetadataStore;
using Enterprise.Backup.MetadataStore.MetadataFiltering;
using MetadataProperties = BackupServices.ClientFacade.BackupColumnNames;
using QuarantineBackupMetadata = BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace QuarantineBackup.Adapters
{
	
	internal static class FilteringConditionsConverter
	{
		#region Public Methods

		public static MetadataFilteringExpression Convert(BackupPropertyCondition[] conditions)
		{
			// Conditions are converted in order. A null array throws from Select, and any invalid
			// condition aborts the whole conversion.
			return new AndAggregatedExpression(conditions.Select(condition => ConvertCondition(condition)).ToArray());
		}

		#endregion

		#region Private Methods

		private static MetadataFilteringExpression ConvertCondition(BackupPropertyCondition condition)
		{
			var columnName = condition.PropertyName;

			// A condition on the identity column is applied to the metadata ID column instead.
			if (columnName == IdentityColumn.Name)
			{
				columnName = MetadataProperties.MetadataId;
			}

			// The token is matched loosely against To, From and Subject, ignoring the condition's
			// own column; a match on any one of them is enough.
			if ( condition.ConditionType == BackupPropertyConditionType.MultiColumnEnumToken )
			{
				return new OrAggregatedExpression( new BinaryPredicate(MetadataProperties.ToAddresses, BinaryPredicateTypes.ApproximatedLike, condition.ExactValue),
				                                   new BinaryPredicate(MetadataProperties.FromAddress, BinaryPredicateTypes.ApproximatedLike, condition.ExactValue),
				                                   new BinaryPredicate(MetadataProperties.Subject, BinaryPredicateTypes.ApproximatedLike, condition.ExactValue));
			}

			// Bounds are checked first, so a condition with either bound never reaches the listed
			// or exact value branches.
			if (condition.MaxValue == null && condition.MinValue != null)
			{
				return new BinaryPredicate(columnName, BinaryPredicateTypes.GreaterOrEqual, condition.MinValue);
			}
			else if (condition.MaxValue != null && condition.MinValue == null)
			{
				return new BinaryPredicate(columnName, BinaryPredicateTypes.LessOrEqual, condition.MaxValue);
			}
			else if (condition.MaxValue != null && condition.MinValue != null)
			{
				// Equal bounds collapse to a single value. The result is "not equal" when both
				// ends or the interval are excluded; otherwise it is "equal".
				if (condition.MaxValue.Equals(condition.MinValue))
				{
					var predicateType = (condition.ExcludeMaxValue && condition.ExcludeMinValue) || condition.ExcludeInterval ? BinaryPredicateTypes.NotEqual : BinaryPredicateTypes.Equal;
					return new BinaryPredicate(columnName, predicateType, condition.MinValue);
				}
				else
				{
					// Distinct bounds become one range predicate that carries ExcludeInterval.
					return new RangePredicate(columnName, condition.MinValue, condition.MaxValue, condition.ExcludeInterval);
				}
			}
			else
			{
				if (columnName == MetadataProperties.Type)
				{
					// Listed numbers are cast to MetadataType and matched by that enum's name.
					// This branch and the Verdict branch run even when ListedValues is null, in
					// which case Select throws.
					return ConvertListedValues(columnName, condition.ListedValues.Select(it => ((QuarantineBackupMetadata.MetadataType)it).ToString()).ToArray(), condition.ExcludeInterval);
				}
				else if ( columnName == MetadataProperties.Verdict )
				{
					return ConvertListedValues(columnName, condition.ListedValues.Select(it => ((VerdictCodes)it).ToString()).ToArray(), condition.ExcludeInterval);
				}
				else if (condition.ListedValues != null)
				{
					// Listed values on other columns are matched as given.
					return ConvertListedValues(columnName, condition.ListedValues.Select(it => (object)it).ToArray(), condition.ExcludeInterval);
				}
				else if (condition.ExactValue != null && !String.IsNullOrEmpty(condition.ExactValue.ToString()))
				{
					var sqlConditionValue = condition.ExactValue.ToString();
					// Every "(*)" is removed, not only those at the ends, before decoding.
					// Example: "(*)abc(*)" decodes to "abc" and gives a two-sided like; "(*)"
					// alone starts and ends with the marker, so it gives a two-sided like on an
					// empty string.
					var rawConditionValue = FilterStringsEncoding.DecodeString(sqlConditionValue.Replace("(*)", String.Empty));
					
					if (condition.Equality)
					{
						if (sqlConditionValue.StartsWith("(*)") && sqlConditionValue.EndsWith("(*)"))
						{
							return new BinaryPredicate(columnName, BinaryPredicateTypes.ApproximatedLike, rawConditionValue);
						}
						else if (sqlConditionValue.StartsWith("(*)"))
						{
							return new BinaryPredicate(columnName, BinaryPredicateTypes.ApproximatedLeftLike, rawConditionValue);
						}
						else if (sqlConditionValue.EndsWith("(*)"))
						{
							return new BinaryPredicate(columnName, BinaryPredicateTypes.ApproximatedRightLike, rawConditionValue);
						}
						else
						{
							// With no markers, the raw ExactValue is compared, not the decoded
							// text.
							return new BinaryPredicate(columnName, BinaryPredicateTypes.Equal, condition.ExactValue);
						}
					}
					else
					{
						if (sqlConditionValue.StartsWith("(*)") && sqlConditionValue.EndsWith("(*)"))
						{
							return new BinaryPredicate(columnName, BinaryPredicateTypes.NotApproximatedLike, rawConditionValue);
						}
						else
						{
							// Here a one-sided marker gets no like form: the raw value, markers
							// included, is compared with not-equal.
							return new BinaryPredicate(columnName, BinaryPredicateTypes.NotEqual, condition.ExactValue);
						}
					}
				}
				else
				{
					// Reached when the condition has no bounds, no listed values and no non-empty
					// exact value.
					throw new ApplicationException("Invalid condition");
				}
			}
		}

		/// <summary>
		/// The listed values, or, when they are excluded (the console's "not equal" on a dictionary
		/// column), every value other than them.
		/// </summary>
		private static MetadataFilteringExpression ConvertListedValues(string columnName, object[] values, bool excluded)
		{
			if (!excluded)
			{
				return new EnumerationPredicate(columnName, values);
			}

			// The exclusion is built as one not-equal predicate per value, all ANDed together.
			return new AndAggregatedExpression(values.Select(value => (MetadataFilteringExpression)new BinaryPredicate(columnName, BinaryPredicateTypes.NotEqual, value)).ToArray());
		}

		#endregion
	}
}
