using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalmeLio.Client.PelnoLix.ClientComponent;
using CalmeLio.Client.PelnoLix.Navigation;
using CalmeLio.Common.PelnoLix.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using Xunit;

namespace PelnoLix.Client.Tests
{
    /// <summary>
    /// Jobs L1-L8 of the PelnoLix client through its tree extender, client components and
    /// executors, opened in the host's edit form as the client opens them, against the host
    /// stand-in and, where a command goes to the devices, the PelnoLix server component in-process.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Namespace prefix of the PelnoLix object types, which Ui.Object needs in full to name a
        /// stored object's type.
        /// </summary>
        const string Pl = "CalmeLio.Common.PelnoLix.Objects.";


        /// <summary>
        /// Builds one stored floor mapping of DDS 1 and elevator 1. It maps a host floor to a
        /// Telmerio floor number: Mapping(2, 2, 1) gives ObjectID=2, FloorID=2 (Floor 2 from
        /// Ui.Load) and TelmerioFloorNumber=1, all with DoorType=0.
        /// </summary>
        static string Mapping(int id, int floor, int number)
        {
            return Ui.Object(Pl + "TelmerioFloorMapping", "ObjectID=" + id, "DDSID=1", "ElevatorID=1", "FloorID=" + floor, "TelmerioFloorNumber=" + number, "DoorType=0");
        }

        /// <summary>
        /// Maps host floors 1, 2 and 3 to Telmerio numbers 0, 1 and 2. L3 expects these three rows
        /// in the grid and three stored mappings for DDS 1.
        /// </summary>
        static readonly string[] Mappings = { Mapping(1, 1, 0), Mapping(2, 2, 1), Mapping(3, 3, 2) };

        /// <summary>
        /// Takes the 32 bytes at offset and returns element 1 of GetSegment's result, which is the
        /// list of floors that mask holds. L7 reads two masks of one packet with it, at offsets 54
        /// and 22.
        /// </summary>
        static System.Collections.Generic.List<int> Floors(byte[] data, int offset)
        {
            return CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer.SegmentResponseMessage.GetSegment(data.Skip(offset).Take(32).ToArray())[1];
        }

        /// <summary>
        /// Checks the tree rules. With a null node (the root) the tree offers folders and the DDS,
        /// a DES only goes under a HardwareFolder, and a DEC only goes under a DES. Nothing can be
        /// created at the root.
        /// </summary>
        [Fact]
        public void L1_TreeShowsTheDispatchSystemAndServersUnderFoldersAndControllersUnderServers()
        {
            var tree = new PelnoLixTreeExtender();
            Assert.Equal(new[] { typeof(HardwareFolder), typeof(TelmerioDDS) }, tree.SupportedTypesForNode(null));
            Assert.Equal(new[] { typeof(TelmerioDES) }, tree.SupportedTypesForNode(typeof(HardwareFolder), null));
            Assert.Equal(new[] { typeof(TelmerioDEC) }, tree.SupportedTypesForNode(typeof(TelmerioDES)));
            Assert.Equal(new[] { typeof(TelmerioDES) }, tree.SupportedTypesForCreation(typeof(HardwareFolder)));
            Assert.Equal(new[] { typeof(TelmerioDEC) }, tree.SupportedTypesForCreation(typeof(TelmerioDES)));
            Assert.Null(tree.SupportedTypesForCreation(null));
            Assert.Equal("DES", tree.DisplayTextForClassFolder(typeof(TelmerioDES)));
            Assert.Equal("DEC", tree.DisplayTextForClassFolder(typeof(TelmerioDEC)));
            // The image list is disposed after the check, because the getter may build a new list
            // on each call.
            using (ImageList images = tree.ClassFoldersImageList)
                Assert.True(images.Images.ContainsKey("TelmerioDES_Folder"));
        }

        [Fact]
        public void L2_StateIconsFollowTheLiveStatusOfTheSelectedObject()
        {
            Ui.Load();
            // A bitmap of its own, so Assert.Same proves the custom image was picked and not a
            // built-in one.
            var online = new Bitmap(2, 2);
            // Custom state images are keyed by object type together with the state as an int.
            var key = Tuple.Create(typeof(TelmerioDDS), (int)TelmerioDDSOnlineStatus.Online);
            // CustomStateImages is static and shared by all components, so the entry is removed in
            // finally even when an assertion fails.
            PlatformClientComponent.CustomStateImages[key] = online;
            try
            {
                // The passed state (0) is replaced by the selected DDS's live status (Online).
                PlatformClientComponent dds = Ui.Component(Ui.Find<TelmerioDDS>(1));
                Assert.Same(online, dds.StateImage(0, false));
                // With true as the second argument, the custom image is not the one returned.
                Assert.NotSame(online, dds.StateImage(0, true));
                Assert.NotNull(dds.StateImage(TelmerioDDSOnlineStatus.DDSDisabled.ToString()));
                Assert.NotNull(Ui.Component(Ui.Find<TelmerioDES>(1)).StateImage((int)TelmerioOnlineStatus.Offline, false));
                Assert.NotNull(Ui.Component(Ui.Find<TelmerioDEC>(1)).StateImage("Online"));
                // The audit component is used with no selection; only a non-null image for state 1
                // is required.
                var audit = (PlatformClientComponent)ClientComponentsManager.GetComponent(typeof(TelmerioAudit));
                Assert.NotNull(audit.StateImage(1, false));
            }
            finally
            {
                PlatformClientComponent.CustomStateImages.Remove(key);
            }
        }

        [Fact]
        public void L3_DispatchSystemIsEditedSavedAndAskedToReinitialiseItsFloors()
        {
            // The three floor mappings are loaded, so the floor mapping grid starts with three
            // rows.
            Ui.Load(Mappings);
            using (var driver = new Driver())
            {
                // The device end must get a packet of type 51 before the form is opened. The same
                // type is expected again after the Reinitialise button at 226.
                Assert.NotNull(driver.Expect(driver.Dec, 51));
                using (ClientComponentForm form = Ui.Open(Ui.Find<TelmerioDDS>(1)))
                {
                    Assert.Equal(3, Ui.Control<DataGridView>(form, "dataGridViewFloorMapping").Rows.Count);
                    // Hour 4 and minute 15 are saved as AuditDeletedTime "4:15", replacing "3:30"
                    // from Ui.Load (checked at 232).
                    Ui.Control<NumericUpDown>(form, "numericUpDownHour").Value = 4;
                    Ui.Control<NumericUpDown>(form, "numericUpDownMinute").Value = 15;
                    Ui.Tab(form, "DefaultFloorTabPage");
                    // The picker handler is queued before the click that opens the picker. It
                    // selects Ann Example (personnel 5) and Bob Example (personnel 6), which gives
                    // the two rows checked next.
                    Ui.DialogHandlers.Enqueue(Ui.Pick("Ann Example", "Bob Example"));
                    Ui.WithDialogs(() => Ui.Click(form.EditControl, "toolStripButtonAddDefaultFloor"));
                    DataGridView defaultFloors = Ui.Control<DataGridView>(form, "dataGridViewDefaultFloorMapping");
                    Assert.Equal(2, defaultFloors.Rows.Count);
                    // A personnel cell clicked: the first row keeps its person (Mono edits it since the add).
                    defaultFloors.CurrentCell = defaultFloors.Rows[1].Cells[0];

                    Ui.Tab(form, "GeneralPage");
                    // The click runs inside WithDialogs, so the success message box is closed and
                    // its text recorded for the next assertions.
                    Ui.WithDialogs(() => Ui.Control<System.Windows.Forms.Button>(form, "btReinitializeAllAllowedFloor").PerformClick());
                    Assert.NotNull(driver.Expect(driver.Dec, 51));
                    Assert.Contains(Ui.MessageBoxes, m => m.Contains("Operate DDS successfully"));

                    // Saving happens while the form is still open. LastError becomes the assertion
                    // message if the save fails.
                    Assert.True(Ui.Save(form), form.LastError);
                }
            }
            // Checked after both using blocks, so the form has closed and the driver is disposed.
            Assert.Equal("4:15", Ui.Find<TelmerioDDS>(1).AuditDeletedTime);
            // Bob Example's default floor row belongs to DDS 1 with default floor 1. Ann's row
            // must simply exist.
            var defaultFloor = (TelmerioDefaultFloor)ClientServerConnection.Instance.FindObject(typeof(TelmerioDefaultFloor), "PersonnelID = ?", 6);
            Assert.Equal(1, defaultFloor.DDSID);
            Assert.Equal(1, defaultFloor.DefaultFloor);
            Assert.NotNull(ClientServerConnection.Instance.FindObject(typeof(TelmerioDefaultFloor), "PersonnelID = ?", 5));
            Assert.Equal(3, ClientServerConnection.Instance.FindCollection(typeof(TelmerioFloorMapping), "DDSID = ?", 1).Count);
        }

        [Fact]
        public void L4_ViewAuditOpensTheDispatchSystemsAuditRows()
        {
            // The two audit rows belong to DDS 1 and DDS 2. The view must show only the DDS 1 row,
            // so it filters by the selected system.
            Ui.Load(Ui.Object(Pl + "TelmerioAudit", "ObjectID=1", "DDSID=1", "PartitionID=1", "PersonnelName=Ann Example", "FloorNumber=3"),
                    Ui.Object(Pl + "TelmerioAudit", "ObjectID=2", "DDSID=2", "PartitionID=1", "PersonnelName=Other system", "FloorNumber=4"));
            PlatformClientComponent component = Ui.Component(Ui.Find<TelmerioDDS>(1));
            // The verb is looked up by the full name of the ViewAudit type.
            var verb = (IBroadcastExecutor)component.Executors[typeof(ViewAudit).FullName];
            verb.ClientComponent = component;
            ClientComponentForm view = null;
            // The host runs the executor the verb asks for on the same selection (the view UI).
            verb.ExecuteInvoked += (s, e) =>
            {
                Assert.Equal(ViewExecutor.ExecutorKeyName, e.ExecutorKey);
                // Only this handler creates the view form, and only when the verb asks for the
                // view executor's key.
                view = ClientComponentForm.Create(component, Ui.Find<TelmerioDDS>(1), true);
            };
            verb.Execute(EventArgs.Empty);
            using (view)
            {
                view.Show();
                // Lets the message loop run so the form can fill its grid before it is read.
                Ui.Pump(200);
                DataGridView grid = Ui.Control<DataGridView>(view, "dynamicViewGrid");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("Ann Example", grid.Rows[0].Cells["PersonnelName"].Value);
                // The edit control's Tag holds an object array whose first element describes the
                // active tab.
                var tab = (ComponentTabInfo)((object[])view.EditControl.Tag)[0];
                Assert.Equal(typeof(TelmerioAudit), tab.ActiveType);
            }
        }

        [Fact]
        public void L5_ServerIsCreatedAndItsSegmentsAreReadFromTheDevice()
        {
            Ui.Load();
            // A new DES is created unsaved and opened like any edit. Only its name is typed; the
            // other values asserted below are set by the client, not by the test.
            var created = (TelmerioDES)ClientServerConnection.Instance.CreateObject(typeof(TelmerioDES));
            using (ClientComponentForm form = Ui.Open(created))
            {
                Ui.Control<TextBox>(form, "nameTextBox").Text = "DES 2";
                Assert.True(Ui.Save(form), form.LastError);
            }
            var des = (TelmerioDES)ClientServerConnection.Instance.FindObject(typeof(TelmerioDES), "Name = ?", "DES 2");
            Assert.Equal(1, des.DDSID);
            Assert.Equal(0, des.DESType);
            Assert.Equal("127.0.1.250", des.PrimaryIPAddress);
            Assert.Equal("127.0.1.251", des.SecondIPAddress);
            Assert.True(des.Enabled);

            // This part works on DES 1 from Ui.Load, not on the server created above.
            using (var driver = new Driver())
            {
                driver.BringOnline();
                Assert.True(Ui.WaitFor(() => Ui.Find<TelmerioDES>(1).OnlineStatus == TelmerioOnlineStatus.Online));
                using (ClientComponentForm form = Ui.Open(Ui.Find<TelmerioDES>(1)))
                {
                    Ui.Tab(form, "SegmentTabPage");
                    Ui.WithDialogs(() =>
                    {
                        Ui.Control<System.Windows.Forms.Button>(form, "buttonDownloadSegment").PerformClick();
                        // The extra arguments are a timeout and two segments, {1, 2} and {3}. The
                        // grid is then expected to show two rows.
                        Assert.NotNull(driver.Expect(driver.Des, 48, 20000, new[] { new[] { 1, 2 }, new[] { 3 } }));
                        // The wait runs inside WithDialogs, so the success message box can be
                        // closed while the grid fills.
                        Assert.True(Ui.WaitFor(() => Ui.Control<DataGridView>(form, "dataGridViewSegment").Rows.Count == 2
                                                     && Ui.MessageBoxes.Any(m => m.Contains("Operate DDS successfully"))));
                    });
                    Assert.Contains(Ui.MessageBoxes, m => m.Contains("Operate DDS successfully"));
                    // edits made after the read are saved with the object the form edits
                    Ui.Control<DataGridView>(form, "dataGridViewSegment").Rows[1].Cells[1].Value = "3,4";
                    Assert.True(Ui.Save(form), form.LastError);
                }
            }
            var segments = ClientServerConnection.Instance.FindCollection(typeof(TelmerioSegment), "DESID = ?", 1).Cast<TelmerioSegment>().OrderBy(s => s.SegmentNumber).ToList();
            Assert.Equal(2, segments.Count);
            Assert.Equal("3,4", segments[1].TelmerioFloorList);
            Assert.Equal(2, Ui.Find<TelmerioDES>(1).TotalSegmentCount);
        }

        [Fact]
        public void L6_ControllerIsCreatedUnderItsServerWithFrontAndRearFloors()
        {
            Ui.Load();
            var dec = (TelmerioDEC)ClientServerConnection.Instance.CreateObject(typeof(TelmerioDEC));
            // ParentID is set before the form opens, so the new controller is under DES 1.
            dec.ParentID = 1;
            using (ClientComponentForm form = Ui.Open(dec))
            {
                Ui.Control<TextBox>(form, "nameTextBox").Text = "DEC car";
                // Reader 2 is the car reader from Ui.Load; stored.ReaderID must be 2 after the
                // save.
                Ui.Control<SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl>(form, "selectionControlReader").Value = new ObjectKey(typeof(Reader), 2);
                Ui.Tab(form, "AllowedFloorsTabPage");
                Ui.Control<NumericUpDown>(form, "numericUpDownFrontStart").Value = 2;
                Ui.Control<NumericUpDown>(form, "numericUpDownFrontEnd").Value = 3;
                Ui.Control<System.Windows.Forms.Button>(form, "buttonAddFrontFloor").PerformClick();
                // A range from -1 to -1 adds the single rear floor -1.
                Ui.Control<NumericUpDown>(form, "numericUpDownRearStart").Value = -1;
                Ui.Control<NumericUpDown>(form, "numericUpDownRearEnd").Value = -1;
                Ui.Control<System.Windows.Forms.Button>(form, "buttonAddRearFloor").PerformClick();
                Assert.True(Ui.Save(form), form.LastError);
            }
            var stored = (TelmerioDEC)ClientServerConnection.Instance.FindObject(typeof(TelmerioDEC), "Name = ?", "DEC car");
            // The address is not typed by the test; the stored value is whatever the client gives
            // the new controller.
            Assert.Equal("127.0.0.2", stored.IPAddress);
            Assert.Equal(2, stored.ReaderID);
            var floors = ClientServerConnection.Instance.FindCollection(typeof(TelmerioAllowedFloor), "DECID = ?", stored.ObjectID).Cast<TelmerioAllowedFloor>().ToList();
            // The front floors are sorted because the stored order is not fixed; the range 2..3
            // adds floors 2 and 3.
            Assert.Equal(new[] { 2, 3 }, floors.Where(f => f.DoorType == TelmerioDoorType.Front).Select(f => f.AllowedFloor).OrderBy(f => f));
            Assert.Equal(new[] { -1 }, floors.Where(f => f.DoorType == TelmerioDoorType.Rear).Select(f => f.AllowedFloor));
        }

        [Fact]
        public void L7_SendFloorNumberReachesTheControllerThroughTheDriver()
        {
            Ui.Load(Mappings);
            using (var driver = new Driver())
            {
                driver.BringOnline();
                Assert.True(Ui.WaitFor(() => Ui.Find<TelmerioDEC>(1).OnlineStatus == TelmerioOnlineStatus.Online));
                PlatformClientComponent component = Ui.Component(Ui.Find<TelmerioDEC>(1));
                IExecutor verb = component.Executors[typeof(DECManualExecutor).FullName];
                verb.ClientComponent = component;
                // Fills in the floor-number dialog: floor 7 and door type index 1. It returns
                // false for any other form. OK is clicked through BeginInvoke, so the click runs
                // on the form's message loop after the handler has returned.
                Ui.DialogHandlers.Enqueue(form =>
                {
                    if (!(form is FloorNumberForm))
                        return false;
                    Ui.Control<NumericUpDown>(form, "numericUpDownFloorNumber").Value = 7;
                    Ui.Control<ComboBox>(form, "comboBoxElevatorDoorType").SelectedIndex = 1;
                    var ok = Ui.Control<System.Windows.Forms.Button>(form, "buttonOK");
                    form.BeginInvoke(new Action(ok.PerformClick));
                    return true;
                });
                Ui.WithDialogs(() => verb.Execute(null, EventArgs.Empty));
                Assert.Contains(Ui.MessageBoxes, m => m.Contains("Operate DDS successfully"));
                byte[] call = null;
                // Up to five type 52 packets are read, and other type 52 packets are skipped. The
                // first one whose mask at offset 54 holds floor 7 is kept, and its mask at offset
                // 22 must be empty.
                for (int i = 0; i < 5 && call == null; i++)
                {
                    byte[] data = driver.Expect(driver.Dec, 52);
                    if (data != null && Floors(data, 54).Contains(7))
                        call = data;
                }
                Assert.NotNull(call);
                Assert.Empty(Floors(call, 22));
            }
        }

        [Fact]
        public void L8_ServersAndControllersAreDeletedByTheProjectsExecutors()
        {
            // DES 2 (OnlineStatus 2) has DEC 2 under it through ParentID=2. DES 3 has a different
            // status, and the test expects the selection that includes it to be refused.
            Ui.Load(Ui.Object(Pl + "TelmerioDES", "ObjectID=2", "Name=DES spare", "Enabled=true", "DDSID=1", "PrimaryIPAddress=127.0.0.250",
                              "SecondIPAddress=127.0.0.251", "PartitionID=1", "OnlineStatus=2", "Template=false"),
                    Ui.Object(Pl + "TelmerioDEC", "ObjectID=2", "Name=DEC spare", "ParentID=2", "ReaderID=2", "IPAddress=127.0.0.9", "PartitionID=1", "Template=false"),
                    Ui.Object(Pl + "TelmerioDES", "ObjectID=3", "Name=DES live", "Enabled=true", "DDSID=1", "PrimaryIPAddress=127.0.0.240",
                              "SecondIPAddress=127.0.0.241", "PartitionID=1", "OnlineStatus=1", "Template=false"));
            PlatformClientComponent des = Ui.Component(Ui.Find<TelmerioDES>(2));
            // The host's delete key must resolve to the project's own DES delete executor.
            IExecutor deleteDes = des.Executors[DeleteExecutor.ExecutorKeyName];
            Assert.IsType<DeleteDESExecutor>(deleteDes);
            // an online server anywhere in the selection refuses the deletion
            des.Select(Ui.Find<TelmerioDES>(2), Ui.Find<TelmerioDES>(3));
            // ClientComponent is set again after each Select, before Execute.
            deleteDes.ClientComponent = des;
            Ui.WithDialogs(() => deleteDes.Execute(null, EventArgs.Empty));
            Assert.Contains(Ui.MessageBoxes, m => m.Contains("Cannot delete online"));
            Assert.NotNull(ClientServerConnection.Instance.FindObject(typeof(TelmerioDES), 3));
            Assert.NotNull(ClientServerConnection.Instance.FindObject(typeof(TelmerioDES), 2));
            des.Select(Ui.Find<TelmerioDES>(2));
            deleteDes.ClientComponent = des;
            Ui.WithDialogs(() => deleteDes.Execute(null, EventArgs.Empty));
            // Deleting DES 2 also removes DEC 2, its child.
            Assert.Null(ClientServerConnection.Instance.FindObject(typeof(TelmerioDES), 2));
            Assert.Null(ClientServerConnection.Instance.FindObject(typeof(TelmerioDEC), 2));

            PlatformClientComponent dec = Ui.Component(Ui.Find<TelmerioDEC>(1));
            IExecutor deleteDec = dec.Executors[DeleteExecutor.ExecutorKeyName];
            Assert.IsType<DeleteDECExecutor>(deleteDec);
            deleteDec.ClientComponent = dec;
            Ui.WithDialogs(() => deleteDec.Execute(null, EventArgs.Empty));
            Assert.Null(ClientServerConnection.Instance.FindObject(typeof(TelmerioDEC), 1));
            // Deleting a controller leaves its server DES 1 in place.
            Assert.NotNull(ClientServerConnection.Instance.FindObject(typeof(TelmerioDES), 1));
        }
    }
}
