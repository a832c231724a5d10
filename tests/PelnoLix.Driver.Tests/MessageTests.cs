/*
 * Encodes driver messages into byte arrays and parses device byte arrays into messages, checking
 * each field at its fixed offset. Floor sets travel as 32-byte masks with one bit per floor. A
 * floor's bit index is its value read as an unsigned byte, so one mask covers all 256 signed
 * floors, and the Bit helper reads those masks. Segment updates are encoded and then wrapped in a
 * response header, which checks that parsing gives back the same floors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CalmeLio.HardwareInterface.PelnoLix.Communication;
using CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer;
using Xunit;

namespace PelnoLix.Driver.Tests
{
    public class MessageTests
    {
        /// <summary>
        /// Reads bit number `bit` of a mask that starts at `offset`, counting from the low bit of
        /// each byte; for example bit 255 at offset 22 is the top bit (255 % 8 = 7) of byte 53 (22
        /// + 255 / 8).
        /// </summary>
        private static bool Bit(byte[] data, int offset, int bit)
        {
            return (data[offset + bit / 8] & (1 << (bit % 8))) != 0;
        }

        [Fact]
        public void AuthorizedFloorMessagesPutFloorsCredentialModeAndDefaultFloorAtTheirOffsets()
        {
            var v2 = new AuthorizedFloorMessageV2
                         {
                             CredentialValid = true,
                             CredentialNumber = "1234",
                             OperationMode = DECMode.StaticDefault,
                             SpecialFeature = DECSpecialFeature.VIP | DECSpecialFeature.CIM_Override,
                             DefaultFloor = -2,
                             DefaultFloorDoorType = DoorType.Rear
                         };
            v2.AuthorizedFrontDoor.AddRange(new[] { 3, -1 });
            v2.AuthorizedRearDoor.Add(10);
            v2.Segments.AddRange(new[] { 1, 3 });
            byte[] data = v2.ToBytes();
            Assert.Equal(103, data.Length);
            Assert.Equal(52, data[0]);
            // Offset 2 holds the credential-valid flag: 1 here, and 0 in the V1 message below.
            Assert.Equal(1, data[2]);
            // The credential number fills 16 bytes from offset 3 and is padded with zero bytes.
            Assert.Equal("1234", Encoding.UTF8.GetString(data, 3, 16).TrimEnd('\0'));
            Assert.Equal(4, data[19]);
            Assert.Equal(66, data[20]);
            Assert.Equal(5, data[21]);
            // The front mask starts at offset 22: floor 3 is bit 3, and floor -1 is bit 255, its
            // unsigned byte value.
            Assert.True(Bit(data, 22, 3) && Bit(data, 22, 255) && !Bit(data, 22, 10));
            // The rear mask follows 32 bytes later at offset 54, so floor 10 is set there and
            // floor 3 is not.
            Assert.True(Bit(data, 54, 10) && !Bit(data, 54, 3));
            // The default floor -2 is stored as the unsigned byte 254, and offset 87 holds 1 for
            // the rear door type.
            Assert.Equal(254, data[86]);
            Assert.Equal(1, data[87]);

            var v1 = new AuthorizedFloorMessageV1 { CredentialValid = false, OperationMode = DECMode.DynamicDefault, DefaultFloor = 5 };
            v1.AuthorizedDoor.Add(10);
            data = v1.ToBytes();
            Assert.Equal(58, data.Length);
            Assert.Equal(new byte[] { 25, 0, 0 }, data.Take(3).ToArray());
            Assert.Equal(3, data[11]);
            // With its mask at offset 13, floor 10 is bit 2 (10 % 8) of byte 14 (13 + 10 / 8),
            // which gives 0x04; the default floor follows the mask at 45 (13 + 32).
            Assert.Equal(0x04, data[14]);
            Assert.Equal(5, data[45]);
        }

        [Fact]
        public void SetDecMessagesCarryModeSwitchesAndBothFloorMasks()
        {
            var v2 = new SetDecMessageV2 { OperationMode = (DECMode)2, PinCodeEnabled = false, SecurityAuditRecordEnabled = true };
            v2.AllowedFrontDoor.AddRange(new[] { 1, 2 });
            v2.AllowedRearDoor.Add(-128);
            byte[] data = v2.ToBytes();
            Assert.Equal(69, data.Length);
            Assert.Equal(0x33, data[0]);
            // Mode 2 was cast from its number, and offset 2 carries that number unchanged.
            Assert.Equal(2, data[2]);
            Assert.Equal(2, data[3]);
            // The front mask starts at offset 4, so floors 1 and 2 set bits 1 and 2 of that byte
            // (0x06); the rear mask begins 32 bytes later at 36, where -128 is bit 128.
            Assert.Equal(0x06, data[4]);
            Assert.True(Bit(data, 36, 128));

            var v1 = new SetDecMessageV1 { OperationMode = (DECMode)1 };
            v1.AllowedDoor.Add(10);
            data = v1.ToBytes();
            Assert.Equal(new byte[] { 24, 0, 1 }, data.Take(3).ToArray());
            // The V1 mask starts at offset 3, so floor 10 again gives 0x04 in the mask's second
            // byte.
            Assert.Equal(0x04, data[4]);
        }

        [Fact]
        public void SegmentUpdateAndResponseUseTheHighestSegmentNumberAndSignedFloors()
        {
            var update = new SegmentUpdateMessage { Enabled = true };
            update.SegmentDictionary.Add(1, new List<int> { 1, 2 });
            update.SegmentDictionary.Add(3, new List<int> { -56 });
            byte[] data = update.ToBytes();
            // After the 5-byte header, one 32-byte mask is written for every segment number up to
            // the highest, 3, so the absent segment 2 still takes an empty mask.
            Assert.Equal(5 + 3 * 32, data.Length);
            Assert.Equal(new byte[] { 50, 0, 3, 2, 1 }, data.Take(5).ToArray());

            // The device's answer with the same segments decodes back to the same floors.
            var response = new byte[7 + 3 * 32];
            // The response has a 7-byte header: offset 3 gives the total segment count and offset
            // 5 the enabled flag, and the masks copied from the update start at offset 7.
            response[0] = (byte)PacketType.SegmentInforResponse;
            response[3] = 3;
            response[5] = 1;
            Array.Copy(data, 5, response, 7, 3 * 32);
            var message = SegmentResponseMessage.Parse(response, "127.0.0.1");
            Assert.Equal(3, message.TotalSegmentCount);
            Assert.True(message.Enabled);
            Assert.Equal(new[] { 1, 2 }, message.SegmentDictionary[1]);
            Assert.Empty(message.SegmentDictionary[2]);
            // -56 comes back from bit 200, its unsigned byte value.
            Assert.Equal(new[] { -56 }, message.SegmentDictionary[3]);

            // Claiming four segments while only three masks follow makes parsing throw;
            // Assert.Throws needs exactly Exception, not a subclass.
            response[3] = 4;
            Assert.Throws<Exception>(() => SegmentResponseMessage.Parse(response, "127.0.0.1"));
        }

        [Fact]
        public void DeviceMessagesAreParsedFromTheirOffsets()
        {
            // The audit layout is credential text from offset 2, an Int32 time zone at 22 in
            // BitConverter's byte order, then one byte each for group, car, direction, destination
            // and door at offsets 30 to 34.
            var audit = new byte[35];
            Encoding.UTF8.GetBytes("42").CopyTo(audit, 2);
            BitConverter.GetBytes(60).CopyTo(audit, 22);
            audit[30] = 7;
            audit[31] = 2;
            audit[32] = 3;
            audit[33] = 0xFE;
            audit[34] = 1;
            var message = DecAuditMessage.Parse(audit, "127.0.0.1");
            Assert.Equal(42, int.Parse(message.CredentialNumber.TrimEnd('\0')));
            Assert.Equal(60, message.LocalTimeZone);
            // Destination is read as a signed byte, so 0xFE becomes -2; the other four values stay
            // unsigned.
            Assert.Equal(new object[] { (byte)7, (byte)2, (byte)3, (sbyte)-2, 1 },
                         new object[] { message.GroupID, message.CarID, message.Direction, message.Destination, message.Door });
            // An array one byte shorter than the 35-byte layout is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => DecAuditMessage.Parse(new byte[34], "127.0.0.1"));

            // Offset 2 gives the digit count and each following byte is one digit, so 1, 2, 0, 3
            // become "1203"; with a count of 9 and one digit present, reading stops at the array's
            // end and gives "1".
            Assert.Equal("1203", PinCodeMessage.Parse(new byte[] { 23, 0, 4, 1, 2, 0, 3 }, "127.0.0.1").PinCode);
            Assert.Equal("1", PinCodeMessage.Parse(new byte[] { 23, 0, 9, 1 }, "127.0.0.1").PinCode);
        }
    }
}
