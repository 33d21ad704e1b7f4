using Enterprise.Configuration.Subsets.Miscellaneous;

namespace Enterprise.Configuration.Subsets.Antivirus
{
    /// <summary>
    /// File masks excluded from antivirus scanning; part of the exclusion settings.
    /// </summary>
    public interface IAntivirusExcludedFileMasksSettings : IEntityListSettings<IFileMask>
    {
    }
}
