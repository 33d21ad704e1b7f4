/*
 * Extension overloads that open an object picker owned by the calling thread's active window. The
 * shorter overload checks its arguments and forwards an empty attribute list to the longer one.
 * The longer overload checks again and hands the GetActiveWindow handle to the picker's own
 * PickObjects.
 */
namespace Enterprise.Common.Interop.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;


    public static class AdObjectPickerExtensions
    {
        /// <summary>
        /// Returns the handle of the calling thread's active window, or zero if it has none; that
        /// handle becomes the dialog's parent.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
        static extern IntPtr GetActiveWindow();


        public
            static
            IEnumerable<ObjectSelection>
            PickObjects(this IAdObjectPicker objectPicker, bool allowMultipleSelection, ScopeDescription[] scopes)
        {
            InteropGuard.CheckNotNull(objectPicker, nameof(objectPicker));
            InteropGuard.CheckNotNull(scopes, nameof(scopes));

            return PickObjects(objectPicker, allowMultipleSelection, scopes, new string[0]);
        }


        public
            static
            IEnumerable<ObjectSelection>
            PickObjects
                (this IAdObjectPicker objectPicker,
                bool allowMultipleSelection,
                ScopeDescription[] scopes,
                string[] attributeNamesToFetch
                )
        {
            InteropGuard.CheckNotNull(objectPicker, nameof(objectPicker));
            InteropGuard.CheckNotNull(scopes, nameof(scopes));
            InteropGuard.CheckNotNull(attributeNamesToFetch, nameof(attributeNamesToFetch));

            // GetActiveWindow runs on the calling thread, so a call from a thread that owns no
            // active window passes a zero parent handle.
            return objectPicker.PickObjects(GetActiveWindow(), allowMultipleSelection, scopes, attributeNamesToFetch);
        }
    }
}
