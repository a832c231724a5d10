/*
 * Drives the HDVR client pages as a user would, then checks both the stored objects and the lines
 * logged by the recorder served on a test port. Each test takes a free port from Ui.FreePort,
 * loads data for it with Ui.Load, and opens an object's page through Ui.Open (passing true for the
 * live view) or through a ClientHost.HostForm. It then works the controls it finds by name with
 * Ui.Control or Ui.Field. Protected mouse handlers are called by reflection through Press and
 * Release. Modal dialogs are answered by handlers queued on Ui.DialogHandlers and run inside
 * Ui.WithDialogs. Results are read back from ClientServerConnection.Instance, from Ui.Log and
 * Ui.State for the port, and from Ui.MessageBoxes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalmeLio.Client.HDVR.ClientComponent;
using CalmeLio.Client.HDVR.Navigation;
using CalmeLio.Common.HDVR.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjects;
using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;
using Xunit;

namespace HDVR.Client.Tests
{
    /// <summary>
    /// Jobs V1-V8 of the HDVR client through its client components, opened in the host's edit form
    /// as the client opens them, against the host stand-in and the evapicwrap stand-in.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// OnMouseDown is protected, so it is invoked by reflection with a left-button press at
        /// 5,5; this runs the control's MouseDown handlers without a real mouse.
        /// </summary>
        static void Press(Control control)
        {
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        /// <summary>
        /// Sends the matching mouse-up at the same point. Paired with Press, it ends a hold; V4 and
        /// V6 also call it alone on a TrackBar so the page acts on a value that was set in code.
        /// </summary>
        static void Release(Control control)
        {
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        /// <summary>
        /// ToolStripItem does not derive from Control, so its own protected handler is looked up;
        /// down selects OnMouseDown or OnMouseUp.
        /// </summary>
        static void Press(ToolStripItem item, bool down)
        {
            typeof(ToolStripItem).GetMethod(down ? "OnMouseDown" : "OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        /// <summary>
        /// Counts the port's log lines that contain the given text. Tests compare these counts to
        /// see how many requests an action sent to the recorder.
        /// </summary>
        static int Count(int port, string text)
        {
            return Ui.Log(port).Count(l => l.Contains(text));
        }

        [Fact]
        public void V1_TreeShowsRecordersThenCamerasAndDryContacts()
        {
            short port = Ui.FreePort();
            // Each tuple adds a camera, by number and name, to the recorder loaded for this port.
            Ui.Load(port, (1, "Lobby", 0), (2, "Dome", 1));
            // A VideoFolder named Video is stored, because every tree path checked below starts
            // from it.
            var folder = (VideoFolder)ClientServerConnection.Instance.CreateObject(typeof(VideoFolder));
            folder.Name = "Video";
            ClientServerConnection.Instance.PersistObject(folder);
            var contact = (HDVRDryContact)ClientServerConnection.Instance.CreateObject(typeof(HDVRDryContact));
            contact.Name = "Door contact";
            // ServerID 1 ties the contact to the loaded recorder, under whose node it is expected
            // to appear.
            contact.ServerID = 1;
            ClientServerConnection.Instance.PersistObject(contact);

            using (var host = new ClientHost.HostForm(new[] { typeof(HDVRTreeExtender).Assembly, typeof(HDVRVideoCameraClientComponent).Assembly }))
            {
                // The recorder's node is expected to be named Recorder- followed by the port.
                string recorder = @"Video\HDVR Recorders\Recorder-" + port;
                string[] paths = All(host.Tree.Nodes).Select(n => n.FullPath).ToArray();
                Assert.Contains(recorder + @"\HDVR Cameras\Lobby", paths);
                Assert.Contains(recorder + @"\HDVR Cameras\Dome", paths);
                // The doubled backslash means the contact sits under a node with empty text
                // directly below the recorder, not under the cameras folder.
                Assert.Contains(recorder + @"\\Door contact", paths);

                // The selected object renamed, then deleted: each rebuild after that runs (Mono
                // leaves the removed node selected).
                var lobby = (HDVRVideoCamera)ClientServerConnection.Instance.FindObject(typeof(HDVRVideoCamera), "Name = ?", "Lobby");
                // The camera is selected before the rename, so the rebuild must cope with the
                // selected node's text changing.
                host.Tree.SelectedNode = All(host.Tree.Nodes).Single(n => n.Text == "Lobby");
                lobby.Name = "Hall";
                ClientServerConnection.Instance.PersistObject(lobby);
                host.BuildTree();
                host.Tree.SelectedNode = All(host.Tree.Nodes).Single(n => n.Text == "Hall");
                ClientServerConnection.Instance.DeleteObject(lobby.ObjectKey);
                host.BuildTree();
                host.BuildTree();
                paths = All(host.Tree.Nodes).Select(n => n.FullPath).ToArray();
                // After the delete and the rebuilds, Hall is gone and Dome is still listed.
                Assert.DoesNotContain(recorder + @"\HDVR Cameras\Hall", paths);
                Assert.Contains(recorder + @"\HDVR Cameras\Dome", paths);
            }
        }

        /// <summary>
        /// Walks the tree depth first, yielding each node before its children, so that paths and
        /// lookups cover every level.
        /// </summary>
        static System.Collections.Generic.IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode inner in All(node.Nodes))
                    yield return inner;
            }
        }

        [Fact]
        public void V2_RecorderIsCreatedSavedAndEdited()
        {
            short port = Ui.FreePort();
            Ui.Load(port);
            // A second free port keeps the new recorder's address and port pair apart from the
            // loaded recorder's, which the page would refuse as a duplicate.
            short newPort = Ui.FreePort();
            var server = (HDVRVideoServer)ClientServerConnection.Instance.CreateObject(typeof(HDVRVideoServer));
            using (ClientComponentForm form = Ui.Open(server))
            {
                Ui.Control<TextBox>(form, "nameTextBox").Text = "Second recorder";
                Ui.Control<TextBox>(form, "textBoxIPAddress").Text = "127.0.0.1";
                Ui.Control<TextBox>(form, "textBoxRemotePort").Text = newPort.ToString();
                Ui.Control<TextBox>(form, "textBoxLivePort").Text = newPort.ToString();
                Ui.Control<TextBox>(form, "textBoxUserName").Text = "operator";
                Ui.Control<TextBox>(form, "textBoxPassword").Text = "secret";
                Ui.Control<TextBox>(form, "textBoxConfirmPassword").Text = "secret";
                Ui.Control<NumericUpDown>(form, "numericUpDownTimeout").Value = 20;
                // LastError is used as the failure message if Save returns false.
                Assert.True(form.Save(), form.LastError);
            }

            var stored = (HDVRVideoServer)ClientServerConnection.Instance.FindObject(typeof(HDVRVideoServer), "Name = ?", "Second recorder");
            Assert.Equal(newPort, stored.RemotePort);
            Assert.Equal("operator", stored.UserID);
            // DecodedPassword gives back the password text entered on the page.
            Assert.Equal("secret", stored.DecodedPassword);
            // The timeout is not held on the recorder itself but on a separate HDVRServerConfig
            // tied to it by ServerID, and Single requires exactly one.
            var config = (HDVRServerConfig)ClientServerConnection.Instance.FindCollection(typeof(HDVRServerConfig), "ServerID = ?", stored.ObjectID).Cast<DataServiceObject>().Single();
            Assert.Equal(20, config.Timeout);

            // Edited: the page shows the stored values and saves the change.
            short editedPort = Ui.FreePort();
            using (ClientComponentForm form = Ui.Open(stored))
            {
                Assert.Equal("operator", Ui.Control<TextBox>(form, "textBoxUserName").Text);
                Assert.Equal(20, Ui.Control<NumericUpDown>(form, "numericUpDownTimeout").Value);
                Ui.Control<TextBox>(form, "textBoxRemotePort").Text = editedPort.ToString();
                Assert.True(form.Save(), form.LastError);
            }
            Assert.Equal(editedPort, Ui.Find<HDVRVideoServer>(stored.ObjectID).RemotePort);
            // Saving an edit must update the existing config and not add a second one.
            Assert.Single(ClientServerConnection.Instance.FindCollection(typeof(HDVRServerConfig), "ServerID = ?", stored.ObjectID).Cast<object>());
        }

        [Fact]
        public void V3_CameraIsAddedWithANumberReadFromTheRecorder()
        {
            short port = Ui.FreePort();
            Ui.Load(port);
            // "New" on the recorder's camera folder of the client host; Save and New, then a second camera.
            string[] offered = null;
            bool saved = false, savedNext = false;
            // This handler runs when the host opens the new camera's page as a dialog, and it
            // returns false for any other dialog. It saves two cameras in one visit, first with
            // Save and New and then with Save.
            Ui.DialogHandlers.Enqueue(dialog =>
            {
                var form = dialog as ClientComponentForm;
                if (form == null)
                    return false;
                var numbers = Ui.Control<ComboBox>(form, "comboBoxCameraID");
                // Each item's first ten characters hold the camera number, padded with spaces;
                // they are cut off and trimmed to compare with plain numbers.
                offered = numbers.Items.Cast<string>().Select(i => i.Substring(0, 10).Trim()).ToArray();
                // Index 2 is camera 3 of the offered numbers 1 to 4.
                numbers.SelectedIndex = 2;
                Ui.Control<TextBox>(form, "nameTextBox").Text = "Door";
                saved = form.SaveAndNew();
                // After Save and New, the item is looked up again by its leading "4 ", since its
                // index need not stay 3 once number 3 is taken.
                numbers.SelectedIndex = numbers.Items.Cast<string>().ToList().FindIndex(i => i.StartsWith("4 "));
                Ui.Control<TextBox>(form, "nameTextBox").Text = "Hall";
                savedNext = form.Save();
                return true;
            });
            using (var host = new ClientHost.HostForm(new[] { typeof(HDVRVideoCameraClientComponent).Assembly }))
            {
                // The camera is created with recorder 1 as its parent, which is how New on that
                // recorder's camera folder starts the page.
                Ui.WithDialogs(() => host.CreateObject(typeof(HDVRVideoCamera), Ui.Find<HDVRVideoServer>(1)));
            }
            Assert.Equal(new[] { "1", "2", "3", "4" }, offered);
            Assert.True(saved);
            Assert.True(savedNext);
            // Each saved camera produced exactly one stream request for its number.
            Assert.Equal(1, Count(port, "StreamCamera camera=3"));
            Assert.Equal(1, Count(port, "StreamCamera camera=4"));
            var hall = (HDVRVideoCamera)ClientServerConnection.Instance.FindObject(typeof(HDVRVideoCamera), "Name = ?", "Hall");
            Assert.Equal(4, hall.Number);
            Assert.Equal(1, hall.ServerID);
            // Camera 4 is stored as a speed dome, unlike camera 3 below, so the type is taken from
            // what the recorder reports for each number.
            Assert.Equal(CameraTypes.SpeedDome, hall.CameraType);

            var stored = (HDVRVideoCamera)ClientServerConnection.Instance.FindObject(typeof(HDVRVideoCamera), "Name = ?", "Door");
            Assert.Equal(3, stored.Number);
            Assert.Equal(1, stored.ServerID);
            // The recorder's camera 3 has no PTZ: it is stored as a fixed camera.
            Assert.Equal(CameraTypes.VideoCamera, stored.CameraType);
            Assert.Equal("127.0.0.1", stored.IPAddress);

            // The next new camera is offered the numbers not yet taken.
            var next = (HDVRVideoCamera)ClientServerConnection.Instance.CreateObject(typeof(HDVRVideoCamera));
            next.ServerID = 1;
            using (ClientComponentForm form = Ui.Open(next))
            {
                Assert.Equal(new[] { "1", "2" }, Ui.Control<ComboBox>(form, "comboBoxCameraID").Items.Cast<string>().Select(i => i.Substring(0, 10).Trim()));
            }
        }

        [Fact]
        public void V4_PtzSpeedAndPresetsReachTheRecorderFromTheEditPageAndTheLiveView()
        {
            short port = Ui.FreePort();
            // The loaded camera is object 1 but number 2 on the recorder, so the log lines name
            // camera=2.
            Ui.Load(port, (2, "Dome", 1));
            using (ClientComponentForm form = Ui.Open(Ui.Find<HDVRVideoCamera>(1)))
            {
                // Holding N sends a move on axis 1 with direction 1 on the press, and direction 0
                // on the release, which stops the move.
                Press(Ui.Control<Button>(form, "buttonN"));
                Release(Ui.Control<Button>(form, "buttonN"));
                Assert.Equal(1, Count(port, "PTZ camera=2 axis=1 direction=1"));
                Assert.Equal(1, Count(port, "PTZ camera=2 axis=1 direction=0"));

                var speed = Ui.Control<TrackBar>(form, "trackBarPTZSpeed");
                speed.Value = 70;
                // Releasing the trackbar makes the page store the speed in an HDVRCameraSpeed
                // keyed by ServerID 1 and CameraID 1, the camera's object id.
                Release(speed);
                var stored = (HDVRCameraSpeed)ClientServerConnection.Instance.FindObject(typeof(HDVRCameraSpeed), "ServerID = ? and CameraID = ?", new object[] { 1, 1 });
                Assert.Equal(70, stored.PTZSpeed);

                Ui.Control<TextBox>(form, "textBoxPresetName").Text = "Gate";
                Ui.Control<Button>(form, "buttonCreate").PerformClick();
                var presets = Ui.Control<ComboBox>(form, "comboBoxPresets");
                // Creating the preset named Gate lists preset id 1.
                Assert.Equal(new object[] { 1 }, presets.Items.Cast<object>());
                Ui.Control<Button>(form, "buttonGoTo").PerformClick();
                // The recorder's state shows camera 2 sent to preset 1.
                Assert.Contains("goto 2 1", Ui.State(port));
                Ui.Control<Button>(form, "buttonDeletePreset").PerformClick();
                Assert.Equal(1, Count(port, "PTZDeletePreset camera=2 id=1"));
                // Deleting sends the delete to the recorder and empties the list.
                Assert.Empty(presets.Items);
                // Go To with no preset left does nothing.
                Ui.Control<Button>(form, "buttonGoTo").PerformClick();
            }

            // The live view: the PTZ buttons of the view and a press on the picture's top-left zone.
            using (ClientComponentForm form = Ui.Open(Ui.Find<HDVRVideoCamera>(1), true))
            {
                var view = (HDVRVideoCameraViewControl)form.EditControl;
                // The edit page above already requested this stream once, so opening the live view
                // raises the count to 2.
                Assert.True(Ui.WaitFor(() => Count(port, "StreamCamera camera=2") == 2));
                // panLeftBtn sends a pan on axis 0 with direction -1, and its release stops it.
                Press((ToolStripItem)Ui.Field(view, "panLeftBtn"), true);
                Press((ToolStripItem)Ui.Field(view, "panLeftBtn"), false);
                Assert.Equal(1, Count(port, "PTZ camera=2 axis=0 direction=-1"));

                var video = (VideoControl)Ui.Field(view, "videoControl1");
                // A move to 2,2 before the press puts the pointer in the picture's top-left zone.
                // The press then sends both a pan left and an axis 1 move, raising each count to
                // 2.
                typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(video, new object[] { new MouseEventArgs(MouseButtons.None, 0, 2, 2, 0) });
                Press(video);
                Assert.Equal(2, Count(port, "PTZ camera=2 axis=0 direction=-1"));
                Assert.Equal(2, Count(port, "PTZ camera=2 axis=1 direction=1"));
            }
        }

        [Fact]
        public void V5_LiveViewStreamsAndReconnectsAfterTheConnectionDrops()
        {
            short port = Ui.FreePort();
            Ui.Load(port, (1, "Lobby", 0));
            using (ClientComponentForm form = Ui.Open(Ui.Find<HDVRVideoCamera>(1), true))
            {
                var view = (HDVRVideoCameraViewControl)form.EditControl;
                Assert.True(Ui.WaitFor(() => Count(port, "StreamCamera camera=1") == 1), string.Join("\n", Ui.Log(port)));
                Assert.Contains("connections 1", Ui.State(port));

                // Drop breaks the recorder connection for this port. The view's reconnect timer is
                // cut to 200 ms, so the second stream request follows soon.
                Ui.Drop(port);
                ((Timer)Ui.Field(view, "_timerReInitVideoControl")).Interval = 200;
                Assert.True(Ui.WaitFor(() => Count(port, "StreamCamera camera=1") == 2), string.Join("\n", Ui.Log(port)));
                // Still one connection after the reconnect: the new stream did not open beside an
                // old one.
                Assert.Contains("connections 1", Ui.State(port));
            }
        }

        [Fact]
        public void V6_RecordedVideoIsSearchedPlayedPausedSeekedAndStopped()
        {
            short port = Ui.FreePort();
            Ui.Load(port, (1, "Lobby", 0));
            using (ClientComponentForm form = Ui.Open(Ui.Find<HDVRVideoCamera>(1), true))
            {
                var view = (HDVRVideoCameraViewControl)form.EditControl;
                Assert.True(Ui.WaitFor(() => Count(port, "StreamCamera camera=1") == 1), string.Join("\n", Ui.Log(port)));
                // Pumps messages for three seconds before the search, so that the last minute
                // holds video for the search to find.
                Ui.Pump(3000);

                ((ToolStripButton)Ui.Field(view, "toolStripButtonRetrieveVideo")).Checked = true;
                ((DateTimePicker)Ui.Field(view, "recordedStartPicker")).Value = DateTime.Now.AddMinutes(-1);
                ((DateTimePicker)Ui.Field(view, "recordedEndPicker")).Value = DateTime.Now;
                ((Button)Ui.Field(view, "retrieveBtn")).PerformClick();
                // The Retrieve click made one search, and it found one clip.
                Assert.Equal(1, Count(port, "SearchCamera camera=1 found=1"));

                var track = (TrackBar)Ui.Field(view, "recordedVideoTrack");
                var current = (Label)Ui.Field(view, "recordedVideoCurrentTime");
                // The track's Maximum is set from the clip found, and is expected to be between 2
                // and 10.
                Assert.InRange(track.Maximum, 2, 10);
                // Play is pressed once the thumb has moved: at 0 it counts as stopped and searches again.
                Assert.True(Ui.WaitFor(() => current.Text != "00:00:00" && track.Value > 0), "no play time reported");

                var pause = (Button)Ui.Field(view, "pauseBtn");
                pause.PerformClick();
                // Pause disables its own button, and Play enables it again.
                Assert.False(pause.Enabled);
                ((Button)Ui.Field(view, "playBtn")).PerformClick();
                Assert.True(pause.Enabled);

                // Moving the thumb to 1 and releasing it seeks by searching again, which adds a
                // second search line.
                track.Value = 1;
                Release(track);
                Assert.Equal(2, Count(port, "SearchCamera camera=1 found=1"));

                ((Button)Ui.Field(view, "stopBtn")).PerformClick();
                Ui.Pump(1500);
                // After Stop and a short pump, both the track and the time label are back at zero.
                Assert.Equal(0, track.Value);
                Assert.Equal("00:00:00", current.Text);
                // Play after Stop searches again from the start.
                ((Button)Ui.Field(view, "playBtn")).PerformClick();
                Assert.Equal(3, Count(port, "SearchCamera camera=1 found=1"));
            }
        }

        [Fact]
        public void V7_ExportWritesTheClipWithItsProgress()
        {
            short port = Ui.FreePort();
            Ui.Load(port, (1, "Lobby", 0));
            // The port in the name keeps this run's file apart. Any old file is deleted, so the
            // frame count below reads only this export.
            string file = Path.Combine(Path.GetTempPath(), "hdvr-export-" + port + ".avi");
            File.Delete(file);
            using (ClientComponentForm form = Ui.Open(Ui.Find<HDVRVideoCamera>(1), true))
            {
                var view = (HDVRVideoCameraViewControl)form.EditControl;
                Assert.True(Ui.WaitFor(() => Count(port, "StreamCamera camera=1") == 1), string.Join("\n", Ui.Log(port)));
                Ui.Pump(3000);

                // The two handlers are queued in order: first the range dialog, then the save-file
                // dialog.
                Ui.DialogHandlers.Enqueue(dialog =>
                {
                    var range = dialog as VideoRecordedForm;
                    if (range == null)
                        return false;
                    range.StartDateTime = DateTime.Now.AddMinutes(-1);
                    range.EndDateTime = DateTime.Now;
                    Ui.Control<Button>(range, "buttonOK").PerformClick();
                    return true;
                });
                Ui.DialogHandlers.Enqueue(dialog =>
                {
                    // The save dialog's controls are found by type and text. The name is the
                    // editable combo box, and the button is the one reading Save once its mnemonic
                    // ampersand is removed.
                    var name = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    var save = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
                    if (name == null || save == null)
                        return false;
                    name.Text = file;
                    save.PerformClick();
                    return true;
                });
                // In this view, the export is started from toolStripButtonEmailSnapShot.
                var export = (ToolStripButton)Ui.Field(view, "toolStripButtonEmailSnapShot");
                // Cleared so that the wait below sees only the message shown by this export.
                Ui.MessageBoxes.Clear();
                Ui.WithDialogs(() => export.PerformClick());

                var progress = (ToolStripProgressBar)Ui.Field(view, "toolStripProgressBarExport");
                // The export counts as ended once a message starting with [HDVR]: has been shown
                // and the button is enabled again. The wait lasts up to 30 seconds.
                Assert.True(Ui.WaitFor(() => Ui.MessageBoxes.Any(m => m.StartsWith("[HDVR]:")) && export.Enabled, 30000), "export did not end");
                Assert.True(progress.Maximum >= 2, string.Join("\n", Ui.Log(port)) + string.Join(",", Ui.MessageBoxes));
                // The progress bar ends full, and its Maximum must equal both the frames in the
                // single ExportSearch line and the frame lines written to the file.
                Assert.Equal(progress.Maximum, progress.Value);
                Assert.Equal(1, Count(port, "ExportSearch camera=1 frames=" + progress.Maximum));
                Assert.Equal(progress.Maximum, File.ReadAllLines(file).Count(l => l.StartsWith("frame ")));
            }
        }

        /// <summary>
        /// Walks every nested control of a dialog depth first, each control before its children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        [Fact]
        public void V8_DryContactIsEditedAndRecorderStatesHaveIcons()
        {
            short port = Ui.FreePort();
            Ui.Load(port);
            var contact = (HDVRDryContact)ClientServerConnection.Instance.CreateObject(typeof(HDVRDryContact));
            using (ClientComponentForm form = Ui.Open(contact))
            {
                Ui.Control<TextBox>(form, "nameTextBox").Text = "Door contact";
                Ui.Control<TextBox>(form, "ipAddressTextBox").Text = "127.0.0.1";
                Assert.True(form.Save(), form.LastError);
                // The dry contact's page reports HDVRCameraManagementEditing as its help keyword.
                Assert.Equal("HDVRCameraManagementEditing", ((IClientComponentControlBuilder)form.EditControl).HelpKeyWord);
            }
            Assert.Equal("127.0.0.1", ((HDVRDryContact)ClientServerConnection.Instance.FindObject(typeof(HDVRDryContact), "Name = ?", "Door contact")).IPAddress);

            // GetComponent returns the component registered for recorders, whose state images and
            // executors are then checked.
            var recorder = (PlatformClientComponent)ClientComponentsManager.GetComponent(typeof(HDVRVideoServer));
            Assert.NotNull(recorder.StateImage((int)VideoServerMonitorState.FailedVolume, true));
            Assert.NotNull(recorder.StateImage((int)VideoServerMonitorState.UnhealthyDisk, true));
            Assert.NotNull(recorder.StateImage((int)VideoServerMonitorState.DiskTemperature, true));
            // The Normal state has no image, while each of the three disk and volume fault states
            // has one.
            Assert.Null(recorder.StateImage((int)VideoServerMonitorState.Normal, true));
            // A recorder has no view: the view verbs are removed.
            Assert.False(recorder.Executors.ContainsKey(ViewExecutor.ExecutorKeyName));
        }
    }
}
