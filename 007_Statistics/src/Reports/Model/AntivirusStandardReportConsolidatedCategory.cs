/*
 * A named group of report entries whose count and size are the sums over its children; an empty
 * list sums to 0. Equality needs the same name and equal children in the same order, compared with
 * StandardReportEntry's own Equals. ToString shows the name with both sums.
 */
namespace Statistics.Reports.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class AntivirusStandardReportConsolidatedCategory : IEquatable<AntivirusStandardReportConsolidatedCategory>
    {
        public string Name { get; set; }

        public List<StandardReportEntry> ChildCategories { get; set; }

        public long GetTotalCount()
        {
            return ChildCategories.Sum(item => item.Count);
        }

        public long GetTotalSize()
        {
            return ChildCategories.Sum(item => item.Size);
        }

        public bool Equals(AntivirusStandardReportConsolidatedCategory other)
        {
            return
                other != null &&
                this.Name == other.Name &&
                (ChildCategories ?? Enumerable.Empty<StandardReportEntry>()).SequenceEqual(other.ChildCategories);
        }

        public override string ToString()
        {
            return String.Format("{0}(Count={1}, Size={2}))", Name ?? "(null)", this.GetTotalCount(), this.GetTotalSize());
        }
    }
}
