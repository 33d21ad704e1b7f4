/*
 * Holds generic notification targets: the event log, administrator email, and a free-form string
 * of additional addresses with its own switch. Each setter stores the value, invokes SubsetAction
 * when one is attached, and validates by property name.
 */
namespace Enterprise.Configuration.Subsets.Notifications {
	using System;
	using Enterprise.Configuration;
	using Enterprise.Configuration.Persistence;
	
	[PersistenceGeneratedAttribute()]
	public class NotificationSubset : INotificationSubset {
		
		private System.Action SubsetAction;
		
		private bool reportToEventLog;
		
		private bool sendEmailToAdministrator;
		
		private bool sendEmailToAdditionalAddresses;
		
		private string additionalAddresses;
		
		public NotificationSubset() {
		}
		
		/// <summary>
		/// Only this switch carries a true default. The other two flags have no attribute and start
		/// false, as this field also does under the empty constructor.
		/// </summary>
		[DefaultPropertyValueAttribute(Values = new object[] {
			true})]
		public virtual bool ReportToEventLog {
			get {
				return this.reportToEventLog;
			}
			set {
				this.reportToEventLog = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				// CodeGenerationHelpers resolves through the enclosing Enterprise.Configuration
				// namespace, so this shortened name depends on the file staying under that
				// namespace.
				CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ReportToEventLog");
			}
		}
		
		public virtual bool SendEmailToAdministrator {
			get {
				return this.sendEmailToAdministrator;
			}
			set {
				this.sendEmailToAdministrator = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SendEmailToAdministrator");
			}
		}
		
		public virtual bool SendEmailToAdditionalAddresses {
			get {
				return this.sendEmailToAdditionalAddresses;
			}
			set {
				this.sendEmailToAdditionalAddresses = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SendEmailToAdditionalAddresses");
			}
		}
		
		/// <summary>
		/// No validator checks the format of this string or ties it to
		/// SendEmailToAdditionalAddresses.
		/// </summary>
		public virtual string AdditionalAddresses {
			get {
				return this.additionalAddresses;
			}
			set {
				this.additionalAddresses = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "AdditionalAddresses");
			}
		}
	}
}
