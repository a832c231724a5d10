using SoftwareHouse.CrossFire.Common.Shared;
using System;

namespace CalmeLio.Common.PelnoLix.Common
{
	/// <summary>
	/// Journal log type for object state changes; messages derive from
	/// PelnoLixObjectChangedStateFormat.
	/// </summary>
	public class PelnoLixObjectChangedState : JournalLogTypeBase
	{
		public override Type FormatBaseType
		{
			get
			{
				return typeof(PelnoLixObjectChangedStateFormat);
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
