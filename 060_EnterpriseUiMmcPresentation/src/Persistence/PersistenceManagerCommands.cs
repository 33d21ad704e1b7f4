/*
 * Exposes save, revert and load commands over a persistence manager. Save and revert are enabled
 * only while the manager reports IsModified, and load has no enabling condition. Each execution,
 * and each Modified event from the manager, asks save and revert to re-query their enabled state.
 */
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Configuration;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace Enterprise.Ui.Mmc.Presentation.Persistence {
    public sealed class PersistenceManagerCommands {
        public PersistenceManagerCommands(IPersistenceManager persistenceManager) {
            AdvancedGuard.CheckValuesNotNull(persistenceManager);

            _persistenceManager = persistenceManager;
            _saveCommand = new CommandSkeleton(DoSave, () => persistenceManager.IsModified);
            // Revert runs the same DoLoad as LoadCommand, reloading through the manager. Unlike
            // LoadCommand, it is offered only when there are modifications.
            _revertCommand = new CommandSkeleton(DoLoad, () => persistenceManager.IsModified);
            _loadCommand = new CommandSkeleton(DoLoad);

            // The handler is never detached, so the manager keeps this object reachable as long as
            // the manager itself lives.
            persistenceManager.Modified += (_, __) => CanExecuteChanged();
        }

        public ICommand SaveCommand { get { return _saveCommand; } }
        public ICommand RevertCommand { get { return _revertCommand; } }
        public ICommand LoadCommand { get { return _loadCommand; } }

        /// <summary>
        /// LoadCommand is left out because it has no can-execute predicate whose answer could
        /// change.
        /// </summary>
        private void CanExecuteChanged() {
            _saveCommand.RaiseCanExecuteChanged();
            _revertCommand.RaiseCanExecuteChanged();
        }

        private void DoSave() {
            _persistenceManager.Save();
            CanExecuteChanged();
        }

        private void DoLoad() {
            _persistenceManager.Load();
            CanExecuteChanged();
        }

        private readonly IPersistenceManager _persistenceManager;

        private readonly CommandSkeleton _saveCommand, _revertCommand, _loadCommand;
    }
}
