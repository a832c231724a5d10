/*
 * Journal log type for data configuration errors; its formats derive from
 * PelnoLixDataConfigurationErrorFormat and Name is the runtime class name.
 */
using SoftwareHouse.CrossFire.Common.Shared;
using System;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class PelnoLixDataConfigurationError : JournalLogTypeBase
	{
		public override Type FormatBaseType
		{
			get
			{
				return typeof(PelnoLixDataConfigurationErrorFormat);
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
