using SoftwareHouse.CrossFire.Common.Shared;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class PelnoLixDeviceErrorFormat : LogMessageFormat
	{
		public PelnoLixDeviceErrorFormat()
		{
		}
	}
}
