/*
 * Contract for adding a Process to a Win32 job object.
 */
namespace Enterprise.Common.Interop.Interfaces.Win32JobObjects
{
    using System.Diagnostics;


    public interface IJobObjectProcessRegistrar
    {
        void AddProcess(Process process);
    }
}
