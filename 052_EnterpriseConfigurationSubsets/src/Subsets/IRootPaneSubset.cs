/*
 * File-stored list of server names, with no default.
 */
using System.Collections.Generic;
using Enterprise.Configuration.Storage;


namespace Enterprise.Configuration.Subsets.Subsets
{
    [FileStored]
    public interface IRootPaneSubset
    {
        IList<string> Servers { get; set; }
    }
}
