/*
 * File-stored switch for the console logger that defaults to false.
 */
using Enterprise.Configuration.Storage;


namespace Enterprise.Configuration.Subsets.Ui.Mmc.Presentation
{
    [FileStored]
    public interface IMmcLoggerSubset
    {
        [DefaultPropertyValue(false)]
        bool Enabled { get; set; }
    }
}
