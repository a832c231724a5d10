using SoftwareHouse.CrossFire.Common.Shared;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class PelnoLixDataConfigurationErrorFormat : LogMessageFormat
	{
		public PelnoLixDataConfigurationErrorFormat()
		{
		}
	}
}
