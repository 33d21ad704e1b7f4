#pragma warning disable 1591

namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// The UpdateSourceSettings class is part of the StoredSubsetTypes configuration template.
    /// <para/>Defines settings relavant for detecting the source of the
    /// <para/>  updates.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class UpdateSourceSettings : global::Enterprise.Configuration.Subsets.Updates.IUpdateSourceSettings
    {
        
        private System.Action SubsetAction;
        
        /// <summary>
        /// UpdateSource decides whether UserSpecifiedSource is checked at all.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Updates.UpdateSourceUsagePolicy _updateSource;
        
        private string _userSpecifiedSource;
        
        /// <summary>
        /// UpdateSourceSettings constructor
        /// </summary>
        public UpdateSourceSettings()
        {
        }
        
        /// <summary>
        /// <para/>Defines where the updates come form.
        /// </summary>
        public virtual global::Enterprise.Configuration.Subsets.Updates.UpdateSourceUsagePolicy UpdateSource
        {
            get
            {
                return _updateSource;
            }
            set
            {
                // Setting this to UserSpecifiedSource makes the regex rule on UserSpecifiedSource
                // apply. With any other value, that rule is not applied.
                this._updateSource = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UpdateSource");
            }
        }
        
        /// <summary>
        /// <para/>A modifuable source of updates used if the update source
        /// settings
        /// <para/>  have the UserSpecifiedSource value set.
        /// </summary>
        [global::Enterprise.Configuration.Subsets.Validation.MustMatchRegexIfOtherPropertyMatchesAttribute(RegularExpression="^((https?|ftp)://)|\\\\\\\\\\w*|([a-zA-Z]:(\\\\|/))", OtherPropertyName="UpdateSource", OtherPropertyValue=global::Enterprise.Configuration.Subsets.Updates.UpdateSourceUsagePolicy.UserSpecified, MessageTemplateResourceId="Update_SourceIncorrect", Negated=false, Ruleset="")]
        public virtual string UserSpecifiedSource
        {
            get
            {
                return _userSpecifiedSource;
            }
            set
            {
                this._userSpecifiedSource = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UserSpecifiedSource");
            }
        }
    }
}
#pragma warning restore 1591
