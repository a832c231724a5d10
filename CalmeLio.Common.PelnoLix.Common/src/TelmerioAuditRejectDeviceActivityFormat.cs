/*
 * Describes the reject audit message for the device activity journal, keyed
 * TelmerioAuditDeviceActivityFormatString_Reject, which Resources also defines; its tags match the
 * admit message.
 */
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using System.Collections.Generic;

namespace CalmeLio.Common.PelnoLix.Common
{
	/// <summary>
	/// Reject message; MessageId 2 equals DeviceActivityMessageFormats.TelmerioAuditReject.
	/// </summary>
	public class TelmerioAuditRejectDeviceActivityFormat : PelnoLixDeviceActivityFormat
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
				return "TelmerioAuditDeviceActivityFormatString_Reject";
			}
		}

		public override string DefaultFormatString
		{
			get
			{
				// Unlike the admit text, names are unquoted and spaced: PrimaryObjectName 'Badge
				// 7' and SecondaryObjectName 'Lobby' give "Rejected Badge 7 Lobby access request."
				return "Rejected {0} {1} access request.";
			}
		}

		public override FormatTagData[] MessageItemTags
		{
			get
			{
				// Each get builds a new array, so changing a returned array leaves later calls
				// unaffected.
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
