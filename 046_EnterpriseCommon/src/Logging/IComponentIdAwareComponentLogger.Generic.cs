namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Typed component logger that also tells the id of the logging component.
    /// </summary>
    public interface IComponentIdAwareComponentLogger<in T> : IComponentIdAwareComponentLogger, IComponentLogger<T>
        where T : struct
    {
    }
}
