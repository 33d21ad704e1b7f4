/*
 * Routes an IPropertyFilter to one of three handlers by testing, in a fixed order, whether it is a
 * single-value, interval or enumerating filter. Copying and equality checks are built on that
 * dispatch. DispatchFunctor wraps DispatchAction by capturing the handler's return value in a
 * local. Equality substitutes a shared NullPropertyFilterObject for a missing filter, so null
 * compares as an empty-string value, a zero interval or an empty selection. DateTime values
 * compare to the millisecond, and int and long values compare by numeric value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Enterprise.Common;
using Enterprise.Common.Collections;

namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	public static class FilterVarieties
	{
		private static IPropertyFilter _nullFilter;

		/// <summary>
		/// Order matters: a filter implementing several interfaces goes to the first match,
		/// single-value before interval before enumerating. NullPropertyFilterObject implements all
		/// three, so it always reaches the single-value handler.
		/// </summary>
		public static void DispatchAction(this IPropertyFilter filter,
		                                  Action<ISingleValuePropertyFilter> singleValueFilterProcessor,
		                                  Action<IIntervalPropertyFilter> intervalFilterProcessor,
		                                  Action<IEnumeratingPropertyFilter> enumingFilterProcessor)
		{
			Guard.CheckNotNull(filter, "filter");
			Guard.CheckNotNull(singleValueFilterProcessor, "singleValueFilterProcessor");
			Guard.CheckNotNull(intervalFilterProcessor, "intervalFilterProcessor");
			Guard.CheckNotNull(enumingFilterProcessor, "enumingFilterProcessor");

			// To make this mess more readable, a list of permissible IPropertyFilter implementations
			// should be closed. Otherwise behaviour of any algorithm can potentially degrade when encountering
			// an unanticipated case.

			var singleValueFilter = filter as ISingleValuePropertyFilter;
			if (singleValueFilter != null)
			{
				singleValueFilterProcessor(singleValueFilter);
				return;
			}

			var intervalFilter = filter as IIntervalPropertyFilter;
			if (intervalFilter != null)
			{
				intervalFilterProcessor(intervalFilter);
				return;
			}

			var enumingFilter = filter as IEnumeratingPropertyFilter;
			if (enumingFilter != null)
			{
				enumingFilterProcessor(enumingFilter);
				return;
			}

			// A filter implementing none of the three interfaces raises ArgumentException instead
			// of being skipped.
			throw new ArgumentException("Unknown type of Filter encountered: " + filter.GetType());
		}

		public static TResult DispatchFunctor<TResult>(this IPropertyFilter filter,
		                                               Func<ISingleValuePropertyFilter, TResult> singleValueFilterProcessor,
		                                               Func<IIntervalPropertyFilter, TResult> intervalFilterProcessor,
		                                               Func<IEnumeratingPropertyFilter, TResult> enumingFilterProcessor)
		{
			// Starts at default(TResult), but DispatchAction either calls exactly one handler or
			// throws, so this default is never what gets returned.
			var result = default(TResult);

			DispatchAction(
				filter,
				(ISingleValuePropertyFilter exactFilter) => { result = singleValueFilterProcessor(exactFilter); },
				(IIntervalPropertyFilter exactFilter) => { result = intervalFilterProcessor(exactFilter); },
				(IEnumeratingPropertyFilter exactFilter) => { result = enumingFilterProcessor(exactFilter); }
				);

			return result;
		}

		public static IPropertyFilter NullFilter
		{
			// Created on first access and reused afterwards, so when both sides of an EqualsFilter
			// call are null they resolve to the same object and pass the reference check.
			get { return _nullFilter ?? (_nullFilter = new NullPropertyFilterObject()); }
		}


		public static void CopyTo(this IPropertyFilter source, IPropertyFilter destination)
		{
			Guard.CheckNotNull(source, "source");
			Guard.CheckNotNull(destination, "destination");

			// The destination is cast to the interface of the source's variety. Copying an
			// interval filter into a single-value-only filter therefore throws
			// InvalidCastException.
			source.DispatchAction(
				(ISingleValuePropertyFilter exactFilter) => exactFilter.CopyTo((ISingleValuePropertyFilter)destination),
				(IIntervalPropertyFilter exactFilter) => exactFilter.CopyTo((IIntervalPropertyFilter)destination),
				(IEnumeratingPropertyFilter exactFilter) => exactFilter.CopyTo((IEnumeratingPropertyFilter)destination)
				);
		}

		public static void CopyTo(this ISingleValuePropertyFilter source, ISingleValuePropertyFilter destination)
		{
			Guard.CheckNotNull(source, "source");
			Guard.CheckNotNull(destination, "destination");

			destination.Value = source.Value;
		}

		public static void CopyTo(this IIntervalPropertyFilter source, IIntervalPropertyFilter destination)
		{
			Guard.CheckNotNull(source, "source");
			Guard.CheckNotNull(destination, "destination");

			destination.MinValue = source.MinValue;
			destination.MaxValue = source.MaxValue;
		}

		public static void CopyTo(this IEnumeratingPropertyFilter source, IEnumeratingPropertyFilter destination)
		{
			Guard.CheckNotNull(source, "source");
			Guard.CheckNotNull(destination, "destination");

			// A null source selection is passed on as an empty sequence.
			destination.SelectedEntries.ReplaceContentWithRange(source.SelectedEntries ?? Enumerable.Empty<int>());
		}


		/// <summary>
		/// Other is converted with as, so an other of a different variety becomes null and is
		/// compared as the shared NullFilter. A null filter fails the guard inside DispatchAction.
		/// </summary>
		public static bool EqualsFilter(this IPropertyFilter filter, IPropertyFilter other)
		{
			return filter.DispatchFunctor(
				filterS => filterS.EqualsFilter(other as ISingleValuePropertyFilter),
				filterI => filterI.EqualsFilter(other as IIntervalPropertyFilter),
				filterE => filterE.EqualsFilter(other as IEnumeratingPropertyFilter)
				);
		}

		public static bool EqualsFilter(this ISingleValuePropertyFilter filterS, ISingleValuePropertyFilter otherS)
		{
			var leftSide = filterS ?? (ISingleValuePropertyFilter)NullFilter;
			var rightSide = otherS ?? (ISingleValuePropertyFilter)NullFilter;

			// Identical references short-circuit. Otherwise the values go through ValuesAreEqual,
			// so a null filter equals a filter whose Value is an empty string.
			return ReferenceEquals(leftSide, rightSide)
			    || ValuesAreEqual(leftSide.Value, rightSide.Value);
		}

		public static bool EqualsFilter(this IIntervalPropertyFilter filterS, IIntervalPropertyFilter otherS)
		{
			var leftSide = filterS ?? (IIntervalPropertyFilter)NullFilter;
			var rightSide = otherS ?? (IIntervalPropertyFilter)NullFilter;

			// Both bounds must match. A missing filter acts as the interval int 0 to int 0, so it
			// equals a filter with bounds 0L and 0L, because integral values compare numerically.
			return ReferenceEquals(leftSide, rightSide)
			    || (ValuesAreEqual(leftSide.MinValue, rightSide.MinValue) &&
			        ValuesAreEqual(leftSide.MaxValue, rightSide.MaxValue));
		}

		public static bool EqualsFilter(this IEnumeratingPropertyFilter filterE, IEnumeratingPropertyFilter otherE)
		{
			var leftSide = filterE ?? (IEnumeratingPropertyFilter)NullFilter;
			var rightSide = otherE ?? (IEnumeratingPropertyFilter)NullFilter;

			if (ReferenceEquals(leftSide, rightSide))
			{
				return true;
			}

			var possibleEntriesLeftSide = leftSide.PossibleEntries ?? Enumerable.Empty<DictionaryEntry>();
			var possibleEntriesRightSide = rightSide.PossibleEntries ?? Enumerable.Empty<DictionaryEntry>();

			// Possible entries are compared in order, with null treated as empty. Lists holding
			// the same entries in a different order are unequal.
			if (!possibleEntriesLeftSide.SequenceEqual(possibleEntriesRightSide))
			{
				return false;
			}

			var selectedEntriesLeftSide = leftSide.SelectedEntries ?? Enumerable.Empty<int>();
			var selectedEntriesRightSide = rightSide.SelectedEntries ?? Enumerable.Empty<int>();

			// Selected ids are also compared in order, so a selection of 1,2 differs from 2,1.
			return selectedEntriesLeftSide.SequenceEqual(selectedEntriesRightSide);
		}

		private static bool ValuesAreEqual(object left, object right)
		{
			// Types of left and right values can be not only same, but also interchangeable.

			var isTypeMatch = left != null && right != null && left.GetType() == typeof(DateTime) &&
			                  right.GetType() == typeof(DateTime);

			// Both values must be boxed DateTime. A DateTime against a string or null falls
			// through to object.Equals.
			if (isTypeMatch)
			{
				return DatesAreEqual((DateTime)left, (DateTime)right);
			}

			// Lets int and long mix: 5 and 5L are equal here, whereas object.Equals would return
			// false because the boxed types differ.
			if (IsIntegralType(left) && IsIntegralType(right))
			{
				return CompareIntegralValues(left, right);
			}

			// ReferenceEquals covers two nulls. object.Equals returns false when exactly one side
			// is null and handles all other values.
			return ReferenceEquals(left, right) || object.Equals(left, right);
		}

		/// <summary>
		/// Compares dates down to milliseconds; <b>equality does not extend to Ticks (i.e. dates with different Ticks counters may still be equal)</b>.
		/// </summary>
		/// <returns><value>True if all the year/month/day/hour/minute/second/millisecond counters are equal between the dates.</value></returns>
		private static bool DatesAreEqual(DateTime left, DateTime right)
		{
			// Kind is not compared: 10:00:00.123 UTC equals 10:00:00.123 Local, as do values that
			// differ only in sub-millisecond ticks.
			return left.Year == right.Year && left.Month == right.Month && left.Day == right.Day
			    && left.Hour == right.Hour && left.Minute == right.Minute && left.Second == right.Second
			    && left.Millisecond == right.Millisecond;
		}

		private static bool IsIntegralType(object value)
		{
			// Only boxed int and long qualify. Short, byte or uint values fall back to
			// object.Equals.
			return value is int || value is long;
		}

		private static bool CompareIntegralValues(object left, object right)
		{
			// int->long cast is lossless conversion (no real magnitude is lost).
			return Convert.ToInt64(left) == Convert.ToInt64(right);
		}
	}
}
