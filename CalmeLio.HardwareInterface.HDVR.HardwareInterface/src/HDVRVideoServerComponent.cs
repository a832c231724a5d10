/*
 * Hosts the HDVR driver as a server component. Connect hooks an unhandled-exception logger,
 * creates the HDVRVideoObjectProcessor and then calls the base Connect, while Shutdown calls the
 * base Shutdown. Failures in either are traced and journaled as driver errors, not rethrown. The
 * overridden properties make the driver run as a Windows service that allows one instance only.
 */
using System;
using System.Diagnostics;
using SoftwareHouse.CrossFire.Server.VideoServerComponent;
using CalmeLio.Common.HDVR.Common;
using System.Globalization;

namespace CalmeLio.HardwareInterface.HDVR.HardwareInterface
{
    public class HDVRVideoServerComponent : VideoServerComponent
    {
        /// <summary>
        /// Both switches are the ones owned by the shared trace classes, exposed here as static
        /// fields.
        /// </summary>
        public static readonly TraceSwitch _traceSwitch = HDVRServerComponentTrace._traceSwitch;
        public static readonly TraceSwitch _traceSwitchevAPICSharpWrapper = CalmeLio.Common.HDVR.evAPICSharpWrapperTrace._traceSwitch;

        #region Overiide
        public override void Connect()
        {
            try
            {
                // Subscribed again on each Connect call. The handler traces the exception and
                // writes it to the Windows event log.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                // Assigned before base.Connect runs.
                VideoPorcessor = new HDVRVideoObjectProcessor();

                base.Connect();

                HDVRServerComponentTrace.WriteLine(String.Format(CultureInfo.InvariantCulture,
                "HDVR video driver initialized successfully"));
            }
            catch (Exception ex)
            {
                HDVRServerComponentTrace.WriteLine(ex, TraceLevel.Error);
                Journal.JournalDriverError(JournalLogSystemErrorCodes.Start, ex.Message);
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                HDVRServerComponentTrace.WriteLine(e, TraceLevel.Error);
            }
            catch { }
            // Written outside the try, so the event log entry is still made when tracing throws.
            System.Diagnostics.EventLog.WriteEntry("CC9000_HDVR", e.ExceptionObject.ToString(), System.Diagnostics.EventLogEntryType.Error);
        }

        public override void Shutdown()
        {
            try
            {
                base.Shutdown();

                HDVRServerComponentTrace.WriteLine(String.Format(CultureInfo.InvariantCulture,
                "HDVR video driver shutdown successfully"));
            }
            catch (Exception ex)
            {
                HDVRServerComponentTrace.WriteLine(ex, TraceLevel.Error);
                Journal.JournalDriverError(JournalLogSystemErrorCodes.Shutdown, ex.Message);
            }
        }

        public override bool RunAsWindowsSerivce
        {
            get { return true; }
        }

        public override string WindowsSerivceName
        {
            get { return "CrossFireHDVRVideoDriverService"; }
        }

        public override bool SupportMultipleInstance
        {
            get { return false; }
        }

        #endregion Override
    }
}
