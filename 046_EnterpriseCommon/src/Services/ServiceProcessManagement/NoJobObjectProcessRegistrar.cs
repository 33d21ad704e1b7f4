/*
 * Job-object registrar whose AddProcess accepts any process and does nothing with it.
 */
using System.Diagnostics;
using Enterprise.Common.Interop.Interfaces.Win32JobObjects;

namespace Enterprise.Common.Services.ServiceProcessManagement
{
    public class NoJobObjectProcessRegistrar : IJobObjectProcessRegistrar
    {
        public void AddProcess(Process process)
        {
        }
    }
}
