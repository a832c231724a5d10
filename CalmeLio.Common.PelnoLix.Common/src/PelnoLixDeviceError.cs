using SoftwareHouse.CrossFire.Common.Shared;
using System;

namespace CalmeLio.Common.PelnoLix.Common
{
	/// <summary>
	/// Journal log type for device errors; messages derive from PelnoLixDeviceErrorFormat.
	/// </summary>
	public class PelnoLixDeviceError : JournalLogTypeBase
	{
		public override Type FormatBaseType
		{
			get
			{
				return typeof(PelnoLixDeviceErrorFormat);
			}
		}

		public override string Name
		{
			get
			{
				return base.GetType().Name;
			}
		}
	}
}
