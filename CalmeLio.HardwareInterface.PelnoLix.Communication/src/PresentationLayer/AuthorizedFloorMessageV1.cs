/*
 * Builds the fixed 58-byte floor-authorization packet. ToBytes writes a type byte, a validity
 * flag, mode and feature bytes, a 256-bit floor bitmap and a default floor into a zero-filled
 * buffer. IPAddress and CredentialNumber are not written into the bytes. Callers fill
 * AuthorizedDoor and the properties before calling ToBytes.
 */
using CalmeLio.HardwareInterface.PelnoLix.Communication.Common;
using CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer;
using System.Collections;
using System.Collections.Generic;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    public class AuthorizedFloorMessageV1 : ISentMessage
    {
        /// <summary>
        /// 长度：58bytes
        /// </summary>
        /// <returns></returns>
        public byte[] ToBytes()
        {
            var data = new byte[58];
            // Byte 0 holds the fixed message type 25; byte 1 and bytes 46–57 stay zero.
            data[0] = 25;
            if (CredentialValid)
            {
                data[2] = 1;
            }
            else
            {
                data[2] = 0;
            }

            
            data[11] = (byte)this.OperationMode;
            data[12] = (byte)this.SpecialFeature;

            BitArray front = new BitArray(256);
            foreach (int floor in AuthorizedDoor)
            {
                var floorIndex = (byte)floor;
                front.Set(floorIndex, true);
            }


            // CopyTo puts bit i into byte 13 + i/8 at bit i%8, filling bytes 13–44; floor 10 sets
            // bit 2 (value 4) of byte 14.
            front.CopyTo(data, 13);

            data[45] = (byte)this.DefaultFloor;
            return data;
        }

        public string IPAddress { get; set; }

        public bool CredentialValid { get; set; }

        public string CredentialNumber { get; set; }

        /// <summary>
        /// 0:Dispatch
        /// 1:Local
        /// 2:RF
        /// 3:DualAuth
        /// </summary>
        public DECMode OperationMode { get; set; }

        /// <summary>
        /// 0:None
        /// 1:MedicWatch
        /// 2:Visitor
        /// </summary>
        public DECSpecialFeature SpecialFeature { get; set; }


        /// <summary>
        /// 当Special Feature为Medic Watch时，该楼层地将高亮显示
        /// </summary>
        public int DefaultFloor { get; set; }

        public readonly List<int> AuthorizedDoor = new List<int>();


    }
}
