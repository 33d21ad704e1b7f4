using BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane
{
    /// <summary>
    /// <para>
    /// Represents a <see cref="IContextActionsProvider"/> that
    /// always returns an empty context actions.
    /// </para>
    /// </summary>
    public class NullContextActionsProvider : IContextActionsProvider
    {
        /// <summary>
        /// The input, even null, is ignored. The result is the shared Empty, whose action list has
        /// no items.
        /// </summary>
        public ContextActions GetAppropriateActionsForObjects(TypedQuarantineMetadata[] objects)
        {
            return ContextActions.Empty;
        }
    }
}
