/*
 * Holds the notification switches for one kind of email-protection event: whether to mail the
 * sender, the recipients and the administrator, whether to log to the event log, and an extra
 * address string with its own switch. Every setter follows the same three steps: it stores the
 * field, invokes SubsetAction if one is attached, and then calls ValidateProperty with the
 * property name. NotificationListSubset keeps three instances of this class, one for each object
 * category.
 */
namespace Configuration.SecurityForExchange.Notifications {
	using System;
	using Enterprise.Configuration;
	using Enterprise.Configuration.Persistence;
	
	[PersistenceGeneratedAttribute()]
	public class EmailProtectionNotificationSubset : IEmailProtectionNotificationSubset {
		
		/// <summary>
		/// Change callback. This class never assigns it, so while it is null a setter only stores
		/// and validates.
		/// </summary>
		private System.Action SubsetAction;
		
		private bool sendEmailToSender;
		
		private bool sendEmailToRecipients;
		
		private bool reportToEventLog;
		
		private bool sendEmailToAdministrator;
		
		private bool sendEmailToAdditionalAddresses;
		
		private string additionalAddresses;
		
		public EmailProtectionNotificationSubset() {
		}
		
		/// <summary>
		/// The true default exists only in the attribute. The empty constructor leaves the field
		/// false, so a new instance reads false until the value is set or something applies the
		/// attribute defaults.
		/// </summary>
		[DefaultPropertyValueAttribute(Values = new object[] {
			true})]
		public virtual bool SendEmailToSender {
			get {
				return this.sendEmailToSender;
			}
			set {
				this.sendEmailToSender = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SendEmailToSender");
			}
		}
		
		[DefaultPropertyValueAttribute(Values = new object[] {
			true})]
		public virtual bool SendEmailToRecipients {
			get {
				return this.sendEmailToRecipients;
			}
			set {
				this.sendEmailToRecipients = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SendEmailToRecipients");
			}
		}
		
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
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ReportToEventLog");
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
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SendEmailToAdministrator");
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
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "SendEmailToAdditionalAddresses");
			}
		}
		
		/// <summary>
		/// No attribute ties this string to SendEmailToAdditionalAddresses, so the flag can be on
		/// while the addresses are null or empty.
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
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "AdditionalAddresses");
			}
		}
	}
}
