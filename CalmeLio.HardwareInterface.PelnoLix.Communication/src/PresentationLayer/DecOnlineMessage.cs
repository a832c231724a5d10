/*
 * Parses a device status packet: byte 2 is kept as a number, and bytes 3–34 form a 256-bit map
 * that GetDECAddress turns into a dictionary from index to online flag.
 */
using CalmeLio.HardwareInterface.PelnoLix.Communication.Common;
using CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer;
using System.Collections;
using System.Collections.Generic;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    public class DecOnlineMessage : IReceivedMessage
    {
        public string IPAddress { get; set; }
        public int ThirdPartDECIPAddress { get; set; }

        //包裹数据是固定格式，定义为32bytes。第一个byte为DEC IP地址。其他byte为Online 和 Offline 的DEC List
        public Dictionary<int, bool> DecOnlineDictionary = new Dictionary<int, bool>();

        public static DecOnlineMessage Parse(byte[] data, string ipAddress)
        {
            // Byte 34 is the last byte copied, hence the 35-byte minimum.
            if (data == null || data.Length < 35)
            {
                throw new System.ArgumentException("Packet is too short.", "data");
            }
            DecOnlineMessage decOnlineMessage = new DecOnlineMessage();
            decOnlineMessage.IPAddress = ipAddress;

            decOnlineMessage.ThirdPartDECIPAddress = data[2];
            byte[] bitsBytes = new byte[32];
            System.Array.Copy(data, 3, bitsBytes, 0, bitsBytes.Length);
            // Replaces the empty dictionary from the field initializer.
            decOnlineMessage.DecOnlineDictionary = GetDECAddress(bitsBytes);
            return decOnlineMessage;
        }

        public static Dictionary<int, bool> GetDECAddress(byte[] data)
        {
            int i = 0;
            Dictionary<int, bool> ret = new Dictionary<int, bool>();
            // Any length other than 32 throws a bare Exception, so the result always has keys 0 to
            // 255.
            if (data.Length != 32)
            {
                throw new System.Exception();
            }
            BitArray bits = new BitArray(data);
            // Bit i comes from byte i/8 at bit i%8, so a first byte of 0x05 marks indexes 0 and 2
            // online.
            foreach (var isOnline in bits)
            {
                ret.Add(i, System.Convert.ToBoolean(isOnline));
                i++;
            }
            return ret;
        }


    }
}
