namespace CalmeLio.Common.RENBELIX.Common.Properties {
    
    
    /// <summary>
    ///   Klasa zasobu wymagająca określenia typu do wyszukiwania zlokalizowanych ciągów itd.
    /// </summary>
    // Ta klasa została automatycznie wygenerowana przez klasę StronglyTypedResourceBuilder
    // za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć członka, należy edytować plik .ResX, a następnie ponownie uruchomić narzędzie ResGen
    // z opcją /str lub ponownie utworzyć projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie elementu ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalmeLio.Common.RENBELIX.Common.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania właściwość CurrentUICulture bieżącego wątku we wszystkich
        ///   przypadkach przeszukiwania zasobów użyciem tej klasy zasobu o określonym typie.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (A small component is active) .
        /// </summary>
        internal static string DeviceErrorFormatString_InvalidPanel {
            get {
                return ResourceManager.GetString("DeviceErrorFormatString_InvalidPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device Activity .
        /// </summary>
        internal static string RENBELIXDeviceActivity {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' has triggered A Key Alarm state ({1}) a small component is active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_AKeyAlarm {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_AKeyAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device {0} A Key Alarm has transitioned to normal state ({1}) has triggered a small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_AKeyAlarmRestoral {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_AKeyAlarmRestoral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device {0} has triggered Auxiliary Input Alarm state ({1}) a small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_AuxiliaryInputAlarm {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_AuxiliaryInputAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device {0} Auxiliary Input Alarm has transitioned to normal state ({1}) a small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_AuxiliaryInputAlarmRestoral {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_AuxiliaryInputAlarmRestoral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' has triggered with Buffer nearly full state ({1}) a small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_BufferNearFull {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_BufferNearFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Device '{0}' has triggered with Command Output In Progress ({1}) a small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_CommandOutputInProgress {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_CommandOutputInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Device {0} Duress Alarm has triggered with Duress Alarm state ({1})) .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_DuressAlarm {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_DuressAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Device {0} has triggered with Entry Delay in Progress state). .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_EntryDelayInProgress {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_EntryDelayInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Device {0} has triggered with Exit Delay in Progress state). .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_ExitDelayInProgress {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_ExitDelayInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Device't{0}' Fail to Arm ({1})) .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_FailedToArm {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_FailedToArm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' has triggered with A Fire Trouble alarm {1}, a small component is active.. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_FireTroubleAlarm {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_FireTroubleAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' has triggered with Fire Trouble alarm {1}, a small component is active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_FireTroubleAlarmRestore {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_FireTroubleAlarmRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' has triggered F Key Alarm state ({1}), a small component is active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_FKeyAlarm {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_FKeyAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device {0} F Key Alarm to transitioned to normal state ({1}) has trigger small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_FKeyAlarmRestoral {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_FKeyAlarmRestoral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' has sent FTC Trouble state ({1}) has trigger small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_FTCTrouble {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_FTCTrouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Device {0} has triggered Function Not Available state ). .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_FunctionNotAvailable {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_FunctionNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent General Device Low Battery ({1}) ({2}) has trigger small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_GeneralDeviceLowBattery {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_GeneralDeviceLowBattery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent General Device Low Battery ({1}) ({2}) has turned off small component. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_GeneralDeviceLowBatteryRestore {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_GeneralDeviceLowBatteryRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent General System Tamper ({1}) has trigger small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_GeneralSystemTamper {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_GeneralSystemTamper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent General System Tamper restoral ({1}) has turned off small component. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_GeneralSystemTamperRestore {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_GeneralSystemTamperRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent Handheld Keypad low Battery Trouble state ({1}) has trigger small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_HandheldKeypadLowBatteryTrouble {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_HandheldKeypadLowBatteryTrouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent Hand held keypad low battery trouble restoral ({1}) has turned off small component. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_HandheldKeypadLowBatteryTroubleRestore {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_HandheldKeypadLowBatteryTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent Home automation trouble ({1}) has trigger small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_HomeAutomationTrouble {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_HomeAutomationTrouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent Home automation trouble restoral ({1}) has turned off small component. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_HomeAutomationTroubleRestore {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_HomeAutomationTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device {0} has triggered with Invalid Access Code state ({1}). .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_InvalidAccessCode {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_InvalidAccessCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (Renbelix Device {0} has triggered Keypad Blanking state ). .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_KeypadBlanking {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_KeypadBlanking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (Renbelix Device {0} has triggered Keypad Lockout state ). .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_KeypadLockOut {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_KeypadLockOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent Panel AC trouble state ({1}) has trigger small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_PanelACTrouble {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_PanelACTrouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent Panel AC trouble restoral ({1}) has turned off small component. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_PanelACTroubleRestore {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_PanelACTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent Panel Battery Trouble state ({1}) has trigger small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_PanelBatteryTrouble {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_PanelBatteryTrouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent Panel Battery Trouble restoral ({1}) has turned off small component. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_PanelBatteryTroubleRestore {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_PanelBatteryTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu Renbelix Device {0} has triggered Partial Closing state ({1}). .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_PartialClosing {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_PartialClosing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' has triggered P Key alarm state ({1}) / a small component is active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_PKeyAlarm {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_PKeyAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device {0} P Key alarm to transitioned to normal state ({1}) has triggered a small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_PKeyAlarmRestoral {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_PKeyAlarmRestoral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu Renbelix Device {0} has triggered Special Closing state ({1}) ({2}). .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_SpecialClosing {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_SpecialClosing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu Renbelix Device {0} has triggered Special Opening state ({1}) ({2}). .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_SpecialOpening {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_SpecialOpening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent System Bell Trouble state ({1}) has trigger small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_SystemBellTrouble {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_SystemBellTrouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent System Bell Trouble restoral ({1}) has turned off small component. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_SystemBellTroubleRestoral {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_SystemBellTroubleRestoral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent TLM Line 1 Trouble state ({1}) has trigger small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_TLMLine1Trouble {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_TLMLine1Trouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent TLM Line 1 Trouble restored ({1}) has turned off small component. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_TLMLine1TroubleRestored {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_TLMLine1TroubleRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent TLM Line 2 Trouble state({1}) has trigger small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_TLMLine2Trouble {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_TLMLine2Trouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent TLM Line 2 Trouble restored ({1}) has turned off small component. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_TLMLine2TroubleRestored {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_TLMLine2TroubleRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device {0} has triggered with Trouble status state ({1}) has trigger small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_TroubleStatus {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_TroubleStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device {0} has triggered with Trouble status state ({1}) has trigger small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_TroubleStatusRestore {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_TroubleStatusRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (Renbelix Device {0} has triggered User Closing state ({1})). .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_UserClosing {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_UserClosing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (Renbelix Device {0} has triggered User Opening state ({1})). .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_UserOpening {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_UserOpening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent Wireless keypad low battery trouble ({1}) small component to active. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_WirelessKeyLowBatteryTrouble {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_WirelessKeyLowBatteryTrouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device '{0}' sent Wireless keypad restoral low battery ({1}) has turned off small component. .
        /// </summary>
        internal static string RENBELIXDeviceActivityFormatString_WirelessKeyLowBatteryTroubleRestore {
            get {
                return ResourceManager.GetString("RENBELIXDeviceActivityFormatString_WirelessKeyLowBatteryTroubleRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Device activity '{0}' failed to write to worker buffer) .
        /// </summary>
        internal static string RENBELIXDeviceError {
            get {
                return ResourceManager.GetString("RENBELIXDeviceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Device State Update.
        /// </summary>
        internal static string RENBELIXObjectChangedState {
            get {
                return ResourceManager.GetString("RENBELIXObjectChangedState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu Request For Message Store Id {0} Mapping ({1}) Failed EXCEPTION..
        /// </summary>
        internal static string MessageGetMappingFailed {
            get {
                return ResourceManager.GetString("MessageGetMappingFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}', alarm {1}).
        /// </summary>
        internal static string ObjectChangeStateFormatString_Alarm {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_Alarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}', {1} zone won&apos;t be secured..
        /// </summary>
        internal static string ObjectChangeStateFormatString_AwayArmed {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_AwayArmed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}', {1} zone won&apos;t be secured..
        /// </summary>
        internal static string ObjectChangeStateFormatString_AwayNoDelayArmed {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_AwayNoDelayArmed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}' is {1}).
        /// </summary>
        internal static string ObjectChangeStateFormatString_Busy {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_Busy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}' is {1}).
        /// </summary>
        internal static string ObjectChangeStateFormatString_Disabled {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}' is {1}).
        /// </summary>
        internal static string ObjectChangeStateFormatString_Disarmed {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_Disarmed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}', {1}).
        /// </summary>
        internal static string ObjectChangeStateFormatString_Enabled {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_Enabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}' is {1}).
        /// </summary>
        internal static string ObjectChangeStateFormatString_NotReady {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_NotReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Panel '{0}' state is {1}.
        /// </summary>
        internal static string ObjectChangeStateFormatString_Offline {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_Offline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Panel '{0}' state is {1}.
        /// </summary>
        internal static string ObjectChangeStateFormatString_Online {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_Online", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu RENBELIX Panel '{0}', {1} zone(s) won&apos;t be secured, {2} are low-priority troubles..
        /// </summary>
        internal static string ObjectChangeStateFormatString_Ready {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_Ready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}', {1}).
        /// </summary>
        internal static string ObjectChangeStateFormatString_ReadyToForceArm {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_ReadyToForceArm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}', {1} zone won&apos;t be secured..
        /// </summary>
        internal static string ObjectChangeStateFormatString_StayArmed {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_StayArmed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}', {1} zone won&apos;t be secured.).
        /// </summary>
        internal static string ObjectChangeStateFormatString_StayNoDelayArmed {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_StayNoDelayArmed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}', tamper {1}).
        /// </summary>
        internal static string ObjectChangeStateFormatString_Tamper {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_Tamper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}', trouble {1}).
        /// </summary>
        internal static string ObjectChangeStateFormatString_Trouble {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_Trouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX panel '{0}' unknown state.).
        /// </summary>
        internal static string ObjectChangeStateFormatString_Unknown {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}', zone '{1}' alarm.).
        /// </summary>
        internal static string ObjectChangeStateFormatString_ZoneAlarm {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_ZoneAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}', zone '{1}' alarm restore.).
        /// </summary>
        internal static string ObjectChangeStateFormatString_ZoneAlarmRestore {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_ZoneAlarmRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel &apos;{0}&apos;, Zone &apos;{1}&apos; fault.).
        /// </summary>
        internal static string ObjectChangeStateFormatString_ZoneFault {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_ZoneFault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel &apos;{0}&apos;, Zone &apos;{1}&apos; fault restore.).
        /// </summary>
        internal static string ObjectChangeStateFormatString_ZoneFaultRestore {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_ZoneFaultRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel &apos;{0}&apos;, Zone &apos;{1}&apos; open.).
        /// </summary>
        internal static string ObjectChangeStateFormatString_ZoneOpen {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_ZoneOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel &apos;{0}&apos;, Zone &apos;{1}&apos; open restore.).
        /// </summary>
        internal static string ObjectChangeStateFormatString_ZoneOpenRestore {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_ZoneOpenRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}', zone '{1}' tamper.).
        /// </summary>
        internal static string ObjectChangeStateFormatString_ZoneTamper {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_ZoneTamper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX Panel '{0}', zone '{1}' tamper restore.).
        /// </summary>
        internal static string ObjectChangeStateFormatString_ZoneTamperRestore {
            get {
                return ResourceManager.GetString("ObjectChangeStateFormatString_ZoneTamperRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (Driver shut down).
        /// </summary>
        internal static string ShutDown {
            get {
                return ResourceManager.GetString("ShutDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (Driver started).
        /// </summary>
        internal static string Started {
            get {
                return ResourceManager.GetString("Started", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (System Activity: RENBELIX PowerSeries Integration driver {0} on computer&apos;{1}&apos;).
        /// </summary>
        internal static string SystemActivityFormatString_5520 {
            get {
                return ResourceManager.GetString("SystemActivityFormatString_5520", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do elementu (RENBELIX PowerSeries Integration driver error: {0} on computer&apos;{1}&apos;).
        /// </summary>
        internal static string SystemErrorFormatString_5520 {
            get {
                return ResourceManager.GetString("SystemErrorFormatString_5520", resourceCulture);
            }
        }
    }
}
