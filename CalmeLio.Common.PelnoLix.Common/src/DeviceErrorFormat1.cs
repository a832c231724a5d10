/*
 * Describes one device error journal message: MessageId 0 (the value
 * DeviceErrorMessageFormats.Unknown also has), format key DeviceErrorFormatString_1, an English
 * default text and three untranslated tags.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using System.Collections.Generic;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class DeviceErrorFormat1 : PelnoLixDeviceErrorFormat
	{
		public override int MessageId
		{
			get
			{
				return 0;
			}
		}

		public override string FormatKey
		{
			get
			{
				return "DeviceErrorFormatString_1";
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				return "{0} {1} on DDS '{2}'.";
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// Tags follow placeholder order, so Command fills {0}, ErrorMessage {1} and
				// PrimaryObjectName {2}; each get builds a new array.
				List<FormatTagData> formatTagDataLists = new List<FormatTagData>()
				{
					new FormatTagData("Command", LogFormatTranslationOptions.NoTranslation),
					new FormatTagData("ErrorMessage", LogFormatTranslationOptions.NoTranslation),
					new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.NoTranslation)
				};
				return formatTagDataLists.ToArray();
			}
		}
	}
}
