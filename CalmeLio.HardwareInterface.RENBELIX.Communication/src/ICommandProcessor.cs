using System;

namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
    /// <summary>
    /// Receives one callback for each panel message code, plus the online-state change. Calls can
    /// arrive on link-layer or thread-pool threads.
    /// </summary>
    public interface ICommandProcessor
    {

        #region Link Level
        /// <summary>
        /// 500 Command is accept and is being executed.For reponses which are just accept and being executed.
        /// </summary>
        /// <param name="CommandCode"></param>
        void CommandAcknowledge(string CommandCode);

        /// <summary>
        /// 501 Last command was not accepted.Invalid command typed in or an invalid command length.
        /// </summary>
        void CommandError();

        /// <summary>
        /// 502 System error has been detected.
        /// </summary>
        /// <param name="ErrorCode"></param>
        void SystemError(string ErrorCode);
        #endregion

        #region BroadCast commands
        /// <summary>
        /// 550 Time Broadcast Message:hhmmMMDDYY
        /// </summary>
        /// <param name="time"></param>
        void TimeBroadcast(DateTime time);

        /// <summary>
        /// 560 Ring Detected 
        /// </summary>
        /// <param name="time"></param>
        void RingDetected(DateTime time);

        /// <summary>
        /// 561 Indoor Temperature Broadcast,Thermostat ID(1 byte),Temperature(3 byte)
        /// </summary>
        /// <param name="thermostat"></param>
        /// <param name="temperature"></param>
        void IndoorTemperatureBroadcast(int thermostat, sbyte temperature);

        /// <summary>
        /// 562 Outdoor Temperature Broadcast,Thermostat ID(1 byte),Temperature(3 byte)
        /// </summary>
        /// <param name="thermostat"></param>
        /// <param name="temperature"></param>
        void OutdoorTemperatureBroadcast(int thermostat, sbyte temperature);

        /// <summary>
        /// 563 Thermostat set points,Thermostat ID(1 byte),Cooling Band(3 byte),Heating Band(3 byte)
        /// </summary>
        /// <param name="thermostat"></param>
        /// <param name="coolTemperature"></param>
        /// <param name="heatTemperature"></param>
        void ThermostatSetPoints(int thermostat, sbyte coolTemperature,sbyte heatTemperature);

        /// <summary>
        /// 570 Broadcast labels,Id(3 byte),Name
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        void BroadcastLabels(int id, string name);
       
        /// <summary>
        /// 580 Baut Set,Currnet Baut(9600,19200,38400,57600,115200)
        /// </summary>
        /// <param name="baudRate"></param>
        void BautRateSet(BaudRate baudRate);
        #endregion

        #region  Notification Events
        /// <summary>
        /// 601 Zone in Alarm
        /// </summary>
        /// <param name="partition">Partition Number,1-8</param>
        /// <param name="zone">Zone Number,1-64</param>
        void ZoneAlarm(int partition, int zone);

        /// <summary>
        /// 602 Zone Alarm Restore
        /// </summary>
        /// <param name="partition">Partition Number,1-8</param>
        /// <param name="zone">Zone Number,1-64</param>
        void ZoneAlarmRestore(int partition, int zone);

        /// <summary>
        /// 603 Zone tamper
        /// </summary>
        /// <param name="partition">Partition Number,1-8</param>
        /// <param name="zone">Zone Number,1-64</param>
        void ZoneTamper(int partition, int zone);

        /// <summary>
        /// 604 Zone tamper restore
        /// </summary>
        /// <param name="partition">Partition Number,1-8</param>
        /// <param name="zone">Zone Number,1-64</param>
        void ZoneTamperRestore(int partition, int zone);

        /// <summary>
        /// 605 Zone fault
        /// </summary>
        /// <param name="zone">Zone Number,1-64</param>
        void ZoneFault(int zone);

        /// <summary>
        /// 606 Zone fault restore
        /// </summary>
        /// <param name="zone">Zone Number,1-64</param>
        void ZoneFaultRestore(int zone);

        /// <summary>
        /// 609 Zone open
        /// </summary>
        /// <param name="zone">Zone Number,1-64</param>
        void ZoneOpen(int zone);

        /// <summary>
        /// 610 Zone Restore
        /// </summary>
        /// <param name="zone">Zone Number,1-64</param>
        void ZoneRestore(int zone);

        /// <summary>
        /// 620 Duress alarm
        /// </summary>
        /// <param name="str"></param>
        void DuressAlarm(string str);

        /// <summary>
        /// 621 Fire key alarm
        /// </summary>
        void KeyAlarm_Fire();

        /// <summary>
        /// 622 fire key alarm restore
        /// </summary>
        void KeyRestoral_Fire();

        /// <summary>
        /// 623 Auxiliary key alarm
        /// </summary>
        void KeyAlarm_Auxiliary();

        /// <summary>
        /// 624 Auxiliary key alarm restoral
        /// </summary>
        void KeyRestoral_Auxiliary();

        /// <summary>
        /// 625 Panic key alarm
        /// </summary>
        void KeyAlarm_Panic();

        /// <summary>
        /// 626 Panic key alarm restoral
        /// </summary>
        void KeyRestoral_Panic();

        /// <summary>
        /// 631 Auxiliary input alarm
        /// </summary>
        void AuxiliaryInputAlarm();

        /// <summary>
        /// 632 Auxiliary input alarm restore
        /// </summary>
        void AuxiliaryInputAlarmRestore();
        #endregion

        #region Partition Related Status Notifications
        /// <summary>
        /// 650 Partition ready
        /// </summary>
        /// <param name="partition"></param>
        void PartitionReady(int partition);

        /// <summary>
        /// 651 Partition not ready
        /// </summary>
        /// <param name="partition"></param>
        void PartitionNotReady(int partition);

        /// <summary>
        /// 652 Partition armed
        /// </summary>
        /// <param name="partition"></param>
        /// <param name="armMode"></param>
        void PartitionArmed(int partition, ArmMode armMode);


        /// <summary>
        /// 653 Partition ready to force arm
        /// </summary>
        /// <param name="partition"></param>
        void PartitionInReadyToForceArm(int partition);

        /// <summary>
        /// 654 Partition in alarm
        /// </summary>
        /// <param name="partition"></param>
        void PartitionInAlarm(int partition);

        /// <summary>
        /// 655 Partition disarmed
        /// </summary>
        /// <param name="partition"></param>
        void PartitionDisarmed(int partition);

        /// <summary>
        /// 656 Exit delay in process
        /// </summary>
        /// <param name="partition"></param>
        void ExitDelayInProcess(int partition);

        /// <summary>
        /// 657 Entry delay in process
        /// </summary>
        /// <param name="partition"></param>
        void EntryDelayInProcess(int partition);

        /// <summary>
        /// 658 Keypad lockout
        /// </summary>
        /// <param name="partition"></param>
        void KeypadLockout(int partition);

        /// <summary>
        /// 659 Keypad blanking
        /// </summary>
        /// <param name="partition"></param>
        void KeypadBlanking(int partition);

        /// <summary>
        /// 660 Command output in process 
        /// </summary>
        /// <param name="partition"></param>
        void CommandOutputInProcess(int partition);

        /// <summary>
        /// 670 Command not processed.Invalid access code
        /// </summary>
        /// <param name="partition"></param>
        void InvalidAccessCode(int partition);

        /// <summary>
        /// 671 Command not processed.Function not available
        /// </summary>
        /// <param name="partition"></param>
        void FunctionNotAvailable(int partition);

        /// <summary>
        /// 672 Command not processed.Fail to ARM.
        /// </summary>
        /// <param name="partition"></param>
        void FailToArm(int partition);

        /// <summary>
        /// 673 Command not processed.Partition busy
        /// </summary>
        /// <param name="partition"></param>
        void PartitionBusy(int partition);

        /// <summary>
        /// 700 User closing
        /// </summary>
        /// <param name="partition"></param>
        /// <param name="userCode"></param>
        void UserClosing(int partition, string userCode);

        /// <summary>
        /// 701 Special closing
        /// </summary>
        /// <param name="partition"></param>
        void SpecialClosing(int partition);

        /// <summary>
        /// 702 Partial closing
        /// </summary>
        /// <param name="partition"></param>
        void PartialClosing(int partition);

        /// <summary>
        /// 750 User opening
        /// </summary>
        /// <param name="partition"></param>
        /// <param name="userCode"></param>
        void UserOpening(int partition, string userCode);

        /// <summary>
        /// 751 Special opening
        /// </summary>
        /// <param name="partition"></param>
        void SpecialOpening(int partition);
        #endregion

        #region System Trouble Events
        /// <summary>
        /// 800 Panel battery trouble
        /// </summary>
        void PanelBatteryTrouble();

        /// <summary>
        /// 801 Panel battery trouble restore
        /// </summary>
        void PanelBatteryTroubleRestore();

        /// <summary>
        /// 802  Panel AC trouble
        /// </summary>
        void PanelACTrouble();

        /// <summary>
        /// 803 Panel AC trouble restore
        /// </summary>
        void PanelACTroubleRestore();

        /// <summary>
        ///  806 System bell trouble
        /// </summary>
        void SystemBellTrouble();

        /// <summary>
        /// 807 System bell trouble restore
        /// </summary>
        void SystemBellTroubleRestore();

        /// <summary>
        /// 810 TLM (line 1) trouble 
        /// </summary>
        void TLMLine1Trouble();

        /// <summary>
        /// 811 TLM (line 1) trouble restore
        /// </summary>
        void TLMLine1TroubleRestore();

        /// <summary>
        /// 812 TLM (line 2) trouble
        /// </summary>
        void TLMLine2Trouble();

        /// <summary>
        ///  813 TLM (line 2) trouble restore
        /// </summary>
        void TLMLine2TroubleRestore();

        /// <summary>
        /// 814 Ftc Trouble
        /// </summary>
        void FTCTrouble();

        /// <summary>
        ///  816 Buffer near full
        /// </summary>
        void BufferNearFull();

        /// <summary>
        /// 821 General device low battery
        /// </summary>
        /// <param name="zone"></param>
        void GeneralDeviceLowBattery(int zone);

        /// <summary>
        /// 822 General device low battery restore
        /// </summary>
        /// <param name="zone"></param>
        void GeneralDeviceLowBatteryRestore(int zone);

        /// <summary>
        /// 825 Wireless key low battery trouble
        /// </summary>
        /// <param name="key"></param>
        void WirelessKeyLowBattery(int key);

        /// <summary>
        /// 826 Wireless key low battery trouble restore
        /// </summary>
        /// <param name="key"></param>
        void WirelessKeyLowBatteryRestore(int key);

        /// <summary>
        /// 827 Handheld keypad low battery trouble
        /// </summary>
        /// <param name="keypad"></param>
        void HandheldKeypadLowBattery(int keypad);

        /// <summary>
        /// 828 Handheld keypad low battery trouble restore
        /// </summary>
        /// <param name="keypad"></param>
        void HandheldKeypadLowBatteryRestore(int keypad);

        /// <summary>
        /// 829 General system tamper
        /// </summary>
        void GeneralSystemTamper();

        /// <summary>
        /// 830 General system tamper restore
        /// </summary>
        void GeneralSystemTamperRestore();

        /// <summary>
        /// 831 Home automation trouble
        /// </summary>
        void HomeAutomationTrouble();

        /// <summary>
        /// 832 Home automation trouble restore
        /// </summary>
        void HomeAutomationTroubleRestore();

        /// <summary>
        /// 840 Trouble status (LED ON)
        /// </summary>
        /// <param name="partition"></param>
        void TroubleStatus_LEDON(int partition);

        /// <summary>
        /// 841 Trouble status (LED OFF)
        /// </summary>
        /// <param name="partition"></param>
        void TroubleStatus_LEDOFF(int partition);

        /// <summary>
        /// 842 Fire trouble alarm
        /// </summary>
        void FireTroubleAlarm();

        /// <summary>
        /// 843 Fire trouble alarm restore
        /// </summary>
        void FireTroubleAlarmRestore();
        #endregion

        #region Misc function  commands
        /// <summary>
        /// 900 Code required 
        /// </summary>
        /// <param name="partition"></param>
        /// <param name="codeLength"></param>
        void CodeRequest(int partition, int codeLength);

        /// <summary>
        /// 901 LCD Update
        /// </summary>
        /// <param name="lineNumber"></param>
        /// <param name="columnNumber"></param>
        /// <param name="messageLength"></param>
        /// <param name="message"></param>
        void LCDUpdate(int lineNumber, int columnNumber, int messageLength, string message);
        
        /// <summary>
        /// 902 LCD Cursor
        /// </summary>
        /// <param name="curorType"></param>
        /// <param name="lineNumber"></param>
        /// <param name="columnNumber"></param>
        void LCDCursor(CurorType curorType, int lineNumber, int columnNumber);

        /// <summary>
        /// 903 LED Staus 
        /// </summary>
        /// <param name="led"></param>
        /// <param name="status"></param>
        void LEDStatus(LED led, LEDStatus status);

        /// <summary>
        /// 904 Beep(1 beep per)
        /// </summary>
        /// <param name="duration"></param>
        void BeepStatus(int duration);

        /// <summary>
        /// 905 Tone(Fast/Slow toggle beeps)
        /// </summary>
        /// <param name="isConstantTone"></param>
        /// <param name="numberOfBeeps"></param>
        /// <param name="interval"></param>
        void ToneStatus(bool isConstantTone,int numberOfBeeps,int interval);

        /// <summary>
        /// 906 Buzzer Status
        /// </summary>
        /// <param name="duration"></param>
        void BuzzerStatus(int duration);

        /// <summary>
        /// 907 Door Chime Status
        /// </summary>
        void DoorChimeStatus();

        /// <summary>
        /// 908 Software Version
        /// </summary>
        /// <param name="softwareVersion"></param>
        /// <param name="subVersion"></param>
        /// <param name="futureUse"></param>
        void SoftwareVersion(string softwareVersion, string subVersion, string futureUse);
        #endregion


        /// <summary>
        /// Online status of the panel changed.
        /// </summary>
        /// <param name="onlineStatus"></param>
        void OnlineStatusChanged(OnlineStatus onlineStatus);


        /// <summary>
        /// Called for every received message before its typed callback, including messages whose
        /// code is unknown.
        /// </summary>
        void ReceivedCommand(string messageMaybeWithTime, string commandCode, string message);
    }
}
