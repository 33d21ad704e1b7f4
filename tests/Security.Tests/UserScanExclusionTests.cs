/*
 * Checks that user scan exclusion lists reach the antispam and antivirus settings readers with
 * each directory group replaced by its members' addresses; the lists may name groups, users or
 * typed addresses. Each test builds a configuration manager over a temporary cluster storage plus
 * an explicit storage list. It adds a group-expanded subset provider to that list before anything
 * loads the subsets. The providers read group members and member addresses from two in-memory
 * dictionaries that the tests change while running. Update events from the shared notifier signal
 * that an expansion has been redone, and the tests wait on them for a bounded time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using BusinessRules.Antispam;
using BusinessRules.Antivirus;
using Common.ActiveDirectoryProviders;
using Common.UserScanExclusion;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Antivirus;
using Configuration.SecurityForExchange.ScanExcludedItem;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Threading;
using Enterprise.Common.Utilities;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Cryptography;
using Enterprise.Configuration.Loader;
using Enterprise.Configuration.Logging;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Licensing;
using Enterprise.Licensing.Interop;
using EnterpriseResources;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The exclusion lists with their directory groups expanded, served to the antispam and
    /// antivirus settings readers as the configuration container joins them.
    /// </summary>
    public class UserScanExclusionTests : IDisposable
    {
        /// <summary>
        /// Shared by the tests and by the helpers that build subset objects and exclusion items.
        /// </summary>
        private static readonly SubsetTypeManager TypeManager = new SubsetTypeManager();
        /// <summary>
        /// Upper bound for waiting on a refresh, so a test fails instead of hanging when no update
        /// event arrives.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        /// <summary>
        /// Backs the cluster storage. xUnit builds a new instance for each test, so each test
        /// starts with an empty folder, and Dispose removes it.
        /// </summary>
        private readonly TemporaryDirectory _folder = new TemporaryDirectory();
        private readonly SubsetUpdatingNotifier _notifier = new SubsetUpdatingNotifier();
        /// <summary>
        /// The storage factory is given this instance. Each test adds its group-expanded provider
        /// to its Storages list before anything loads the subset that provider serves.
        /// </summary>
        private readonly ExplicitStorageFactoryProvider _explicitStorages = new ExplicitStorageFactoryProvider();
        private readonly ConfigManager _configManager;

        // The directory of the tests: the members of each group and the addresses of each member.
        private readonly ConcurrentDictionary<Guid, Guid[]> _groupMembers = new ConcurrentDictionary<Guid, Guid[]>();
        /// <summary>
        /// Keyed by member Guid. A member with no entry here makes DirectoryMemberEmails throw, so
        /// every member placed in a group needs addresses too.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, string[]> _memberAddresses = new ConcurrentDictionary<Guid, string[]>();

        public UserScanExclusionTests()
        {
            var serializers = new XmlSubsetSerializerProvider(TypeManager, new RunTimeGenerationXmlSerializerProvider());
            var codecs = new CryptographyCodecProvider(new TransparentCodec(), new TransparentCodec());
            var storageFactory = new SubsetStorageFactory(new ISubsetStorageFactory[]
                {
                    new ClusterStorageFactory(_folder.Path, new SerializableConfigurationStorageFactoryParameters(serializers, codecs, new EmptyConfigurationLogger())),
                    _explicitStorages
                });
            _configManager = new ConfigManager(new EmptyComponentLogger(), codecs, new SubsetInstantiator(storageFactory, TypeManager), serializers,
                storageFactory, _notifier, TypeManager);
        }

        public void Dispose()
        {
            _folder.Dispose();
        }

        [Fact]
        public void GroupIsExpandedIntoMembersAddressesForTheAntispamRecipientWhitelistAndRefreshedAtTheInterval()
        {
            // bob has addresses but is left out of the group, so none of his addresses may be
            // whitelisted until the group change below adds him.
            Guid sales = Guid.NewGuid(), anna = Guid.NewGuid(), bob = Guid.NewGuid();
            _groupMembers[sales] = new[] { anna };
            _memberAddresses[anna] = new[] { "anna@corp.example", "a.smith@corp.example" };
            _memberAddresses[bob] = new[] { "bob@corp.example" };
            var exclusions = TypeManager.CreateObject<IAntispamUserScanExclusions3>();
            exclusions.Enabled = true;
            exclusions.List.Add(CreateItem(rawValue: "ceo@corp.example"));
            // A container item carries only the group's Guid, and its members' addresses take its
            // place in the expanded list; the typed address above passes through as it is.
            exclusions.List.Add(CreateItem(sales, isContainer: true));
            var holder = new PersistedValueHolder<IAntispamUserScanExclusions3>(exclusions);
            // The 200 ms interval makes the provider redo the expansion on its own, which the
            // second half of the test relies on because nothing is saved there.
            _explicitStorages.Storages.Add(new GroupExpandedAntispamUserScanExclusionsSubsetProvider(CreateArguments(holder, new EmptyComponentLogger<ConfigurationEventType>(),
                                                                                                            TimeSpan.FromMilliseconds(200))));

            var resourceProvider = new EnterpriseResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture);
            var licensing = new LicensingServices();
            var reader = new AntispamConfigurationProvider(1, new Version(1, 0), new LicensingProvider(licensing.Monitor, licensing.Administration,
                new LicensingLogger(new EmptyComponentLogger<LicensingEventType>(), resourceProvider), resourceProvider));
            // Loading subscribes the reader to the subsets behind its EmailExclusionList property,
            // before WhenUpdated subscribes below, so the reader is told of a refresh first.
            new PersistenceManager(TypeManager, TypeManager, _configManager, _notifier, reader, new[] { "EmailExclusionList" }).Load();

            // In ordinal order "a.smith" comes before "anna" because '.' sorts before 'n'; bob is
            // absent because the group holds only anna.
            Assert.Equal(new[] { "a.smith@corp.example", "anna@corp.example", "ceo@corp.example" }, WhitelistedOf(reader));

            // The group gains a member in the directory: the next refresh tells the reader.
            var refreshed = WhenUpdated<IGroupExpandedAntispamUserScanExclusions>();
            // The fake reads the dictionary on every call, so the next timed refresh sees bob
            // without anything being saved.
            _groupMembers[sales] = new[] { anna, bob };
            Assert.True(refreshed.WaitOne(Wait));
            Assert.Equal(new[] { "a.smith@corp.example", "anna@corp.example", "bob@corp.example", "ceo@corp.example" }, WhitelistedOf(reader));
        }

        [Fact]
        public void SavedAntivirusExclusionsAreExpandedAgainAndRaisedToTheSettings()
        {
            // dave is in no group; he is added as a user item, so both of his addresses must
            // appear.
            Guid admins = Guid.NewGuid(), carol = Guid.NewGuid(), dave = Guid.NewGuid();
            _groupMembers[admins] = new[] { carol };
            _memberAddresses[carol] = new[] { "carol@corp.example" };
            _memberAddresses[dave] = new[] { "dave@corp.example", "d.jones@corp.example" };

            // The exclusions holder persisted as the antivirus feature container persists it.
            var holder = new PersistedValueHolder<IAntivirusExclusionSettings3>(TypeManager.CreateObject<IAntivirusExclusionSettings3>());
            // Binds holder.Value to the stored IAntivirusExclusionSettings3 subset, so saving that
            // subset later changes what the provider expands.
            var holderPersistence = new PersistenceManager(TypeManager, TypeManager, _configManager, _notifier);
            holderPersistence.Initialize(holder).AddPersistedProperty(() => holder.Value);
            holderPersistence.Build();
            // A one-day interval keeps the timer out of the test, so the only refresh it can
            // observe is the one the save below causes.
            _explicitStorages.Storages.Add(new GroupExpandedAntivirusUserScanExclusionsSubsetProvider(CreateArguments(holder, new EmptyComponentLogger<ConfigurationEventType>(),
                                                                                                             TimeSpan.FromDays(1))));
            var settings = new TransportAntivirusSettings();
            new PersistenceManager(TypeManager, TypeManager, _configManager, _notifier, settings, new[] { "ExcludedEmailAddressesSettings" }).Load();
            // The holder started with a newly created, empty exclusion list, so the expansion has
            // nothing to give yet.
            Assert.Empty(settings.ExcludedEmailAddressesSettings.List);

            // A user picked from the directory stands for all his addresses, a typed address for itself.
            var refreshed = WhenUpdated<IGroupExpandedAntivirusUserScanExclusions>();
            var exclusions = _configManager.Load<IAntivirusExclusionSettings3>();
            exclusions.ExcludedEmailAddresses.Enabled = true;
            exclusions.ExcludedEmailAddresses.List.Add(CreateItem(admins, isContainer: true));
            exclusions.ExcludedEmailAddresses.List.Add(CreateItem(dave));
            exclusions.ExcludedEmailAddresses.List.Add(CreateItem(rawValue: "*@partner.example"));
            // The save updates the bound holder, which makes the provider expand again and raise
            // the update event the test waits on.
            _configManager.Save(exclusions);

            Assert.True(refreshed.WaitOne(Wait));
            Assert.True(settings.ExcludedEmailAddressesSettings.Enabled);
            // '*' sorts before letters, and "d.jones" sorts before "dave" because '.' precedes
            // 'a'. carol comes from the admins group, dave's two addresses come from his user
            // item, and the wildcard address stays as typed.
            Assert.Equal(new[] { "*@partner.example", "carol@corp.example", "d.jones@corp.example", "dave@corp.example" },
                         settings.ExcludedEmailAddressesSettings.List.Select(item => item.Email).OrderBy(email => email, StringComparer.Ordinal));
        }

        [Fact]
        public void WithNoDirectoryAGroupHasNoMembersAndTheFailureIsLogged()
        {
            var logger = new RecordingLogger();
            var exclusions = TypeManager.CreateObject<IAntivirusExclusionSettings3>();
            exclusions.ExcludedEmailAddresses.Enabled = true;
            exclusions.ExcludedEmailAddresses.List.Add(CreateItem(Guid.NewGuid(), isContainer: true));
            exclusions.ExcludedEmailAddresses.List.Add(CreateItem(rawValue: "ceo@corp.example"));
            // Unlike the other tests, this one uses the real directory providers with the
            // recording logger, so the group lookup goes to a directory that is not there.
            var arguments = new GroupExpandedUserScanExclusionsProviderArguments<IAntivirusExclusionSettings3>(TypeManager, _notifier,
                new ActiveDirectoryGroupMembersProvider(logger), new ActiveDirectoryMemberEmailsProvider(logger),
                new PersistedValueHolder<IAntivirusExclusionSettings3>(exclusions), CreateDelayedJobExecuter(), logger, TimeSpan.FromDays(1));
            _explicitStorages.Storages.Add(new GroupExpandedAntivirusUserScanExclusionsSubsetProvider(arguments));

            // Loaded straight from the configuration manager, with no settings reader in between.
            var expanded = _configManager.Load<IGroupExpandedAntivirusUserScanExclusions>();

            // The group contributes nothing while the typed address survives, so a failed lookup
            // drops only the group's own entry.
            Assert.Equal(new[] { "ceo@corp.example" }, expanded.List.Select(item => item.Email));
            // A Warning entry can only come through the severity overload of
            // RecordingLogger.Write, because the other overload records Error.
            Assert.Contains(logger.Entries, entry => entry.Key == EventSeverity.Warning);
        }

        /// <summary>
        /// Wires the dictionary-backed directory fakes, a new delayed executer, and the shared
        /// notifier and type manager into the provider arguments; the third test builds its own
        /// arguments to use the real directory providers.
        /// </summary>
        private GroupExpandedUserScanExclusionsProviderArguments<TSubset> CreateArguments<TSubset>(PersistedValueHolder<TSubset> holder,
            IComponentLogger<ConfigurationEventType> logger, TimeSpan refreshInterval)
            where TSubset : class
        {
            return new GroupExpandedUserScanExclusionsProviderArguments<TSubset>(TypeManager, _notifier,
                new DirectoryGroupMembers(_groupMembers), new DirectoryMemberEmails(_memberAddresses), holder, CreateDelayedJobExecuter(),
                logger, refreshInterval);
        }

        private static DelayedJobExecuter CreateDelayedJobExecuter()
        {
            return new DelayedJobExecuter(new ThreadPooledJobExecuter());
        }

        /// <summary>
        /// The defaults leave ItemGuid as Guid.Empty and IsContainer false, so a typed address
        /// passes only rawValue and a user passes only a Guid.
        /// </summary>
        private static IScanExcludedItem CreateItem(Guid objectGuid = default(Guid), bool isContainer = false, string rawValue = "")
        {
            var item = TypeManager.CreateObject<IScanExcludedItem>();
            item.ItemGuid = objectGuid;
            item.IsContainer = isContainer;
            item.RawExclusionValue = rawValue;
            return item;
        }

        /// <summary>
        /// Set once the subset's readers have been told it was updated (they are told in the
        /// order they subscribed, so after those subscribed before).
        /// </summary>
        private ManualResetEvent WhenUpdated<TSubset>()
        {
            // Created unsignalled and never reset, so it stays set once the first update has
            // arrived.
            var updated = new ManualResetEvent(false);
            // Callers subscribe before making the change that causes the update, so an update that
            // arrives quickly is not missed.
            _notifier.SubscribeToSubsetUpdatedEvent(typeof(TSubset), () => updated.Set());
            return updated;
        }

        private static IEnumerable<string> WhitelistedOf(AntispamConfigurationProvider reader)
        {
            // outsider is in no exclusion list and would show up only if some mask matched too
            // broadly; the ordinal sort makes the result independent of mask order.
            var candidates = new[] { "anna@corp.example", "a.smith@corp.example", "bob@corp.example", "ceo@corp.example", "outsider@corp.example" };
            return candidates.Where(address => reader.RecipientAddressWhiteListRegexps.Any(mask => mask.IsMatch(address)))
                             .OrderBy(address => address, StringComparer.Ordinal);
        }

        private sealed class DirectoryGroupMembers : ActiveDirectoryGroupMembersProvider
        {
            private readonly ConcurrentDictionary<Guid, Guid[]> _groupMembers;

            public DirectoryGroupMembers(ConcurrentDictionary<Guid, Guid[]> groupMembers)
                : base(new EmptyComponentLogger<ConfigurationEventType>())
            {
                _groupMembers = groupMembers;
            }

            /// <summary>
            /// The ConcurrentDictionary indexer throws KeyNotFoundException for a group that was
            /// never given members.
            /// </summary>
            public override IEnumerable<Guid> GetGroupMembers(Guid groupGuid)
            {
                return _groupMembers[groupGuid];
            }
        }

        private sealed class DirectoryMemberEmails : ActiveDirectoryMemberEmailsProvider
        {
            private readonly ConcurrentDictionary<Guid, string[]> _memberAddresses;

            public DirectoryMemberEmails(ConcurrentDictionary<Guid, string[]> memberAddresses)
                : base(new EmptyComponentLogger<ConfigurationEventType>())
            {
                _memberAddresses = memberAddresses;
            }

            /// <summary>
            /// createItem comes from the caller and yields a fresh item per address; ToArray builds
            /// every item during this call rather than on each enumeration.
            /// </summary>
            public override IEnumerable<IExpandedScanExcludedItem> GetMemberEmails(Guid memberGuid, Func<IExpandedScanExcludedItem> createItem)
            {
                return _memberAddresses[memberGuid].Select(address =>
                {
                    IExpandedScanExcludedItem item = createItem();
                    item.Email = address;
                    return item;
                }).ToArray();
            }
        }

        private sealed class RecordingLogger : IComponentLogger<ConfigurationEventType>
        {
            public readonly ConcurrentQueue<KeyValuePair<EventSeverity, string>> Entries = new ConcurrentQueue<KeyValuePair<EventSeverity, string>>();

            public void Write(string eventMessage, ConfigurationEventType eventType)
            {
                // This overload carries no severity, so it records every message as Error.
                Entries.Enqueue(new KeyValuePair<EventSeverity, string>(EventSeverity.Error, eventMessage));
            }

            public void Write(EventSeverity severity, string eventMessage)
            {
                Entries.Enqueue(new KeyValuePair<EventSeverity, string>(severity, eventMessage));
            }
        }
    }
}
