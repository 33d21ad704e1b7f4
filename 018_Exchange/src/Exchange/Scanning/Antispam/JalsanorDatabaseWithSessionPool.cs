using Exchange.Scanning.Antispam.Interfaces;
using Configuration.SecurityForExchange.Antispam.Engine;
using Enterprise.Common;
using Enterprise.Common.ExtensionAlgorithms;
using Enterprise.Common.Patterns.ObjectsPooling;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Miscellaneous;
using Enterprise.Common.Threading;
using System;
using System.Collections.Generic;
using Enterprise.Common.Logging;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Configuration.Validation;
using System.Collections.ObjectModel;
using System.Linq;
using Enterprise.Common.Collections;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets;
using System.Threading;

namespace Exchange.Scanning.Antispam
{
    /// <summary>
    /// Обертка вокруг JALSANOR-а, предназначенная для решения проблем с 
    /// интеграцией конфигурации и JALSANOR-сессиями.
    /// Агрегирует в себе класс, реализующий <see cref="IJalsanorDatabase"/> (реальная реализация JALSANOR-а либо ее мок),
    /// и логику асинхронной перезагрузки конфигурации.
    /// Использует стандартный класс PersistenceManager (который асинхронно перезагружает
    /// объекты-модели при изменении конфигурации). При изменении конфигурации клиентский код спам-фильтра
    /// ничего об этом не знает и соответственно не меняет <see cref="IJalsanorDatabase"/>.
    /// При изменении черных/белых списков пул JALSANOR-сессий сбрасывается: новые сессии создаются
    /// уже с новыми списками, а старый пул уничтожается асинхронно.
    /// </summary>
    public class KasDatabaseWithSessionPool : IBlackWhiteListsConfigurationAwareKasDatabase, IKasSessionPoolResetter
    {
        /// <summary>
        /// The wrapped engine database; it creates the real sessions and is disposed last, after
        /// every pool built on it is gone.
        /// </summary>
        private readonly IKasDatabase _jalsanorDatabase;
        /// <summary>
        /// Swapped for a new pool on every list change, always under _sessionResetLocker; a session
        /// already taken keeps its holder from the pool it came from.
        /// </summary>
        private ObjectsPool<IKasSession> _sessionsPool;
        private readonly PersistenceManager _persistenceManager;
        private readonly KasDatabaseWithSessionPoolParameters _parameters;

        /// <summary>
        /// Блокировка, синхронизирующая <see cref="ResetSessionPool"/> с <see cref="WaitUntillResettedSessionPoolsDisposed"/>.
        /// Очистка пула сессий и проверка завершения очистки происходят в разных потоках. Необходимо обеспечить синхронизацию.
        /// </summary>
        private readonly object _sessionResetLocker = new object();
        /// <summary>
        /// Флаг, указывающий на то, что происходит инициализация <see cref="JalsanorDatabaseWithSessionPool"/>.
        /// </summary>
        private readonly bool _initializationIsInProgress;
        /// <summary>
        /// Коллекция событий, указывающих на то, что ресетнутые пулы JALSANOR-сессий были очищены.
        /// </summary>
        private readonly List<EventWaitHandle> _sessionDestroyedEvents = new List<EventWaitHandle>();

        /// <summary>
        /// Both arguments must be non-null. The pool is created before the persistence manager
        /// exists, so its sessions are only created later, once the list properties are filled.
        /// </summary>
        public KasDatabaseWithSessionPool(KasDatabaseWithSessionPoolParameters parameters, IKasDatabase jalsanorDatabase)
        {
            AdvancedGuard.CheckValuesNotNull(jalsanorDatabase, parameters);
            // Set before Build so that ResetSessionPool callbacks raised while properties are
            // first loaded are ignored; readonly is legal here because it is only assigned in the
            // constructor.
            this._initializationIsInProgress = true;
            this._jalsanorDatabase = jalsanorDatabase;
            this._parameters = parameters;
            this._sessionsPool = this.CreateSessionPool();

            this._persistenceManager = new PersistenceManager(parameters.SubsetTypeManager, 
                (IValidator)parameters.SubsetTypeManager, parameters.ConfigurationManager, parameters.SubsetUpdatedEventSource);
           // Every list property uses ResetSessionPool as its change callback, so any change to
           // any of the six lists rebuilds the whole pool.
           this._persistenceManager
                .Initialize(this)
                .AddPersistedProperty(() => this.EmailBlacklist, this.ResetSessionPool)
                .AddPersistedProperty(() => this.EmailWhitelist, this.ResetSessionPool)
                .AddPersistedProperty(() => this.IpBlacklist, this.ResetSessionPool)
                .AddPersistedProperty(() => this.IpWhitelist, this.ResetSessionPool)
                .AddPersistedProperty(() => this.DnsBlacklist, this.ResetSessionPool)
                .AddPersistedProperty(() => this.SpamUrlRealtimeBlocklist, this.ResetSessionPool);
            // Build fills the list properties; after this CreateBlackWhiteLists can pass its null
            // check.
            this._persistenceManager.Build();

            this._initializationIsInProgress = false;
        }

        #region Implementation of IJalsanorSessionPoolResetter

        /// <summary>
        /// Сбросить пул JALSANOR-ных сессий.
        /// Необходимо при загрузке новой конфигурации, чтобы новые сессии стартовали уже с новыми параметрами списков.
        /// </summary>
        public void ResetSessionPool()
        {
            // Skipping here relies on the flag; the pool created in the constructor already reads
            // the current properties, so nothing is lost.
            if (this._initializationIsInProgress)
            {
                // вызов ResetSessionPool во время конструирования объекта приводит к исключениям.
                return;
            }

            // The same lock as Dispose, so a reset can never add a destroy event after Dispose has
            // collected them, nor replace the pool while it is being disposed.
            lock (this._sessionResetLocker)
            {
                this._parameters.Logger.WriteInformation("Resetting JALSANOR sessions pool");

                // получаем ссылку на сброшенный пул JALSANOR-ных сессий
                var resettedSessionPool = this._sessionsPool;

                // создаем новый пул сессий с конфигурацией, соответствующей оперативному обновлению
                this._sessionsPool = this.CreateSessionPool();

                // The old pool is disposed on the job executer so the caller of the configuration
                // change is not blocked while old sessions are torn down.
                this.DestroySessionPoolAsync(resettedSessionPool);
            }
        }

        #endregion

        #region Implementation of IDisposable

        /// <summary>
        /// Order matters: stop configuration callbacks first so no new reset starts, then dispose
        /// the current pool, wait for the old pools, and only then dispose the engine database they
        /// depend on.
        /// </summary>
        public void Dispose()
        {
            lock (this._sessionResetLocker)
            {
                this._parameters.Logger.WriteInformation("Destroying JALSANOR sessions pool");

                this._persistenceManager.Dispose();

                this._sessionsPool.Dispose();

                this.WaitUntillResettedSessionPoolsDisposed();

                this._jalsanorDatabase.Dispose();
            }
        }

        /// <summary>
        /// <see cref="ResetSessionPool"/> и <see cref="Dispose"/> могут отрабатывать в разных потоках, ждем конца.
        /// </summary>
        private void WaitUntillResettedSessionPoolsDisposed()
        {
            // Copied and cleared so each handle is waited on and closed once; a second Dispose
            // finds the list empty.
            var eventsCopy = this._sessionDestroyedEvents.ToArray();
            this._sessionDestroyedEvents.Clear();

            // Nothing to wait for when no pool was reset, hence the early return.
            if (!eventsCopy.Any())
            {
                return;
            }

            // ждем, пока все ресетнутые пулы будут закрыты
            foreach (EventWaitHandle eventWaitHandle in eventsCopy)
            {
                eventWaitHandle.WaitOne();
            }
            
            // закрываем хэндлы событий
            foreach (EventWaitHandle eventWaitHandle in eventsCopy)
            {
                eventWaitHandle.Close();
            }
        }

        #endregion

        #region Implementation of IBlackWhiteListsConfigurationAwareJalsanorDatabase

        /// <summary>
        /// These six properties are set by the persistence manager and read whenever a new session
        /// is created.
        /// </summary>
        public IAntispamEmailBlacklistSettings EmailBlacklist { get; set; }
        public IAntispamEmailWhitelistSettings EmailWhitelist { get; set; }
        public IAntispamIpBlacklistSettings IpBlacklist { get; set; }
        public IAntispamIpWhitelistSettings IpWhitelist { get; set; }
        public IAntispamDnsBlacklistSettings DnsBlacklist { get; set; }
        public IAntispamSpamUrlRealtimeBlocklistSettings SpamUrlRealtimeBlocklist { get; set; }

        public nint NativeObjectPointer
        {
            get
            {
                return ((IKasObject)this._jalsanorDatabase).NativeObjectPointer;
            }
        }
        #endregion

        #region Implementation of IJalsanorDatabase
        /// <summary>
        /// The holder returns the session to its pool on Dispose instead of destroying it; the call
        /// can wait up to timeout for a free session.
        /// </summary>
        public IKasSession CreateSession(TimeSpan timeout)
        {
            return new SessionHolder(this.ExtractSessionFromPool(timeout));
        }

        public ICollection<DataBaseFilterOption> DataBaseGetFilterOptions()
        {
            // in JalsanorDatabaseWithSessionPool we don't face with database filter options; so it won't violate logic
            return this._jalsanorDatabase.DataBaseGetFilterOptions();
        }

        public DataBaseInfo GetDataBaseInfo()
        {
            return this._jalsanorDatabase.GetDataBaseInfo();
        }

        public void EngineGetVersion(out uint maj, out uint min, out uint build)
        {
            this._jalsanorDatabase.EngineGetVersion(out maj, out min, out build);
        }
        #endregion

        /// <summary>
        /// Wraps a pooled session so that callers of IJalsanorSession.Dispose release it back to the
        /// pool.
        /// </summary>
        private class SessionHolder : IKasSession
        {
            private readonly PooledObjectHolder<IKasSession> _pooledObjectHolder;

            public SessionHolder(PooledObjectHolder<IKasSession> pooledObjectHolder)
            {
                this._pooledObjectHolder = pooledObjectHolder;
            }
            public nint NativeObjectPointer
            {
                get
                {
                    return ((IKasObject)this._pooledObjectHolder.Value).NativeObjectPointer;
                }
            }

            public bool SessionIsNextScanNeeded()
            {
                return this._pooledObjectHolder.Value.SessionIsNextScanNeeded();
            }

            public KasScanResult SessionGetScanResult()
            {
                return this._pooledObjectHolder.Value.SessionGetScanResult();
            }

            public void SessionScan(Envelope envelope, byte[] mime, bool theLastChunk, KasConfiguration jalsanorConfiguration, 
                ICollection<FilterCheckOption> filterOptions)
            {
                this._pooledObjectHolder.Value.SessionScan(envelope, mime, theLastChunk, jalsanorConfiguration, filterOptions);
            }

            public void SessionScanNext(byte[] mime, bool theLastChunk)
            {
                this._pooledObjectHolder.Value.SessionScanNext(mime, theLastChunk);
            }

            public void Dispose()
            {
                this._pooledObjectHolder.Dispose();
            }
        }

        private PooledObjectHolder<IKasSession> ExtractSessionFromPool(TimeSpan timeout)
        {
            return this._sessionsPool.GetObject(timeout);    
        }

        /// <summary>
        /// Ресетнуть пулы асинхронно в отдельном job-е
        /// </summary>
        /// <param name="sessionPoolCopy">пул сессий, который необходимо ресетнуть</param>
        private void DestroySessionPoolAsync(IDisposable sessionPoolCopy)
        {
            // Signalled by the job once the old pool is disposed; Dispose waits on it.
            var sessionDestroyedEvent = new AutoResetEvent(false);
            // сохраняем событие, чтобы при Dispose дождаться завершения закрытия всех пулов
            this._sessionDestroyedEvents.Add(sessionDestroyedEvent);

            this._parameters.JobExecuter.Add(
                () =>
                    {
                        // Dispose runs before Set, so a waiter wakes only after the pool is fully
                        // disposed.
                        sessionPoolCopy.Dispose();
                        sessionDestroyedEvent.Set();
                    });
        }

        private ObjectsPool<IKasSession> CreateSessionPool()
        {
            // At most MaximumSessionCount sessions exist per pool, but during a reset the old and
            // new pools can both hold sessions at once.
            return new ObjectsPool<IKasSession>(this._parameters.MaximumSessionCount, this.CreateSessionInternal);
        }

        /// <summary>
        ///  Обновленная конфигурация хранится в свойствах, заполняемых <see cref="JalsanorDatabaseWithSessionPool._persistenceManager"/>, 
        ///  выделяем из нее необходимое и создаем черные-белые списки для нового объекта JalsanorSession,
        ///  используемого <see cref="JalsanorDatabaseWithSessionPool"/>
        /// </summary>
        private IKasSession CreateSessionInternal()
        {
            this._parameters.Logger.WriteInformation("Create new JALSANOR session");

            // Lists are built anew for each session, so a session always reflects the property
            // values at the moment it is created.
            var blackWhiteLists = this.CreateBlackWhiteLists();

            return this._jalsanorDatabase.CreateSession(blackWhiteLists);
        }

        /// <summary>
        /// Создать черные/белые списки из кэшированной конфигурации. Если список не активен, то его создавать не нужно.
        /// </summary>
        /// <returns> Black/White списки, предоставляемые антиспамом. </returns>
        private BlackWhiteLists CreateBlackWhiteLists()
        {
            // Throws if any list has not yet been loaded by the persistence manager.
            AdvancedGuard.CheckValuesNotNull(this.EmailBlacklist, this.EmailWhitelist, this.IpBlacklist, this.IpWhitelist,
                this.DnsBlacklist, this.SpamUrlRealtimeBlocklist);
            // Zone entries are distinct by ItemValue only; for two entries with the same zone and
            // weights 5 and 10, the first one in the list is kept.
            var itemWithWeightComparer = new Func<ItemWithWeight, ItemWithWeight, bool>(
                    (x, y) => x.ItemValue == y.ItemValue)
                .ToDictionaryHostileEqualityComparer();
            // Email and IP entries are compared case-sensitively, so "A@x" and "a@x" both stay.
            var stringComparer = StringComparer.InvariantCulture;
            return new BlackWhiteLists(GetBlackWhiteList(this.DnsBlacklist, 
                item => new ItemWithWeight(item.Zone, (uint)item.Weight), itemWithWeightComparer),
                GetBlackWhiteList(this.SpamUrlRealtimeBlocklist, 
                    item => new ItemWithWeight(item.Zone, (uint)item.Weight), itemWithWeightComparer),
                GetBlackWhiteList(this.EmailBlacklist, item => item.Item, stringComparer),
                GetBlackWhiteList(this.EmailWhitelist, item => item.Item, stringComparer),
                GetBlackWhiteList(this.IpBlacklist, item => item.Item, stringComparer),
                GetBlackWhiteList(this.IpWhitelist, item => item.Item, stringComparer));
        }

        /// <summary>
        /// A disabled list yields an empty collection rather than null, so the engine always
        /// receives all six lists.
        /// </summary>
        private static ReadOnlyCollection<TResultListItem> GetBlackWhiteList<TResultListItem, TListItem>(
            IEntityListSettings<TListItem> settings, Func<TListItem, TResultListItem> resultGetter,
            IEqualityComparer<TResultListItem> equalityComparer)
        {
            return settings.Enabled 
                ? settings.List
                .Select(resultGetter)
                .Distinct(equalityComparer)
                .ToReadOnlyCollection()
                : Enumerable.Empty<TResultListItem>().ToReadOnlyCollection();
        }
    }
}
