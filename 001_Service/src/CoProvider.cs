/*
 * Exposes CoProvider to COM clients only through IComProvider, generating no class interface; its
 * behaviour comes from CoProviderBase.
 */
using System.Runtime.InteropServices;
using Enterprise.Common.Services;

namespace Service
{
    [ComVisible(true)]
    [Guid("24B06458-F297-4254-8A8B-9809F34A932C")]
    [ComDefaultInterface(typeof(IComProvider))]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class CoProvider : CoProviderBase
    {
        public CoProvider()
        {
        }
    }
}
