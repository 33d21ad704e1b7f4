namespace Enterprise.LiteContainer
{
    /// <summary>
    /// The whole container as its users see it: lookup, registration and the registration
    /// life cycle.
    /// </summary>
    public interface ILiteContainer : ILiteContainerAccessor, ILiteContainerRegistrar, ILiteContainerLifeCycleManager
    {
    }
}
