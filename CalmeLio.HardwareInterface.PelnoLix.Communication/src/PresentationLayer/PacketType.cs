namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    /// <summary>
    /// Type of a packet from a device, read from its first two bytes. The types the driver sends
    /// are written by the message classes themselves (24, 25, 48, 50, 51, 52).
    /// </summary>
    public enum PacketType : short
    {
        DecOnline = 21,
        Audit = 22,
        PinCode = 23,
        SegmentInforResponse = 49
    }
}
