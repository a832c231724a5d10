namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    /// <summary>
    /// A message to a DES or DEC: its address and its presentation-layer bytes.
    /// </summary>
    public interface ISentMessage
    {
        string IPAddress { get; }

        byte[] ToBytes();
    }
}
