/*
 * Declares a factory that builds an update controller from a service factory and a custom step
 * action.
 */
namespace Enterprise.Updater.Tasks
{
    using global::Updater.BusinessRules;

    public interface IUpdateControllerFactory
    {
        IUpdateController CreateInstance(IUpdaterService1Factory updaterService1Factory, CustomStepAction customCustomAction);
    }
}
