/*
 * Starts the HDVR video driver service. With any command-line argument it runs as a plain process;
 * with none it runs under the service control manager. In both modes, unhandled exceptions are
 * written to the event log.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using SoftwareHouse.CrossFire.Common.Core;

namespace CalmeLio.HardwareInterface.HDVR.WindowsService
{
    static class Program
    {
        static void Main(string[] args)
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            
            // If any argument is passed - start the service as a windows process
            if (args.Length > 0)
            {
                var videoDriver = new WindowsService();
                videoDriver.Start();
                // Start returns once its timers are armed, so this thread has to stay alive for
                // their callbacks to keep running.
                while (true)
                {
                    Thread.Sleep(int.MaxValue);
                }
            }
            else
            {
                ServiceBase.Run(new WindowsService());
            }
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            EventLog.WriteEntry("CC9000_HDVR", e.ExceptionObject.ToString(), EventLogEntryType.Error);
        }
    }
}
