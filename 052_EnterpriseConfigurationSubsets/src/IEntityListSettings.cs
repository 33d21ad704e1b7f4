/*
 * Pairs an Enabled flag with a list of T, with no storage attribute or defaults.
 */
using System.Collections.Generic;

namespace Enterprise.Configuration.Subsets
{
    public interface IEntityListSettings<T>
    {
        bool Enabled { get; set; }

        IList<T> List { get; set; }
    }
}
