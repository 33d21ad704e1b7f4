/*
 * Carries the paging, filter and sort settings for one provider query, defaulting to a match-all
 * filter and the default sorting rule.
 */
using Enterprise.Backup.MetadataStore.MetadataFiltering;
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore
{
	#region Metadata Providing Criteria

	public class MetadataProvidingCriteria
	{
		#region ctor

		public MetadataProvidingCriteria(int pageNum, int pageSize, int pagesCount)
		{
			// Each check accepts zero; only negative values fail.
			Guard.CheckTrue(pageNum >= 0, "pageNum should be positive");
			Guard.CheckTrue(pageSize >= 0, "pageSize should be positive");
			Guard.CheckTrue(pagesCount >= 0, "pagesCount should be positive");

			PageNum = pageNum;
			PageSize = pageSize;
			PagesCount = pagesCount;
			// The defaults mean a new criteria object never starts with a null filter or sort
			// rule, though the public setters accept any value later.
			FilteringCriteria = new EverythingMatchExpression();
			SortingRule = new MetadataSortingRule();
		}

		#endregion

		#region Properties

		public int PageNum { get; set; }

		public int PageSize { get; set; }

		public int PagesCount { get; set; }

		public MetadataFilteringExpression FilteringCriteria { get; set; }

		public MetadataSortingRule SortingRule { get; set; }

		#endregion
	}

	#endregion
}
