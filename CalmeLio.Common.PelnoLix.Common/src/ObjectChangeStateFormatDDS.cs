/*
 * Describes the state-change journal message for a DDS object: MessageId 1, which
 * ObjectChangeStateMessageFormats.DDS also has, and format key ObjectChangeStateFormatString_1,
 * whose suffix repeats the id.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using System.Collections.Generic;

namespace CalmeLio.Common.PelnoLix.Common
{
	public class ObjectChangeStateFormatDDS : PelnoLixObjectChangedStateFormat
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
				return "ObjectChangeStateFormatString_1";
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				// {0} is the object name and {1} the translated StateCode, for example "Telmerio DDS
				// 'A' Online."
				return "Telmerio DDS '{0}' {1}.";
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// PrimaryObjectName is shown as given, while StateCode is marked TranslationNeeded
				// and so appears as translated text, as the example above shows.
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
