/*
 * Adapts one antispam action, picked out of an action-settings object by a property expression,
 * into bindable properties for a rule row. The expression is compiled once into a getter, and its
 * property is also read for a LocalizationIdAttribute that gives the row's display name. Every
 * property runs the getter against the current Model, so Model must be set before any property is
 * read. Assigning a new Model moves all of them to that object. Choosing Delete saves and then
 * clears the subject-prefix and confidence-header flags, and any other action restores the saved
 * values.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Reflection;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Protection.Model
{
    public class AntispamRuleAdapter : ViewModelBase
    {
        #region Class constants and attributes

        private readonly Func<IAntispamActionSettings, 
            IAntispamAction> _antispamActionGetter;

        private IAntispamActionSettings _actionSettings;

        #endregion

        #region Constructors and destructor

        public AntispamRuleAdapter(
            Expression<Func<IAntispamActionSettings, IAntispamAction>> propertyExpression,
            IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(propertyExpression, resourceProvider);

            _antispamActionGetter = propertyExpression.Compile();
            PropertyInfo propertyInfo = propertyExpression.GetPropertyInfo();

            // The selected property must carry LocalizationIdAttribute; if it has none, the cast
            // yields null and reading ResourceName throws NullReferenceException.
            var localizationIdAttribute = (LocalizationIdAttribute)propertyInfo.GetCustomAttribute(typeof(LocalizationIdAttribute));
            RuleLocalizedName = resourceProvider.GetString(localizationIdAttribute.ResourceName);

            // Both wrappers read and write through AntispamAction on every access, so they act on
            // whichever Model is current rather than the one set at construction.
            AddSubjectPrefix = new RollbackingViewModelField<bool>(() => AntispamAction.AddSubjectPrefix, value => AntispamAction.AddSubjectPrefix = value, this, () => AddSubjectPrefix);
            AddSpamConfidenceLevelHeader = new RollbackingViewModelField<bool>(() => AntispamAction.AddSpamConfidenceLevelHeader, value => AntispamAction.AddSpamConfidenceLevelHeader = value, this, () => AddSpamConfidenceLevelHeader);
        }

        #endregion

        #region Public properties

        public string RuleLocalizedName { get; private set; }

        public AntispamFilterAction Action
        {
            get
            {
                return AntispamAction.Action;
            }
            set
            {
                // Returning early keeps a repeated Delete from saving the already cleared false
                // values over the saved state.
                if (AntispamAction.Action == value)
                {
                    return;
                }

                AntispamAction.Action = value;

                // The values are saved before they are cleared so they can be brought back.
                // Example: prefix is true, Delete saves true and sets false, and picking another
                // action then rolls back to true.
                if (value == AntispamFilterAction.Delete)
                {
                    AddSubjectPrefix.SaveValue();
                    AddSpamConfidenceLevelHeader.SaveValue();

                    // Add subject prefix checkbox and its edit field
                    // is grayed out when Delete action is choosen
                    // (the antispam actions hold no Move To Quarantine).
                    AddSubjectPrefix.Value = false;
                    AddSpamConfidenceLevelHeader.Value = false;
                }
                else
                {
                    AddSubjectPrefix.RollbackValue();
                    AddSpamConfidenceLevelHeader.RollbackValue();
                }

                // Both enabled flags are derived from Action, so they are announced after every
                // real change; with an unchanged value the early return skips this.
                InvokePropertyChanged(() => AddSpamConfidenceLevelHeaderEnabled);
                InvokePropertyChanged(() => AddSubjectPrefixEnabled);
            }
        }

        public bool AddSpamConfidenceLevelHeaderEnabled 
        { 
            get { return Action != AntispamFilterAction.Delete; } 
        }

        public bool AddSubjectPrefixEnabled 
        { 
            get { return Action != AntispamFilterAction.Delete; } 
        }

        public RollbackingViewModelField<bool> AddSubjectPrefix { get; private set; }
        public RollbackingViewModelField<bool> AddSpamConfidenceLevelHeader { get; private set; }

        /// <summary>
        /// SubjectPrefix and BackupMessage pass straight through to the action and raise no change
        /// notification.
        /// </summary>
        public string SubjectPrefix
        {
            get
            {
                return AntispamAction.SubjectPrefix;
            }
            set
            {
                AntispamAction.SubjectPrefix = value;
            }
        }

        public bool BackupMessage
        {
            get
            {
                return AntispamAction.BackupMessage;
            }
            set
            {
                AntispamAction.BackupMessage = value;
            }
        }

        public IAntispamActionSettings Model
        {
            get
            {
                return _actionSettings;
            }
            set
            {
                _actionSettings = value;
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Runs the compiled getter on every access; with Model unset it is called with null.
        /// </summary>
        private IAntispamAction AntispamAction
        {
            get
            {
                return _antispamActionGetter(_actionSettings);
            }
        }

        #endregion
    }
}
