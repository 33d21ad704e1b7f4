namespace BrandResources.Properties {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BrandResources.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AdminConsole_ConnectionToServerFailedMessage {
            get {
                return ResourceManager.GetString("AdminConsole_ConnectionToServerFailedMessage", resourceCulture);
            }
        }
        
        public static string Antivirus_Notification_RecepientNotificationSubjectTemplate {
            get {
                return ResourceManager.GetString("Antivirus_Notification_RecepientNotificationSubjectTemplate", resourceCulture);
            }
        }
        
        public static string Antivirus_Notification_SenderNotificationSubjectTemplate {
            get {
                return ResourceManager.GetString("Antivirus_Notification_SenderNotificationSubjectTemplate", resourceCulture);
            }
        }
        
        public static string Backup_ObjectSentToAnalysis {
            get {
                return ResourceManager.GetString("Backup_ObjectSentToAnalysis", resourceCulture);
            }
        }
        
        public static string Common_ComErrorMessage0x80070422 {
            get {
                return ResourceManager.GetString("Common_ComErrorMessage0x80070422", resourceCulture);
            }
        }
        
        public static string Common_ProductName {
            get {
                return ResourceManager.GetString("Common_ProductName", resourceCulture);
            }
        }

        public static string Installer_AdministrationGuideShortcut {
            get {
                return ResourceManager.GetString("Installer_AdministrationGuideShortcut", resourceCulture);
            }
        }
        
        public static string Installer_ArpHelpLink {
            get {
                return ResourceManager.GetString("Installer_ArpHelpLink", resourceCulture);
            }
        }
        
        public static string Installer_ArpHelpTelephone {
            get {
                return ResourceManager.GetString("Installer_ArpHelpTelephone", resourceCulture);
            }
        }
        
        public static string Installer_ArpUrlInfoAbout {
            get {
                return ResourceManager.GetString("Installer_ArpUrlInfoAbout", resourceCulture);
            }
        }
        
        public static string Installer_ArpUrlUpdateInfo {
            get {
                return ResourceManager.GetString("Installer_ArpUrlUpdateInfo", resourceCulture);
            }
        }
        
        public static string Installer_Comments {
            get {
                return ResourceManager.GetString("Installer_Comments", resourceCulture);
            }
        }
        
        public static string Installer_ManufacturerForAdminConsole {
            get {
                return ResourceManager.GetString("Installer_ManufacturerForAdminConsole", resourceCulture);
            }
        }
        
        public static string Installer_ManufacturerForARP {
            get {
                return ResourceManager.GetString("Installer_ManufacturerForARP", resourceCulture);
            }
        }
        
        public static string Installer_MmcConsoleDescription {
            get {
                return ResourceManager.GetString("Installer_MmcConsoleDescription", resourceCulture);
            }
        }
        
        public static string Installer_MmcConsoleName {
            get {
                return ResourceManager.GetString("Installer_MmcConsoleName", resourceCulture);
            }
        }
        
        public static string Installer_PreviousProductVersionFound {
            get {
                return ResourceManager.GetString("Installer_PreviousProductVersionFound", resourceCulture);
            }
        }
        
        public static string Installer_PreviousVersionProductInstalled {
            get {
                return ResourceManager.GetString("Installer_PreviousVersionProductInstalled", resourceCulture);
            }
        }
        
        public static string Installer_ProductName {
            get {
                return ResourceManager.GetString("Installer_ProductName", resourceCulture);
            }
        }
        
        public static string Installer_ServiceAccountDlgText {
            get {
                return ResourceManager.GetString("Installer_ServiceAccountDlgText", resourceCulture);
            }
        }
        
        public static string PostInstallationWizard_LoadErrorMessage {
            get {
                return ResourceManager.GetString("PostInstallationWizard_LoadErrorMessage", resourceCulture);
            }
        }

        public static string PostInstallationWizard_NotificationSettingsDescription {
            get {
                return ResourceManager.GetString("PostInstallationWizard_NotificationSettingsDescription", resourceCulture);
            }
        }
        
        public static string PostInstallationWizard_SaveErrorMessage {
            get {
                return ResourceManager.GetString("PostInstallationWizard_SaveErrorMessage", resourceCulture);
            }
        }
        
        public static string Report_EmailBodyTemplate {
            get {
                return ResourceManager.GetString("Report_EmailBodyTemplate", resourceCulture);
            }
        }
        
        public static string Report_EmailSubjectTemplate {
            get {
                return ResourceManager.GetString("Report_EmailSubjectTemplate", resourceCulture);
            }
        }
        
        public static string Report_ProductNameFirstLine {
            get {
                return ResourceManager.GetString("Report_ProductNameFirstLine", resourceCulture);
            }
        }

        public static string Report_ProductNameSecondLine {
            get {
                return ResourceManager.GetString("Report_ProductNameSecondLine", resourceCulture);
            }
        }

        public static string Service_Watchdog_EmailSendingTestMessageBody {
            get {
                return ResourceManager.GetString("Service_Watchdog_EmailSendingTestMessageBody", resourceCulture);
            }
        }
        
        public static string Service_Watchdog_EmailSendingTestMessageSubject {
            get {
                return ResourceManager.GetString("Service_Watchdog_EmailSendingTestMessageSubject", resourceCulture);
            }
        }
    }
}
