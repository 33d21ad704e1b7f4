using System.Linq;

using Enterprise.Common;

namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	public static class FilterApplicabilityRules
	{
		/// <summary>
		/// Determines whether the <paramref name="filter"/> is applicable.
		/// </summary>
		/// <param name="filter">Filter to verify.</param>
		/// <returns>False if <paramref name="filter"/> is not applicable (i.e. can be safely ignored). True otherwise.</returns>
		public static bool IsApplicable(this IPropertyFilter filter)
		{
			Guard.CheckNotNull(filter, "filter");

			return FilterVarieties.DispatchFunctor(
				filter,
				IsSingleValueFilterApplicable,
				IsIntervalFilterApplicable,
				IsEnumeratingFilterApplicable
				);
		}

		public static bool IsSingleValueFilterApplicable(ISingleValuePropertyFilter filter)
		{
			// A value whose text form is empty counts as not set, so an empty string is not
			// applicable.
			return filter.Value != null && !string.IsNullOrEmpty(filter.Value.ToString());
		}

		public static bool IsIntervalFilterApplicable(IIntervalPropertyFilter filter)
		{
			// Both bounds must be present; an open-ended interval is treated as not applicable.
			return filter.MinValue != null && filter.MaxValue != null;
		}

		public static bool IsEnumeratingFilterApplicable(IEnumeratingPropertyFilter filter)
		{
			// A null or empty selection means nothing is filtered.
			return filter.SelectedEntries != null && filter.SelectedEntries.Any();
		}
	}
}
