/*
 * Parses a PIN packet in which byte 2 gives the digit count and the digits follow from byte 3.
 */
using CalmeLio.HardwareInterface.PelnoLix.Communication.Common;
using CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer;
using System.Text;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    public class PinCodeMessage : IReceivedMessage
    {
        public string IPAddress { get; set; }

        public string PinCode { get; set; }

        public static PinCodeMessage Parse(byte[] data, string ipAddress)
        {
            PinCodeMessage pinCodeMessage = new PinCodeMessage();

            pinCodeMessage.IPAddress = ipAddress;

            // Caps the count by the bytes actually present: a count of 6 with only 4 trailing
            // bytes reads 4.
            int count = data.Length > 3 ? System.Math.Min((int)data[2], data.Length - 3) : 0;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                // Each byte is appended as decimal text with no separator, so bytes 1, 2, 3 give
                // "123".
                sb.Append(data[i + 3].ToString());
            }
            pinCodeMessage.PinCode = sb.ToString();

            return pinCodeMessage;
        }

    }
}
