/*
 * Holds a device's address and whether it is online; it has no parse logic.
 */
namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    public class DesOnlineChangeMessage : IReceivedMessage
    {
        public string IPAddress { get; set; }
        public bool IsOnline { get; set; }
    }
}
