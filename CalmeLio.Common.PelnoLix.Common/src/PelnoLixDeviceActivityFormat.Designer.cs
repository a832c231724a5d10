using SoftwareHouse.CrossFire.Common.Shared;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class PelnoLixDeviceActivityFormat : LogMessageFormat
	{
		public PelnoLixDeviceActivityFormat()
		{
		}
	}
}
