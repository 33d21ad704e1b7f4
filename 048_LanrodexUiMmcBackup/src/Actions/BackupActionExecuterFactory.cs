/*
 * Builds one ICommand per backup action. The resource and format providers are fixed when the
 * factory is constructed, and each call passes them, together with the action and its object
 * source, to a new BackupActionLauncher.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace Lanrodex.Ui.Mmc.Backup.Actions
{
    public class BackupActionExecuterFactory : IBackupActionExecuterFactory
    {
        readonly IResourceProvider _resourceProvider;
        readonly IFormatProvider _regionalSettingsProvider;

        public BackupActionExecuterFactory(IResourceProvider resourceProvider, IFormatProvider regionalSettingsProvider)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider, regionalSettingsProvider);

            _resourceProvider = resourceProvider;
            _regionalSettingsProvider = regionalSettingsProvider;
        }

        /// <summary>
        /// The objects getter is passed along without being called, so the object set is read only
        /// when the command runs.
        /// </summary>
        public ICommand CreateCommand(IUserActivatableBackupAction backupAction, Func<IEnumerable<TypedQuarantineMetadata>> objectsGetter)
        {
            return new BackupActionLauncher(backupAction, objectsGetter, _resourceProvider, _regionalSettingsProvider);
        }
    }
}
