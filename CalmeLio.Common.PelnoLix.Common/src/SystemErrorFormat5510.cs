/*
 * Describes the driver's system error message, MessageId 5510, equal to
 * SystemErrorMessageFormats.DriverError; it shares the number with the activity message but has
 * its own key and base class.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using System.Collections.Generic;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class SystemErrorFormat5510 : SystemErrorFormat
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
				return "SystemErrorFormatString_5510";
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				return "PelnoLix Security driver error: {0} on computer '{1}'.";
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// Same tags as the activity message: a translated ActivityCode in {0} and the
				// untranslated Node in {1}.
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
