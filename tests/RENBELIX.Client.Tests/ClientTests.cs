// Tests of the RENBELIX client plug-ins (001, 017, 019) as the host joins them: one per job C1-C10,
// then the rules they rest on. WinForms: run under xvfb-run. Each test uses its own store (a fresh
// copy of the start data); the driver's side is played through the Notify path: a callback
// registered for the request answers with the events 012 sends.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalmeLio.Client.RENBELIX.Actions;
using CalmeLio.Client.RENBELIX.ClientComponent;
using CalmeLio.Client.RENBELIX.Navigation;
using CalmeLio.Common.RENBELIX.Core;
using CalmeLio.Common.RENBELIX.EventArgs;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using Xunit;
using Button = System.Windows.Forms.Button;
using SelectionControl = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl;
using TimeZone = SoftwareHouse.CrossFire.Common.Objects.TimeZone;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RENBELIX.Client.Tests
{
    /// <summary>
    /// Each test gets a new instance: the constructor rebuilds the host's store from StartData, and
    /// Dispose unregisters the test's callbacks, disposes forms left open and deletes the data
    /// file, so no test sees another's objects, handlers or dialogs.
    /// </summary>
    public class ClientTests : IDisposable
    {
        /// <summary>
        /// The start store holds hardware folder 1 as the tree root for panels, plus time zones 26
        /// and 27; 26 is the one a new panel ends up with, and 27 the one an edit switches to.
        /// </summary>
        private const string StartData = @"<?xml version=""1.0"" encoding=""utf-8""?>
<StandInData>
  <Object Type=""SoftwareHouse.NextGen.Common.SecurityObjects.HardwareFolder""><Property Name=""ObjectID"" Type=""Int32"">1</Property><Property Name=""Name"" Type=""String"">Hardware</Property></Object>
  <Object Type=""SoftwareHouse.CrossFire.Common.Objects.TimeZone""><Property Name=""ObjectID"" Type=""Int32"">26</Property><Property Name=""Name"" Type=""String"">Always</Property></Object>
  <Object Type=""SoftwareHouse.CrossFire.Common.Objects.TimeZone""><Property Name=""ObjectID"" Type=""Int32"">27</Property><Property Name=""Name"" Type=""String"">Office hours</Property></Object>
</StandInData>";
        /// <summary>
        /// The file is named by process id, so two test processes never share it.
        /// </summary>
        private static readonly string DataFile = Path.Combine(Path.GetTempPath(), "renbelix-client-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id + ".xml");
        /// <summary>
        /// Every registration made by OnRequest is kept here, so Dispose can unregister it from the
        /// shared host.
        /// </summary>
        private readonly List<Tuple<Type, EventHandler>> _callbacks = new List<Tuple<Type, EventHandler>>();
        /// <summary>
        /// Holds the text of each message box WhileModal met, in order of appearance; tests count
        /// these or compare their text.
        /// </summary>
        private readonly List<string> _messages = new List<string>();

        static ClientTests()
        {
            // The host stand-in calls back on pool threads, which the dialogs hold (message boxes,
            // Invoke); under CPU load Mono's pool adds threads only slowly: they are made ready at once.
            ThreadPool.SetMinThreads(64, 64);
            // Loads the plug-in components once per process, so ClientComponentsManager can find a
            // component for each RENBELIX type.
            ClientComponentsManager.LoadComponents(new[] { typeof(PanelClientComponentClientComponent).Assembly });
        }

        public ClientTests()
        {
            File.WriteAllText(DataFile, StartData);
            // The connection is a process-wide singleton: disposing and reconnecting makes it load
            // the fresh file just written.
            ClientServerConnection.Instance.Dispose();
            ClientServerConnection.Instance.ConnectToServer(DataFile);
        }

        public void Dispose()
        {
            foreach (var c in _callbacks)
                ClientServerConnection.Instance.UnregisterClientCallback(c.Item1, c.Item2);
            // The forms are copied with ToList because disposing a form removes it from
            // Application.OpenForms while the list is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            File.Delete(DataFile);
        }

        private static ClientServerConnection Host { get { return ClientServerConnection.Instance; } }

        private static T Saved<T>(string name, Action<T> set) where T : DataServiceObject
        {
            // Creates, names, enables and configures an object, then saves it and asserts the host
            // reports no error. It is read back by name so the caller holds the stored copy with
            // its ObjectID, so names must be unique within the type.
            var obj = (T)Host.CreateObject(typeof(T));
            obj.Name = name;
            obj.Enabled = true;
            set(obj);
            Assert.Null(Host.PersistObject(obj).Exception);
            return (T)Host.FindObject(typeof(T), "Name = ?", name);
        }

        private static RENBELIXPanel SavedPanel(string name, bool online)
        {
            return Saved<RENBELIXPanel>(name, p =>
            {
                p.PortType = RENBELIXPortType.IP;
                p.IPAddress = "127.0.0.1";
                p.TCPPort = 4025;
                p.TimeZone = 26;
                p.Password = System.Text.Encoding.Unicode.GetBytes("5555");
                p.OnlineStatus = online ? RENBELIXPanelOnlineStatus.Online : RENBELIXPanelOnlineStatus.Offline;
            });
        }

        private static RENBELIXPartition SavedPartition(RENBELIXPanel panel, int number)
        {
            // Names follow "<panel>_Partition_<n>", which the duplicate-name test reuses.
            return Saved<RENBELIXPartition>(panel.Name + "_Partition_" + number, p =>
            {
                p.PanelID = panel.ObjectID;
                p.PartitionNumber = number;
                p.ArmedStatus = RENBELIXPartitionArmedStatus.Disarmed;
                p.ReadyStatus = RENBELIXPartitionReadyStatus.Ready;
            });
        }

        private static RENBELIXZone SavedZone(RENBELIXPanel panel, int number)
        {
            return Saved<RENBELIXZone>(panel.Name + "_Zone_" + number, z => { z.PanelID = panel.ObjectID; z.ZoneNumber = number; });
        }

        /// <summary>Plays the driver: calls answer(request) for each request of type T about obj.</summary>
        private void OnRequest<T>(DataServiceObject obj, Action<T> answer) where T : EventArgs
        {
            // Answers run on host callback threads; the lock keeps two answers from running at
            // once, so the plain lists the tests fill are touched by one thread at a time.
            EventHandler handler = (s, e) => { lock (_callbacks) answer((T)e); };
            // The callback is registered for the object's key, so requests about other objects do
            // not reach this answer.
            Host.RegisterObjectKeyClientCallback(typeof(T), obj.ObjectKey, handler);
            _callbacks.Add(Tuple.Create(typeof(T), handler));
        }

        private static void Notify(object target, EventArgs args)
        {
            // Delivers an event to the client side the way the driver does: the client interface
            // engine's Notify service gets the target object and the event arguments.
            Host.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { target, args, true });
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a designer field by name, public or private; a wrong name makes GetField
            // return null and the GetValue call throw.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            // Searches the whole control tree; First throws if no control has the name.
            return (T)root.Controls.Find(name, true).First();
        }

        private static T OpenForm<T>() where T : Form
        {
            // Hidden forms are skipped, so a dialog that is closing counts as gone; returns null
            // when none is visible.
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        /// <summary>Pumps messages until done() or the timeout.</summary>
        private static bool Pump(Func<bool> done, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                // Processes queued UI messages, so BeginInvoke calls, Invoke calls from callback
                // threads and repaints run while the test waits on the UI thread.
                Application.DoEvents();
                if (done())
                    return true;
                Thread.Sleep(20);
            }
            // A last check after the deadline lets a condition met during the final sleep still
            // count.
            return done();
        }

        /// <summary>Runs start (which may block in a modal dialog) while step() is called every 50 ms
        /// on the UI thread; message boxes are recorded in _messages and answered with answer; after
        /// the timeout every open form is closed so nothing hangs. False when it timed out.</summary>
        private bool WhileModal(Action start, Action step, string answer = "OK", int ms = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // A Windows Forms timer fires on the UI thread, even inside the message loop of a
            // modal dialog opened within start, which is how step and the box handling reach
            // dialogs while start blocks.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            var answered = new HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                // Message boxes are found by their form's type name; the text is read from the
                // msgbox_text field when there is one, else from the form's title.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    // Add returns false for a box already seen, so each box is recorded once even
                    // though it is clicked on every tick.
                    if (answered.Add(box))
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        _messages.Add(text == null ? box.Text : (string)text.GetValue(box));
                    }
                    // Clicked again while it stays open: a box shown on a callback thread may be
                    // visible before its own loop runs, and a click before that is lost.
                    Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer) ?? box.Controls.OfType<Button>().First();
                    // A box that closes between lookup and click, or has no handle yet, throws
                    // InvalidOperationException; the exception is ignored and the next tick tries
                    // again.
                    try
                    {
                        // A box created on a callback thread must be clicked on its own thread,
                        // hence BeginInvoke there.
                        if (box.InvokeRequired)
                            box.BeginInvoke((Action)button.PerformClick);
                        else
                            button.PerformClick();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                step();
                // Past the deadline every modal form is closed on each tick, so start returns and
                // the test fails instead of hanging.
                if (DateTime.Now > end)
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        f.Close();
            };
            timer.Start();
            try
            {
                start();
                // Measured as soon as start returns, before the extra pumping below.
                bool inTime = DateTime.Now <= end;
                // 200 ms of further pumping lets clicks and closes already queued finish before
                // the timer stops.
                Pump(() => false, 200);
                return inTime;
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>Clicks the button after the current timer tick (a dialog it opens runs its own loop).</summary>
        private static void Click(Control root, string name)
        {
            Button button = Find<Button>(root, name);
            // Queued with BeginInvoke so the click runs after the tick handler returns instead of
            // nested inside it.
            root.BeginInvoke((Action)button.PerformClick);
        }

        private static PlatformClientComponent Component(DataServiceObject obj)
        {
            // Gets the component registered for the object's runtime type; Select makes it act on
            // this object.
            var component = (PlatformClientComponent)ClientComponentsManager.GetComponent(obj.GetType());
            component.Select(obj);
            return component;
        }

        private void RunExecutor(DataServiceObject obj, string key, Action step, string answer = "OK")
        {
            // Fails the test when WhileModal had to close a dialog itself.
            Assert.True(RunExecutorInTime(obj, key, step, answer), "a dialog did not close by itself");
        }

        private bool RunExecutorInTime(DataServiceObject obj, string key, Action step, string answer)
        {
            PlatformClientComponent component = Component(obj);
            IExecutor executor = component.Executors[key];
            Assert.NotNull(executor);
            // The executor works through its component, so the component is set before Execute,
            // which gets a null sender and empty arguments.
            executor.ClientComponent = component;
            return WhileModal(() => executor.Execute(null, EventArgs.Empty), step, answer);
        }

        private static ClientComponentForm Editor(DataServiceObject obj)
        {
            // The form is shown and messages processed once, so its controls hold the object's
            // values before the test changes them.
            ClientComponentForm form = ClientComponentForm.Create(Component(obj), obj, false);
            form.Show();
            Application.DoEvents();
            return form;
        }

        // C1: panels under Hardware; keypads, partitions, zones under a panel; only panels are created.
        [Fact]
        public void C1_TreeExtenderGivesTheHardwareTree()
        {
            var extender = new RENBELIXTreeExtender();
            // With no parent node the extender offers only the hardware folder; under it only
            // panels; and under a panel keypads, partitions and zones.
            Assert.Equal(new[] { typeof(HardwareFolder) }, extender.SupportedTypesForNode(null));
            Assert.Equal(new[] { typeof(RENBELIXPanel) }, extender.SupportedTypesForNode(typeof(HardwareFolder), null));
            Assert.Equal(new[] { typeof(RENBELIXKeypad), typeof(RENBELIXPartition), typeof(RENBELIXZone) }, extender.SupportedTypesForNode(typeof(RENBELIXPanel)));
            Assert.Equal(new[] { typeof(RENBELIXPanel) }, extender.SupportedTypesForCreation(typeof(HardwareFolder)));
            // Nothing can be created under a panel: the answer is null, not an empty array.
            Assert.Null(extender.SupportedTypesForCreation(typeof(RENBELIXPanel)));
            // The panel's class-folder image is found under the key "RENBELIXPanel_Folder".
            Assert.True(extender.ClassFoldersImageList.Images.ContainsKey("RENBELIXPanel_Folder"));
            Assert.False(string.IsNullOrEmpty(extender.DisplayTextForClassFolder(typeof(RENBELIXKeypad))));
        }

        /// <summary>A new panel's editor filled in as an operator does (network port first, then enabled).</summary>
        private static ClientComponentForm NewPanelEditor(string name, string ip, int port, string code)
        {
            ClientComponentForm form = Editor((DataServiceObject)Host.CreateObject(typeof(RENBELIXPanel)));
            Control edit = form.EditControl;
            Find<TextBox>(form, "nameTextBox").Text = name;
            Field<RadioButton>(edit, "radioButtonNetworkPort").Checked = true;
            Field<TextBox>(edit, "textBoxIPAddress").Text = ip;
            Field<NumericUpDown>(edit, "numericUpDownTCPPort").Value = port;
            Field<TextBox>(edit, "textBoxPassword").Text = code;
            Find<CheckBox>(form, "enabledCheckBox").Checked = true;
            return form;
        }

        // C2: a new panel is saved with its keypad; a new time zone goes to its partitions and zones.
        [Fact]
        public void C2_PanelSavedWithKeypadAndTimeZonePushedToChildren()
        {
            // The form is disposed after saving; LastError is the message the assert shows if the
            // save fails.
            using (ClientComponentForm form = NewPanelEditor("P2", "127.0.0.1", 4025, "5555"))
                Assert.True(form.Save(), form.LastError);
            var panel = (RENBELIXPanel)Host.FindObject(typeof(RENBELIXPanel), "Name = ?", "P2");
            Assert.Equal(RENBELIXPortType.IP, panel.PortType);
            // The panel got time zone 26 without one being chosen in the editor.
            Assert.Equal(26, panel.TimeZone);
            Assert.Equal("5555", System.Text.Encoding.Unicode.GetString(panel.Password));
            // Saving a new panel also stored a keypad named after it with "_Keypad" and linked to
            // it by PanelID.
            var keypad = (RENBELIXKeypad)Host.FindObject(typeof(RENBELIXKeypad), "Name = ?", "P2_Keypad");
            Assert.Equal(panel.ObjectID, keypad.PanelID);

            RENBELIXPartition partition = SavedPartition(panel, 1);
            RENBELIXZone zone = SavedZone(panel, 1);
            using (ClientComponentForm form = Editor(panel))
            {
                // The time zone is set through the selection control's value, an ObjectKey for
                // time zone 27.
                Field<SelectionControl>(form.EditControl, "selectionControlTimeZone").Value = new ObjectKey(typeof(TimeZone), 27);
                Assert.True(form.Save(), form.LastError);
            }
            Assert.Equal(27, ((RENBELIXPanel)Host.FindObject(typeof(RENBELIXPanel), panel.ObjectID)).TimeZone);
            // After the panel's save, both children carry 27 in their own TimeZoneID.
            Assert.Equal(27, ((RENBELIXPartition)Host.FindObject(typeof(RENBELIXPartition), partition.ObjectID)).TimeZoneID);
            Assert.Equal(27, ((RENBELIXZone)Host.FindObject(typeof(RENBELIXZone), zone.ObjectID)).TimeZoneID);
        }

        // C2: deleting a panel from its context menu deletes its partitions, zones and keypad.
        [Fact]
        public void C2_DeletingAPanelDeletesItsChildren()
        {
            RENBELIXPanel panel = SavedPanel("P2d", false);
            SavedPartition(panel, 1);
            SavedZone(panel, 1);
            Saved<RENBELIXKeypad>("P2d_Keypad", k => k.PanelID = panel.ObjectID);
            // "Yes" answers the delete confirmation; the empty step needs no other dialog
            // handling.
            RunExecutor(panel, DeleteExecutor.ExecutorKeyName, () => { }, "Yes");
            Assert.Null(Host.FindObject(typeof(RENBELIXPanel), panel.ObjectID));
            // Each child type is searched by PanelID, so the check holds whatever names the
            // children had.
            foreach (Type child in new[] { typeof(RENBELIXPartition), typeof(RENBELIXZone), typeof(RENBELIXKeypad) })
                Assert.Empty(Host.FindCollection(child, "PanelID = ?", panel.ObjectID).Cast<object>());
        }

        // Rules of the panel editor's save: each refusal marks its field and stores nothing.
        [Fact]
        public void PanelSaveRefusesBadAddressDuplicatesAndMissingCode()
        {
            SavedPanel("Existing", false);
            // All four editors are built first and each is saved once; every save must fail and
            // store nothing.
            var refused = new[]
            {
                NewPanelEditor("P", "127.0.0.300", 4025, "5555"),   // not an IPv4 address
                NewPanelEditor("Existing", "127.0.0.2", 4025, "5555"), // name in use
                NewPanelEditor("P", "127.0.0.1", 4025, "5555"),     // address and port in use
                NewPanelEditor("P", "127.0.0.2", 4025, ""),         // no installer code
            };
            foreach (ClientComponentForm form in refused)
            {
                Assert.False(form.Save());
                form.Dispose();
            }
            // None of the refused editors stored a panel named P.
            Assert.Null(Host.FindObject(typeof(RENBELIXPanel), "Name = ?", "P"));
            // The same address on another port is another panel.
            using (ClientComponentForm form = NewPanelEditor("P", "127.0.0.1", 4026, "5555"))
                Assert.True(form.Save(), form.LastError);
        }

        // C3: the partition, zone and keypad editors store what is entered.
        [Fact]
        public void C3_PartitionZoneAndKeypadEditorsSave()
        {
            RENBELIXPanel panel = SavedPanel("P3", true);
            RENBELIXPartition partition = SavedPartition(panel, 1);
            RENBELIXZone zone = SavedZone(panel, 2);
            RENBELIXKeypad keypad = Saved<RENBELIXKeypad>("P3_Keypad", k => k.PanelID = panel.ObjectID);

            using (ClientComponentForm form = Editor(partition))
            {
                Find<TextBox>(form, "nameTextBox").Text = "Ground floor";
                // Clears the send-to-station box, which is stored as SendMonitoringStation below.
                Field<CheckBox>(form.EditControl, "checkBoxSendStation").Checked = false;
                Assert.True(form.Save(), form.LastError);
            }
            partition = (RENBELIXPartition)Host.FindObject(typeof(RENBELIXPartition), partition.ObjectID);
            Assert.Equal("Ground floor", partition.Name);
            // The partition number is kept although only the name and checkbox changed.
            Assert.Equal(1, partition.PartitionNumber);
            Assert.False(partition.SendMonitoringStation);

            using (ClientComponentForm form = Editor(zone))
            {
                Find<TextBox>(form, "nameTextBox").Text = "Back door";
                Field<CheckBox>(form.EditControl, "checkBoxSendStation").Checked = false;
                Assert.True(form.Save(), form.LastError);
            }
            zone = (RENBELIXZone)Host.FindObject(typeof(RENBELIXZone), zone.ObjectID);
            Assert.Equal("Back door", zone.Name);
            Assert.Equal(2, zone.ZoneNumber);
            Assert.False(zone.SendToMonitorStation);

            using (ClientComponentForm form = Editor(keypad))
            {
                Field<TextBox>(form.EditControl, "textBoxDescription").Text = "Hall";
                // Writes the text into the bound Description before saving.
                Field<TextBox>(form.EditControl, "textBoxDescription").DataBindings[0].WriteValue();
                Assert.True(form.Save(), form.LastError);
            }
            Assert.Equal("Hall", ((RENBELIXKeypad)Host.FindObject(typeof(RENBELIXKeypad), keypad.ObjectID)).Description);
        }

        // Rules of the partition and zone saves: names unique, a partition number once per panel.
        [Fact]
        public void PartitionAndZoneSavesRefuseDuplicates()
        {
            RENBELIXPanel panel = SavedPanel("P3r", false);
            SavedPartition(panel, 1);
            RENBELIXPartition second = SavedPartition(panel, 2);
            SavedZone(panel, 1);
            RENBELIXZone zone = SavedZone(panel, 2);
            using (ClientComponentForm form = Editor(second))
            {
                // The first partition's name is refused; then, with a free name, its partition
                // number 1 is refused too.
                Find<TextBox>(form, "nameTextBox").Text = "P3r_Partition_1";
                Assert.False(form.Save());
                Find<TextBox>(form, "nameTextBox").Text = "Other";
                Field<ComboBox>(form.EditControl, "comboBoxPartitionNumber").Text = "1";
                Assert.False(form.Save());
            }
            using (ClientComponentForm form = Editor(zone))
            {
                Find<TextBox>(form, "nameTextBox").Text = "P3r_Zone_1";
                Assert.False(form.Save());
            }
            // The refused saves left the stored number at 2.
            Assert.Equal(2, ((RENBELIXPartition)Host.FindObject(typeof(RENBELIXPartition), second.ObjectID)).PartitionNumber);
        }

        // C4: arm, disarm and command output from the partition's context menu; each dialog sends
        // its request and closes on the result the driver (012) sends.
        [Fact]
        public void C4_ArmDisarmAndOutputDialogsCloseOnTheDriversResult()
        {
            RENBELIXPanel panel = SavedPanel("P4", true);
            RENBELIXPartition partition = SavedPartition(panel, 1);
            var requests = new List<EventArgs>();
            // Plays the driver: an arm or disarm request is answered with a result for the same
            // partition, and that result is what closes the dialog.
            OnRequest<PartitionArmedDisArmedEventArgs>(panel, r =>
            {
                requests.Add(r);
                // A disarm request gets a disarmed result; every other mode gets an armed one.
                IT100IssuedCommandType result = r.OperationMode == PartitionOperationMode.Disarm ? IT100IssuedCommandType.DisArmingWithCodeSpecialDisArmed : IT100IssuedCommandType.ArmingSpecialArmed;
                Notify(panel, new OperationResultEventArgs(typeof(RENBELIXPanel), result, panel.ObjectID, r.PartitionNumber));
            });
            OnRequest<SetPartitionOutputEventArgs>(panel, r =>
            {
                requests.Add(r);
                Notify(panel, new OperationResultEventArgs(typeof(RENBELIXPanel), IT100IssuedCommandType.CommandOutputPGMChangeState, panel.ObjectID, r.PartitionNumber));
            });

            RunExecutor(partition, typeof(PartitionArm).FullName, () =>
            {
                var form = OpenForm<PartitionOperationForm>();
                // OK is clicked only while enabled; the dialog disables it after a click while it
                // waits, so each request goes out once.
                if (form != null && Find<Button>(form, "buttonOK").Enabled)
                {
                    Find<RadioButton>(form, "radioButtonArmedStay").Checked = true;
                    Find<Button>(form, "buttonOK").PerformClick();
                }
            });
            RunExecutor(partition, typeof(PartitionDisarm).FullName, () =>
            {
                var form = OpenForm<PartitionOperationForm>();
                if (form != null && Find<Button>(form, "buttonOK").Enabled)
                {
                    Find<TextBox>(form, "textBoxAccessCode").Text = "1234";
                    Find<Button>(form, "buttonOK").PerformClick();
                }
            });
            bool outputClicked = false;
            // The command output dialog is clicked once, guarded by a flag, and through Click so
            // its handler runs after the tick.
            RunExecutor(partition, typeof(PartitionCommandOutput).FullName, () =>
            {
                var form = OpenForm<PartitionCommandOutputForm>();
                if (form != null && !outputClicked)
                {
                    outputClicked = true;
                    Find<RadioButton>(form, "radioButtonPgm3").Checked = true;
                    Click(form, "buttonOK");
                }
            });

            // No message box appeared, so none of the three dialogs reported an error.
            Assert.Empty(_messages);
            // The requests arrive in the order the dialogs ran: arm, disarm, output.
            Assert.Equal(3, requests.Count);
            var arm = (PartitionArmedDisArmedEventArgs)requests[0];
            Assert.Equal(PartitionOperationMode.Stay, arm.OperationMode);
            Assert.Equal(1, arm.PartitionNumber);
            var disarm = (PartitionArmedDisArmedEventArgs)requests[1];
            Assert.Equal(PartitionOperationMode.Disarm, disarm.OperationMode);
            Assert.Equal("1234", disarm.AccessCode);
            // Choosing PGM 3 sends output number 3.
            Assert.Equal(3, ((SetPartitionOutputEventArgs)requests[2]).OutputNumber);
            // Every dialog closed on its result.
            Assert.Null(OpenForm<Form>());
        }

        // Rules of the arm dialog: it waits for a result in the requested direction and for its own
        // partition; a with-code mode needs a code; a wrong code lets the operator retry.
        [Fact]
        public void ArmDialogWaitsForItsOwnResultAndNeedsACode()
        {
            RENBELIXPanel panel = SavedPanel("P4r", true);
            RENBELIXPartition partition = SavedPartition(panel, 2);
            int sent = 0;
            // Requests are only counted and never answered, so the dialog stays open until the
            // test notifies a result.
            OnRequest<PartitionArmedDisArmedEventArgs>(panel, r => sent++);
            using (var form = new PartitionOperationForm(partition))
            {
                form.Show();
                // With the with-code mode and an empty code, OK sends nothing.
                Find<RadioButton>(form, "radioButtonArmedWithCode").Checked = true;
                Find<Button>(form, "buttonOK").PerformClick();
                // 200 ms gives a request time to reach the counter if one were sent.
                Pump(() => false, 200);
                Assert.Equal(0, sent);

                Find<TextBox>(form, "textBoxAccessCode").Text = "1234";
                Find<Button>(form, "buttonOK").PerformClick();
                Assert.True(Pump(() => sent == 1));
                // While it waits for the result, OK is disabled.
                Assert.False(Find<Button>(form, "buttonOK").Enabled);

                // A disarm result for partition 2 and an arm result for partition 1 both differ
                // from this arm request on partition 2.
                Notify(panel, new OperationResultEventArgs(typeof(RENBELIXPanel), IT100IssuedCommandType.DisArmingWithCodeSpecialDisArmed, panel.ObjectID, 2));
                Notify(panel, new OperationResultEventArgs(typeof(RENBELIXPanel), IT100IssuedCommandType.ArmingSpecialArmed, panel.ObjectID, 1));
                Assert.False(Pump(() => !form.Visible, 500), "closed on another direction or partition");

                // The message boxes open on the callback threads: they are answered while waiting.
                Assert.True(WhileModal(() =>
                {
                    // The wrong-code event makes the dialog show a box and enable OK again; the
                    // loop waits for two boxes, one per earlier OK click.
                    Notify(panel, new InvalidAccesCodeEventArgs(typeof(RENBELIXPanel), panel.ObjectID, 2));
                    Pump(() => _messages.Count >= 2 && Find<Button>(form, "buttonOK").Enabled);
                }, () => { }));
                Assert.True(Pump(() => Find<Button>(form, "buttonOK").Enabled), "OK not enabled again after a wrong code");
                // Each OK click registers the form's callbacks again (first commit), so the stand-in
                // host, which keeps every registration, shows the message once per click.
                Assert.Single(_messages.Distinct());

                // An armed-with-code result for partition 2 matches, and the dialog closes.
                Notify(panel, new OperationResultEventArgs(typeof(RENBELIXPanel), IT100IssuedCommandType.ArmingWithCodeSpecialArmed, panel.ObjectID, 2));
                Assert.True(Pump(() => !form.Visible));
            }
        }

        // Rules of the partition context menu: a disabled, alarmed or not-ready partition, or an
        // offline panel, gets a message and no dialog.
        [Fact]
        public void PartitionCommandsRefusedWhenPartitionOrPanelCannotTakeThem()
        {
            RENBELIXPanel online = SavedPanel("P4o", true);
            RENBELIXPanel offline = SavedPanel("P4f", false);
            // Four partitions, each failing one rule: disabled, in alarm, not ready, and on an
            // offline panel.
            var partitions = new[]
            {
                Saved<RENBELIXPartition>("disabled", p => { p.PanelID = online.ObjectID; p.PartitionNumber = 1; p.ArmedStatus = RENBELIXPartitionArmedStatus.Disarmed; }),
                Saved<RENBELIXPartition>("alarm", p => { p.PanelID = online.ObjectID; p.PartitionNumber = 2; p.AlarmStatus = RENBELIXPartitionAlarmStatus.Alarm; }),
                Saved<RENBELIXPartition>("notready", p => { p.PanelID = online.ObjectID; p.PartitionNumber = 3; p.ArmedStatus = RENBELIXPartitionArmedStatus.Disarmed; p.ReadyStatus = RENBELIXPartitionReadyStatus.NotReady; }),
                SavedPartition(offline, 1),
            };
            // Saved enables every object, so the first partition is disabled afterwards and stored
            // again.
            partitions[0].Enabled = false;
            Host.PersistObject(partitions[0]);
            bool dialog = false;
            // Each arm attempt must give one message box and never open the operation dialog;
            // dialog records any tick that found one.
            foreach (RENBELIXPartition partition in partitions)
                RunExecutor(partition, typeof(PartitionArm).FullName, () => dialog |= OpenForm<PartitionOperationForm>() != null);
            Assert.False(dialog);
            // One message per refused partition.
            Assert.Equal(4, _messages.Count);
        }

        // C5: the sync (context menu) sends the mapping request and shows the driver's progress
        // until it reports the end.
        [Fact]
        public void C5_SyncShowsProgressAndClosesWhenFinished()
        {
            RENBELIXPanel panel = SavedPanel("P5", true);
            int requested = 0;
            OnRequest<GetPartitionZoneMappingEventArgs>(panel, r => requested++);
            string shown = null;
            int step = 0;
            RunExecutor(panel, typeof(GetPartitionZoneMapping).FullName, () =>
            {
                var form = OpenForm<GetPartitionForm>();
                if (form == null)
                    return;
                // On the first tick with the dialog, progress is sent with finished false and
                // values 1, 1, 2, which the labels show as current/finish/total "1/1/2".
                if (step == 0)
                    Notify(panel, new GetRelationShipFeedbackEventArgs(typeof(RENBELIXPanel), panel.ObjectID, false, 1, 1, 2));
                else if (step >= 5 && shown == null && Field<Label>(form, "labelTotal").Text == "2")
                {
                    // After at least five ticks (about 250 ms) and once the total label shows 2,
                    // the labels are captured and the finished report is sent.
                    shown = Field<Label>(form, "labelCurrent").Text + "/" + Field<Label>(form, "labelFinish").Text + "/" + Field<Label>(form, "labelTotal").Text;
                    Notify(panel, new GetRelationShipFeedbackEventArgs(typeof(RENBELIXPanel), panel.ObjectID, true, 2, 2, 2));
                }
                step++;
            });
            // One request was sent, the finished report raised the only message box, and the
            // dialog closed.
            Assert.Equal(1, requested);
            Assert.Equal("1/1/2", shown);
            Assert.Single(_messages);
            Assert.Null(OpenForm<GetPartitionForm>());
        }

        // Rules of the sync (button on the panel page): refused while a partition is armed or the
        // panel is offline; an error report leaves the dialog open with the device message.
        [Fact]
        public void SyncRefusedWhenArmedOrOfflineAndShowsDeviceErrors()
        {
            RENBELIXPanel panel = SavedPanel("P5r", true);
            RENBELIXPartition partition = SavedPartition(panel, 1);
            int requested = 0;
            OnRequest<GetPartitionZoneMappingEventArgs>(panel, r => requested++);
            // An armed partition blocks the sync from the editor's button; the panel going offline
            // below blocks the context-menu sync.
            partition.ArmedStatus = RENBELIXPartitionArmedStatus.AwayArmed;
            Host.PersistObject(partition);
            using (ClientComponentForm form = Editor(panel))
                Assert.True(WhileModal(() => Field<Button>(form.EditControl, "buttonSynchronize").PerformClick(), () => { }));
            panel.OnlineStatus = RENBELIXPanelOnlineStatus.Offline;
            Host.PersistObject(panel);
            RunExecutor(panel, typeof(GetPartitionZoneMapping).FullName, () => { });
            // Neither refusal sent a request, and each gave one message box.
            Assert.Equal(0, requested);
            Assert.Equal(2, _messages.Count);

            partition.ArmedStatus = RENBELIXPartitionArmedStatus.Disarmed;
            Host.PersistObject(partition);
            panel.OnlineStatus = RENBELIXPanelOnlineStatus.Online;
            Host.PersistObject(panel);
            string error = null;
            int step = 0;
            using (ClientComponentForm editor = Editor(panel))
                Assert.True(WhileModal(() => Field<Button>(editor.EditControl, "buttonSynchronize").PerformClick(), () =>
                {
                    var form = OpenForm<GetPartitionForm>();
                    if (form == null)
                        return;
                    // A finished report with -1 values is an error report: the dialog stays open
                    // with text in its error label, so the test reads it and closes the dialog
                    // itself.
                    if (step == 0)
                        Notify(panel, new GetRelationShipFeedbackEventArgs(typeof(RENBELIXPanel), panel.ObjectID, true, -1, -1, -1));
                    else if (step >= 5 && !string.IsNullOrEmpty(Field<Label>(form, "labelError").Text))
                    {
                        error = Field<Label>(form, "labelError").Text;
                        form.Close();
                    }
                    step++;
                }));
            // The second sync did send its request.
            Assert.Equal(1, requested);
            Assert.False(string.IsNullOrEmpty(error));
        }

        // C6: the visual keypad on the panel page sends the pressed key and shows the panel's LCD lines.
        [Fact]
        public void C6_VisualKeypadSendsKeysAndShowsTheDisplay()
        {
            RENBELIXPanel panel = SavedPanel("P6", true);
            var keys = new List<char>();
            OnRequest<PanelVisualKeypadEventArgs>(panel, r => keys.Add(r.SendMessage));
            using (ClientComponentForm form = Editor(panel))
            {
                Control edit = form.EditControl;
                TabControl tabs = Field<TabControl>(edit, "TabControl");
                tabs.SelectedTab = Field<TabPage>(edit, "tabPageKeypad");
                Button one = Field<Button>(edit, "buttonOne");
                // The key press is raised as a mouse-down on button "one" through reflection; the
                // release is a separate mouse-up.
                MethodInfo raise = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                raise.Invoke(one, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                // Each request reaches the driver on its own callback thread: the release is pressed
                // once the key has arrived, as a user's click does.
                Assert.True(Pump(() => keys.Count == 1), "key not sent");
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(one, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Assert.True(Pump(() => keys.Count == 2), "keys sent: " + keys.Count);
                // Mouse-down sent '1' and mouse-up sent '^'.
                Assert.Equal(new[] { '1', '^' }, keys);

                RichTextBox lcd = Field<RichTextBox>(edit, "richTextBoxLCD");
                // The panel sends its 32-character display as one message; a short one too.
                Notify(panel, new LCDUpdateEventArgs(typeof(RENBELIXPanel), panel.ObjectID, 0, 0, 32, "System is Ready to Arm          "));
                // The 32 characters are split into two 16-character lines: "System is Ready " (16
                // with its trailing space), then "to Arm" padded with 10 spaces.
                Assert.True(Pump(() => lcd.Lines.Length == 2 && lcd.Lines[0] == "System is Ready " && lcd.Lines[1].TrimEnd() == "to Arm"), "LCD: " + lcd.Text);
                Notify(panel, new LCDUpdateEventArgs(typeof(RENBELIXPanel), panel.ObjectID, 0, 0, 5, "Ready"));
                // A 5-character message replaces the first line with "Ready".
                Assert.True(Pump(() => lcd.Lines[0] == "Ready"), "LCD: " + lcd.Text);
            }
        }

        // C8: each object's state icon follows its own status; every status has an icon.
        [Fact]
        public void C8_StateIconsFollowTheObjectsStatus()
        {
            RENBELIXPanel panel = SavedPanel("P8", true);
            // Statuses are set on the in-memory objects after saving; Component works on these
            // same instances.
            panel.PanelStatus = RENBELIXPanelStatus.Trouble;
            RENBELIXPartition partition = SavedPartition(panel, 1);
            partition.PartitionStatus = RENBELIXPartitionStatus.AwayArmed;
            RENBELIXZone zone = SavedZone(panel, 1);
            zone.ZoneStatus = RENBELIXZoneStatus.Alarm;
            RENBELIXKeypad keypad = Saved<RENBELIXKeypad>("P8_Keypad", k => k.PanelID = panel.ObjectID);
            // Each object is paired with its own status; the keypad's is whatever MonitorState it
            // already has.
            var cases = new Dictionary<DataServiceObject, int>
            {
                { panel, (int)RENBELIXPanelStatus.Trouble }, { partition, (int)RENBELIXPartitionStatus.AwayArmed },
                { zone, (int)RENBELIXZoneStatus.Alarm }, { keypad, (int)keypad.MonitorState },
            };
            foreach (var c in cases)
            {
                var custom = new Bitmap(2, 2);
                // A custom image is registered for this type and status, and StateImage(0, false)
                // must return exactly it, so the lookup keys on the object's type and its own
                // status.
                PlatformClientComponent.CustomStateImages[Tuple.Create(c.Key.GetType(), c.Value)] = custom;
                try
                {
                    Assert.Same(custom, Component(c.Key).StateImage(0, false));
                    // With true, every state from -2 to 11 must still give an image.
                    foreach (int state in new[] { -2, -1 }.Concat(Enumerable.Range(0, 12)))
                        Assert.NotNull(Component(c.Key).StateImage(state, true));
                }
                finally
                {
                    // The image table is static, so it is emptied after each case to keep the next
                    // case and later tests clear.
                    PlatformClientComponent.CustomStateImages.Clear();
                }
            }
        }

        // C9: the three action editors store their settings; the stored 006 action, when run,
        // sends the request for the chosen partition.
        [Fact]
        public void C9_ActionEditorsConfigureWhatThe006ActionsSend()
        {
            RENBELIXPanel panel = SavedPanel("P9", true);
            RENBELIXPartition partition = SavedPartition(panel, 3);
            var requests = new List<EventArgs>();
            OnRequest<PartitionArmedDisArmedEventArgs>(panel, r => requests.Add(r));
            OnRequest<SetPartitionOutputEventArgs>(panel, r => requests.Add(r));

            var armed = new RENBELIXArmedAction();
            var armedEditor = (RENBELIXArmedEditControl)armed.Editor;
            armedEditor.PartitionID = partition.ObjectID;
            armedEditor.Mode = PartitionOperationMode.NoEntryDelay;
            // Saving returns true, and the action's Details shows the partition's name.
            Assert.True(armed.Saving());
            Assert.Equal(partition.Name, armed.Details);

            var disarmed = new RENBELIXDisarmedAction();
            var disarmedEditor = (RENBELIXDisarmedEditControl)disarmed.Editor;
            disarmedEditor.PartitionID = partition.ObjectID;
            disarmedEditor.AccessCode = "1234";
            Assert.True(disarmed.Saving());

            var output = new CommandOutputAction();
            var outputEditor = (CommandOutputEditControl)output.Editor;
            outputEditor.PartitionID = partition.ObjectID;
            outputEditor.OutputNumber = 2;
            Assert.True(output.Saving());

            // A stored action opens in a new editor with its settings.
            var reopened = new RENBELIXArmedAction { ActionObject = armed.ActionObject };
            Assert.Equal(PartitionOperationMode.NoEntryDelay, ((RENBELIXArmedEditControl)reopened.Editor).Mode);

            // Execute sends each request through the host and they arrive on callback threads, so
            // the test pumps until all three came and finds each by type and mode instead of by
            // position.
            armed.ActionObject.Execute();
            disarmed.ActionObject.Execute();
            output.ActionObject.Execute();
            Assert.True(Pump(() => requests.Count == 3), "requests: " + string.Join(",", requests.Select(r => r.GetType().Name)));
            var arm = requests.OfType<PartitionArmedDisArmedEventArgs>().Single(r => r.OperationMode == PartitionOperationMode.NoEntryDelay);
            Assert.Equal(3, arm.PartitionNumber);
            var disarm = requests.OfType<PartitionArmedDisArmedEventArgs>().Single(r => r.OperationMode != PartitionOperationMode.NoEntryDelay);
            Assert.Equal("1234", disarm.AccessCode);
            Assert.Equal(2, requests.OfType<SetPartitionOutputEventArgs>().Single().OutputNumber);
        }

        // Rules of the action editors' save: a partition is needed, and a disarm needs a code.
        [Fact]
        public void ActionEditorsRefuseWithoutPartitionOrCode()
        {
            RENBELIXPanel panel = SavedPanel("P9r", true);
            RENBELIXPartition partition = SavedPartition(panel, 1);
            var armed = new RENBELIXArmedAction();
            Assert.NotNull(armed.Editor);
            // Without a partition chosen, Saving throws rather than returning false.
            Assert.ThrowsAny<Exception>(() => armed.Saving());
            var output = new CommandOutputAction();
            Assert.NotNull(output.Editor);
            Assert.ThrowsAny<Exception>(() => output.Saving());
            var disarmed = new RENBELIXDisarmedAction();
            ((RENBELIXDisarmedEditControl)disarmed.Editor).PartitionID = partition.ObjectID;
            // A disarm with a partition but no code throws as well.
            Assert.ThrowsAny<Exception>(() => disarmed.Saving());
        }

        // C10: when the panel asks for a code during an arm request, the code form sends it.
        [Fact]
        public void C10_CodeFormSendsTheCodeThePanelAsksFor()
        {
            RENBELIXPanel panel = SavedPanel("P10", true);
            RENBELIXPartition partition = SavedPartition(panel, 1);
            var codes = new List<CodeSendEventArgs>();
            OnRequest<PartitionArmedDisArmedEventArgs>(panel, r => Notify(panel, new CodeRequiredEventArgs(typeof(RENBELIXPanel), panel.ObjectID, r.PartitionNumber, 4)));
            OnRequest<CodeSendEventArgs>(panel, r =>
            {
                codes.Add(r);
                Notify(panel, new OperationResultEventArgs(typeof(RENBELIXPanel), IT100IssuedCommandType.ArmingSpecialArmed, panel.ObjectID, r.PartitionNumber));
            });
            bool emptyTried = false;
            RunExecutor(partition, typeof(PartitionArm).FullName, () =>
            {
                var code = OpenForm<CodeOperationForm>();
                var form = OpenForm<PartitionOperationForm>();
                if (code != null)
                {
                    // The first OK is clicked with the code still empty, which must send nothing
                    // and show the only message box; the second click carries "4321".
                    if (!emptyTried)
                    {
                        emptyTried = true;
                        Click(code, "buttonOK");
                        return;
                    }
                    Find<TextBox>(code, "textBoxAccessCode").Text = "4321";
                    Click(code, "buttonOK");
                }
                else if (form != null && Find<Button>(form, "buttonOK").Enabled)
                    Find<Button>(form, "buttonOK").PerformClick();
            });
            // Only the second click sent a code.
            Assert.Single(codes);
            Assert.Equal("4321", codes[0].AccessCode);
            Assert.Equal(1, codes[0].PartitionNumber);
            Assert.Single(_messages);
            // Both the code form and the operation dialog closed.
            Assert.Null(OpenForm<Form>());
        }
    }
}
