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

            BitArray bunch1 = new BitArray(8);
            bunch1.Set(0, this.PinCodeEnabled);
            bunch1.Set(1, this.SecurityAuditRecordEnabled);
            byte[] write1 = new byte[1];
            // The PIN switch ends up in bit 0 and the audit switch in bit 1 of byte 2. Byte 1
            // stays zero.
            bunch1.CopyTo(write1, 0);
            bytesToSend[2] = write1[0];

            bytesToSend[3] = (byte)this.OperationMode;



            BitArray bunch = new BitArray(256);
            foreach (var dooroffset in this.AllowedFrontDoor)
            {
                // The cast wraps floors outside 0 to 255, so 257 sets floor 1 and -1 sets floor
                // 255. Duplicates just set the same bit again.
                byte value = (byte)dooroffset;
                bunch.Set(value, true);
            }

            BitArray bunch2 = new BitArray(256);
            foreach (var dooroffset in this.AllowedRearDoor)
            {
                byte value2 = (byte)dooroffset;
                bunch2.Set(value2, true);
            }

            // Each 256-bit map fills 32 bytes, lowest bit first. The front map fills bytes 4 to 35
            // and the rear map fills bytes 36 to 67. For example, floor 10 lands in byte 5, bit 2.
            bunch.CopyTo(bytesToSend, 4);
            bunch2.CopyTo(bytesToSend, 36);

            bytesToSend[68] = 0x00;
            return bytesToSend;
        }
    }
}
