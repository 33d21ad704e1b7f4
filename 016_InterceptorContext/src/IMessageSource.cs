/*
 * MessageHandler calls Block or Delete here, depending on the chosen action.
 */
namespace InterceptorContext
{
    public interface IMessageSource
    {
        void Block();
        void Delete();
    }
}
