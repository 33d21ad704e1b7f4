/*
 * Resolves objects by type, optionally also by name, and is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Enterprise.Common.ServiceInfrastructure
{
    [ComVisible(false)]
    public interface IContainerServices
    {
        T GetObject<T>();

        T GetObject<T>(string name);
    }
}
