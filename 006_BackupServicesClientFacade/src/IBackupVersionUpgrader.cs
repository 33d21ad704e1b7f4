/*
 * COM-visible contract for bringing the backup metadata database schema up to the current version;
 * TRtoMP1Upgrader implements it.
 */
using System;
using System.Runtime.InteropServices;

namespace BackupServices.ClientFacade
{
    [ComVisible(true)]
    [Guid("B8F39A8E-692F-45dd-9707-156DEA1A1025")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBackupVersionUpgrader
    {
        void UpgradeDatabaseToCurrentVersion();
    }
}
