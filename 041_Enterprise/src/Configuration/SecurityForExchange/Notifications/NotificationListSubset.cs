/*
 * Groups the notification settings into four child subsets: three
 * EmailProtectionNotificationSubset instances for infected, corrupted and protected objects, and
 * one system notification subset. Each child can be reached through two properties, an explicit
 * INotificationListSubset member typed by interface and a public virtual member typed by class,
 * and both members of a pair read and write the same field. A setter checks the value against the
 * concrete class and stores it after a cast. When SubsetAction is attached, the setter passes the
 * new child and that action to SetActionOnModify before invoking the action itself. In both paths,
 * validation by property name comes last.
 */
namespace Configuration.SecurityForExchange.Notifications {
	using System;
	using Enterprise.Configuration;
	using Enterprise.Configuration.CodeGenerationHelpers;
	using Enterprise.Configuration.Persistence;
	using Enterprise.Configuration.Storage;
	using Enterprise.Configuration.Subsets.Notifications;
	
	[ClusterStoredAttribute()]
	[PersistenceGeneratedAttribute()]
	public class NotificationListSubset : INotificationListSubset {
		/// <summary>
		/// Change callback that is passed down to children. Each child stored while this is
		/// non-null is handed this same action. The class never assigns it itself.
		/// </summary>
		private System.Action SubsetAction;
		/// <summary>
		/// Starts null. Nothing here creates children, so reads return null until a setter runs.
		/// </summary>
		private EmailProtectionNotificationSubset infectedObjectNotification;
		
		private EmailProtectionNotificationSubset corruptedObjectNotification;
		
		private EmailProtectionNotificationSubset protectedObjectNotification;
		
		private SystemNotificationSubset systemNotification;
		
		public NotificationListSubset() {
		}
		
		/// <summary>
		/// Interface path into the same field as the public property below. Callers through
		/// INotificationListSubset never reach the virtual property or any override of it, so the
		/// two setters must be kept identical.
		/// </summary>
		IEmailProtectionNotificationSubset INotificationListSubset.InfectedObjectNotificationSubset {
			get {
				return this.infectedObjectNotification;
			}
			set {
				// Interface callers may pass any IEmailProtectionNotificationSubset, but the cast
				// on the next line requires EmailProtectionNotificationSubset. A null value
				// survives the cast itself and clears the field.
				CodeGenerationHelper.CheckValue(value, typeof(EmailProtectionNotificationSubset));
				this.infectedObjectNotification = ((EmailProtectionNotificationSubset)(value));
				// The child is linked and the action fired only when an action is attached. A
				// child stored while SubsetAction is null is not linked by this setter.
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.infectedObjectNotification, this.SubsetAction);
					this.SubsetAction();
				}
				// The property name is a string literal, so renaming the property does not update
				// it.
				CodeGenerationHelper.ValidateProperty(this, "InfectedObjectNotificationSubset");
			}
		}
		
		public virtual EmailProtectionNotificationSubset InfectedObjectNotificationSubset {
			get {
				return this.infectedObjectNotification;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(EmailProtectionNotificationSubset));
				this.infectedObjectNotification = ((EmailProtectionNotificationSubset)(value));
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.infectedObjectNotification, this.SubsetAction);
					this.SubsetAction();
				}
				CodeGenerationHelper.ValidateProperty(this, "InfectedObjectNotificationSubset");
			}
		}
		
		IEmailProtectionNotificationSubset INotificationListSubset.CorruptedObjectNotificationSubset {
			get {
				return this.corruptedObjectNotification;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(EmailProtectionNotificationSubset));
				this.corruptedObjectNotification = ((EmailProtectionNotificationSubset)(value));
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.corruptedObjectNotification, this.SubsetAction);
					this.SubsetAction();
				}
				CodeGenerationHelper.ValidateProperty(this, "CorruptedObjectNotificationSubset");
			}
		}
		
		public virtual EmailProtectionNotificationSubset CorruptedObjectNotificationSubset {
			get {
				return this.corruptedObjectNotification;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(EmailProtectionNotificationSubset));
				this.corruptedObjectNotification = ((EmailProtectionNotificationSubset)(value));
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.corruptedObjectNotification, this.SubsetAction);
					this.SubsetAction();
				}
				CodeGenerationHelper.ValidateProperty(this, "CorruptedObjectNotificationSubset");
			}
		}
		
		IEmailProtectionNotificationSubset INotificationListSubset.ProtectedObjectNotificationSubset {
			get {
				return this.protectedObjectNotification;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(EmailProtectionNotificationSubset));
				this.protectedObjectNotification = ((EmailProtectionNotificationSubset)(value));
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.protectedObjectNotification, this.SubsetAction);
					this.SubsetAction();
				}
				CodeGenerationHelper.ValidateProperty(this, "ProtectedObjectNotificationSubset");
			}
		}
		
		public virtual EmailProtectionNotificationSubset ProtectedObjectNotificationSubset {
			get {
				return this.protectedObjectNotification;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(EmailProtectionNotificationSubset));
				this.protectedObjectNotification = ((EmailProtectionNotificationSubset)(value));
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.protectedObjectNotification, this.SubsetAction);
					this.SubsetAction();
				}
				CodeGenerationHelper.ValidateProperty(this, "ProtectedObjectNotificationSubset");
			}
		}
		
		/// <summary>
		/// Same steps for the system child, except that the check and cast target
		/// SystemNotificationSubset.
		/// </summary>
		Enterprise.Configuration.Subsets.Notifications.ISystemNotificationSubset INotificationListSubset.SystemNotificationSubset {
			get {
				return this.systemNotification;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(SystemNotificationSubset));
				this.systemNotification = ((SystemNotificationSubset)(value));
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.systemNotification, this.SubsetAction);
					this.SubsetAction();
				}
				CodeGenerationHelper.ValidateProperty(this, "SystemNotificationSubset");
			}
		}
		
		public virtual SystemNotificationSubset SystemNotificationSubset {
			get {
				return this.systemNotification;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(SystemNotificationSubset));
				this.systemNotification = ((SystemNotificationSubset)(value));
				if ((this.SubsetAction != null)) {
					CodeGenerationHelper.SetActionOnModify(this.systemNotification, this.SubsetAction);
					this.SubsetAction();
				}
				CodeGenerationHelper.ValidateProperty(this, "SystemNotificationSubset");
			}
		}
	}
}
