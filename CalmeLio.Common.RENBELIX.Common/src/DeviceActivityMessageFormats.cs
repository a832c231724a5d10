using System;
using System.Runtime.Serialization;

namespace CalmeLio.Common.RENBELIX.Common
{
    /// <summary>
    /// Device activity journal messages format codes.
    /// </summary>
    [DataContract(Namespace = "CalmeLio.Common.RENBELIX.Common")]
    public enum DeviceActivityMessageFormats
    {
        /// <summary>
        /// Duress Alarm
        /// </summary>
        [EnumMember]
        DuressAlarm = 1,

        /// <summary>
        /// F Key Alarm
        /// </summary>
        [EnumMember]
        FKeyAlarm = 2,

        /// <summary>
        /// A Key Alarm
        /// </summary>
        [EnumMember]
        AKeyAlarm = 3,

        /// <summary>
        /// P Key Alarm
        /// </summary>
        [EnumMember]
        PKeyAlarm = 4,

        /// <summary>
        /// F Key Alarm restoral
        /// </summary>
        [EnumMember]
        FKeyRestoral = 5,

        /// <summary>
        /// A Key Alarm restoral
        /// </summary>
        [EnumMember]
        AKeyRestoral = 6,

        /// <summary>
        /// P key Alarm restoral
        /// </summary>
        [EnumMember]
        PKeyRestoral = 7,

        /// <summary>
        /// Auxiliary Input Alarm
        /// </summary>
        [EnumMember]
        AuxiliaryInputAlarm = 8,

        /// <summary>
        /// Auxiliary Input Alarm restoral
        /// </summary>
        [EnumMember]
        AuxiliaryInputAlarmRestoral = 9,

        /// <summary>
        /// Exit Delay in Progress
        /// </summary>
        [EnumMember]
        ExitDelayInProgress = 10,

        /// <summary>
        /// Entry Delay in Progress
        /// </summary>
        [EnumMember]
        EntryDelayInProgress = 11,

        /// <summary>
        /// Keypad Lockout
        /// </summary>
        [EnumMember]
        KeypadLockout = 12,

        /// <summary>
        /// Keypad Blanking
        /// </summary>
        [EnumMember]
        KeypadBlanking = 13,

        /// <summary>
        /// Command Output is in Progress
        /// </summary>
        [EnumMember]
        CommandOutputInProgress = 14,

        /// <summary>
        /// Invalid Access Code
        /// </summary>
        [EnumMember]
        InvalidAccessCode = 15,

        /// <summary>
        /// Function Not Available
        /// </summary>
        [EnumMember]
        FunctionNotAvailable = 16,

        /// <summary>
        /// Fail to Arm
        /// </summary>
        [EnumMember]
        FailToArm = 17,

        /// <summary>
        /// User Closing
        /// </summary>
        [EnumMember]
        UserClosing = 18,

        /// <summary>
        /// Special Closing
        /// </summary>
        [EnumMember]
        SpecialClosing = 19,

        /// <summary>
        /// Partial Closing
        /// </summary>
        [EnumMember]
        PartialClosing = 20,

        /// <summary>
        /// User Opening
        /// </summary>
        [EnumMember]
        UserOpening = 21,

        /// <summary>
        /// Special Opening
        /// </summary>
        [EnumMember]
        SpecialOpening = 22,

        /// <summary>
        /// Panel battery trouble
        /// </summary>
        [EnumMember]
        PanelBatteryTrouble = 23,

        /// <summary>
        /// Panel battery trouble restoral
        /// </summary>
        [EnumMember]
        PanelBatteryTroubleRestore = 24,

        /// <summary>
        /// Panel AC trouble
        /// </summary>
        [EnumMember]
        PanelACTrouble = 25,

        /// <summary>
        /// Panel AC Trouble restore
        /// </summary>
        [EnumMember]
        PanelACTroubleRestore = 26,

        /// <summary>
        /// System bell trouble
        /// </summary>
        [EnumMember]
        SystemBellTrouble = 27,

        /// <summary>
        /// System bell trouble restoral
        /// </summary>
        [EnumMember]
        SystemBellTroubleRestoral = 28,

        /// <summary>
        /// TLM Line 1 trouble
        /// </summary>
        [EnumMember]
        TLMLine1Trouble = 29,

        /// <summary>
        /// TLM Line 1 trouble restored
        /// </summary>
        [EnumMember]
        TLMLine1TroubleRestored = 30,

        /// <summary>
        /// TLM Line 2 trouble
        /// </summary>
        [EnumMember]
        TLMLine2Trouble = 31,

        /// <summary>
        /// TLM Line2 trouble restored
        /// </summary>
        [EnumMember]
        TLMLine2TroubleRestored = 32,

        /// <summary>
        /// FTC trouble
        /// </summary>
        [EnumMember]
        FTCTrouble = 33,

        /// <summary>
        /// Buffer nearly full
        /// </summary>
        [EnumMember]
        BufferNearFull = 34,

        /// <summary>
        /// General device low battery
        /// </summary>
        [EnumMember]
        GeneralDeviceLowBattery = 35,

        /// <summary>
        /// General device low battery restoral
        /// </summary>
        [EnumMember]
        GeneralDeviceLowBatteryRestore = 36,

        /// <summary>
        /// Wireless key low battery trouble
        /// </summary>
        [EnumMember]
        WirelessKeyLowBatteryTrouble = 37,

        /// <summary>
        /// Wireless key low battery trouble restoral
        /// </summary>
        [EnumMember]
        WirelessKeyLowBatteryTroubleRestore = 38,

        /// <summary>
        /// Hand held keypad low battery trouble
        /// </summary>
        [EnumMember]
        HandheldKeypadLowBatteryTrouble = 39,

        /// <summary>
        /// Hand held keypad trouble restoral
        /// </summary>
        [EnumMember]
        HandheldKeypadLowBatteryTroubleRestore = 40,

        /// <summary>
        /// General system tamper
        /// </summary>
        [EnumMember]
        GeneralSystemTamper = 41,

        /// <summary>
        /// General system tamper restoral
        /// </summary>
        [EnumMember]
        GeneralSystemTamperRestore = 42,

        /// <summary>
        /// Home automation
        /// </summary>
        [EnumMember]
        HomeAutomationTrouble = 43,

        /// <summary>
        /// Home automation restoral
        /// </summary>
        [EnumMember]
        HomeAutomationTroubleRestore = 44,

        /// <summary>
        /// Trouble status
        /// </summary>
        [EnumMember]
        TroubleStatus = 45,

        /// <summary>
        /// Trouble status restore
        /// </summary>
        [EnumMember]
        TroubleStatusRestore = 46,

        /// <summary>
        /// Fire trouble alarm
        /// </summary>
        [EnumMember]
        FireTroubleAlarm = 47,

        /// <summary>
        /// Fire Trouble alarm restore
        /// </summary>
        [EnumMember]
        FireTroubleAlarmRestore = 48
    }
}
