/*
 * Streams metadata from a provider lazily, requesting one page per query until the matched total
 * or the page limit is reached.
 */
using Enterprise.Backup.MetadataStore.MetadataFiltering;
using Enterprise.Common;
using System;
using System.Collections.Generic;

namespace Enterprise.Backup.MetadataStore
{
	public static class MetadataProviderExtenstions
	{
		public static IEnumerable<Metadata> EnumerateMetadata(this IMetadataProvider metadataProvider, MetadataFilteringExpression metadataFilteringExpression, MetadataSortingRule sortingRule)
		{
			// Uses pages of 100 and the default objectsCount of int.MaxValue, so the page limit is
			// not reached in practice.
			return metadataProvider.EnumerateMetadataInPagingMode(metadataFilteringExpression, sortingRule, pageSize: 100);
		}
		
		public static IEnumerable<Metadata> EnumerateMetadataInPagingMode(this IMetadataProvider metadataProvider, MetadataFilteringExpression metadataFilteringExpression, MetadataSortingRule sortingRule, int pageSize, uint objectsCount = int.MaxValue)
		{
			// Because the method is an iterator, this check runs only when enumeration starts, not
			// when the method is called.
			AdvancedGuard.CheckValuesNotNull(new { metadataProvider, metadataFilteringExpression, sortingRule });

			// For example, an objectsCount of 250 with pageSize 100 gives 3 pages. A pageSize of 0
			// makes the decimal division throw.
			var totalPages = Math.Ceiling((decimal)objectsCount / (decimal)pageSize);

			for (var pageIndex = 0; pageIndex < totalPages; pageIndex++)
			{
				var criteria = new MetadataProvidingCriteria(pageIndex, pageSize, pagesCount: 1);
				
				criteria.SortingRule = sortingRule;
				criteria.FilteringCriteria = metadataFilteringExpression;

				var metadataProvidingResult = metadataProvider.GetMetadata(criteria);

				foreach (var metadata in metadataProvidingResult.FoundMetadata)
				{
					yield return metadata;
				}

				// Stops early once the pages fetched so far cover all matched objects.
				if ((decimal)(pageIndex + 1) * pageSize >= metadataProvidingResult.TotalMatchedObjects)
				{
					// For example, with 230 matches and pageSize 100, the loop stops after the
					// third page because 300 is at least 230.
					break;
				}
			}
		}
	}
}
