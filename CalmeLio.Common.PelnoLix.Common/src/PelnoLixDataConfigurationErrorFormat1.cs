/*
 * Describes the floor mapping error message: MessageId 1, the value of
 * PelnoLixDataConfigurationErrorMessageFormats.FloorMappingError, with key
 * PelnoLixDataConfigurationErrorFormatString_1, which Resources also defines.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using System.Collections.Generic;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class PelnoLixDataConfigurationErrorFormat1 : PelnoLixDataConfigurationErrorFormat
	{
		public override int MessageId
		{
			get
			{
				return 1;
			}
		}

		public override string FormatKey
		{
			get
			{
				return "PelnoLixDataConfigurationErrorFormatString_1";
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				return "Cannot find Telmerio floor mapping for floor '{0}' in '{1}'.";
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// PrimaryObjectName fills {0} and SecondaryObjectName {1}, e.g. floor '3' in
				// 'Tower A'; DeviceStateCode, third and marked TranslationNeeded, has no
				// placeholder in the default text.
				List<FormatTagData> formatTagDataLists = new List<FormatTagData>()
				{
					new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.NoTranslation),
					new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.NoTranslation),
					new FormatTagData("DeviceStateCode", LogFormatTranslationOptions.TranslationNeeded)
				};
				return formatTagDataLists.ToArray();
			}
		}
	}
}
