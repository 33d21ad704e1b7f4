/*
 * Implements IAdObjectPicker by passing every argument straight to Module1.oc and returning the
 * selection sequence it produces without change.
 */
namespace Enterprise
{
    namespace Common
    {
        namespace Interop
        {
            public class AdObjectPicker : Enterprise.Common.Interop.Interfaces.IAdObjectPicker
            {
                /// <summary>
                /// The flag is marshalled as a one-byte boolean, and no argument is validated here,
                /// so null scopes or attribute names reach oc as given.
                /// </summary>
                public virtual System.Collections.Generic.IEnumerable<Enterprise.Common.Interop.Interfaces.ObjectSelection> PickObjects(System.IntPtr parentWindow, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool allowMultipleSelection, Enterprise.Common.Interop.Interfaces.ScopeDescription[] scopes, string[] attributeNamesToFetch)
                {
                    System.Collections.Generic.IEnumerable<Enterprise.Common.Interop.Interfaces.ObjectSelection> result = Module1.oc(parentWindow, allowMultipleSelection, scopes, attributeNamesToFetch);
                    return result;
                }
            }
        }
    }
}
