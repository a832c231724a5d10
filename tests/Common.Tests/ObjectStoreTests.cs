/*
 * Saves shared recorder, server, panel and child objects through the single
 * ClientServerConnection, reloads them from an XML data file, and checks both what comes back and
 * the rules applied on save. Each test gets a fresh temporary file: the constructor disposes any
 * open connection and connects to the new file, and Dispose closes the connection and deletes the
 * file. Reconnect repeats the close and connect in the middle of a test, so that reads come from
 * the file rather than from memory. Children are only added to the parent's Container before the
 * parent is persisted. The tests then check the values that the children take from the parent.
 */
using System;
using System.IO;
using System.Linq;
using CalmeLio.Common.HDVR.Objects;
using CalmeLio.Common.PelnoLix.Objects;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Objects;
using Xunit;

namespace Common.Tests
{
    /// <summary>The shared objects saved to the data file (children with their parent) and read back,
    /// and the rules their Validate carries. One connection per process: the tests do not run in parallel.</summary>
    [Collection("ClientServerConnection")]
    public class ObjectStoreTests : IDisposable
    {
        /// <summary>
        /// The GUID in the name gives each test instance its own file in the temp folder.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "common-tests-" + Guid.NewGuid().ToString("N") + ".xml");

        private static ClientServerConnection Host { get { return ClientServerConnection.Instance; } }

        public ObjectStoreTests()
        {
            // The connection is disposed first, so that a connection left open by an earlier test
            // does not carry over into this one.
            Host.Dispose();
            Host.ConnectToServer(_file);
        }

        public void Dispose()
        {
            Host.Dispose();
            File.Delete(_file);
        }

        /// <summary>Reloads the store from the data file, as a restarted program would.</summary>
        private void Reconnect()
        {
            // The file must already exist here, which shows that the persist wrote to disk before
            // the store is reloaded.
            Assert.True(File.Exists(_file));
            Host.Dispose();
            Host.ConnectToServer(_file);
        }

        [Fact]
        public void Renbelix_panel_and_its_new_keypad_are_saved_and_read_back()
        {
            var panel = (RENBELIXPanel)Host.CreateObject(typeof(RENBELIXPanel));
            panel.Name = "Panel 1";
            panel.Enabled = true;
            panel.PortType = RENBELIXPortType.IP;
            panel.IPAddress = "127.0.0.1";
            var keypad = (RENBELIXKeypad)Host.CreateObject(typeof(RENBELIXKeypad));
            keypad.Name = "Panel 1_Keypad";
            // The keypad is never persisted on its own; only the panel's persist can have stored
            // it.
            panel.Container.Add(keypad);

            var result = Host.PersistObject(panel, typeof(RENBELIXPanel));
            Assert.Null(result.Exception);
            Reconnect();

            var read = (RENBELIXPanel)Host.FindObject(typeof(RENBELIXPanel), "Name = ?", "Panel 1");
            var readKeypad = Assert.Single(read.Container.OfType<RENBELIXKeypad>());
            // The keypad read back carries the panel's ObjectID as its PanelID, although the test
            // never set that value.
            Assert.Equal(read.ObjectID, readKeypad.PanelID);
        }

        [Fact]
        public void Pelnolix_des_and_its_new_dec_are_saved_and_the_dec_takes_the_des_partition()
        {
            var des = (TelmerioDES)Host.CreateObject(typeof(TelmerioDES));
            des.Name = "DES 1";
            des.PrimaryIPAddress = "127.0.0.1";
            des.PartitionID = 3;
            des.DDSID = 1;
            var dec = (TelmerioDEC)Host.CreateObject(typeof(TelmerioDEC));
            dec.Name = "DEC 1";
            dec.IPAddress = "127.0.0.2";
            // The DEC is given no PartitionID of its own; after the save it is expected to hold
            // the DES's partition 3.
            des.Container.Add(dec);

            Assert.Null(Host.PersistObject(des, typeof(TelmerioDES)).Exception);
            Reconnect();

            // The lookup filters on both PrimaryIPAddress and DDSID, so the stored DES must keep
            // the values set above.
            var readDes = (TelmerioDES)Host.FindObject(typeof(TelmerioDES), "PrimaryIPAddress = ? and DDSID = ?", "127.0.0.1", 1);
            var readDec = (TelmerioDEC)Host.FindObject(typeof(TelmerioDEC), "Name = ?", "DEC 1");
            Assert.Equal("127.0.0.2", readDec.IPAddress);
            Assert.Equal(3, readDec.PartitionID);
        }

        [Fact]
        public void Des_may_leave_a_partition_only_for_an_operator_with_rights_in_it()
        {
            var des = (TelmerioDES)Host.CreateObject(typeof(TelmerioDES));
            des.Name = "DES 2";
            des.PartitionID = 1;
            Assert.Null(Host.PersistObject(des).Exception);
            // Partitions is a string of partition numbers. The stranger has rights only in
            // partition 2, and the member only in partition 1, where the DES starts.
            var stranger = new Operator { Partitions = "2" };
            var member = new Operator { Partitions = "1" };

            var moved = (TelmerioDES)Host.FindObject(des.ObjectKey);
            moved.PartitionID = 2;
            // Moving from partition 1 to 2 is refused for an operator who has rights in 2 but none
            // in 1, the partition being left.
            var refused = Host.PersistObject(moved, stranger);
            var denied = Assert.IsType<DataServiceException>(refused.Exception);
            Assert.Equal(DataServiceLayerExceptionCode.Denied, denied.ReasonCode);
            // The refused save left the stored partition at 1.
            Assert.Equal(1, ((TelmerioDES)Host.FindObject(des.ObjectKey)).PartitionID);

            Assert.Null(Host.PersistObject(moved, member).Exception);
            Assert.Equal(2, ((TelmerioDES)Host.FindObject(des.ObjectKey)).PartitionID);

            // A server stored with no partition has none to leave.
            var loose = (TelmerioDES)Host.CreateObject(typeof(TelmerioDES));
            loose.Name = "DES 3";
            Assert.Null(Host.PersistObject(loose).Exception);
            loose = (TelmerioDES)Host.FindObject(loose.ObjectKey);
            loose.PartitionID = 2;
            // loose was stored with no partition, so the stranger's save that puts it into
            // partition 2 is accepted.
            Assert.Null(Host.PersistObject(loose, stranger).Exception);
        }

        [Fact]
        public void Hdvr_server_and_its_new_camera_are_saved_and_the_camera_follows_the_server()
        {
            var server = (HDVRVideoServer)Host.CreateObject(typeof(HDVRVideoServer));
            server.Name = "Recorder 1";
            server.IPAddress = "127.0.0.1";
            server.Enabled = true;
            var camera = (HDVRVideoCamera)Host.CreateObject(typeof(HDVRVideoCamera));
            camera.Name = "Camera 1";
            camera.Number = 1;
            server.Container.Add(camera);

            Assert.Null(Host.PersistObject(server, null).Exception);
            Reconnect();

            var readServer = (HDVRVideoServer)Host.FindObject(typeof(HDVRVideoServer), "IPAddress = ?", "127.0.0.1");
            // The camera is found by its server's ObjectID and its Number. It is then checked for
            // an IPAddress and Enabled flag it was never given, which match the server's.
            var readCamera = (HDVRVideoCamera)Host.FindObject(typeof(HDVRVideoCamera), "ServerID = ? and Number = ?", readServer.ObjectID, 1);
            Assert.Equal("127.0.0.1", readCamera.IPAddress);
            Assert.True(readCamera.Enabled);
        }

        [Fact]
        public void Hdvr_camera_without_address_is_refused_and_not_stored()
        {
            var camera = (HDVRVideoCamera)Host.CreateObject(typeof(HDVRVideoCamera));
            camera.Name = "Loose camera";

            // This camera has neither an address nor a server, and the save is refused with
            // RequiredNotPosessed.
            var result = Host.PersistObject(camera, null);

            var refused = Assert.IsType<DataServiceException>(result.Exception);
            Assert.Equal(DataServiceLayerExceptionCode.RequiredNotPosessed, refused.ReasonCode);
            // An empty filter lists every stored camera, so the empty result shows that the
            // refused save wrote nothing.
            Assert.Empty(Host.FindCollection(typeof(HDVRVideoCamera), ""));
        }
    }
}
