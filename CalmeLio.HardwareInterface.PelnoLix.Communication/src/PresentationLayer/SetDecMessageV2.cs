/*
 * Packs the operation mode, two flags and the allowed front and rear door lists into a fixed
 * 69-byte frame, with the door lists written as two 256-bit maps.
 */
using System.Collections;
using System.Collections.Generic;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    public class SetDecMessageV2 : ISentMessage
    {
        public readonly List<int> AllowedFrontDoor = new List<int>();
        public readonly List<int> AllowedRearDoor = new List<int>();
        public DECMode OperationMode { get; set; }
        public bool PinCodeEnabled { get; set; }
        public bool SecurityAuditRecordEnabled { get; set; }
        public string IPAddress { get; set; }
        public byte[] ToBytes()
        {
            byte[] bytesToSend = new byte[69];

            bytesToSend[0] = 0x33;

            BitArray flagBits = new BitArray(8);
            // BitArray.CopyTo fills from the least significant bit, so both flags true gives 0x03
            // in byte 2; byte 1 stays zero.
            flagBits.Set(0, this.PinCodeEnabled);
            flagBits.Set(1, this.SecurityAuditRecordEnabled);
            byte[] flagByte = new byte[1];
            flagBits.CopyTo(flagByte, 0);
            bytesToSend[2] = flagByte[0];

            bytesToSend[3] = (byte)this.OperationMode;



            BitArray frontFloorBits = new BitArray(256);
            foreach (var dooroffset in this.AllowedFrontDoor)
            {
                // The cast keeps only the low 8 bits, so 256 lands on bit 0; offset 10 sets bit 2
                // of byte 5 (4 + 10/8).
                byte value = (byte)dooroffset;
                frontFloorBits.Set(value, true);
            }

            BitArray rearFloorBits = new BitArray(256);
            foreach (var dooroffset in this.AllowedRearDoor)
            {
                byte value = (byte)dooroffset;
                rearFloorBits.Set(value, true);
            }

            frontFloorBits.CopyTo(bytesToSend, 4);
            // Each map fills 32 bytes: front covers bytes 4–35, rear 36–67.
            rearFloorBits.CopyTo(bytesToSend, 36);

            bytesToSend[68] = 0x00;
            return bytesToSend;
        }
    }
}
