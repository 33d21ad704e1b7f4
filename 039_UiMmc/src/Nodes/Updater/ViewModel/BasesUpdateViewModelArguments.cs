/*
 * Bundles the services and options that a bases update view model needs into one constructor
 * argument. The constructor rejects null services and copies each value into a property with a
 * private setter, so an instance does not change after construction.
 */
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.Editing;
using Enterprise.Configuration.Validation;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Enterprise.Ui.Mmc.Presentation.TaskManaging;

namespace Ui.Mmc.Nodes.Updater.ViewModel
{
    public sealed class BasesUpdateViewModelArguments
    {
        public BasesUpdateViewModelArguments(IUserFolderRequester userFolderRequester, IDelayedJobExecuter delayedExecuter,
                                             System.TimeSpan updateRequestedStateDuration,
                                             IObjectModifier objectModifier, IValidator validator, 
                                             IXmlSerializerProvider xmlSerializerProvider, IAsyncRemoteTaskOperator updateOperator,
                                             ICurrentTimeProvider currentTimeProvider, IResourceProvider resourceProvider, bool convertScheduleTimeToLocalConsoleTime)
        {
            // Nine values are checked: the eight service references plus updateOperator's Run
            // member. The TimeSpan and the bool are value types and are not checked, so a zero or
            // negative duration is accepted as given.
            AdvancedGuard.CheckValuesNotNull(Values.Create(userFolderRequester, delayedExecuter, 
                                                    objectModifier, validator,
                                                     xmlSerializerProvider, updateOperator, updateOperator.Run, currentTimeProvider, resourceProvider));
            UserFolderRequester = userFolderRequester;
            DelayedExecuter = delayedExecuter;
            UpdateRequestedStateDuration = updateRequestedStateDuration;
            ObjectModifier = objectModifier;
            Validator = validator;
            XmlSerializerProvider = xmlSerializerProvider;
            UpdateOperator = updateOperator;
            CurrentTimeProvider = currentTimeProvider;
            ResourceProvider = resourceProvider;
            ConvertScheduleTimeToLocalConsoleTime = convertScheduleTimeToLocalConsoleTime;
        }

        public IUserFolderRequester UserFolderRequester { get; private set; }

        public IDelayedJobExecuter DelayedExecuter { get; private set; }

        /// <summary>
        /// Stored exactly as passed, with no range check.
        /// </summary>
        public System.TimeSpan UpdateRequestedStateDuration { get; private set; }

        public IObjectModifier ObjectModifier { get; private set; }

        public IValidator Validator { get; private set; }

        public IXmlSerializerProvider XmlSerializerProvider { get; private set; }

        public IAsyncRemoteTaskOperator UpdateOperator { get; private set; }

        public ICurrentTimeProvider CurrentTimeProvider { get; private set; }

        public IResourceProvider ResourceProvider { get; private set; }

        /// <summary>
        /// Only carried through here; nothing in this class converts times.
        /// </summary>
        public bool ConvertScheduleTimeToLocalConsoleTime { get; private set; }
    }
}
