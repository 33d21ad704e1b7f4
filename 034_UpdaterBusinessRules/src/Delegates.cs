namespace Updater.BusinessRules
{
    /// <summary>
    ///   Custom step action
    /// </summary>
    public delegate void CustomStepAction();
}
