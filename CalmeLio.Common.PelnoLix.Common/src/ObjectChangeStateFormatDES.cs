/*
 * Describes the state-change journal message for a DES object: MessageId 2, matching
 * ObjectChangeStateMessageFormats.DES, and key ObjectChangeStateFormatString_2.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using System.Collections.Generic;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class ObjectChangeStateFormatDES : PelnoLixObjectChangedStateFormat
	{
		public override int MessageId
		{
			get
			{
				return 2;
			}
		}

		public override string FormatKey
		{
			get
			{
				return "ObjectChangeStateFormatString_2";
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				return "Telmerio DES '{0}' {1}.";
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// Unlike the DDS and DEC formats, StateCode here also carries TranslateNumber,
				// combined with TranslationNeeded by bitwise OR; PrimaryObjectName fills {0} and
				// StateCode {1}.
				List<FormatTagData> formatTagDataLists = new List<FormatTagData>()
				{
					new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.NoTranslation),
					new FormatTagData("StateCode", LogFormatTranslationOptions.TranslationNeeded | LogFormatTranslationOptions.TranslateNumber)
				};
				return formatTagDataLists.ToArray();
			}
		}
	}
}
