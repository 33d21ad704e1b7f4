/*
 * Declares how named objects are queued for eager creation, either alone or ordered before or
 * after another named object.
 */
namespace Enterprise.LiteContainer.EagerInitialization
{
    public interface IEagerObjectsInitializer
    {
        void Add(string objectName);
        void AddDepended(string dependWhat, string dependOn, InitializationOrder initializationOrder);
    }

    public enum InitializationOrder
    {
        Before,
        After
    }
}
