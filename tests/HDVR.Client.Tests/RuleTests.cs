/*
 * Checks the rules the HDVR client pages apply before they save: recorder address, port, login and
 * duplicate address and port; duplicate camera name and number; and the time ranges for playback
 * and export. Expected texts are read from the client assembly's resources by key through Text.
 * They are compared either with the ErrorProvider text on the control at fault or with the start
 * of a message that was shown. After the refused saves, the tests also check that the store holds
 * no new object.
 */
using System;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using CalmeLio.Client.HDVR.ClientComponent;
using CalmeLio.Common.HDVR.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using Xunit;

namespace HDVR.Client.Tests
{
    /// <summary>
    /// The checks the jobs rest on: recorder address, port and login validation, duplicate camera
    /// names and numbers, and the ranges of playback and export.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Resources of the assembly that holds VideoControl, under the given base name. GetString
        /// looks up each expected text by its key.
        /// </summary>
        static readonly ResourceManager Text = new ResourceManager("CalmeLio.Client.HDVR.ClientComponent.Properties.Resources", typeof(VideoControl).Assembly);

        [Fact]
        public void RecorderPageRefusesBadAddressPortLoginAndADuplicateAddress()
        {
            short port = Ui.FreePort();
            Ui.Load(port);
            var server = (HDVRVideoServer)ClientServerConnection.Instance.CreateObject(typeof(HDVRVideoServer));
            using (ClientComponentForm form = Ui.Open(server))
            {
                var page = (HDVRVideoServerEditControl)form.EditControl;
                var errors = (ErrorProvider)Ui.Field(page, "videoServerErrorProvider");
                // Each call first fills every field with valid values and then spoils one. The
                // save must fail, and the error provider must show the keyed text on the named
                // control, or on errorControl when one is given.
                Action<string, string, string, string> refused = (control, value, resource, errorControl) =>
                {
                    Ui.Control<TextBox>(form, "textBoxIPAddress").Text = "127.0.0.1";
                    // port + 1 keeps the address and port pair apart from the loaded recorder, so
                    // only the spoiled field can fail.
                    Ui.Control<TextBox>(form, "textBoxRemotePort").Text = (port + 1).ToString();
                    Ui.Control<TextBox>(form, "textBoxLivePort").Text = (port + 1).ToString();
                    Ui.Control<TextBox>(form, "textBoxUserName").Text = "admin";
                    Ui.Control<TextBox>(form, "textBoxPassword").Text = "pw";
                    Ui.Control<TextBox>(form, "textBoxConfirmPassword").Text = "pw";
                    Ui.Control<TextBox>(form, control).Text = value;
                    Assert.False(form.Save(), control + "=" + value);
                    Assert.Equal(Text.GetString(resource), errors.GetError(Ui.Control<TextBox>(form, errorControl ?? control)));
                };
                refused("textBoxIPAddress", "", "IpAddressEmpty", null);
                // 256 is out of range for an address part, and three parts do not make an address.
                refused("textBoxIPAddress", "127.0.0.256", "InvalidIP", null);
                refused("textBoxIPAddress", "127.0.1", "InvalidIP", null);
                // 0 and 65536 lie just outside 1 to 65535, and a port containing a letter fails
                // with the same text.
                refused("textBoxRemotePort", "0", "InvalidPortNumber", null);
                refused("textBoxRemotePort", "65536", "InvalidPortNumber", null);
                refused("textBoxLivePort", "80a", "InvalidPortNumber", null);
                // A user name of only a space counts as empty.
                refused("textBoxUserName", " ", "UserNameEmpty", null);
                refused("textBoxPassword", "", "PasswordEmpty", null);
                refused("textBoxConfirmPassword", "pw2", "PasswordNotMatch", null);
                // Recorder 1 of the data already uses 127.0.0.1 and this port.
                refused("textBoxRemotePort", port.ToString(), "DuplicateIPPort", "textBoxIPAddress");
            }
            // Only the loaded recorder is stored, so none of the refused saves wrote one.
            Assert.Single(ClientServerConnection.Instance.FindCollection(typeof(HDVRVideoServer), "").Cast<object>());
        }

        [Fact]
        public void CameraWithADuplicateNameOrNumberIsNotSaved()
        {
            short port = Ui.FreePort();
            Ui.Load(port, (1, "Lobby", 0));
            var camera = (HDVRVideoCamera)ClientServerConnection.Instance.CreateObject(typeof(HDVRVideoCamera));
            camera.ServerID = 1;
            using (ClientComponentForm form = Ui.Open(camera))
            {
                var numbers = Ui.Control<ComboBox>(form, "comboBoxCameraID");
                // Number 1 is used by Lobby, so it is not offered.
                Assert.DoesNotContain(numbers.Items.Cast<string>(), i => i.StartsWith("1 "));
                numbers.SelectedIndex = 0;
                var name = Ui.Control<TextBox>(form, "nameTextBox");
                name.Text = "Lobby";
                Assert.False(form.Save());
                var errors = (ErrorProvider)Ui.Field(form.EditControl, "videoCameraErrorProvider");
                // The name clash is shown on the name box through videoCameraErrorProvider.
                Assert.Equal(Text.GetString("NameExisted"), errors.GetError(name));

                // Number 2 is taken meanwhile by another camera of the recorder.
                var other = (HDVRVideoCamera)ClientServerConnection.Instance.CreateObject(typeof(HDVRVideoCamera));
                other.ServerID = 1;
                other.Name = "Taken";
                other.Number = 2;
                other.IPAddress = "127.0.0.1";
                // Taking number 2 while the page is open shows that the page checks numbers again
                // at save time, not only when it fills the list.
                Assert.Null(ClientServerConnection.Instance.PersistObject(other).Exception);
                name.Text = "Hall";
                Ui.MessageBoxes.Clear();
                bool saved = true;
                Ui.WithDialogs(() => saved = form.Save());
                Assert.False(saved);
                // This refusal comes as a message box whose text starts with the
                // DuplicateCameraNumber text and a colon.
                Assert.Contains(Ui.MessageBoxes, m => m.StartsWith(Text.GetString("DuplicateCameraNumber") + ":"));

                // Save and New refused the same way keeps the entries on the page.
                string picked = numbers.Text;
                Ui.WithDialogs(() => saved = form.SaveAndNew());
                Assert.False(saved);
                // The unchanged number shows the page was not cleared for a new camera.
                Assert.Equal(picked, numbers.Text);
            }
            // Neither refused save stored a camera named Hall.
            Assert.Null(ClientServerConnection.Instance.FindObject(typeof(HDVRVideoCamera), "Name = ?", "Hall"));

            // The camera itself is no duplicate of its own name.
            using (ClientComponentForm form = Ui.Open(Ui.Find<HDVRVideoCamera>(1)))
            {
                // The save passes although the name Lobby is in the store, because the matching
                // record is the camera being edited.
                Assert.True(form.Save(), form.LastError);
            }
        }

        [Fact]
        public void PlaybackAndExportRangesMustLieInThePastAndHoldVideo()
        {
            using (var range = new VideoRecordedForm())
            {
                range.StartDateTime = DateTime.Now.AddHours(-1);
                range.EndDateTime = DateTime.Now.AddSeconds(-1);
                // An empty string means the range is accepted. An end five minutes ahead gives the
                // SelectedTimeLaterCurrentTime text.
                Assert.Equal("", range.ValidateRange());
                range.EndDateTime = DateTime.Now.AddMinutes(5);
                Assert.Equal(Text.GetString("SelectedTimeLaterCurrentTime"), range.ValidateRange());
                range.EndDateTime = range.StartDateTime;
                // A range whose start equals its end is refused with some text.
                Assert.NotEqual("", range.ValidateRange());
            }

            short port = Ui.FreePort();
            Ui.Load(port, (1, "Lobby", 0));
            using (ClientComponentForm form = Ui.Open(Ui.Find<HDVRVideoCamera>(1), true))
            {
                var view = (HDVRVideoCameraViewControl)form.EditControl;
                Assert.True(Ui.WaitFor(() => Ui.Log(port).Any(l => l.Contains("StreamCamera camera=1"))));

                // Playback reaching into the future is refused before the recorder is asked.
                ((ToolStripButton)Ui.Field(view, "toolStripButtonRetrieveVideo")).Checked = true;
                ((DateTimePicker)Ui.Field(view, "recordedStartPicker")).Value = DateTime.Now.AddMinutes(-1);
                ((DateTimePicker)Ui.Field(view, "recordedEndPicker")).Value = DateTime.Now.AddMinutes(10);
                Ui.MessageBoxes.Clear();
                // A message starting with the MessageCaption text appears, and no SearchCamera
                // line is logged, so the check ran before the recorder was asked.
                Ui.WithDialogs(() => ((Button)Ui.Field(view, "retrieveBtn")).PerformClick());
                Assert.Contains(Ui.MessageBoxes, m => m.StartsWith(Text.GetString("MessageCaption") + ":"));
                Assert.DoesNotContain(Ui.Log(port), l => l.Contains("SearchCamera"));
                ((ToolStripButton)Ui.Field(view, "toolStripButtonRetrieveVideo")).Checked = false;

                // An export range before any recording finds nothing: the user is told, no file is asked for.
                Ui.DialogHandlers.Enqueue(dialog =>
                {
                    var dates = dialog as VideoRecordedForm;
                    if (dates == null)
                        return false;
                    dates.StartDateTime = DateTime.Now.AddHours(-2);
                    dates.EndDateTime = DateTime.Now.AddHours(-1);
                    Ui.Control<Button>(dates, "buttonOK").PerformClick();
                    return true;
                });
                Ui.MessageBoxes.Clear();
                Ui.WithDialogs(() => ((ToolStripButton)Ui.Field(view, "toolStripButtonEmailSnapShot")).PerformClick());
                // The only queued handler, for the range dialog, has been used.
                Assert.Empty(Ui.DialogHandlers);
                Assert.Contains(Ui.MessageBoxes, m => m.StartsWith(Text.GetString("MessageCaption") + ":"));
                // The recorder was searched and found nothing, and no export search followed.
                Assert.Contains(Ui.Log(port), l => l.Contains("SearchCamera camera=1 found=0"));
                Assert.DoesNotContain(Ui.Log(port), l => l.Contains("ExportSearch"));
            }
        }
    }
}
