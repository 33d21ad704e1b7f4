namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    using System;
    using Enterprise.Common;
    using Enterprise.Configuration;

    /// <summary>
    /// A helper object that provides automatic saving of settings.
    /// </summary>
    public sealed class SaveOnModifyBinder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SaveOnModifyBinder"/> class.
        /// </summary>
        /// <param name="persistenceManager">The persistence manager that provides settings sources.</param>
        /// <exception cref="ArgumentNullException">Raised, when any of provided argument is <see langword="null"/>.</exception>
        public SaveOnModifyBinder(IPersistenceManager persistenceManager)
        {
            Guard.CheckNotNull(persistenceManager, "persistenceManager");

            // Every Modified event triggers a save right away, and the handler is never detached.
            // The manager therefore keeps this binder alive, and the binder needs no field of its
            // own.
            persistenceManager.Modified += (_, __) => DoSave(persistenceManager);
        }

        private static void DoSave(ISubsetSaver persistenceManager)
        {
            persistenceManager.Save();
        }
    }
}
