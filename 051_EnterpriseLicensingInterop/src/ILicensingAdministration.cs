/*
 * Declares key management: replacing the active key or appending a key from a stream, each
 * reporting a LicenseOperationResult, and removing all keys or only the reserved one.
 */
using System.IO;

using Enterprise.Common.Licensing;

namespace Enterprise.Licensing.Interop
{
    public interface ILicensingAdministration
    {
        LicenseOperationResult ReplaceActiveKey(Stream data);
        //----------------------------------------------------------------------------
        LicenseOperationResult AppendKey(Stream data);
        //----------------------------------------------------------------------------
        void RemoveKeys();
        //----------------------------------------------------------------------------
        void RemoveReservedKey();
    }
}
