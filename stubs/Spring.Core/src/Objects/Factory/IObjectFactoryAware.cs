// Stand-in for Spring.NET's Spring.Objects.Factory.IObjectFactoryAware: an object the container hands its factory to.
namespace Spring.Objects.Factory
{
    public interface IObjectFactoryAware
    {
        IObjectFactory ObjectFactory { set; }
    }
}
