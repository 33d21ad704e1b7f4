/*
 * Supplies default update info by passing a new Licensing2UpdateInfoClass to the UpdateInfoStub
 * base. It re-exposes the base Implementation through a member declared with new and typed
 * Licensing2UpdateInfo.
 */
using Enterprise.Licensing.Interop.Adapting;

using Licensing2.Interop;

namespace Enterprise.Licensing.Interop
{
    public class LicensingUpdateInfo : UpdateInfoStub
    {
        //----------------------------------------------------------------------------
        public LicensingUpdateInfo() : base (new Licensing2UpdateInfoClass())
        {
        }
        //----------------------------------------------------------------------------
        public new Licensing2UpdateInfo Implementation { get { return base.Implementation; } }
    }
}
