using System.Linq;
using System.Windows.Forms;
using CalmeLio.Common.PelnoLix.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using Xunit;

namespace PelnoLix.Client.Tests
{
    /// <summary>
    /// The rules the PelnoLix editors apply before a save: address octets left to new servers and
    /// controllers, the floor mapping of the dispatch system, the paging of its default floors, and
    /// a reader kept to one controller.
    /// </summary>
    public class RuleTests
    {
        const string Pl = "CalmeLio.Common.PelnoLix.Objects.";

        /// <summary>
        /// A stored floor mapping under DDS 1 and elevator 1: the host floor id, its Telmerio floor
        /// number, and door type 0.
        /// </summary>
        static string Mapping(int id, int floor, int number)
        {
            return Ui.Object(Pl + "TelmerioFloorMapping", "ObjectID=" + id, "DDSID=1", "ElevatorID=1", "FloorID=" + floor, "TelmerioFloorNumber=" + number, "DoorType=0");
        }

        [Fact]
        public void NewServersAndControllersAreOfferedOnlyTheAddressOctetsNotInUse()
        {
            // A second DES on 127.0.3.x, so octet 3 is taken.
            Ui.Load(Ui.Object(Pl + "TelmerioDES", "ObjectID=2", "Name=DES three", "DDSID=1", "DESType=0", "PrimaryIPAddress=127.0.3.250",
                              "SecondIPAddress=127.0.3.251", "PartitionID=1", "Template=false"));
            var des = (TelmerioDES)ClientServerConnection.Instance.CreateObject(typeof(TelmerioDES));
            using (ClientComponentForm form = Ui.Open(des))
            {
                ComboBox octets = Ui.Control<ComboBox>(form, "comboBoxPrimaryIP");
                // Octets 1 to 8 are offered without 3, which DES 2 above holds; the first free
                // value is preselected.
                Assert.Equal(new[] { 1, 2, 4, 5, 6, 7, 8 }, octets.Items.Cast<int>());
                Assert.Equal("1", octets.Text);
            }

            var dec = (TelmerioDEC)ClientServerConnection.Instance.CreateObject(typeof(TelmerioDEC));
            dec.ParentID = 1;
            using (ClientComponentForm form = Ui.Open(dec))
            {
                ComboBox endings = Ui.Control<ComboBox>(form, "comboBoxDECIPEnd");
                // Ending 1 belongs to DEC 1 and is left out; the number of remaining endings is
                // fixed at 239.
                Assert.DoesNotContain(1, endings.Items.Cast<int>());
                Assert.Equal(239, endings.Items.Count);
                Assert.Equal("127.0.0.", Ui.Control<Label>(form, "labelIPAddressHeader").Text);
            }
        }

        [Fact]
        public void FloorMappingMustCoverEveryButtonFloorOnceAndKeepNumbersInRange()
        {
            // Elevator 1 has buttons on floors 1-3; only two of them are mapped.
            Ui.Load(Mapping(1, 1, 0), Mapping(2, 2, 1));
            using (ClientComponentForm form = Ui.Open(Ui.Find<TelmerioDDS>(1)))
            {
                // Floors 1 and 2 are mapped but floor 3 is not, so the save fails and every row
                // carries the same error.
                Assert.False(Ui.Save(form));
                DataGridView grid = Ui.Control<DataGridView>(form, "dataGridViewFloorMapping");
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Not All Floor Mapped", r.ErrorText));
            }

            // Floor 3 mapped twice.
            Ui.Load(Mapping(1, 1, 0), Mapping(2, 2, 1), Mapping(3, 3, 2), Mapping(4, 3, 5));
            using (ClientComponentForm form = Ui.Open(Ui.Find<TelmerioDDS>(1)))
            {
                // Four mappings over three floors, with floor 3 mapped twice (numbers 2 and 5); at
                // least one row names the duplicate.
                Assert.False(Ui.Save(form));
                DataGridView grid = Ui.Control<DataGridView>(form, "dataGridViewFloorMapping");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.ErrorText.StartsWith("A selected elevator"));
            }

            // A Telmerio floor number outside -127..127.
            Ui.Load(Mapping(1, 1, 0), Mapping(2, 2, 1), Mapping(3, 3, 2));
            using (ClientComponentForm form = Ui.Open(Ui.Find<TelmerioDDS>(1)))
            {
                DataGridView grid = Ui.Control<DataGridView>(form, "dataGridViewFloorMapping");
                // Column 3 holds the Telmerio floor number; 128 is one past the top of the range.
                grid.Rows[2].Cells[3].Value = "128";
                Assert.False(Ui.Save(form));
                Assert.Equal("Invalid Telmerio Floor Number", grid.Rows[2].ErrorText);
                // A row added and left blank is dropped, also with no default floors.
                Ui.Click(form.EditControl, "toolStripButtonAddTelmerioFloor");
                // After the blank row is added, row 2 is still the third mapping; -127, the bottom
                // of the range, is accepted.
                grid.Rows[2].Cells[3].Value = "-127";
                Assert.True(Ui.Save(form), form.LastError);
            }
            // Read back from the host: three mappings remain for DDS 1, so the blank row was not
            // stored but the edited value was.
            var stored = ClientServerConnection.Instance.FindCollection(typeof(TelmerioFloorMapping), "DDSID = ?", 1).Cast<TelmerioFloorMapping>();
            Assert.Contains(stored, m => m.TelmerioFloorNumber == -127);
            Assert.Equal(3, stored.Count());
        }

        [Fact]
        public void DefaultFloorsArePagedTwentyRowsAPage()
        {
            // 25 default floors for DDS 1, for people 100 to 124, with default floors cycling 0 to
            // 4.
            var floors = Enumerable.Range(0, 25).Select(i => Ui.Object(Pl + "TelmerioDefaultFloor", "ObjectID=" + (i + 1), "DDSID=1", "PersonnelID=" + (100 + i),
                "PersonnelName=Person " + (100 + i), "DefaultFloor=" + (i % 5), "DoorType=0", "PartitionID=1")).ToArray();
            Ui.Load(floors);
            using (ClientComponentForm form = Ui.Open(Ui.Find<TelmerioDDS>(1)))
            {
                DataGridView grid = Ui.Control<DataGridView>(form, "dataGridViewDefaultFloorMapping");
                // The first page shows 20 of the 25 rows, so the page count label reads 2.
                Assert.Equal(20, grid.Rows.Count);
                Assert.Equal("2", ((ToolStripItem)Ui.Field(form.EditControl, "toolStripLabelPageCount")).Text);
                Ui.Click(form.EditControl, "toolStripButtonNext");
                // The second page holds the remaining 5 rows, and the page number box follows it.
                Assert.Equal(5, grid.Rows.Count);
                Assert.Equal("2", ((ToolStripItem)Ui.Field(form.EditControl, "toolStripTextBoxPageNumber")).Text);
                Ui.Click(form.EditControl, "toolStripButtonPrevious");
                Assert.Equal(20, grid.Rows.Count);
            }
        }

        [Fact]
        public void AReaderInUseByAnotherControllerIsRefused()
        {
            // Base data only: DEC 1 already holds reader 1.
            Ui.Load();
            var dec = (TelmerioDEC)ClientServerConnection.Instance.CreateObject(typeof(TelmerioDEC));
            dec.ParentID = 1;
            using (ClientComponentForm form = Ui.Open(dec))
            {
                Ui.Control<TextBox>(form, "nameTextBox").Text = "DEC second";
                var reader = Ui.Control<SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl>(form, "selectionControlReader");
                // Reader 1 is the one that DEC 1 holds.
                reader.Value = new ObjectKey(typeof(Reader), 1);
                Assert.False(Ui.Save(form));
                Assert.Equal("Reader Used", ((ErrorProvider)Ui.Field(form.EditControl, "DECComponentErrorProvider")).GetError(reader));
                // The refused save stored nothing under the new name.
                Assert.Null(ClientServerConnection.Instance.FindObject(typeof(TelmerioDEC), "Name = ?", "DEC second"));
            }

            // The controller that holds the reader keeps it when saved again.
            using (ClientComponentForm form = Ui.Open(Ui.Find<TelmerioDEC>(1)))
                Assert.True(Ui.Save(form), form.LastError);
            // A DEC's own reader is not counted against it.
            Assert.Equal(1, Ui.Find<TelmerioDEC>(1).ReaderID);

            // Once another controller holds the same reader, it is refused to both.
            dec = (TelmerioDEC)ClientServerConnection.Instance.CreateObject(typeof(TelmerioDEC));
            dec.ParentID = 1;
            dec.Name = "DEC shared";
            dec.ReaderID = 1;
            dec.IPAddress = "127.0.0.2";
            // Stored through the host directly rather than through the editor, so the editor's
            // reader rule is not applied and the save returns no exception.
            Assert.Null(ClientServerConnection.Instance.PersistObject(dec).Exception);
            // With a second holder of reader 1 now stored, DEC 1's own save is refused as well.
            using (ClientComponentForm form = Ui.Open(Ui.Find<TelmerioDEC>(1)))
                Assert.False(Ui.Save(form));
        }
    }
}
