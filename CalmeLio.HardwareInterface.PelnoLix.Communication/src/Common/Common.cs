// The message files import this namespace; none of the types they use comes from it.
namespace CalmeLio.HardwareInterface.PelnoLix.Communication.Common
{
}
