/*
 * Declares the device error message-format ids; only Unknown (0) exists.
 */
using System.Runtime.Serialization;

namespace CalmeLio.Common.PelnoLix.Common
{
	[DataContract(Namespace="CalmeLio.Common.PelnoLix.Common")]
	public enum DeviceErrorMessageFormats
	{
		Unknown
	}
}
