/*
 * Pairs a check for whether an item can be handled with handling it into a result.
 */
namespace Enterprise.Common.Patterns
{
    public interface IHandler<TItem, TResult>
    {
        bool CanHandle(TItem item);
        TResult Handle(TItem item);
    }
}
