/*
 * Supplies an empty virtual body for every ICommandProcessor member, so a subclass overrides only
 * the events it handles and every other event is ignored without error. Regions follow the code
 * ranges listed in CommandCode. The class holds no state and has no logic, so it enforces no call
 * order or threading rule; whatever calls these methods decides both.
 */
using System;

namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
	/// <summary>
	/// Abstract though it declares no abstract member, so it can be used only through a subclass.
	/// </summary>
	public abstract class NoOpCommandProcessor : ICommandProcessor
	{
		#region 0xxh

		/// <summary>
		/// Each body is empty and returns nothing, so calling a member that is not overridden has
		/// no effect.
		/// </summary>
		public virtual void OnlineStatusChanged(OnlineStatus onlineStatus)
		{
		}

		#endregion

		#region 5xxh

		/// <summary>
		/// In an override that keeps this parameter name, CommandCode refers to the string
		/// parameter rather than the CommandCode class, so the constants need a qualified name
		/// there.
		/// </summary>
		public virtual void CommandAcknowledge(string CommandCode)
		{
		}

		public virtual void CommandError()
		{
		}

		public virtual void SystemError(string ErrorCode)
		{
		}

		#endregion

		#region 55xh

		public virtual void TimeBroadcast(DateTime time)
		{
		}

		public virtual void RingDetected(DateTime time)
		{
		}

		/// <summary>
		/// sbyte carries temperatures from -128 to 127, so readings below zero can be passed; the
		/// same holds for the outdoor and set-point callbacks.
		/// </summary>
		public virtual void IndoorTemperatureBroadcast(int thermostat, sbyte temperature)
		{
		}

		public virtual void OutdoorTemperatureBroadcast(int thermostat, sbyte temperature)
		{
		}

		public virtual void ThermostatSetPoints(int thermostat, sbyte coolTemperature, sbyte heatTemperature)
		{
		}

		public virtual void BroadcastLabels(int id, string name)
		{
		}

		public virtual void BautRateSet(BaudRate baudRate)
		{
		}

		#endregion

		#region 6xxh

		/// <summary>
		/// ZoneAlarm, ZoneTamper and their restores take a partition and a zone; the fault, open
		/// and restore callbacks below take a zone alone.
		/// </summary>
		public virtual void ZoneAlarm(int partition, int zone)
		{
		}

		public virtual void ZoneAlarmRestore(int partition, int zone)
		{
		}

		public virtual void ZoneTamper(int partition, int zone)
		{
		}

		public virtual void ZoneTamperRestore(int partition, int zone)
		{
		}

		/// <summary>
		/// With no partition argument, an override cannot tell from the call itself which partition
		/// this zone belongs to.
		/// </summary>
		public virtual void ZoneFault(int zone)
		{
		}

		public virtual void ZoneFaultRestore(int zone)
		{
		}

		public virtual void ZoneOpen(int zone)
		{
		}

		public virtual void ZoneRestore(int zone)
		{
		}

		public virtual void DuressAlarm(string str)
		{
		}

		public virtual void KeyAlarm_Fire()
		{
		}

		public virtual void KeyRestoral_Fire()
		{
		}

		public virtual void KeyAlarm_Auxiliary()
		{
		}

		public virtual void KeyRestoral_Auxiliary()
		{
		}

		public virtual void KeyAlarm_Panic()
		{
		}

		public virtual void KeyRestoral_Panic()
		{
		}

		public virtual void AuxiliaryInputAlarm()
		{
		}

		public virtual void AuxiliaryInputAlarmRestore()
		{
		}

		#endregion

		#region 65xh

		public virtual void PartitionReady(int partition)
		{
		}

		public virtual void PartitionNotReady(int partition)
		{
		}

		public virtual void PartitionArmed(int partition, ArmMode armMode)
		{
		}

		public virtual void PartitionInReadyToForceArm(int partition)
		{
		}

		public virtual void PartitionInAlarm(int partition)
		{
		}

		public virtual void PartitionDisarmed(int partition)
		{
		}

		public virtual void ExitDelayInProcess(int partition)
		{
		}

		public virtual void EntryDelayInProcess(int partition)
		{
		}

		public virtual void KeypadLockout(int partition)
		{
		}

		public virtual void KeypadBlanking(int partition)
		{
		}

		public virtual void CommandOutputInProcess(int partition)
		{
		}

		public virtual void InvalidAccessCode(int partition)
		{
		}

		public virtual void FunctionNotAvailable(int partition)
		{
		}

		public virtual void FailToArm(int partition)
		{
		}

		public virtual void PartitionBusy(int partition)
		{
		}

		/// <summary>
		/// The user code arrives as a string rather than a number, so it is passed on as given.
		/// </summary>
		public virtual void UserClosing(int partition, string userCode)
		{
		}

		public virtual void SpecialClosing(int partition)
		{
		}

		public virtual void PartialClosing(int partition)
		{
		}

		public virtual void UserOpening(int partition, string userCode)
		{
		}

		public virtual void SpecialOpening(int partition)
		{
		}

		#endregion

		#region 80xh

		public virtual void PanelBatteryTrouble()
		{
		}

		public virtual void PanelBatteryTroubleRestore()
		{
		}

		public virtual void PanelACTrouble()
		{
		}

		public virtual void PanelACTroubleRestore()
		{
		}

		public virtual void SystemBellTrouble()
		{
		}

		public virtual void SystemBellTroubleRestore()
		{
		}

		public virtual void TLMLine1Trouble()
		{
		}

		public virtual void TLMLine1TroubleRestore()
		{
		}

		public virtual void TLMLine2Trouble()
		{
		}

		public virtual void TLMLine2TroubleRestore()
		{
		}

		public virtual void FTCTrouble()
		{
		}

		public virtual void BufferNearFull()
		{

		}

		/// <summary>
		/// The low-battery callbacks identify the device by a zone, key or keypad number, each
		/// passed as an int.
		/// </summary>
		public virtual void GeneralDeviceLowBattery(int zone)
		{
		}

		public virtual void GeneralDeviceLowBatteryRestore(int zone)
		{
		}

		public virtual void WirelessKeyLowBattery(int key)
		{
		}

		public virtual void WirelessKeyLowBatteryRestore(int key)
		{
		}

		public virtual void HandheldKeypadLowBattery(int keypad)
		{
		}

		public virtual void HandheldKeypadLowBatteryRestore(int keypad)
		{
		}

		public virtual void GeneralSystemTamper()
		{
		}

		public virtual void GeneralSystemTamperRestore()
		{
		}

		public virtual void HomeAutomationTrouble()
		{
		}

		public virtual void HomeAutomationTroubleRestore()
		{
		}

		public virtual void TroubleStatus_LEDON(int partition)
		{
		}

		public virtual void TroubleStatus_LEDOFF(int partition)
		{
		}

		public virtual void FireTroubleAlarm()
		{
		}

		public virtual void FireTroubleAlarmRestore()
		{
		}

		#endregion

		#region 90xh

		/// <summary>
		/// codeLength is passed as an int alongside the partition.
		/// </summary>
		public virtual void CodeRequest(int partition, int codeLength)
		{
		}

		/// <summary>
		/// The text comes with its own length as a separate int; nothing here checks one against
		/// the other.
		/// </summary>
		public virtual void LCDUpdate(int lineNumber, int columnNumber, int messageLength, string message)
		{
		}

		public virtual void LCDCursor(CurorType curorType, int lineNumber, int columnNumber)
		{
		}

		public virtual void LEDStatus(LED led, LEDStatus status)
		{
		}

		public virtual void BeepStatus(int duration)
		{
		}

		public virtual void ToneStatus(bool isConstantTone, int numberOfBeeps, int interval)
		{
		}

		public virtual void BuzzerStatus(int duration)
		{
		}

		public virtual void DoorChimeStatus()
		{
		}

		public virtual void SoftwareVersion(string softwareVersion, string subVersion, string futureUse)
		{
		}

		#endregion

		/// <summary>
		/// Its three strings mirror the fields of the Message that LinkLayerHandler builds: the
		/// text that may still hold its time prefix, the three-character code and the data after
		/// it.
		/// </summary>
		public virtual void ReceivedCommand(string messageMaybeWithTime, string commandCode, string message)
		{
		}
	}
}
