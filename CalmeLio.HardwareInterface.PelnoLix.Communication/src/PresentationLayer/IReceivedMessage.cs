namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    /// <summary>
    /// A decoded message from a device, with the address it came from.
    /// </summary>
    public interface IReceivedMessage
    {
        string IPAddress { get; set; }
    }

    public delegate void MessageReceivedCallBack(IReceivedMessage message);
}
