using System.ComponentModel;
using System.Globalization;
using System.ServiceProcess;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using StringResources;

namespace Service
{
    [RunInstaller(true)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        private System.ComponentModel.IContainer components;
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller;
        private System.ServiceProcess.ServiceInstaller serviceInstaller;

        public ProjectInstaller()
        {
            InitializeComponent();

            var resourceProviderFactoryFromCurrentAssemby = new StringResourcesProviderFactory();
            this.serviceInstaller.ServiceName = resourceProviderFactoryFromCurrentAssemby.CreateResourceProvider(CultureInfo.InvariantCulture).GetString_Installer_ServiceName();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.serviceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstaller
            // 
            this.serviceProcessInstaller.Account = global::System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller.Password = null;
            this.serviceProcessInstaller.Username = null;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller,
            this.serviceInstaller});
        }
    }
}
