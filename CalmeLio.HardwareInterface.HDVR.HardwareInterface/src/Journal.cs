/*
 * Writes driver activity and error events to the CrossFire journal, each tagged with the machine
 * name and a message code under a fixed location number. JournalDriverActivity lets exceptions
 * from building or sending reach its caller. JournalDriverError catches and traces them, so
 * callers such as HDVRVideoServerComponent can use it inside their own catch blocks.
 */
using System;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;
using SoftwareHouse.CrossFire.Common.Objects;
using CalmeLio.Common.HDVR.Common;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace CalmeLio.HardwareInterface.HDVR.HardwareInterface
{
    public class Journal
    {
        /// <summary>
        /// Location number passed with every message code.
        /// </summary>
        private const int JournalLocationSystem = 5530;

        /// <summary>
        /// Journals driver generated activity events to the CrossFire logging system
        /// </summary>
        /// <param name="activityCode">activity code</param>
        public static void JournalDriverActivity(JournalLogSystemActivityCodes activityCode)
        {
            HDVRServerComponentTrace.WriteLine("Journal:" + activityCode.ToString());
            Journaling journaling = new Journaling(typeof(SystemActivity));
            // Each message carries both the UTC time and the local time of the event.
            journaling.MessageUTC = DateTime.UtcNow;
            journaling.MessageDateTime = DateTime.Now;
            journaling.AddMessageItem("Node", System.Environment.MachineName);
            journaling.SetMessageCode(SystemActivityJournalTags.ActivityCode.ToString(), activityCode.ToString(), JournalLocationSystem);
            // A send whose result holds an exception is only traced, and a null result is ignored.
            ServerResult result = journaling.Send();
            if ((result != null) && (result.Exception != null))
            {
                HDVRServerComponentTrace.WriteLine("Journal.JournalDriverActivity.result.Exception:" + result.Exception.ToString());
            }
        }

        /// <summary>
        /// Journals driver generated error events to the CrossFire logging system
        /// </summary>
        public static void JournalDriverError(JournalLogSystemErrorCodes activityCode, string errorMessage)
        {
            try
            {
                HDVRServerComponentTrace.WriteLine("Journal.JournalDriverError:" + activityCode + ", errorMessage:" + errorMessage);
                Journaling journaling = new Journaling(typeof(SystemError));
                journaling.MessageUTC = DateTime.UtcNow;
                journaling.MessageDateTime = DateTime.Now;
                // The error text is added ahead of the node name, and the activity code goes in as
                // the message code.
                journaling.AddMessageItem("ErrorMessage", errorMessage);
                journaling.AddMessageItem("Node", System.Environment.MachineName);
                journaling.SetMessageCode(SystemErrorJournalTags.ActivityCode.ToString(), activityCode.ToString(), JournalLocationSystem);
                ServerResult result = journaling.Send();
                if ((result != null) && (result.Exception != null))
                {
                    HDVRServerComponentTrace.WriteLine("Journal.JournalDriverError.result.Exception:" + result.Exception.ToString());
                }
            }
            catch (Exception ex)
            {
                // The trace call is guarded as well, so nothing escapes this method even when
                // tracing fails.
                try
                {
                    HDVRServerComponentTrace.WriteLine("Journal.JournalDeviceError Exception:" + ex.ToString(), System.Diagnostics.TraceLevel.Error);
                }
                catch { }
            }
        }
    }
}
