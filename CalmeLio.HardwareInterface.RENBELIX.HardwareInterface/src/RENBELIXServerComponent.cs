using System;
using System.Reflection;
using System.Globalization;
using System.Diagnostics;
using System.Configuration;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Common.Shared.Core;
using ACVS.Enterprise.Common.EventManagement;

namespace CalmeLio.HardwareInterface.RENBELIX.HardwareInterface
{
    /// <summary>
    /// component class for RENBELIX integration
    /// </summary>
    public sealed class RENBELIXServerComponent : ServerComponent
    {
        /// <summary>
        /// indicate that the serverComponent is alive
        /// </summary>
        private bool _isAlive = false;

        /// <summary>
        /// Error logger
        /// </summary>
        private ErrorLogger _errorLogger;

        /// <summary>
        /// Connect to the server
        /// </summary>
        public override void Connect()
        {
            // The flag is set before any setup step so that the Shutdown call in the catch block
            // sees the component as alive and asks the driver manager to stop.
            try
            {
                //set state
                _isAlive = true;

                //init error logger
                object[] descriptionAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                string title = ((AssemblyTitleAttribute)descriptionAttributes[0]).Title.ToString();
                _errorLogger = new ErrorLogger(title);

                //write log
                _errorLogger.WriteLogEntry(string.Format(CultureInfo.InvariantCulture, "CONNECT_SUCCESSFUL", title));

                //GetCheckOnlineInterval default is 10s
                int checkOnlineInterval = 10;
                // A missing or non-numeric CheckOnlineInterval setting falls back to 10 seconds;
                // the value is converted to milliseconds for the driver, so 15 becomes 15000.
                if (!int.TryParse(ConfigurationManager.AppSettings["CheckOnlineInterval"], out checkOnlineInterval))
                {
                    checkOnlineInterval = 10;
                }

                //init and start
                DriverManager.Instance.Connect(checkOnlineInterval * 1000);
            }
            catch (Exception ex)
            {
                // If the failure happened before the logger was created, this line throws a
                // NullReferenceException and the journal entry and shutdown below do not run.
                _errorLogger.WriteLogEntry(ex.ToString(), EventLogEntryType.Error);
                //Journal error
                Journal.JournalDriverError(Common.RENBELIX.Common.JournalLogSystemErrorCodes.Start, ex.Message);
                // Stops whatever the driver manager had started before the failure; because
                // _isAlive was already set, the stop call is always attempted.
                Shutdown();
            }
        }

        /// <summary>
        /// Stop the integration component
        /// </summary>
        public override void Shutdown()
        {
            try
            {
                // The lock and the flag together make shutdown run at most once, even when
                // Connect's failure path and the host call it concurrently.
                lock (_locker)
                {//shutdown driver manager
                    if (_isAlive)
                    {
                        // The flag is cleared only after the driver stops without error, so a
                        // failed stop leaves the component marked alive and a later call tries
                        // again.
                        DriverManager.Instance.Shutdown();
                        //set not run
                        _isAlive = false;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorLogger.WriteLogEntry(ex.ToString(), EventLogEntryType.Error);
                //Journal error
                Journal.JournalDriverError(Common.RENBELIX.Common.JournalLogSystemErrorCodes.Shutdown, ex.Message);
            }
        }

        /// <summary>
        /// Heartbeat
        /// </summary>
        public override bool Heartbeat()
        {
            // Always reports healthy; the driver's own online checks do not feed into this result.
            return true;
        }

        /// <summary>
        /// Gets the Run/Not as windows service
        /// </summary>
        public override bool RunAsWindowsSerivce
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the name of the windows service
        /// </summary>
        public override string WindowsSerivceName
        {
            get
            {
                return "CrossFireRENBELIXDriverService";
            }
        }
        private object _locker = new object();

        public static readonly TraceSwitch _traceSwitch = RENBELIXServerComponentTrace._traceSwitch;

        public static readonly TraceSwitch _traceSwitchCommunication = CalmeLio.HardwareInterface.RENBELIX.Communication.RENBELIXCommunicationTrace._traceSwitch;
    }
}
