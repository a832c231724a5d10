/*
 * Registers the driver service with Windows at install time: it runs as LocalSystem under the name
 * the service itself uses, and is made to depend on the CrossFireServerComponentFramework service.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;


namespace CalmeLio.HardwareInterface.RENBELIX.DriverService
{
    [RunInstaller(true)]
    public class WindowsServiceInstaller : Installer
    {
        private IContainer components;
        private ServiceProcessInstaller processInstaller;
        private ServiceInstaller serviceInstaller;

        public WindowsServiceInstaller()
        {
            InitializeComponent();
            
            // Get all the services names so we can use it to set the ServicesDependedOn member.
            String[] dependentServices = new String[1];
            // Searches the services installed on this machine at install time; when the framework
            // service isn't found, the dependency set in InitializeComponent stays.
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController service in services)
            {
                if (service.ServiceName == "CrossFireServerComponentFramework")
                {
                    dependentServices[0] = service.ServiceName;
                    break;
                }
            }

            // Setup serviceInstaller.
            if (dependentServices[0] != null)
            {
                serviceInstaller.ServicesDependedOn = dependentServices;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The ServiceName must match the one WindowsService sets, or the installed service would
        /// not match the running one.
        /// </summary>
        private void InitializeComponent()
        {
            this.processInstaller = new ServiceProcessInstaller();
            this.serviceInstaller = new ServiceInstaller();

            //// processInstaller
            this.processInstaller.Account = ServiceAccount.LocalSystem;
            this.processInstaller.Password = null;
            this.processInstaller.Username = null;

            //// serviceInstaller
            this.serviceInstaller.Description = "Windows Service for RENBELIX driver";
            this.serviceInstaller.DisplayName = "SoftwareHouse CrossFire RENBELIX Driver Service";
            this.serviceInstaller.ServiceName = "CrossFireRENBELIXDriverService";

            this.serviceInstaller.ServicesDependedOn = new string[] { "CrossFireServerComponentFramework" };
            
            // Add installers to collection. Order is not important.
            this.Installers.AddRange(new Installer[] { this.processInstaller, this.serviceInstaller });          
        }
    }
}
