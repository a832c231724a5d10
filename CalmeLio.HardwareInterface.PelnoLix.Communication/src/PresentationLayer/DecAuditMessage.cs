/*
 * Parses an audit packet received from a device into a DecAuditMessage, reading each field from a
 * fixed offset in a packet that must be at least 35 bytes long. Parse never sets AuthorizedTime,
 * so it stays null.
 */
using CalmeLio.HardwareInterface.PelnoLix.Communication.Common;
using CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer;
using CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer;
using System;
using System.Text;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    /// <summary>
    /// DEC向Des发出放行的记录
    /// </summary>
    public class DecAuditMessage : IReceivedMessage
    {
        public string IPAddress { get; set; }
        public string CredentialNumber { get; set; }
        public DateTime? AuthorizedTime { get; set; }
        public int? LocalTimeZone { get; set; }
        public int Location { get; set; }
        public byte GroupID { get; set; }
        public byte CarID { get; set; }
        public byte Direction { get; set; }
        public sbyte Destination { get; set; }
        public int Door { get; set; }

        public static DecAuditMessage Parse(byte[] data, string ipAddress)
        {
            // Byte 34 is the last one read, hence the 35-byte minimum.
            if (data == null || data.Length < 35)
            {
                throw new ArgumentException("Packet is too short.", "data");
            }
            DecAuditMessage decAuditMessage = new DecAuditMessage();

            decAuditMessage.IPAddress = ipAddress;
            // Credential text spans bytes 2–17; zero padding in that range decodes to NUL
            // characters and is not trimmed.
            decAuditMessage.CredentialNumber = Encoding.UTF8.GetString(data, 2, 16);

            // BitConverter reads in the machine's byte order; bytes 18–21 are skipped.
            decAuditMessage.LocalTimeZone = BitConverter.ToInt32(data, 22);

            decAuditMessage.Location = BitConverter.ToInt32(data, 26);
            decAuditMessage.GroupID = data[30];
            decAuditMessage.CarID = data[31];
            decAuditMessage.Direction = data[32];
            // Reinterprets the byte as signed, so 0xFF becomes -1.
            decAuditMessage.Destination = unchecked((sbyte)data[33]);
            decAuditMessage.Door = data[34];
            return decAuditMessage;
        }


    }
}
