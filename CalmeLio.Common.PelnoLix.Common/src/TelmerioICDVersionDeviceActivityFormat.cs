/*
 * Describes the ICD version change message in the device activity journal: MessageId 3, equal to
 * DeviceActivityMessageFormats.ICDVersionChanged, with key
 * TelmerioICDVersionDeviceActivityFormatString_Changed, which Resources also defines.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using System.Collections.Generic;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class TelmerioICDVersionDeviceActivityFormat : PelnoLixDeviceActivityFormat
	{
		public override int MessageId
		{
			get
			{
				return 3;
			}
		}

		public override string FormatKey
		{
			get
			{
				return "TelmerioICDVersionDeviceActivityFormatString_Changed";
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				return "Telmerio Communication ICDVersion change to '{0}'.";
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// Only {0}, filled from PrimaryObjectName, appears in the default text;
				// DeviceStateCode follows, marked TranslationNeeded.
				List<FormatTagData> formatTagDataLists = new List<FormatTagData>()
				{
					new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.NoTranslation),
					new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.TranslationNeeded)
				};
				return formatTagDataLists.ToArray();
			}
		}
	}
}
