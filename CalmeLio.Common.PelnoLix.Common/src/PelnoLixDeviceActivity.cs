/*
 * Journal log type for device activity; its formats derive from PelnoLixDeviceActivityFormat and
 * Name is the runtime class name.
 */
using SoftwareHouse.CrossFire.Common.Shared;
using System;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class PelnoLixDeviceActivity : JournalLogTypeBase
	{
		public override Type FormatBaseType
		{
			get
			{
				return typeof(PelnoLixDeviceActivityFormat);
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
