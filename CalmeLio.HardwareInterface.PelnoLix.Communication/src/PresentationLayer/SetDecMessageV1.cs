/*
 * Builds a 35-byte DEC setting packet: 24 in byte 0, the mode in byte 2, and a 256-bit
 * allowed-door mask in bytes 3-34.
 */
using System.Collections;
using System.Collections.Generic;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    public class SetDecMessageV1 : ISentMessage
    {
        public  DECMode OperationMode { get; set; }
        public readonly List<int> AllowedDoor = new List<int>();
        public string IPAddress { get; set; }

        public byte[] ToBytes()
        {
            var data = new byte[35]; //2 + 1 + 32
            data[0] = 24;
            data[2] = (byte)OperationMode;
            var doorBits = new BitArray(2 * 128);
             foreach (int i in AllowedDoor)
            {
                var doorIndex = (byte)i;
                // Door n sets bit n%8 of byte 3+n/8. The byte cast wraps door values into 0-255.
                doorBits.Set(doorIndex, true);
            }
            doorBits.CopyTo(data, 3);
            return data;
        }
    }
}
