/*
 * Holds update status details: issue and last-update dates, a result code, a description and a
 * state. Each setter stores the field, invokes SubsetAction when it is set, then calls
 * ValidateProperty with the property name. The members are those of AntivirusUpdateStatusSubset
 * minus NumberOfRecords, and this class carries no storage attribute.
 */
namespace Enterprise.Configuration.Subsets.Updates {
    #pragma warning disable 1591
    
    
    /// <summary>
    ///  Update status details.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class UpdateStatus : IUpdateStatus {
        
        /// <summary>
        /// Change callback; when it is null, setters only store and validate. No member here
        /// assigns it.
        /// </summary>
        private global::System.Action SubsetAction;
        
        /// <summary>
        /// Null means no date is stored. Neither date is checked against the other, so they can be
        /// set alone or in any order.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> issueDate;
        
        private global::System.Nullable<global::System.DateTime> dateOfLastUpdate;
        
        /// <summary>
        /// Nullable, so ResultCode may stay null while Status holds a state.
        /// </summary>
        private global::System.Nullable<global::Enterprise.Configuration.Subsets.Updates.ResultCode> resultCode;
        
        private string statusDescription;
        
        /// <summary>
        /// The Status attribute declares NoUpdatePerformed as the default, yet the constructor
        /// leaves this field at the enum's zero value.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Updates.LastUpdateState status;
        
        /// <summary>
        ///  Update status details.
        /// </summary>
        public UpdateStatus() {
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
                // Runs before ValidateProperty, so observers see every assignment, including
                // values that validation may then reject; if ValidateProperty throws, the new
                // value stays stored.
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
                // No attribute constrains the description; null and empty strings are stored
                // unchanged.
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
