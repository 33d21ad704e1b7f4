namespace Updater.BusinessRules.Interfaces
{
    using System.Runtime.InteropServices;

    /// <summary>
    ///   Defines contract for object housing factory methods to create an object of type IUpdateController.
    /// </summary>
    [ComVisible(true),
     Guid("31E863A9-1274-4b2c-B6D1-F550ACF596DE")]
    public interface IUpdateControllerFactory
    {
        /// <summary>
        ///   Creates instance object that implements IUpdateController interface using default implementation
        /// </summary>
        /// <returns>An instance</returns>
        IUpdateController CreateInstance(CustomStepAction customCustomAction);
    }
}
