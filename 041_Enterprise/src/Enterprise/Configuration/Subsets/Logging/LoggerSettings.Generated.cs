/*
 * Holds log-file settings for a cluster-stored subset: when files roll, a per-file and a total
 * size limit in megabytes, a list of component names and an error-message flag. Scalar setters
 * store the value, fire SubsetAction when present, then call ValidateProperty. The component list
 * has one backing ObservableList<string>, seen through an explicit ILoggerSettings
 * ICollection<string> view and a public string array view.
 */
namespace Enterprise.Configuration.Subsets.Logging
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Logging;
    using Enterprise.Configuration.Validation;
    using System.Collections.Generic;

    [PersistenceGenerated]
    [ClusterStored]
    public class LoggerSettings : ILoggerSettings 
    {
        private System.Action SubsetAction;
        
        /// <summary>
        /// The property and the enum share the name RollCondition. C# still resolves
        /// RollCondition.WhenSizeLimitReached to the enum member even though a property of the same
        /// name and type is in scope.
        /// </summary>
        [DefaultPropertyValue(Values = new object[] {RollCondition.WhenSizeLimitReached})]
        public virtual RollCondition RollCondition
        {
            get
            {
                return _RollCondition;
            }
            set
            {
                _RollCondition = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "RollCondition");
            }
        }
        private RollCondition _RollCondition;
        
        /// <summary>
        /// The default 100 equals the upper bound of the declared 1 to 100 range, so a value of 101
        /// lies outside it.
        /// </summary>
        [DefaultPropertyValue(Values = new object[] {100})]
        [IntRangeValidator(LowerBound = 1, UpperBound = 100, Negated = false, Ruleset = "")]
        public virtual int FileSizeLimitInMb
        {
            get
            {
                return _FileSizeLimitInMb;
            }
            set
            {
                _FileSizeLimitInMb = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "FileSizeLimitInMb");
            }
        }
        private int _FileSizeLimitInMb;
        
        /// <summary>
        /// There is no range attribute here. The default 200 is twice the per-file default of 100,
        /// but nothing in this class ties the two values together.
        /// </summary>
        [DefaultPropertyValue(Values = new object[] {200})]
        public virtual int TotalFileSizeLimitInMb
        {
            get
            {
                return _TotalFileSizeLimitInMb;
            }
            set
            {
                _TotalFileSizeLimitInMb = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "TotalFileSizeLimitInMb");
            }
        }
        private int _TotalFileSizeLimitInMb;
        
        ICollection<string> ILoggerSettings.MaximumLoggingEnabledComponents
        {
            get
            {
                return _MaximumLoggingEnabledComponents;
            }
            set
            {
                // Only an ObservableList<string> passes the cast below. A string[] or List<string>
                // supplied through the interface fails it.
                CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.ObservableList<string>));
                _MaximumLoggingEnabledComponents = ((ObservableList<string>)(value));
                if (SubsetAction != null) 
                {
                    // When a callback exists, the new list is registered with it through
                    // SetActionOnModify before the callback reports the replacement.
                    CodeGenerationHelper.SetActionOnModify(_MaximumLoggingEnabledComponents, SubsetAction);
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "MaximumLoggingEnabledComponents");
            }
        }
        private ObservableList<string> _MaximumLoggingEnabledComponents;
        
        public virtual string[] MaximumLoggingEnabledComponents
        {
            get
            {
                return ((string[])(CodeGenerationHelper.ToArray<string>(_MaximumLoggingEnabledComponents)));
            }
            set
            {
                // Array assignments go through ToList with the callback and skip both the direct
                // SubsetAction call and ValidateProperty.
                _MaximumLoggingEnabledComponents = ((ObservableList<string>)(CodeGenerationHelper.ToList<string>(typeof(Enterprise.Configuration.Persistence.ObservableList<string>), value, SubsetAction)));
            }
        }
        
        /// <summary>
        /// There is no default attribute, so SendErrorMessages starts false.
        /// </summary>
        public virtual bool SendErrorMessages
        {
            get
            {
                return _SendErrorMessages;
            }
            set
            {
                _SendErrorMessages = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "SendErrorMessages");
            }
        }
        private bool _SendErrorMessages;
    }
}
