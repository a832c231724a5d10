namespace CalmeLio.HardwareInterface.RENBELIX.DriverService
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics;
    using System.ServiceProcess;

    using CalmeLio.HardwareInterface.RENBELIX.HardwareInterface;

    using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

    /// <summary>
    /// Windows Service hosting the RENBELIX driver.
    /// </summary>
    public class WindowsService : ServiceBase
    {
        /// <summary>
        /// Object to lock, because OnStart and OnStop shouldn't run together
        /// </summary>
        private readonly object _lockObject = new object();

        private RENBELIXServerComponent _driverInstance;

        private IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsService"/> class.
        /// </summary>
        public WindowsService()
        {
            InitializeComponent();
            // One driver instance for the service's lifetime; OnStart and OnStop both act on it.
            _driverInstance = new RENBELIXServerComponent();
        }

        /// <summary>
        /// When implemented in a derived class, executes when a Start
        /// command is sent to the service by the Service Control Manager (SCM) 
        /// or when the operating system starts (for a service that starts automatically).
        /// Specifies actions to take when the service starts.
        /// </summary>
        /// <param name="args">Data passed by the start command.</param>
        /// <remarks>This method is called when a service starts to execute. Typically, 
        /// the OnStart method is used to initialize variables, allocate resources, 
        /// and start any threads necessary for the service to do its work. 
        /// Windows XP only: Optional arguments specified in the Start control message 
        /// are passed to the OnStart method of all running services.</remarks>
        protected override void OnStart(string[] args)
        {
            // Serializes start and stop, including the OnStop run from the lost-communication
            // handler.
            lock (_lockObject)
            {
                // debugger
                NameValueCollection appSettings = ConfigurationManager.AppSettings;
                if (appSettings != null && appSettings.Count > 0)
                {
                    foreach (string key in appSettings.AllKeys)
                    {
                        // Case-sensitive key match; only the first LaunchDebugger key is read, and
                        // only the value "1" launches the debugger before connecting.
                        if (key.Equals("LaunchDebugger"))
                        {
                            if (appSettings[key].Equals("1"))
                            {
                                Debugger.Launch();
                            }

                            break;
                        }
                    }
                }

                // The driver connects only after the server connection succeeds; on failure
                // OnStart still returns normally.
                if (this.ConnectToServer())
                {
                    _driverInstance.Connect();
                }
            }
        }

        /// <summary>
        /// Connects to the server.
        /// </summary>
        /// <returns>True if connected to the CrossFire server</returns>
        private bool ConnectToServer()
        {
            bool result = false;
            try
            {
                result = ClientServerConnection.Instance.ConnectToServer();
                if (!result)
                {
                    // Without a server the service asks to stop itself instead of running idle.
                    Stop();
                }
                else
                {
                    ClientServerConnection.Instance.HeartBeat = true;
                    // Static event: subscribed only after a successful connect, and each such
                    // connect adds another handler.
                    ClientServerConnection.LostServerCommunication +=
                        this.ClientServerConnection_LostServerCommunication;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed: result stays false, so the driver is not connected and
                // the service asks to stop itself.
                Trace.WriteLine("RENBELIXDriverWindowsService.ConnectToServer got exception as " + ex.Message);
                Stop();
            }

            return result;
        }

        /// <summary>
        /// Lost communications with the server.
        /// </summary>
        /// <param name="sender">
        /// The sender of the event.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void ClientServerConnection_LostServerCommunication(object sender, EventArgs e)
        {
            Trace.WriteLine("RENBELIXDriverWindowsService ClientServerConnection_LostServerCommunication");
            // Calls Stop, so the driver and connection are released and the SCM is told the
            // service stopped.
            this.Stop();
        }


        /// <summary>
        /// When implemented in a derived class, executes when a Stop command is 
        /// sent to the service by the Service Control Manager (SCM). Specifies actions to take 
        /// when a service stops running.
        /// </summary>
        /// <remarks>
        /// This method is executed when the service receives a stop command 
        /// from the Service Control Manager (SCM). Resources that 
        /// were allocated in the OnStart method should be released. 
        /// For more information, see Introduction to Windows Service Applications.
        /// </remarks>
        protected override void OnStop()
        {
            lock (_lockObject)
            {
                // The driver goes down before the server connection is disposed.
                _driverInstance.Shutdown();
                ClientServerConnection.Instance.Dispose();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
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
            this.components = new Container();
            this.ServiceName = "CrossFireRENBELIXDriverService";
        }
    }
}
