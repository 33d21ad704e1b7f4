/*
 * Holds the settings for system-level notifications: whether to report update problems and license
 * problems, and where to report them, through the event log, administrator email or additional
 * addresses. It repeats NotificationSubset's four delivery members as fields of its own rather
 * than inheriting them. Every setter stores the value, invokes SubsetAction when one is attached,
 * and then validates by property name.
 */
namespace Enterprise.Configuration.Subsets.Notifications {
	using System;
	using Enterprise.Configuration;
	using Enterprise.Configuration.Persistence;
	
	[PersistenceGeneratedAttribute()]
	public class SystemNotificationSubset : ISystemNotificationSubset {
		
		/// <summary>
		/// Not assigned by this class. While it stays null, a change is stored and validated with
		/// no notification.
		/// </summary>
		private System.Action SubsetAction;
		
		private bool notifyAboutUpdateIssues;
		
		private bool notifyAboutLicenseIssues;
		
		private bool reportToEventLog;
		
		private bool sendEmailToAdministrator;
		
		private bool sendEmailToAdditionalAddresses;
		
		private string additionalAddresses;
		
		public SystemNotificationSubset() {
		}
		
		/// <summary>
		/// True appears only in the attribute, and the empty constructor leaves the field false.
		/// The same holds for NotifyAboutLicenseIssues and ReportToEventLog.
		/// </summary>
		[DefaultPropertyValueAttribute(Values = new object[] {
			true})]
		public virtual bool NotifyAboutUpdateIssues {
			get {
				return this.notifyAboutUpdateIssues;
			}
			set {
				this.notifyAboutUpdateIssues = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				// The property name is a string literal, so renaming the property leaves it stale.
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "NotifyAboutUpdateIssues");
			}
		}
		
		[DefaultPropertyValueAttribute(Values = new object[] {
			true})]
		public virtual bool NotifyAboutLicenseIssues {
			get {
				return this.notifyAboutLicenseIssues;
			}
			set {
				this.notifyAboutLicenseIssues = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "NotifyAboutLicenseIssues");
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
		
		/// <summary>
		/// Without a default attribute, this flag and SendEmailToAdditionalAddresses start false.
		/// </summary>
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
		/// Any string, including null, is stored, and no attribute here constrains it.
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
