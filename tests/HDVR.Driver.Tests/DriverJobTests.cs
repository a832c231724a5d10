/*
 * End-to-end tests of the HDVR driver's jobs, driving the real service or processor classes
 * against host data from HostData and a simulated recorder controlled through StandIn. Every test
 * takes a fresh port, so the connection count, triggers and presets it reads belong to that test
 * alone. SetVersion("3.5") comes before any poll, since a poll of a higher version fails the
 * licence check and disables the recorder, as H2 shows. H3 skips polling by building the session
 * processor directly. Each test shuts down what it started in finally, so later tests in the
 * "host" collection do not meet open sessions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CalmeLio.Common.HDVR;
using CalmeLio.HardwareInterface.HDVR.HardwareInterface;
using CalmeLio.HardwareInterface.HDVR.WindowsService;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjects;
using Xunit;

namespace HDVR.Driver.Tests
{
    /// <summary>
    /// Jobs H1-H5 of the HDVR driver through its own classes, against the host stand-in and the
    /// evapicwrap stand-in. H3-H5 run behind the licence check (the stand-in refuses it): a session
    /// processor made for the recorder, or a recorder of version 3.5 that needs no licence.
    /// </summary>
    [Collection("host")]
    public class DriverJobTests
    {
        [Fact]
        public void H1_ServiceStartConnectsAndLoadsTheDriverAndStopUnloadsIt()
        {
            // Version set first: the service polls soon after Start, and a version above 3.5 would
            // be refused.
            short port = StandIn.FreePort();
            StandIn.SetVersion(port, "3.5");
            // The service is given its host data as this file in the application base directory,
            // not through HostData.Load.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hdvr-service-test.xml"), HostData.Xml(port));
            var service = new WindowsService();
            try
            {
                service.Start();
                // Loaded: the driver polled the recorder of the data file and opened its session.
                Assert.True(HostData.WaitFor(() => StandIn.State(port).Contains("connections 2")), StandIn.State(port));
            }
            finally
            {
                // OnStop is not public, so it is invoked by reflection; doing it in finally stops
                // the service even when the wait above fails.
                typeof(WindowsService).GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, null);
            }
            // Unloading must close both connections of the session, shown by the count falling to
            // 0.
            Assert.True(HostData.WaitFor(() => StandIn.State(port).Contains("connections 0")), StandIn.State(port));
        }

        [Fact]
        public void H2_PollAboveVersion35IsRefusedByTheLicenceAndDisablesTheRecorder()
        {
            // One processor serves both halves, so the second poll shows that reloading host data
            // with another recorder brings that one online.
            var processor = new HDVRVideoObjectProcessor();
            try
            {
                short port = StandIn.FreePort();
                StandIn.SetVersion(port, "4.2");
                HostData.Load(port);
                // The checks right after PollServers use no WaitFor, so the licence check, the
                // disabling and the journal line are expected to be done when it returns.
                processor.PollServers();
                Assert.False(processor.IsOnline(1));
                Assert.False(HostData.Server().Enabled);
                // Single: the refusal is journaled exactly once for this recorder, whose name
                // carries the port.
                Assert.Single(HostData.Journal("license check failed for HDVR server Recorder-" + port + " (127.0.0.1)"));
                Assert.Contains("connections 0", StandIn.State(port));

                // 3.5 itself needs no licence: online, with its session's two connections.
                short port35 = StandIn.FreePort();
                StandIn.SetVersion(port35, "3.5");
                // HostData.Load replaces the data, so ObjectID 1 now names the 3.5 recorder on
                // port35.
                HostData.Load(port35);
                processor.PollServers();
                Assert.True(processor.IsOnline(1));
                Assert.True(HostData.Server().Enabled);
                Assert.Contains("connections 2", StandIn.State(port35));
            }
            finally
            {
                processor.Shutdown();
            }
        }

        [Fact]
        public void H3_MotionEventFromTheRecorderUpdatesTheCameraAndIsJournaled()
        {
            short port = StandIn.FreePort();
            HostData.Load(port);
            // Building HDVRSessionProcessor directly opens a session without a poll, so no version
            // is set and no licence check is reached.
            var session = new HDVRSessionProcessor(new HDVRVideoObjectProcessor(), HostData.Server());
            try
            {
                // Motion alarm with value 1 for camera 1, stamped now so it is recent enough to be
                // journaled.
                StandIn.QueueEvent(port, (int)TagParamType.DeviceMotionAlarm, 1, 1, DateTime.UtcNow);
                // Length == 1 rather than >= 1 also catches a duplicate journal line.
                Assert.True(HostData.WaitFor(() => HostData.Journal("Video camera 'Cam-" + port + "': MOTIONALARMDETECT").Length == 1));
                Assert.Equal(VideoCameraAlarm.MotionInProgress, HostData.Camera().VideoCameraAlarm);
            }
            finally
            {
                session.Close();
            }
        }

        [Fact]
        public void H4_RecordSetsALinkedSoftTriggerAndResetsItAfterThePostAlarmTime()
        {
            short port = StandIn.FreePort();
            StandIn.SetVersion(port, "3.5");
            HostData.Load(port);
            var processor = new HDVRVideoObjectProcessor();
            try
            {
                // The host's record action reaches the recorder's session (opened by the poll).
                processor.PollServers();
                // Taken just before the call, so the measured span covers the whole time the
                // trigger stays high.
                var started = DateTime.Now;
                processor.RecordCamera(HostData.Camera(), 2, 10);
                // Read right after RecordCamera returns, so setting the trigger high is done by
                // then; the name's 1_10_5 repeats camera 1, pre 10 and post 5.
                Assert.Contains("CC9000DoRecording_1_10_5 high=1 linked=1 camera=1 pre=10 post=5", StandIn.State(port));
                Assert.True(HostData.WaitFor(() => StandIn.State(port).Contains("CC9000DoRecording_1_10_5 high=0")));
                // The drop to high=0 must come between 1.9 and 6.5 seconds after the call; the
                // lower bound catches an early reset, the upper one leaves room for the 100 ms
                // steps of WaitFor.
                Assert.InRange((DateTime.Now - started).TotalSeconds, 1.9, 6.5);
                Assert.Matches(@"recording 1 \d+ \d+", StandIn.State(port));
            }
            finally
            {
                processor.Shutdown();
            }
        }

        [Fact]
        public void H5_PresetReachesTheRecorderAndDisableOrDeleteClosesTheSession()
        {
            var ports = new List<short>();
            // The same scenario runs twice on separate recorders: first disabling the recorder,
            // then deleting it.
            foreach (bool delete in new[] { false, true })
            {
                short port = StandIn.FreePort();
                ports.Add(port);
                StandIn.SetVersion(port, "3.5");
                HostData.Load(port);
                var processor = new HDVRVideoObjectProcessor();
                // Start, unlike PollServers, works in the background, so the session's two
                // connections are awaited.
                processor.Start();
                try
                {
                    Assert.True(HostData.WaitFor(() => StandIn.State(port).Contains("connections 2")), StandIn.State(port));
                    using (var command = new Command(StandIn.Ip, port, "admin", "admin"))
                    {
                        // A separate connection of the test creates preset "Door" on camera 2 and
                        // is disposed before the host update.
                        command.PTZCreatePreset(2, "Door");
                    }
                    // The stand-in's camera 2 is a PTZ camera.
                    ClientServerConnection.Instance.UpdateObject(HostData.Camera().ObjectKey, new[] { "Number", "CurrentPreset" }, new object[] { 2, 1 });
                    // Setting the camera's Number to 2 and CurrentPreset to 1 must reach the
                    // recorder as a goto of camera 2 to preset 1.
                    Assert.True(HostData.WaitFor(() => StandIn.State(port).Contains("goto 2 1")), StandIn.State(port));

                    if (delete)
                        ClientServerConnection.Instance.DeleteObject(HostData.Server().ObjectKey);
                    else
                        ClientServerConnection.Instance.UpdateObject(HostData.Server().ObjectKey, new[] { "Enabled" }, new object[] { false });
                    // Either change to the recorder object must close its session.
                    Assert.True(HostData.WaitFor(() => StandIn.State(port).Contains("connections 0")), StandIn.State(port));
                }
                finally
                {
                    processor.Shutdown();
                }
            }
            // Closed for good: the session's loop, waking within a second, opens no connection again.
            System.Threading.Thread.Sleep(1100);
            // More than a second later, both recorders, including the first one whose processor
            // was shut down in the first pass, still report no connections.
            foreach (short port in ports)
                Assert.Contains("connections 0", StandIn.State(port));
        }
    }
}
