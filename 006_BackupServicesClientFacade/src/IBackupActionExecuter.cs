using System.Runtime.InteropServices;

namespace BackupServices.ClientFacade
{
    /// <summary>
    /// Интерфейс с доступом к методам выполнения действий над объектами карантина
    /// </summary>
    [ComVisible(true)]
    [Guid("66283422-659E-414e-8E2C-3D823E105AB2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBackupActionExecuter
    {
        /// <summary>
        /// Выполнить действие
        /// </summary>
        /// <param name="actionId">строковый идентификатор действия</param>
        /// <param name="objectId">идентификатор объекта, к которому применяется действие</param>
        /// <param name="cultureName">название текущей культуры пользователя</param>
        void ExecuteAction(string actionId, long objectId, string cultureName);
    }
}
