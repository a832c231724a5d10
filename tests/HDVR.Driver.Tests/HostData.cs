/*
 * Builds and loads the host data for one driver test and gives the tests read access to it: the
 * recorder and camera by ObjectID, the journal and a polling wait. Load writes the XML from Xml to
 * a per-port temporary file and connects ClientServerConnection to it. Server and Camera then look
 * the objects up afresh on each call, so they reflect changes the driver or a test made since.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using CalmeLio.Common.HDVR.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;

namespace HDVR.Driver.Tests
{
    /// <summary>
    /// Host stand-in data for one test: recorder 1 (named after its port) at 127.0.0.1 with camera 1
    /// "Cam-port"; camera 1 has action items for motion ("VideoCameraAlarm" = 2) and video loss under
    /// the active schedule 1.
    /// </summary>
    static class HostData
    {
        /// <summary>
        /// Unlike the client tests' data, the recorder has LivePort but no RemotePort. Both action
        /// items name SourceID 1 and ScheduleID 1, so both depend on schedule 1 being active.
        /// </summary>
        public static string Xml(short port)
        {
            return @"<?xml version=""1.0"" encoding=""utf-8""?>
<StandInData>
  <Object Type=""CalmeLio.Common.HDVR.Objects.HDVRVideoServer"">
    <Property Name=""ObjectID"" Type=""Int32"">1</Property>
    <Property Name=""Name"">Recorder-" + port + @"</Property>
    <Property Name=""Enabled"" Type=""Boolean"">true</Property>
    <Property Name=""IPAddress"">127.0.0.1</Property>
    <Property Name=""LivePort"" Type=""Int32"">" + port + @"</Property>
    <Property Name=""UserID"">admin</Property>
    <Property Name=""Password"">admin</Property>
  </Object>
  <Object Type=""CalmeLio.Common.HDVR.Objects.HDVRVideoCamera"">
    <Property Name=""ObjectID"" Type=""Int32"">1</Property>
    <Property Name=""Name"">Cam-" + port + @"</Property>
    <Property Name=""ServerID"" Type=""Int32"">1</Property>
    <Property Name=""IPAddress"">127.0.0.1</Property>
    <Property Name=""Number"" Type=""Int32"">1</Property>
  </Object>
  <Object Type=""SoftwareHouse.CrossFire.Common.Objects.ScheduleItem"">
    <Property Name=""ObjectID"" Type=""Int32"">1</Property>
    <Property Name=""Active"" Type=""Boolean"">true</Property>
  </Object>
  <Object Type=""SoftwareHouse.CrossFire.Common.Objects.ActionItem"">
    <Property Name=""ObjectID"" Type=""Int32"">1</Property>
    <Property Name=""SourceID"" Type=""Int32"">1</Property>
    <Property Name=""ScheduleID"" Type=""Int32"">1</Property>
    <Property Name=""PropertyName"">VideoCameraAlarm</Property>
    <Property Name=""PropertyValue"">2</Property>
  </Object>
  <Object Type=""SoftwareHouse.CrossFire.Common.Objects.ActionItem"">
    <Property Name=""ObjectID"" Type=""Int32"">2</Property>
    <Property Name=""SourceID"" Type=""Int32"">1</Property>
    <Property Name=""ScheduleID"" Type=""Int32"">1</Property>
    <Property Name=""PropertyName"">Videoloss</Property>
    <Property Name=""PropertyValue"">true</Property>
  </Object>
</StandInData>";
        }

        /// <summary>Loads a fresh store holding the data for a recorder on this port.</summary>
        public static void Load(short port)
        {
            // One file per port, overwritten if the port is used again.
            string file = Path.Combine(Path.GetTempPath(), "hdvr-driver-test-" + port + ".xml");
            File.WriteAllText(file, Xml(port));
            ClientServerConnection.Instance.ConnectToServer(file);
        }

        public static HDVRVideoServer Server()
        {
            // Queried each time rather than cached, so a test sees Enabled and other properties as
            // they were last updated.
            return (HDVRVideoServer)ClientServerConnection.Instance.FindObject(typeof(HDVRVideoServer), "ObjectID = ?", 1);
        }

        public static HDVRVideoCamera Camera()
        {
            return (HDVRVideoCamera)ClientServerConnection.Instance.FindObject(typeof(HDVRVideoCamera), "ObjectID = ?", 1);
        }

        /// <summary>Journal lines written so far that contain the text.</summary>
        public static string[] Journal(string text)
        {
            // Entries are read under a lock on the list and copied out; lines of other tests do
            // not match, because the recorder and camera names carry the port.
            lock (Journaling.Entries)
                return Journaling.Entries.Select(e => e.Text).Where(t => t.Contains(text)).ToArray();
        }

        /// <summary>Waits (at most 8 s) until the condition holds.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            // Up to 80 checks 100 ms apart, then one last check whose result is returned, so a
            // condition that turns true right at the limit still counts.
            for (int i = 0; i < 80; i++)
            {
                if (condition())
                    return true;
                Thread.Sleep(100);
            }
            return condition();
        }
    }
}
