/*
 * Holds one object returned by the picker: its name, directory path, object class, principal name
 * and an attribute map. The constructor rejects a null for any argument, so readers can use every
 * property without null checks, while empty strings are still accepted.
 */
namespace Enterprise.Common.Interop.Interfaces
{
    using System.Collections.Generic;


    public class ObjectSelection
    {
        public
            ObjectSelection
                (string name, string aDsPath, string objectClass, string userPrincipalName,
                IDictionary<string, object> attributes)
        {
            InteropGuard.CheckNotNull(name, nameof(name));
            InteropGuard.CheckNotNull(aDsPath, nameof(aDsPath));
            InteropGuard.CheckNotNull(objectClass, nameof(objectClass));
            InteropGuard.CheckNotNull(userPrincipalName, nameof(userPrincipalName));
            // A principal name is required as well, so an object without one has to be built with
            // an empty string, not null.
            InteropGuard.CheckNotNull(attributes, nameof(attributes));

            Name = name;
            ADsPath = aDsPath;
            ObjectClass = objectClass;
            UserPrincipalName = userPrincipalName;
            // The caller's dictionary is stored by reference, so later changes made through that
            // reference appear in Attributes even though its setter is private.
            Attributes = attributes;
        }


        public
            string
            Name
        { get; private set; }


        public
            string
            ADsPath
        { get; private set; }


        public
            string
            ObjectClass
        { get; private set; }


        public
            string
            UserPrincipalName
        { get; private set; }


        public
            IDictionary<string, object>
            Attributes
        { get; private set; }
    }
}
