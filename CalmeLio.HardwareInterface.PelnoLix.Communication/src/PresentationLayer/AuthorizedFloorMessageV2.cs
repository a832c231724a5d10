/*
 * Builds the 103-byte authorization packet that carries credential text, a segment mask and
 * separate front and rear floor bitmaps. ToBytes lays each field at a fixed offset in a
 * zero-filled buffer, so CredentialNumber must be set and Segments must hold 1-based numbers from
 * 1 to 8. Bytes 88–102 stay zero.
 */
using CalmeLio.HardwareInterface.PelnoLix.Communication.Common;
using CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer;
using System.Text;
using System.Collections;
using System.Collections.Generic;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    public class AuthorizedFloorMessageV2 : ISentMessage
    {
        /// <summary>
        /// 长度：103bytes
        /// </summary>
        /// <returns></returns>
        public byte[] ToBytes()
        {
            var data = new byte[103];
            data[0] = 52;
            if (CredentialValid)
            {
                data[2] = 1;
            }
            else
            {
                data[2] = 0;
            }
            // Turning the UTF-8 bytes into bits and back keeps them in order, so the text is
            // copied starting at byte 3; a null CredentialNumber makes GetBytes throw.
            BitArray CredentialNumberBits = new BitArray(Encoding.UTF8.GetBytes(this.CredentialNumber));
            CredentialNumberBits.CopyTo(data, 3);

            data[19] = (byte)this.OperationMode;
            data[20] = (byte)this.SpecialFeature;

            BitArray segmentBits = new BitArray(8);
            foreach (int segment in Segments)
            {
                // Segments are 1-based, so segment 1 is bit 0; Segments {1, 3} give byte 21 the
                // value 5, and a number outside 1–8 makes Set throw.
                segmentBits.Set(segment - 1, true);
            }
            segmentBits.CopyTo(data, 21);

            BitArray front = new BitArray(256);
            foreach (int floor in AuthorizedFrontDoor)
            {
                var floorIndex = (byte)floor;
                front.Set(floorIndex, true);
            }

            BitArray rear = new BitArray(256);
            foreach (int floor in AuthorizedRearDoor)
            {
                var floorIndex = (byte)floor;
                rear.Set(floorIndex, true);
            }

            // Each 256-bit map takes 32 bytes: front fills 22–53 and rear fills 54–85, with floor
            // n landing in bit n%8 of byte offset + n/8.
            front.CopyTo(data, 22);
            rear.CopyTo(data, 54);
            data[86] = (byte)this.DefaultFloor;
            data[87] = (byte)DefaultFloorDoorType;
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

        public readonly List<int> AuthorizedFrontDoor = new List<int>();

        public readonly List<int> AuthorizedRearDoor = new List<int>();

        /// <summary>
        /// i从1开始的
        /// </summary>
        public readonly List<int> Segments = new List<int>();

        public DoorType DefaultFloorDoorType { get; set; }
    }
}
