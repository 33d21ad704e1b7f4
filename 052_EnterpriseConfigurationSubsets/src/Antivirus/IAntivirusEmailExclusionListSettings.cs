using Enterprise.Configuration.Subsets.Miscellaneous;

namespace Enterprise.Configuration.Subsets.Antivirus
{
    /// <summary>
    /// E-mail addresses excluded from antivirus scanning; part of the exclusion settings.
    /// </summary>
    public interface IAntivirusEmailExclusionListSettings : IEntityListSettings<IStringListItem>
    {
    }
}
