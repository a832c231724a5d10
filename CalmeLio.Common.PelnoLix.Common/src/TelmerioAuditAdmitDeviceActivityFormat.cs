/*
 * Describes the admit audit message for the device activity journal, keyed
 * TelmerioAuditDeviceActivityFormatString_Admit, which Resources also defines.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using System.Collections.Generic;

namespace CalmeLio.Common.PelnoLix.Common
{
	/// <summary>
	/// Admit message; MessageId 1 equals DeviceActivityMessageFormats.TelmerioAuditAdmit.
	/// </summary>
	public class TelmerioAuditAdmitDeviceActivityFormat : PelnoLixDeviceActivityFormat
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
				return "TelmerioAuditDeviceActivityFormatString_Admit";
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				// {1} sits right after the closing quote, so PrimaryObjectName 'Door 1' and
				// SecondaryObjectName ' at Lobby' give "Admitted 'Door 1' at Lobby."
				return "Admitted '{0}'{1}.";
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// DeviceStateCode is listed third and marked TranslationNeeded but has no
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
