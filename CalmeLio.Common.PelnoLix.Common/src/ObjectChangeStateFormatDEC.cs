/*
 * Describes the state-change journal message for a DEC object, shaped like the DDS one but with
 * MessageId 3, matching ObjectChangeStateMessageFormats.DEC, and key
 * ObjectChangeStateFormatString_3.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using System.Collections.Generic;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class ObjectChangeStateFormatDEC : PelnoLixObjectChangedStateFormat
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
				return "ObjectChangeStateFormatString_3";
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				return "Telmerio DEC '{0}' {1}.";
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// PrimaryObjectName fills {0} as given and StateCode fills {1} as translated text,
				// for example "Telmerio DEC 'B' Offline."
				List<FormatTagData> formatTagDataLists = new List<FormatTagData>()
				{
					new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.NoTranslation),
					new FormatTagData("StateCode", LogFormatTranslationOptions.TranslationNeeded)
				};
				return formatTagDataLists.ToArray();
			}
		}
	}
}
