using System;

namespace Enterprise.LiteContainer.ObjectProviders
{
    /// <summary>
    /// One registration of the container: the name and type an object provider was registered
    /// under.
    /// </summary>
    public class ObjectProviderDescriptor
    {
        public ObjectProviderDescriptor(string objectIdentifier, Type objectType, IObjectProvider objectProvider)
        {
            ObjectIdentifier = objectIdentifier;
            ObjectType = objectType;
            ObjectProvider = objectProvider;
        }

        public string ObjectIdentifier { get; private set; }
        public Type ObjectType { get; private set; }
        public IObjectProvider ObjectProvider { get; private set; }
    }
}
