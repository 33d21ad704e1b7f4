/*
 * Records the outcome of the most recent update as a set of independent properties: a record
 * count, issue and last-update dates, a result code, a status text and a state. Every setter takes
 * the same three steps: it stores the field, invokes SubsetAction if one is set, then calls
 * CodeGenerationHelper.ValidateProperty with the property's name, so the callback and the
 * validation both see the new value. The members match UpdateStatus plus NumberOfRecords, and the
 * class carries FileStoredAttribute where UpdateStatus has no storage attribute.
 */
namespace Enterprise.Configuration.Subsets.Updates {
    #pragma warning disable 1591
    
    
    /// <summary>
    ///  Update status details.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    [global::Enterprise.Configuration.Storage.FileStoredAttribute()]
    public class AntivirusUpdateStatusSubset : IAntivirusUpdateStatusSubset {
        
        /// <summary>
        /// Change callback shared by every setter below; when it is null a setter only stores and
        /// validates. No member of this class assigns it.
        /// </summary>
        private global::System.Action SubsetAction;
        
        /// <summary>
        /// Nullable, so a missing count (null, which is what a new instance holds) stays distinct
        /// from a count of 0.
        /// </summary>
        private global::System.Nullable<int> numberOfRecords;
        
        /// <summary>
        /// The issue date and the last-update date are stored independently; nothing here checks
        /// that one precedes the other or that both are set together.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> issueDate;
        
        private global::System.Nullable<global::System.DateTime> dateOfLastUpdate;
        
        /// <summary>
        /// Nullable like the dates, so an instance can carry a Status without any ResultCode.
        /// </summary>
        private global::System.Nullable<global::Enterprise.Configuration.Subsets.Updates.ResultCode> resultCode;
        
        private string statusDescription;
        
        /// <summary>
        /// Not nullable, unlike the fields above. The attribute on Status names NoUpdatePerformed
        /// as the default, but the empty constructor does not assign this field, so a plain new
        /// instance holds the enum's zero value.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Updates.LastUpdateState status;
        
        /// <summary>
        ///  Update status details.
        /// </summary>
        public AntivirusUpdateStatusSubset() {
        }
        
        public virtual global::System.Nullable<int> NumberOfRecords {
            get {
                return this.numberOfRecords;
            }
            set {
                this.numberOfRecords = value;
                // The callback runs before validation, so observers hear of the change even if
                // ValidateProperty then finds the value invalid; if ValidateProperty throws, the
                // field still keeps the new value.
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                // Each setter passes its own property name as a string literal, so renaming a
                // property also means changing this argument.
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "NumberOfRecords");
            }
        }
        
        /// <summary>
        ///  Issue date of update.
        /// </summary>
        public virtual global::System.Nullable<global::System.DateTime> IssueDate {
            get {
                return this.issueDate;
            }
            set {
                this.issueDate = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "IssueDate");
            }
        }
        
        /// <summary>
        ///  Date of last update.
        /// </summary>
        public virtual global::System.Nullable<global::System.DateTime> DateOfLastUpdate {
            get {
                return this.dateOfLastUpdate;
            }
            set {
                this.dateOfLastUpdate = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "DateOfLastUpdate");
            }
        }
        
        /// <summary>
        ///  Result of last update.
        /// </summary>
        public virtual global::System.Nullable<global::Enterprise.Configuration.Subsets.Updates.ResultCode> ResultCode {
            get {
                return this.resultCode;
            }
            set {
                this.resultCode = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ResultCode");
            }
        }
        
        /// <summary>
        ///  Description of last update status.
        /// </summary>
        public virtual string StatusDescription {
            get {
                return this.statusDescription;
            }
            set {
                // No attribute constrains this property; null and empty strings are stored as
                // given.
                this.statusDescription = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "StatusDescription");
            }
        }
        
        /// <summary>
        ///  Updater state.
        /// </summary>
        [global::Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
            Enterprise.Configuration.Subsets.Updates.LastUpdateState.NoUpdatePerformed})]
        public virtual global::Enterprise.Configuration.Subsets.Updates.LastUpdateState Status {
            get {
                return this.status;
            }
            set {
                this.status = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Status");
            }
        }
    }
}
