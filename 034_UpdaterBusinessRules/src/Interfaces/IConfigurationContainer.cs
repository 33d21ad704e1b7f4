/*
 * COM-visible view of the application, updater service and update settings plus the database
 * backup path; CurrentBaseStats is the only member with a setter, so it is the one value callers
 * can write back.
 */
namespace Updater.BusinessRules.Interfaces
{
    using System.Runtime.InteropServices;
    using Service;

    [ComVisible(true),
     Guid("B01477EE-2F53-4c8a-AD00-F5B3690BA5D6"),
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IConfigurationContainer
    {
        #region Properties
        ApplicationSettings ApplicationSettings { get; }
        UpdaterServiceSettings UpdaterServiceSettings { get; }
        UpdateSettings UpdateSettings { get; }
        string DatabaseBackupPath { get; }
        BasesStats CurrentBaseStats { get; set; }

        #endregion
    }
}
