namespace CalmeLio.HardwareInterface.RENBELIX.DriverService
{
    using System.ServiceProcess;

    /// <summary>
    /// Entry point of the service process
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Main function of the service process
        /// </summary>
        private static void Main()
        {
            // There can be several services in one process, this tells which services to launch in this process.
            ServiceBase.Run(new ServiceBase[] { new WindowsService() });
        }
    }
}
