// Stand-in for Spring.NET's Spring.Context.IApplicationContextAware: an object the container hands its context to.
namespace Spring.Context
{
    public interface IApplicationContextAware
    {
        IApplicationContext ApplicationContext { set; }
    }
}
