/*
 * Holds the three-character code strings that begin the body of each message on the link.
 * LinkLayerHandler compares the first three characters of every received message that passes its
 * checksum against these values, branches only on CommandAcknowledge, CommandError and
 * BaudRateSet, and passes every verified message on whatever its code. Comparisons are plain
 * string equality, so a received code must match exactly, digit for digit.
 */
namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
    /// <summary>
    /// Only const members, so each value is compiled into the assemblies that use it, and changing
    /// one requires rebuilding all of them.
    /// </summary>
    public class CommandCode
    {
        //0x0h
        public const string Poll = "000";
        public const string StatusRequest = "001";
        public const string LabelsReqeust = "002";

        //0x1h
        public const string SetTimeAndDate = "010";

        //0x2h
        public const string CommandOutputControl = "020";

        //0x3h
        public const string PartitionArmControl_Away = "030";
        public const string PartitionArmControl_Stay = "031";
        public const string PartitionArmControl_NoEntryDelay = "032";
        public const string PartitionArmControl_WithCode = "033";

        //0x4h
        public const string PartitionDisarmControl_WithCode = "040";

        //0x5h
        public const string TimestampControl = "055";
        public const string TimeBroadcastContrl = "056";
        public const string TemperatureBroadcastContrl = "057";
        public const string VirtualKeypadControl = "058";

        //0x6h
        public const string TriggerPanicAlarm = "060";

        //0x7h
        public const string KeyPressd = "070";

        //0x8h
        public const string BaudRateChange = "080";

        //0x9h
        public const string GetTemperatureSetPoint = "095";
        public const string TemperatureChange = "096";
        public const string SaveTemperatureSetting = "097";

        //2xxh
        public const string CodeSend = "200";

        //5xxh响应命令
        public const string CommandAcknowledge = "500";
        /// <summary>
        /// Receipt of this code also ends the sender's wait early, but SendCommand returns it as an
        /// Error result without resending.
        /// </summary>
        public const string CommandError = "501";
        /// <summary>
        /// Apart from BaudRateSet, this code and every code below it get no handling in the link
        /// layer; they reach the presentation layer only through the received-message queue.
        /// </summary>
        public const string SystemError = "502";

        //5xxh响应消息
        public const string TimeBroadcast = "550";
        public const string RingDetected = "560";
        public const string IndoorTemperatureBroadcast = "561";
        public const string OutdoorTemperatureBroadcast = "562";
        public const string ThermostatSetPoints = "563";
        public const string BroadcastLabels = "570";
        /// <summary>
        /// On receipt, LinkLayerHandler parses the data after this code as a BaudRate value and
        /// retunes the serial port before the message is queued; a parse failure drops the message.
        /// </summary>
        public const string BaudRateSet = "580";
        public const string ZoneAlarm = "601";
        public const string ZoneAlarmRestore = "602";
        public const string ZoneTamper = "603";
        public const string ZoneTamperRestore = "604";
        public const string ZoneFault = "605";
        public const string ZoneFaultRestore = "606";
        /// <summary>
        /// A received code with no constant here, such as "607", is still checksummed and queued,
        /// because the link layer does not check received codes against this list.
        /// </summary>
        public const string ZoneOpen = "609";
        public const string ZoneRestore = "610";
        public const string DuressAlarm = "620";
        public const string KeyAlarm_Fire = "621";
        public const string KeyRestoral_Fire = "622";
        public const string KeyAlarm_Auxiliary = "623";
        public const string KeyRestoral_Auxiliary = "624";
        public const string KeyAlarm_Panic = "625";
        public const string KeyRestoral_Panic = "626";
        public const string AuxiliaryInputAlarm = "631";
        public const string AuxiliaryInputAlarmRestore = "632";
        public const string PartitionReady = "650";
        public const string PartitionNotReady = "651";
        public const string PartitionArmed = "652";
        public const string PartitionInReadyToForceArm = "653";
        public const string PartitionInAlarm = "654";
        public const string PartitionDisarmed = "655";
        public const string ExitDelayInProcess = "656";
        public const string EntryDelayInProcess = "657";
        public const string KeypadLockout = "658";
        public const string KeypadBlanking = "659";
        public const string CommandOutputInProcess = "660";
        public const string InvalidAccessCode = "670";
        public const string FunctionNotAvailable = "671";
        public const string FailToArm = "672";
        public const string PartitionBusy = "673";
        public const string UserClosing = "700";
        public const string SpecialClosing = "701";
        public const string PartialClosing = "702";
        public const string UserOpening = "750";
        public const string SpecialOpening = "751";
        public const string PanelBatteryTrouble = "800";
        public const string PanelBatteryTroubleRestore = "801";
        public const string PanelACTrouble = "802";
        public const string PanelACTroubleRestore = "803";
        public const string SystemBellTrouble = "806";
        public const string SystemBellTroubleRestore = "807";
        public const string TLMLine1Trouble = "810";
        public const string TLMLine1TroubleRestore = "811";
        public const string TLMLine2Trouble = "812";
        public const string TLMLine2TroubleRestore = "813";
        public const string FTCTrouble = "814";
        public const string BufferNearFull = "816";
        public const string GeneralDeviceLowBattery = "821";
        public const string GeneralDeviceLowBatteryRestore = "822";
        public const string WirelessKeyLowBattery = "825";
        public const string WirelessKeyLowBatteryRestore = "826";
        public const string HandheldKeypadLowBattery = "827";
        public const string HandheldKeypadLowBatteryRestore = "828";
        public const string GeneralSystemTamper = "829";
        public const string GeneralSystemTamperRestore = "830";
        public const string HomeAutomationTrouble = "831";
        public const string HomeAutomationTroubleRestore = "832";
        public const string TroubleStatus_LEDON = "840";
        public const string TroubleStatus_LEDOFF = "841";
        public const string FireTroubleAlarm = "842";
        public const string FireTroubleAlarmRestore = "843";
        public const string CodeRequest = "900";
        public const string LCDUpdate = "901";
        public const string LCDCursor = "902";
        public const string LEDStatus = "903";
        public const string BeepStatus = "904";
        public const string ToneStatus = "905";
        public const string BuzzerStatus = "906";
        public const string DoorChimeStatus = "907";
        public const string SoftwareVersion = "908";
    }
}
