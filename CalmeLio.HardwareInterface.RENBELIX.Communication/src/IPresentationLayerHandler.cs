/*
 * Contract for the layer that receives decoded messages, plus a one-argument callback delegate.
 */
namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
    public interface IPresentationLayerHandler
    {
        void Start();
        void ReceivedCommand(Message message);
    }

    public delegate void VoidFunc<T>(T parameter);
}
