/*
 * Describes the driver's system activity message, MessageId 5510, equal to
 * SystemActivityMessageFormats.DriverActivity, with key SystemActivityFormatString_5510, which
 * Resources also defines.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using System.Collections.Generic;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class SystemActivityFormat5510 : SystemActivityFormat
	{
		public override int MessageId
		{
			get
			{
				return 5510;
			}
		}

		public override string FormatKey
		{
			get
			{
				return "SystemActivityFormatString_5510";
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				return "System Activity: PelnoLix Security driver {0} on computer '{1}'.";
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// ActivityCode fills {0} and carries both TranslationNeeded and TranslateNumber;
				// Node, the computer name in {1}, is shown as given.
				List<FormatTagData> formatTagDataLists = new List<FormatTagData>()
				{
					new FormatTagData("ActivityCode", LogFormatTranslationOptions.TranslationNeeded | LogFormatTranslationOptions.TranslateNumber),
					new FormatTagData("Node", LogFormatTranslationOptions.NoTranslation)
				};
				return formatTagDataLists.ToArray();
			}
		}
	}
}
