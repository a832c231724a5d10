/*
 * Client component for RENBELIXZone objects with edit as the default verb; six executors, among
 * them delete and view, are removed after base registration. The state icon comes from the zone's
 * ZoneStatus when one zone is selected, and the base is asked first. If the base returns nothing,
 * or defaults are requested, the status maps to one of the zone icons, with negative values folded
 * to Disabled or Unknown. The edit UI is a new PanelZoneClientComponentEditControl on each read,
 * and there is no view UI.
 */
using System.Windows.Forms;
using System.Drawing;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using CalmeLio.Client.RENBELIX.ClientComponent.Properties;
using CalmeLio.Common.RENBELIX.Objects;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
	/// <summary>
	/// Summary description for ZoneClientComponentClientComponent.
	/// </summary>
	[ClientComponent(typeof(CalmeLio.Common.RENBELIX.Objects.RENBELIXZone), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Zone")]
	public sealed class ZoneClientComponentClientComponent : PlatformClientComponent
	{
		/// <summary>
		/// Client component constructor
		/// </summary>
		public ZoneClientComponentClientComponent()
			: base()
		{
		}

		/// <summary>
		/// 注册Executors
		/// </summary>
		public override void RegisterExecutors()
		{
			// Removals follow the base call so they act on what it registered. Export and
			// log-search executors stay available here, unlike for keypads.
			base.RegisterExecutors();
			this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.DeleteExecutor");
			this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
			this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
			this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
			this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
			this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
		}

		/// <summary>
		/// 状态显示
		/// </summary>
		/// <param name="stateEnumValue">state enum value number as an int</param>
		/// <param name="defaults">indicates of the default image should always be returned</param>
		/// <returns>Image</returns>
		public override Image StateImage(int stateEnumValue, bool defaults)
		{
			Image image = null;

			if (defaults == false)
			{
				// With one zone selected, its ZoneStatus replaces the caller's value; otherwise
				// the passed value is used as is.
				if (DataObjects.Count == 1)
				{
					CalmeLio.Common.RENBELIX.Objects.RENBELIXZone zoneObj = DataObjects[0] as CalmeLio.Common.RENBELIX.Objects.RENBELIXZone;
					if (zoneObj != null)
						stateEnumValue = (int)zoneObj.ZoneStatus;
				}

				// The base sees the raw value, negatives included, and the local mapping below
				// runs only when it returns null.
				image = base.StateImage(stateEnumValue, defaults);
				if (image != null)
					return image;
			}

			// Negative values have no icon of their own. -2 (disable changed) maps to Disabled and
			// any other negative value maps to Unknown. For example, -2 shows ZoneDisabled.
			if (stateEnumValue < 0)
			{
				if (stateEnumValue == -2)
					stateEnumValue = (int)CalmeLio.Common.RENBELIX.Objects.RENBELIXZoneStatus.Disabled;
				else
					stateEnumValue = (int)CalmeLio.Common.RENBELIX.Objects.RENBELIXZoneStatus.Unknown;
			}

			// With defaults true, the passed value is mapped directly and the selection is
			// ignored. For example, defaults true with -7 becomes Unknown and returns ZoneUnknown.
			if (image == null || defaults == true)
			{
				RENBELIXZoneStatus zoneStatus = (RENBELIXZoneStatus)stateEnumValue;
				// Alarm, Open, Normal, Fault, Tamper and Disabled each have their own icon. Normal
				// uses ZoneReady, and any other status falls through to ZoneUnknown.
				if (zoneStatus == CalmeLio.Common.RENBELIX.Objects.RENBELIXZoneStatus.Alarm)
					return Resources.ZoneAlarm;
				else if (zoneStatus == CalmeLio.Common.RENBELIX.Objects.RENBELIXZoneStatus.Open)
					return Resources.ZoneOpen;
				else if (zoneStatus == CalmeLio.Common.RENBELIX.Objects.RENBELIXZoneStatus.Normal)
					return Resources.ZoneReady;
				else if (zoneStatus == CalmeLio.Common.RENBELIX.Objects.RENBELIXZoneStatus.Fault)
					return Resources.ZoneFault;
				else if (zoneStatus == CalmeLio.Common.RENBELIX.Objects.RENBELIXZoneStatus.Tamper)
					return Resources.ZoneTamper;
				else if (zoneStatus == CalmeLio.Common.RENBELIX.Objects.RENBELIXZoneStatus.Disabled)
					return Resources.ZoneDisabled;
				else
					return Resources.ZoneUnknown;
			}

			return null;
		}

		/// <summary>
		/// 编辑窗体.
		/// </summary>
		[ClientComponentEditUIAttribute()]
		public Control ClientComponentEditUI
		{
			get
			{
				// A new edit control is created on each read.
				return new PanelZoneClientComponentEditControl();
			}
		}

		/// <summary>
		/// 查询窗体.
		/// </summary>
		[ClientComponentViewUIAttribute()]
		public Control ClientComponentViewUI
		{
			get
			{
				// No view control is supplied for zones.
				return null;
			}
		}		
	}
}
