// Stand-in for the directory object picker dialog (a Windows host piece, shown by the decompiled Enterprise/AdObjectPicker.cs through Module1): no dialog here, so no object is picked.
using System;
using System.Collections.Generic;
using Enterprise.Common.Interop.Interfaces;

namespace Enterprise.Common.Interop
{
    /// <summary>
    /// Managed replacement for the decompiled Enterprise/AdObjectPicker.cs, which is left out: its
    /// body is the native directory object picker dialog (Module1.oc), absent here. Without that
    /// dialog no object can be picked, which callers learn through NotSupportedException.
    /// </summary>
    public class AdObjectPicker : IAdObjectPicker
    {
        public virtual IEnumerable<ObjectSelection> PickObjects(IntPtr parentWindow, bool allowMultipleSelection, ScopeDescription[] scopes, string[] attributeNamesToFetch)
        {
            throw new NotSupportedException("The directory object picker dialog is not available in this build.");
        }
    }
}
