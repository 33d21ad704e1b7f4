/*
 * Bundles an updater service with its bases set, and a factory builds one from
 * UpdaterServiceSettings.
 */
namespace Updater.BusinessRules
{
    using Service;

    public interface IUpdaterService1
    {
        IUpdaterService Updater { get; }
        IBasesSet Bases { get; }
    }

    public interface IUpdaterService1Factory
    {
        IUpdaterService1 CreateUpdater(UpdaterServiceSettings settings);
    }
}
