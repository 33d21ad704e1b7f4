/*
 * Hides how one registered object is obtained; callers only ask for the object itself.
 */
namespace Enterprise.LiteContainer.ObjectProviders
{
    public interface IObjectProvider
    {
        object GetObject();
    }
}
