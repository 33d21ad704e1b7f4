/*
 * Contract for showing an object picker under a parent window and returning the chosen objects
 * with the requested attributes.
 */
namespace Enterprise.Common.Interop.Interfaces
{
    using System;
    using System.Collections.Generic;


    public interface IAdObjectPicker
    {
        IEnumerable<ObjectSelection> PickObjects(IntPtr parentWindow, bool allowMultipleSelection, ScopeDescription[] scopes, string[] attributeNamesToFetch);
    }
}
