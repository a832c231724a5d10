/*
 * Host-facing entry point of the driver. Connect registers this component with DriverManager,
 * names an ErrorLogger after the assembly title, starts DriverManager and journals the start. Any
 * failure during Connect is logged, journalled and followed by Shutdown. Shutdown is guarded by a
 * lock and the _isAlive flag, so DriverManager is stopped at most once per connect, and its errors
 * are logged rather than thrown.
 */
using System.Diagnostics;
using CalmeLio.HardwareInterface.PelnoLix.Communication;
using SoftwareHouse.CrossFire.Common.Core;

namespace CalmeLio.HardwareInterface.PelnoLix.HardwareInterface
{
    using System;
    using System.Reflection;
    using SoftwareHouse.CrossFire.Common.Core;
    using CalmeLio.Common.PelnoLix.Common;

    /// <summary>
    /// Hardware Driver for PelnoLix.
    /// </summary>
    public sealed class PelnoLixServerComponent : ServerComponent
    {
        #region private fields
        /// <summary>
        /// Set true at the start of Connect, and cleared by Shutdown under _locker once
        /// DriverManager has stopped.
        /// </summary>
        private bool _isAlive;
        private readonly object _locker = new object();
        private ErrorLogger _errorLogger;
        #endregion

        #region public properties
        /// <summary>
        /// Drivers trace switch
        /// </summary>
        public static readonly TraceSwitch _traceSwitch = new TraceSwitch("PelnoLixServerComponent",
            "PelnoLix ServerComponent TraceSwitch");

        /// <summary>
        /// Driver communication trace switch
        /// </summary>
        public static readonly TraceSwitch _communicationTraceSwitch = CalmeLio.HardwareInterface.PelnoLix.Communication.CommunicationTrace._traceSwitch; 
        #endregion

        #region override methods of ServerComponnet
        /// <summary>
        /// Drivers load method
        /// </summary>
        public override void Connect()
        {
            try
            {
                // Set before anything can fail, so that the Shutdown called from the catch block
                // still stops DriverManager.
                _isAlive = true;
                DriverManager.Instance.ServerComponent = this;

                // initialise the error logger
                var executingAssembly = Assembly.GetExecutingAssembly();
                // The first AssemblyTitleAttribute gives the name for the error log. This requires
                // the assembly to declare one.
                object[] attrs = executingAssembly.GetCustomAttributes(typeof(AssemblyTitleAttribute),
                    false);

                var componentName =
                    ((AssemblyTitleAttribute)
                        attrs[0]).Title.ToString();
                this._errorLogger = new ErrorLogger(componentName);

                _errorLogger.WriteLogEntry(string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "CONNECT_SUCCESSFUL", componentName));
                // DriverManager is started only after the component is registered and the logger
                // exists.
                DriverManager.Instance.Connect();
                Journal.JournalDriverActivity(JournalLogSystemActivityCodes.Started);
            }
            catch (Exception ex)
            {

                _errorLogger.WriteLogEntry(ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
                Journal.JournalDriverError(JournalLogSystemErrorCodes.Start, ex.Message);
                this.Shutdown();
            }
        }

        /// <summary>
        /// Drivers shut down method
        /// </summary>
        public override void Shutdown()
        {
            try
            {
                lock (_locker)
                {
                    // Repeated or concurrent calls find the flag cleared and do nothing.
                    if (_isAlive)
                    {
                        DriverManager.Instance.Shutdown();
                        _isAlive = false;
                        Journal.JournalDriverActivity(JournalLogSystemActivityCodes.Shutdown);
                    }
                }

            }
            catch (Exception ex)
            {
                _errorLogger.WriteLogEntry(ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
                Journal.JournalDriverError(JournalLogSystemErrorCodes.Shutdown, ex.Message);
            }

        }

        /// <summary>
        /// Drivers heart beat method
        /// </summary>
        /// <returns>True if online</returns>
        public override bool Heartbeat()
        {
            // Always reports the driver as online, whatever the state of _isAlive.
            return true;
        }

         
        #endregion
    }

   
}
