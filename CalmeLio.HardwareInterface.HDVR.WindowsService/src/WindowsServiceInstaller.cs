/*
 * Registers the driver service with the Windows installer as a LocalSystem service named
 * CrossFireHDVRVideoDriverService that depends on CrossFireServerComponentFramework. When the
 * installer is constructed, it searches the installed services, and if one named exactly CrossFire
 * exists, the dependency list is replaced by that service alone.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;


namespace CalmeLio.HardwareInterface.HDVR.WindowsService
{
    /// <summary>
    /// This class is the implementation of the installer of the windows service..
    /// </summary>
    [RunInstaller(true)]
    public class WindowsServiceInstaller : Installer
    {
	    private System.ComponentModel.IContainer components = null;
	    private System.ServiceProcess.ServiceInstaller serviceInstaller;
	    private System.ServiceProcess.ServiceProcessInstaller processInstaller;

	    protected override void Dispose(bool disposing)
	    {
		    if (disposing && components != null)
		    {
			    components.Dispose();
		    }
		    base.Dispose(disposing);
	    }

	    private void InitializeComponent()
	    {
		    this.serviceInstaller = new System.ServiceProcess.ServiceInstaller();
		    this.processInstaller = new System.ServiceProcess.ServiceProcessInstaller();
		    // 
		    // serviceInstaller
		    // 
		    this.serviceInstaller.Description = "Windows Service for HDVR Video driver";
		    this.serviceInstaller.DisplayName = "SoftwareHouse CrossFire HDVR Video Driver Service";
		    this.serviceInstaller.ServiceName = "CrossFireHDVRVideoDriverService";
			this.serviceInstaller.ServicesDependedOn = new string[] {
			"CrossFireServerComponentFramework"};
		    // 
		    // processInstaller
		    // 
		    this.processInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
		    this.processInstaller.Password = null;
		    this.processInstaller.Username = null;
		    // 
		    // Installer1
		    // 
		    this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceInstaller,
            this.processInstaller});
	    }

	public WindowsServiceInstaller()
	{
		InitializeComponent();

		// A single slot that stays null when no matching service is found, which is how the check
		// below decides whether to override the dependency.
		string[] startServices = new string[1];

		System.ServiceProcess.ServiceController[] services;
		services = System.ServiceProcess.ServiceController.GetServices();
		foreach (System.ServiceProcess.ServiceController service in services)
		{
			if (service.ServiceName == "CrossFire")
			{
				startServices[0] = service.ServiceName;
				break;
			}
		}		

        if (null != startServices[0])
        {
            serviceInstaller.ServicesDependedOn = startServices;
        }
        		
	}

    }

}
