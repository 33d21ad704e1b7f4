using System;
using Enterprise.Common;

namespace Enterprise.Configuration.BatchLoading
{
    /// <summary>
    /// A decorator around a <see cref="IBuildingPersistenceManager"/> which calls
    /// <see cref="IBatchLoadable.OnStartBatchLoading"/> when <see cref="Build"/> starts building and
    /// <see cref="IBatchLoadable.OnBatchLoaded"/> when it's done.
    /// </summary>
    public sealed class PersistenceManagerBatchingDecorator : IBuildingPersistenceManager
    {
        private readonly IBuildingPersistenceManager _decorated;
        private readonly IBatchLoadable _batchLoadable;

        /// <summary>
        /// Creates a <see cref="PersistenceManagerBatchingDecorator"/> around <paramref name="decorated" /> and <paramref name="batchLoadable"/>.
        /// </summary>
        public PersistenceManagerBatchingDecorator(IBuildingPersistenceManager decorated, IBatchLoadable batchLoadable)
        {
            AdvancedGuard.CheckValuesNotNull(new
            {
                decorated,
                batchLoadable
            });

            _decorated = decorated;
            _batchLoadable = batchLoadable;

            // Re-raises the inner Modified with this decorator as sender, so subscribers see the
            // object they hold rather than the wrapped manager.
            _decorated.Modified += (_, __) => Modified(this, EventArgs.Empty);
        }

        /// <summary>
        /// <see cref="IBatchLoadable.OnStartBatchLoading">BeginBatchLoading</see> is called,
        /// an results from the encapsulated persistence manager are returned. After it is
        /// returned, <see cref="IBatchLoadable.OnBatchLoaded"/> is called.
        /// </summary>
        public object Build()
        {
            // Bracketing is not protected by try/finally: if the inner Build throws, OnBatchLoaded
            // is never called.
            _batchLoadable.OnStartBatchLoading();

            object result = _decorated.Build();

            _batchLoadable.OnBatchLoaded();

            return result;
        }
        
        /// <summary>
        /// Fires when the subclass is modified in a way that requires saving it to XML.
        /// </summary>
        public event EventHandler Modified = Actions.DoNothing<object, EventArgs>;

        /// <summary>
        /// Gets value indicating whether the subclass is modified in a way that requires saving it to XML.
        /// </summary>
        public bool IsModified
        {
            get
            {
                return _decorated.IsModified;
            }
        }

        /// <summary>
        /// Loads the object.
        /// </summary>
        public void Load()
        {
            // Same bracketing as Build; a failing Load leaves the batch started without its
            // matching end call.
            _batchLoadable.OnStartBatchLoading();

            _decorated.Load();

            _batchLoadable.OnBatchLoaded();
        }

        /// <summary>
        /// Validates the object.
        /// </summary>
        public bool Validate()
        {
            return _decorated.Validate();
        }

        /// <summary>
        /// Saves the object if <see cref="IsModified"/> is <c>true</c>.
        /// </summary>
        public void Save()
        {
            // Validation and saving pass straight through; batch callbacks wrap only Build and
            // Load.
            _decorated.Save();
        }
    }
}
