/*
 * COM-visible scanner contract with lock, unlock and reload calls and a record count query.
 */
using System.Runtime.InteropServices;

namespace Updater.BusinessRules.Interfaces
{
    [ComVisible(true)]
    [Guid("CB3EDE29-7D87-4738-B809-569F65CD7A18")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IScanner
    {
        void Lock();
        void Unlock();
        void Reload();
        int GetNumberOfRecords();
    }
}
