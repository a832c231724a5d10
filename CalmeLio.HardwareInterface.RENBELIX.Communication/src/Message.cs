/*
 * One received message: its full text, its command code and its data field.
 */
namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
    public struct Message
    {
        public string messageMaybeWithTime;
        public string commandCode;
        public string messageData;
    }
}
