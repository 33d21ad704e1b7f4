/*
 * Records the result of the last anti-spam update: an issue date, the date of the last update, a
 * nullable result code, a free-text description and a LastUpdateState. Each setter stores the
 * value, invokes SubsetAction if one is attached and then validates by property name. Validation
 * therefore always runs after the new value is already stored.
 */
namespace Configuration.SecurityForExchange.Updates {
	using System;
	using Enterprise.Configuration;
	using Enterprise.Configuration.Persistence;
	using Enterprise.Configuration.Storage;
	using Enterprise.Configuration.Subsets.Updates;
	
	[PersistenceGeneratedAttribute()]
	[FileStoredAttribute()]
	public class AntispamUpdateStatusSubset : IAntispamUpdateStatusSubset {
		
		/// <summary>
		/// Not assigned anywhere in this class. When it is null, changes are stored and validated
		/// without notification.
		/// </summary>
		private System.Action SubsetAction;
		
		/// <summary>
		/// Null means no value has been recorded. The empty constructor leaves all three nullable
		/// fields null.
		/// </summary>
		private System.Nullable<System.DateTime> issueDate;
		
		private System.Nullable<System.DateTime> dateOfLastUpdate;
		
		private System.Nullable<Enterprise.Configuration.Subsets.Updates.ResultCode> resultCode;
		
		private string statusDescription;
		
		/// <summary>
		/// The empty constructor leaves this at the enum's zero value. The NoUpdatePerformed
		/// default on the property applies only where the attribute is read.
		/// </summary>
		private LastUpdateState status;
		
		public AntispamUpdateStatusSubset() {
		}
		
		public virtual System.Nullable<System.DateTime> IssueDate {
			get {
				return this.issueDate;
			}
			set {
				this.issueDate = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "IssueDate");
			}
		}
		
		public virtual System.Nullable<System.DateTime> DateOfLastUpdate {
			get {
				return this.dateOfLastUpdate;
			}
			set {
				this.dateOfLastUpdate = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "DateOfLastUpdate");
			}
		}
		
		/// <summary>
		/// There is no default attribute here, so a fresh instance reports a null code rather than
		/// any member of ResultCode.
		/// </summary>
		public virtual System.Nullable<Enterprise.Configuration.Subsets.Updates.ResultCode> ResultCode {
			get {
				return this.resultCode;
			}
			set {
				this.resultCode = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ResultCode");
			}
		}
		
		public virtual string StatusDescription {
			get {
				return this.statusDescription;
			}
			set {
				this.statusDescription = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "StatusDescription");
			}
		}
		
		/// <summary>
		/// Defaults to NoUpdatePerformed, so a fresh status is not reported as current until an update
		/// sets it.
		/// </summary>
		[DefaultPropertyValueAttribute(Values = new object[] {
			(LastUpdateState.NoUpdatePerformed)})]
		public virtual LastUpdateState Status {
			get {
				return this.status;
			}
			set {
				this.status = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Status");
			}
		}
	}
}
