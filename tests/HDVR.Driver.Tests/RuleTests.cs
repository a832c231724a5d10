/*
 * Tests of the rules under the driver's recording and alarm handling, calling
 * HDVRSessionProcessor.BeginRecord and HDVRVideoObjectProcessor.AlarmMessageReceived directly
 * rather than through a poll. The trigger test reads the simulated recorder's state text for
 * trigger names, their high flag and how often they were set. The event test feeds alarms with
 * chosen tags, values and timestamps, then reads the camera object and the journal. Journal texts
 * are matched with the camera name, which includes the port.
 */
using System;
using System.Text.RegularExpressions;
using CalmeLio.Common.HDVR;
using CalmeLio.HardwareInterface.HDVR.HardwareInterface;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Common.VideoObjects;
using Xunit;

namespace HDVR.Driver.Tests
{
    /// <summary>
    /// The rules the recording and alarm jobs rest on: trigger naming, pre-alarm cap, re-use and
    /// re-send of triggers; which recorder events change the camera and which are journaled.
    /// </summary>
    [Collection("host")]
    public class RuleTests
    {
        [Fact]
        public void TriggerIsCappedReusedAndKeptHighUntilItsEnd()
        {
            short port = StandIn.FreePort();
            HostData.Load(port);
            var session = new HDVRSessionProcessor(new HDVRVideoObjectProcessor(), HostData.Server());
            try
            {
                using (var command = new Command(StandIn.Ip, port, "admin", "admin"))
                {
                    // A pre-alarm of 250 is capped: the trigger shows pre=100, and its name
                    // carries 100.
                    session.BeginRecord(1, 250, 3, command);
                }
                Assert.Contains("trigger 0 CC9000DoRecording_1_100_5 high=1 linked=1 camera=1 pre=100 post=5", StandIn.State(port));
                // While tracked, the timer sets the trigger high again every second.
                Assert.True(HostData.WaitFor(() => Sets(port) >= 3));
                // Three or more sets while still high shows the trigger is held through its time;
                // afterwards it must fall to high=0.
                Assert.Contains("high=1", StandIn.State(port));
                Assert.True(HostData.WaitFor(() => StandIn.State(port).Contains("high=0")));

                using (var command = new Command(StandIn.Ip, port, "admin", "admin"))
                {
                    // A second record for the same camera reuses trigger 0, whose name is
                    // unchanged, and sets it high again instead of adding trigger 1.
                    session.BeginRecord(1, 100, 1, command);
                }
                string state = StandIn.State(port);
                Assert.Contains("trigger 0 CC9000DoRecording_1_100_5 high=1", state);
                Assert.DoesNotContain("trigger 1 ", state);
            }
            finally
            {
                session.Close();
            }
        }

        [Fact]
        public void EventsChangeTheCameraAndAreJournaledOnlyWhenRecentAndConfigured()
        {
            short port = StandIn.FreePort();
            HostData.Load(port);
            var processor = new HDVRVideoObjectProcessor();
            var server = HostData.Server();
            string camera = "Video camera 'Cam-" + port + "': ";
            // Every alarm goes to camera 1 of the recorder; the timestamp in the payload decides
            // whether it counts as recent.
            Action<TagParamType, int, DateTime> alarm = (tag, value, utc) =>
                processor.AlarmMessageReceived(server, HostData.Camera(), tag, value, Payload(utc), 16);

            // Motion value 0 ends motion: the camera shows IdentifyMotion, and one RESTORE line is
            // journaled.
            alarm(TagParamType.DeviceMotionAlarm, 0, DateTime.UtcNow);
            Assert.Equal(VideoCameraAlarm.IdentifyMotion, HostData.Camera().VideoCameraAlarm);
            Assert.Single(HostData.Journal(camera + "MOTIONALARMRESTORE"));

            // Older than five minutes: the camera follows, the journal does not.
            alarm(TagParamType.DeviceMotionAlarm, 1, DateTime.UtcNow.AddMinutes(-6));
            // The six-minute-old detect still changes the camera.
            Assert.Equal(VideoCameraAlarm.MotionInProgress, HostData.Camera().VideoCameraAlarm);
            Assert.Empty(HostData.Journal(camera + "MOTIONALARMDETECT"));

            // Video loss status: 1 is video present, anything else is loss.
            alarm(TagParamType.DeviceStatus_VideoLossStatusType, 0, DateTime.UtcNow);
            Assert.True(HostData.Camera().Videoloss);
            // Each video loss transition journals its own line exactly once.
            Assert.Single(HostData.Journal(camera + "CAMERA_VIDEOLOSS_BEGIN"));
            alarm(TagParamType.DeviceStatus_VideoLossStatusType, 1, DateTime.UtcNow);
            Assert.False(HostData.Camera().Videoloss);
            Assert.Single(HostData.Journal(camera + "CAMERA_VIDEOLOSS_END"));

            // Device mode: 1 is a valid mode (no loss), anything else is loss.
            alarm(TagParamType.DeviceModeType, 0, DateTime.UtcNow);
            Assert.True(HostData.Camera().Videoloss);
            alarm(TagParamType.DeviceModeType, 1, DateTime.UtcNow);
            Assert.False(HostData.Camera().Videoloss);

            // The schedule of the camera's motion action is not in force: no journal.
            var schedule = (ScheduleItem)ClientServerConnection.Instance.FindObject(typeof(ScheduleItem), "ObjectID = ?", 1);
            // Deactivated through the host, so the action item tied to schedule 1 no longer
            // applies.
            ClientServerConnection.Instance.UpdateObject(schedule.ObjectKey, new[] { "Active" }, new object[] { false });
            alarm(TagParamType.DeviceMotionAlarm, 1, DateTime.UtcNow);
            Assert.Equal(VideoCameraAlarm.MotionInProgress, HostData.Camera().VideoCameraAlarm);
            // Empty holds over the whole test: the only earlier detect was the old one, which was
            // not journaled either.
            Assert.Empty(HostData.Journal(camera + "MOTIONALARMDETECT"));
        }

        static PayloadType Payload(DateTime utc)
        {
            // Whole seconds since the Unix epoch, truncated by the cast: a time 90.7 seconds after
            // the epoch gives 90.
            return new PayloadType { camera = 1, utcSeconds = (long)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds };
        }

        static int Sets(short port)
        {
            // Takes the first sets= in the state; 0 when there is none, so WaitFor keeps polling
            // until the first set.
            var match = Regex.Match(StandIn.State(port), @"sets=(\d+)");
            return match.Success ? int.Parse(match.Groups[1].Value) : 0;
        }
    }
}
