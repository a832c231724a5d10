using SoftwareHouse.CrossFire.Common.Shared;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class PelnoLixObjectChangedStateFormat : LogMessageFormat
	{
		public PelnoLixObjectChangedStateFormat()
		{
		}
	}
}
