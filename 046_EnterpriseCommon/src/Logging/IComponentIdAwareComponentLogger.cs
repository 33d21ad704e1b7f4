/*
 * Component logger that also exposes its component's identifier.
 */
namespace Enterprise.Common.Logging
{
    public interface IComponentIdAwareComponentLogger : IComponentLogger
    {
        string ComponentId { get; }
    }
}
