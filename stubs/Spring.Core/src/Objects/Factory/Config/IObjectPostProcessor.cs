// Stand-in for Spring.NET's Spring.Objects.Factory.Config.IObjectPostProcessor: a container object that may replace each object the container builds.
namespace Spring.Objects.Factory.Config
{
    public interface IObjectPostProcessor
    {
        /// <summary>
        /// Called once the object's properties are set; what it returns is handed out in its place.
        /// </summary>
        object PostProcessAfterInitialization(object instance, string objectName);
    }
}
