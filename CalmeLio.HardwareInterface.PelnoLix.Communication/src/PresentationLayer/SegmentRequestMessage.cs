/*
 * Builds a fixed 3-byte request packet: byte 0 holds message type 48, byte 1 stays zero and byte 2
 * is 2.
 */
namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    public class SegmentRequestMessage : ISentMessage
    {
        /// <summary>
        /// 长度：3bytes
        /// </summary>
        /// <returns></returns>
        public byte[] ToBytes()
        {
            var data = new byte[3];

            data[0] = 48;
            data[2] = 2;

            return data;
        }
        public string IPAddress { get; set; }
    }
}
