// Stand-in for Spring.NET's Spring.Objects.Factory.Config.IObjectDefinition: what the XML says about one object.
namespace Spring.Objects.Factory.Config
{
    public interface IObjectDefinition
    {
        /// <summary>
        /// The type as written; null for an empty declaration.
        /// </summary>
        string ObjectTypeName { get; }

        bool IsSingleton { get; }
    }
}
