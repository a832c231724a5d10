/*
 * Turns the panel's text messages into ICommandProcessor calls, and builds the text commands sent
 * back to it. Incoming Message values reach ReceivedCommand, which records the arrival time and
 * hands the raw message to the processor. It then cuts the data into fixed-width fields and calls
 * the matching callback. Outgoing commands are a command code followed by digits; SendCommand
 * passes them to the LinkLayerHandler, and the response type plus the time of the last received
 * message decide OnlineStatus. Start launches the link layer and an optional poll timer, Dispose
 * stops both, and status changes reach the processor on a thread-pool thread.
 */
using System;
using System.Linq;
using System.Threading;




namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
    public class PresentationLayerHandler:IPresentationLayerHandler
    {

        /// <summary>
        /// Taken only by KeyPressd, so concurrent key presses go out one at a time; other commands,
        /// including the timer's Poll, do not take this lock.
        /// </summary>
        private readonly object _virtualKeyPressdLocker = new object();
             

        //发送指令 响应指令
        //BroadCast 指令
        //系统trouble_event

        private IPhysicalLayerHandler _physicalLayerHandler;
        /// <summary>
        /// Created and owned by this handler. It does the actual sending and reports a response
        /// type for each command, and Dispose releases it.
        /// </summary>
        private LinkLayerHandler _linkLayerHandler;
        /// <summary>
        /// Receives every decoded message and every online status change; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        private ICommandProcessor _commandProcessor;
       
        /// <summary>
        /// When false, Start creates no timer, so online status only changes as commands are sent
        /// or fail.
        /// </summary>
        private bool _enablePollTimer;
        /// <summary>
        /// Guards Dispose so the timer and link layer are released only once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Starts at DateTime.MinValue, so until the first message arrives, any command that gets
        /// no response marks the panel Offline.
        /// </summary>
        private DateTime _lastReceivedCommandTime;//通过超时间隔来决定端口是否Online
        /// <summary>
        /// Milliseconds of silence allowed before a command with no response turns the status
        /// Offline; SendCommand compares against it.
        /// </summary>
        private int _checkOnlineInterval;
     
        /// <summary>
        /// Assigning the current value again does nothing; only a real change is traced and
        /// forwarded to the processor.
        /// </summary>
        public OnlineStatus OnlineStatus
        {
            get
            {
                return _onlineStatus;
            }
            set
            {
                OnlineStatus oldOnLineStatus=_onlineStatus;
                _onlineStatus=value;
                if (oldOnLineStatus != value)
                {
                    RENBELIXCommunicationTrace.Trace.TraceInfo("IsOnline changed to " + OnlineStatus.ToString());
                    // Queued on the thread pool so the processor's handler runs on neither the
                    // timer thread nor the sending thread and cannot block or throw into them;
                    // each queued item carries the value of its own change.
                    ThreadPool.QueueUserWorkItem(TriggerOnlineStatusChangeCallback, value);
                }
            }
        }
        private OnlineStatus _onlineStatus;

        /// <summary>
        /// Runs on a thread-pool thread. Any exception from the processor is logged and dropped,
        /// because nothing else would catch it there.
        /// </summary>
        private void TriggerOnlineStatusChangeCallback(object value)
        {
            try
            {
                OnlineStatus onlineStatus = (OnlineStatus)value;
                _commandProcessor.OnlineStatusChanged(onlineStatus);
            }
            catch (Exception ex)
            {
                RENBELIXCommunicationTrace.Trace.TraceError(ex.ToString());
            }               
        }

        /// <summary>
        /// Stays null unless Start ran with polling enabled; Dispose checks for that.
        /// </summary>
        private Timer _timerPoll;

        /// <summary>
        /// Only stores its arguments and builds the link layer, which gets this handler and the
        /// same physical layer. No connection or timer starts until Start.
        /// </summary>
        public PresentationLayerHandler(ICommandProcessor commandProcessor,IPhysicalLayerHandler physicalLayerHandler,bool enablePollTimer,int checkOnlineInterval)
        {
            _commandProcessor = commandProcessor;
            _enablePollTimer = enablePollTimer;
            _physicalLayerHandler = physicalLayerHandler;   
            _linkLayerHandler = new LinkLayerHandler(this, physicalLayerHandler);
            _checkOnlineInterval = checkOnlineInterval;      
        }

        public void Start()
        { 
            // The link layer starts first; the timer's first Poll follows one second later.
            _linkLayerHandler.Start();
            if (_enablePollTimer)
            {
                _timerPoll = new Timer(_timerPoll_CallBack);
                // First tick after 1000 ms, then every 3000 ms. Ticks run on thread-pool threads.
                _timerPoll.Change(1000, 3000);                
            }
        }

        /// <summary>
        /// Skips the tick while the link layer is busy with another command, so polling does not
        /// compete with it; a skipped tick leaves OnlineStatus unchanged.
        /// </summary>
        private void _timerPoll_CallBack(object ob)
        {
            try
            {
                if (!_linkLayerHandler.IsSendingCommand)
                {
                    Poll();
                }
            }
            catch (Exception ex)
            {
                // SendCommand catches its own exceptions, so what lands here comes from the
                // IsSendingCommand check; it still counts as losing the panel.
                OnlineStatus = OnlineStatus.Offline;
                RENBELIXCommunicationTrace.Trace.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// Stops the poll timer first, then the link layer. The physical layer handler passed to
        /// the constructor is not disposed here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Calls after the first do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {            
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_timerPoll != null)
                    {
                        _timerPoll.Dispose();
                    }
                    _linkLayerHandler.Dispose();                   
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Every outgoing command goes through this path. It returns true only when the link layer
        /// reports Acknowledge. Any other response still proves the panel is reachable and sets
        /// Online, while an exception sets Offline and returns false.
        /// </summary>
        private bool SendCommand(string command)
        {
            try
            {
                // Poll is logged as is, while other commands go through GetCommandForLog so access
                // codes do not reach the trace.
                if (command == CommandCode.Poll)
                {
                    RENBELIXCommunicationTrace.Trace.TraceInfo("Send: " + command);
                }
                else
                {
                    RENBELIXCommunicationTrace.Trace.TraceInfo("Send:  " + GetCommandForLog(command));
                }
                // Blocks until the link layer settles on a response; None means nothing came back.
                LinkLayerHandler.CommadResponseType responseType = _linkLayerHandler.SendCommand(command);
                if (responseType != LinkLayerHandler.CommadResponseType.None)//in Link Level,Lnking is any response from RENBELIX Panel, even NAK.
                {
                    OnlineStatus = OnlineStatus.Online;
                }
                else if (DateTime.Now - _lastReceivedCommandTime > TimeSpan.FromMilliseconds(_checkOnlineInterval))//收发端口异常
                {
                    // With no response, Offline is set only once the silence exceeds
                    // _checkOnlineInterval. Example: with an interval of 10000 and the last
                    // message 12 s ago, the status becomes Offline; with the last message 4 s ago,
                    // it stays as it was.
                    OnlineStatus = OnlineStatus.Offline;                    
                }

           
                // A NAK or any other non-acknowledge response returns false, even though it set
                // Online above.
                return responseType == LinkLayerHandler.CommadResponseType.Acknowledge;
            }
            catch(Exception ex)
            {
                OnlineStatus = OnlineStatus.Offline;
                RENBELIXCommunicationTrace.Trace.TraceError(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Masks the access code in the three commands that carry one. It keeps the first four
        /// characters and replaces every later one with '*', so a ten-character command shows four
        /// characters and six asterisks. Null, commands of four characters or fewer, and every
        /// other command are returned unchanged.
        /// </summary>
        private static string GetCommandForLog(string command)
        {
            if (command != null && command.Length > 4
                && (command.StartsWith(CommandCode.PartitionArmControl_WithCode) || command.StartsWith(CommandCode.PartitionDisarmControl_WithCode) || command.StartsWith(CommandCode.CodeSend)))
            {
                return command.Substring(0, 4) + new string('*', command.Length - 4);
            }
            return command;
        }

        /// <summary>
        /// Entry point for each incoming message that has been split into command code and data.
        /// The parsing below uses fixed positions with Substring and int.Parse and no length or
        /// digit checks, so short or non-numeric data throws out of this method. By then the
        /// processor's generic ReceivedCommand has already run.
        /// </summary>
        public void ReceivedCommand(Message message)
        {
            string messageMaybeWithTime = message.messageMaybeWithTime;
            string commandCode = message.commandCode;
            string Data = message.messageData;

            if (commandCode == CommandCode.CommandAcknowledge && Data == CommandCode.Poll)//Command Aknowledge for Poll command
            {
                RENBELIXCommunicationTrace.Trace.TraceInfo("Receive: " + messageMaybeWithTime);
            }
            else
            {
                RENBELIXCommunicationTrace.Trace.TraceInfo("Receive: " + messageMaybeWithTime);
            }
            
             // Stamped before any parsing, so even a message whose data fails to decode keeps the
             // connection counted as alive for SendCommand's timeout.
             _lastReceivedCommandTime=DateTime.Now;

             // Every message, unknown codes included, reaches this generic callback before the
             // specific one below.
             _commandProcessor.ReceivedCommand(messageMaybeWithTime, commandCode, Data);
            
            // A case that reads no fields ignores the data completely; a case that parses the
            // whole data accepts any length of digits.
            switch (commandCode)
            {
                // The first three data characters name the command being acknowledged; data
                // shorter than three characters throws.
                case CommandCode.CommandAcknowledge:
                    //acknowledge・command acknowledge

                    _commandProcessor.CommandAcknowledge(Data.Substring(0, 3));
                    break;
                case CommandCode.CommandError:
                    //command error

                    _commandProcessor.CommandError();
                    break;
                // The first three data characters are the error code; shorter data throws.
                case CommandCode.SystemError:
                    //system error

                    _commandProcessor.SystemError(Data.Substring(0, 3));
                    break;
                // GetTimeFormRENBELIXString falls back to the current time when the data cannot be
                // read, so a bad time never throws from this case.
                case CommandCode.TimeBroadcast:
                    //time broadcast

                    DateTime time = GetTimeFormRENBELIXString(Data);
                    _commandProcessor.TimeBroadcast(time);
                    break;
                // Uses the same time decoding as the 550 broadcast.
                case CommandCode.RingDetected:
                    //ring detected

                    DateTime timeRing = GetTimeFormRENBELIXString(Data);
                    _commandProcessor.RingDetected(timeRing);
                    break;
                // The data is one thermostat digit followed by a three-digit temperature. Example:
                // "1133" gives thermostat 1 and -5; "1072" gives 1 and 72.
                case CommandCode.IndoorTemperatureBroadcast:
                    //indoor temperature broadcast

                    int indoorTherModule = int.Parse(Data.Substring(0, 1));
                    // The temperature uses the panel's sign-and-magnitude byte, decoded by
                    // GetSignedByteFormRENBELIXByteString.
                    sbyte indoorTherTemperature = GetSignedByteFormRENBELIXByteString(Data.Substring(1, 3));
                    _commandProcessor.IndoorTemperatureBroadcast(indoorTherModule, indoorTherTemperature);
                    break;
                // Same layout and decoding as the indoor broadcast.
                case CommandCode.OutdoorTemperatureBroadcast:
                    //outdoor temperature broadcast

                    int outdoorTherModule = int.Parse(Data.Substring(0, 1));
                    sbyte outdoorTherTemperature = GetSignedByteFormRENBELIXByteString(Data.Substring(1, 3));
                    _commandProcessor.OutdoorTemperatureBroadcast(outdoorTherModule, outdoorTherTemperature);
                    break;
                // Digit 0 is the thermostat, characters 1-3 the cooling value and 4-6 the heating
                // value, each decoded like the temperature broadcasts, so the data needs at least
                // seven characters.
                case CommandCode.ThermostatSetPoints:
                    //thermostat set points

                    int thermostatsThermostat = int.Parse(Data.Substring(0, 1));
                    sbyte thermostatsThermostatCoolTemp = GetSignedByteFormRENBELIXByteString(Data.Substring(1, 3));
                    sbyte thermostatsThermostatHeatTemp = GetSignedByteFormRENBELIXByteString(Data.Substring(4, 3));
                    _commandProcessor.ThermostatSetPoints(thermostatsThermostat, thermostatsThermostatCoolTemp, thermostatsThermostatHeatTemp);
                    break;
                // A three-digit id, then the rest as the name. Example: "001Front Door" gives 1
                // and "Front Door".
                case CommandCode.BroadcastLabels:
                    //broadcast labels

                    int labelsId = int.Parse(Data.Substring(0, 3));
                    string labelsName = Data.Substring(3);
                    _commandProcessor.BroadcastLabels(labelsId, labelsName);
                    break;
                // The whole data is an index into BaudRate, not a speed: "2" gives b_38400. The
                // enum cast does not check the range, so an index outside 0-4 reaches the
                // processor as an unnamed value.
                case CommandCode.BaudRateSet:
                    //baut current

                    BaudRate currentBaud = (BaudRate)int.Parse(Data);
                    _commandProcessor.BautRateSet(currentBaud);
                    break;
                // A partition digit, then a three-digit zone; characters after the fourth are
                // ignored. Example: "1005" gives partition 1 and zone 5.
                case CommandCode.ZoneAlarm:
                    //zone alarm

                    int zonePartition = int.Parse(Data.Substring(0, 1));
                    int zoneNum = int.Parse(Data.Substring(1, 3));
                    _commandProcessor.ZoneAlarm(zonePartition, zoneNum);
                    break;
                case CommandCode.ZoneAlarmRestore:
                    //zone alarm restore

                    int zoneRestorePartition = int.Parse(Data.Substring(0, 1));
                    int zoneRestoreNum = int.Parse(Data.Substring(1, 3));
                    _commandProcessor.ZoneAlarmRestore(zoneRestorePartition, zoneRestoreNum);
                    break;
                // Tamper messages use the same layout: a partition digit plus a three-digit zone.
                case CommandCode.ZoneTamper:
                    //zone tamper

                    int zoneTamperPartition = int.Parse(Data.Substring(0, 1));
                    int zoneTamperZone = int.Parse(Data.Substring(1, 3));
                    _commandProcessor.ZoneTamper(zoneTamperPartition, zoneTamperZone);
                    break;
                case CommandCode.ZoneTamperRestore:
                    //zone tamper restore

                    int zoneTamperRestorePartition = int.Parse(Data.Substring(0, 1));
                    int zoneTamperRestoreZone = int.Parse(Data.Substring(1, 3));
                    _commandProcessor.ZoneTamperRestore(zoneTamperRestorePartition, zoneTamperRestoreZone);
                    break;
                // Here the whole data is the zone number, with no partition digit: "012" gives 12.
                // The next three cases read it the same way.
                case CommandCode.ZoneFault:
                    //zone fault

                    int zoneFaultZone = int.Parse(Data);
                    _commandProcessor.ZoneFault(zoneFaultZone);
                    break;
                case CommandCode.ZoneFaultRestore:
                    //zone fault restore

                    int zoneFaultRestoreZone = int.Parse(Data);
                    _commandProcessor.ZoneFaultRestore(zoneFaultRestoreZone);
                    break;
                case CommandCode.ZoneOpen:
                    //zone open

                    int zoneOpenZone = int.Parse(Data);
                    _commandProcessor.ZoneOpen(zoneOpenZone);
                    break;
                case CommandCode.ZoneRestore:
                    //zone restore

                    int zoneRestoreZone = int.Parse(Data);
                    _commandProcessor.ZoneRestore(zoneRestoreZone);
                    break;
                // The data is passed through as text, unparsed.
                case CommandCode.DuressAlarm:
                    //duress alarm


                    _commandProcessor.DuressAlarm(Data);
                    break;
                // The key alarm, restoral and auxiliary input cases carry no fields.
                case CommandCode.KeyAlarm_Fire:
                    //fire key alarm

                    _commandProcessor.KeyAlarm_Fire();
                    break;
                case CommandCode.KeyRestoral_Fire:
                    //fire key alarm retoral

                    _commandProcessor.KeyRestoral_Fire();
                    break;
                case CommandCode.KeyAlarm_Auxiliary:
                    //auxiliary key alarm

                    _commandProcessor.KeyAlarm_Auxiliary();
                    break;
                case CommandCode.KeyRestoral_Auxiliary:
                    //auxiliary key alarm retoral

                    _commandProcessor.KeyRestoral_Auxiliary();
                    break;
                case CommandCode.KeyAlarm_Panic:
                    //panic key alarm

                    _commandProcessor.KeyAlarm_Panic();
                    break;
                case CommandCode.KeyRestoral_Panic:
                    //panic key alarm restoral

                    _commandProcessor.KeyRestoral_Panic();
                    break;
                case CommandCode.AuxiliaryInputAlarm:
                    //auxiliary input alarm

                    _commandProcessor.AuxiliaryInputAlarm();
                    break;
                case CommandCode.AuxiliaryInputAlarmRestore:
                    //auxiliary input alarm restore

                    _commandProcessor.AuxiliaryInputAlarmRestore();
                    break;
                // Most partition notifications from here on parse the whole data as one number.
                case CommandCode.PartitionReady:
                    //partition ready

                    int readyPartition = int.Parse(Data);
                    _commandProcessor.PartitionReady(readyPartition);
                    break;
                case CommandCode.PartitionNotReady:
                    //partition not ready

                    int notReadyPartition = int.Parse(Data);
                    _commandProcessor.PartitionNotReady(notReadyPartition);
                    break;
                // A partition digit, then an arm mode digit: "11" gives partition 1 and
                // ArmMode.Stay, "13" gives StayNoDelay.
                case CommandCode.PartitionArmed:
                    //partition armed

                    int armedPartition = int.Parse(Data.Substring(0, 1));
                    ArmMode armMode = (ArmMode)int.Parse(Data.Substring(1, 1));
                    _commandProcessor.PartitionArmed(armedPartition, armMode);
                    break;
                case CommandCode.PartitionInReadyToForceArm:
                    //partition ready to force arm

                    int readyForceArmPartition = int.Parse(Data);
                    _commandProcessor.PartitionInReadyToForceArm(readyForceArmPartition);
                    break;
                case CommandCode.PartitionInAlarm:
                    //partition in alarm

                    int alarmPartition = int.Parse(Data);
                    _commandProcessor.PartitionInAlarm(alarmPartition);
                    break;
                case CommandCode.PartitionDisarmed:
                    //partition disarmed

                    int disarmedPartition = int.Parse(Data);
                    _commandProcessor.PartitionDisarmed(disarmedPartition);
                    break;
                case CommandCode.ExitDelayInProcess:
                    //excit delay in process

                    int exitDelayPartition = int.Parse(Data);
                    _commandProcessor.ExitDelayInProcess(exitDelayPartition);
                    break;
                case CommandCode.EntryDelayInProcess:
                    //entry delay in process

                    int entryDelayPartition = int.Parse(Data);
                    _commandProcessor.EntryDelayInProcess(entryDelayPartition);
                    break;
                case CommandCode.KeypadLockout:
                    //keypad lockout

                    int keypadLockoutPartition = int.Parse(Data);
                    _commandProcessor.KeypadLockout(keypadLockoutPartition);
                    break;
                case CommandCode.KeypadBlanking:
                    //keypad blanking

                    int keypadBlankingPartition = int.Parse(Data);
                    _commandProcessor.KeypadBlanking(keypadBlankingPartition);
                    break;
                case CommandCode.CommandOutputInProcess:
                    //command output in process

                    int commandOutputPartition = int.Parse(Data);
                    _commandProcessor.CommandOutputInProcess(commandOutputPartition);
                    break;
                case CommandCode.InvalidAccessCode:
                    //invalid access code

                    int invalidAccessCodePartition = int.Parse(Data);
                    _commandProcessor.InvalidAccessCode(invalidAccessCodePartition);
                    break;
                case CommandCode.FunctionNotAvailable:
                    //function not available

                    int functionNotAvailablePartition = int.Parse(Data);
                    _commandProcessor.FunctionNotAvailable(functionNotAvailablePartition);
                    break;
                case CommandCode.FailToArm:
                    //fail to arm

                    int failToArmPartition = int.Parse(Data);
                    _commandProcessor.FailToArm(failToArmPartition);
                    break;
                case CommandCode.PartitionBusy:
                    //partition busy

                    int partitionBusyPartition = int.Parse(Data);
                    _commandProcessor.PartitionBusy(partitionBusyPartition);
                    break;
                // A partition digit, then the rest kept as text so leading zeros of the user code
                // survive: "10005" gives partition 1 and "0005". User opening below uses the same
                // split.
                case CommandCode.UserClosing:
                    //user closing

                    int userClosingPartition = int.Parse(Data.Substring(0, 1));
                    string userClosingCode = Data.Substring(1);
                    _commandProcessor.UserClosing(userClosingPartition, userClosingCode);
                    break;
                case CommandCode.SpecialClosing:
                    //special closing

                    int specialClosingPartition = int.Parse(Data);
                    _commandProcessor.SpecialClosing(specialClosingPartition);
                    break;
                case CommandCode.PartialClosing:
                    //partial closing

                    int partialClosingPartition = int.Parse(Data);
                    _commandProcessor.PartialClosing(partialClosingPartition);
                    break;
                case CommandCode.UserOpening:
                    //user opening

                    int userOpeningPartition = int.Parse(Data.Substring(0, 1));
                    string userOpeningCode = Data.Substring(1);
                    _commandProcessor.UserOpening(userOpeningPartition, userOpeningCode);
                    break;
                case CommandCode.SpecialOpening:
                    //special opening

                    int specialOpeningPartition = int.Parse(Data);
                    _commandProcessor.SpecialOpening(specialOpeningPartition);
                    break;
                // The panel trouble cases up to low battery read no fields.
                case CommandCode.PanelBatteryTrouble:
                    //panel battery trouble

                    _commandProcessor.PanelBatteryTrouble();
                    break;
                case CommandCode.PanelBatteryTroubleRestore:
                    //panel battery trouble restore

                    _commandProcessor.PanelBatteryTroubleRestore();
                    break;
                case CommandCode.PanelACTrouble:
                    //panel AC trouble

                    _commandProcessor.PanelACTrouble();
                    break;
                case CommandCode.PanelACTroubleRestore:
                    //panel AC trouble restore

                    _commandProcessor.PanelACTroubleRestore();
                    break;
                case CommandCode.SystemBellTrouble:
                    //system bell trouble

                    _commandProcessor.SystemBellTrouble();
                    break;
                case CommandCode.SystemBellTroubleRestore:
                    //system bell trouble restore

                    _commandProcessor.SystemBellTroubleRestore();
                    break;
                case CommandCode.TLMLine1Trouble:
                    //TLM(line 1) trouble

                    _commandProcessor.TLMLine1Trouble();
                    break;
                case CommandCode.TLMLine1TroubleRestore:
                    //TLM(line 1) trouble restore

                    _commandProcessor.TLMLine1TroubleRestore();
                    break;
                case CommandCode.TLMLine2Trouble:
                    //TLM(line 2) trouble

                    _commandProcessor.TLMLine2Trouble();
                    break;
                case CommandCode.TLMLine2TroubleRestore:
                    //TLM(line 2) trouble restore

                    _commandProcessor.TLMLine2TroubleRestore();
                    break;
                case CommandCode.FTCTrouble:
                    //ftc trouble

                    _commandProcessor.FTCTrouble();
                    break;
                case CommandCode.BufferNearFull:
                    //buffer near full

                    _commandProcessor.BufferNearFull();
                    break;
                // The whole data is the zone, key or keypad number, for this case and the next
                // five.
                case CommandCode.GeneralDeviceLowBattery:
                    //general device low battery

                    int lowBatteryZone = int.Parse(Data);
                    _commandProcessor.GeneralDeviceLowBattery(lowBatteryZone);
                    break;
                case CommandCode.GeneralDeviceLowBatteryRestore:
                    //general device low battery restore

                    int lowBatteryRestoreZone = int.Parse(Data);
                    _commandProcessor.GeneralDeviceLowBatteryRestore(lowBatteryRestoreZone);
                    break;
                case CommandCode.WirelessKeyLowBattery:
                    //wireless key low battery trouble 

                    int lowBatteryWirelessKey = int.Parse(Data);
                    _commandProcessor.WirelessKeyLowBattery(lowBatteryWirelessKey);
                    break;
                case CommandCode.WirelessKeyLowBatteryRestore:
                    //wireless key low battery trouble restore

                    int lowBatteryWirelessKeyRestore = int.Parse(Data);
                    _commandProcessor.WirelessKeyLowBatteryRestore(lowBatteryWirelessKeyRestore);
                    break;
                case CommandCode.HandheldKeypadLowBattery:
                    //handheld keypad low battery

                    int lowBatteryHandheldKeypad = int.Parse(Data);
                    _commandProcessor.HandheldKeypadLowBattery(lowBatteryHandheldKeypad);
                    break;
                case CommandCode.HandheldKeypadLowBatteryRestore:
                    //handheld keypad low battery restore

                    int lowBatteryHandheldKeypadRestore = int.Parse(Data);
                    _commandProcessor.HandheldKeypadLowBatteryRestore(lowBatteryHandheldKeypadRestore);
                    break;
                case CommandCode.GeneralSystemTamper:
                    //general system tamper

                    _commandProcessor.GeneralSystemTamper();
                    break;
                case CommandCode.GeneralSystemTamperRestore:
                    //general system tamper restore

                    _commandProcessor.GeneralSystemTamperRestore();
                    break;
                case CommandCode.HomeAutomationTrouble:
                    //home automation trouble

                    _commandProcessor.HomeAutomationTrouble();
                    break;
                case CommandCode.HomeAutomationTroubleRestore:
                    //home automation trouble restore

                    _commandProcessor.HomeAutomationTroubleRestore();
                    break;
                // The whole data is the partition number.
                case CommandCode.TroubleStatus_LEDON:
                    //trouble status (LED ON)

                    int troubleLEDONpartition = int.Parse(Data);
                    _commandProcessor.TroubleStatus_LEDON(troubleLEDONpartition);
                    break;
                case CommandCode.TroubleStatus_LEDOFF:
                    //trouble status (LED OFF)

                    int troubleLEDOFFpartition = int.Parse(Data);
                    _commandProcessor.TroubleStatus_LEDOFF(troubleLEDOFFpartition);
                    break;
                case CommandCode.FireTroubleAlarm:
                    //fire trouble alarm

                    _commandProcessor.FireTroubleAlarm();
                    break;
                case CommandCode.FireTroubleAlarmRestore:
                    //fire trouble alarm restore

                    _commandProcessor.FireTroubleAlarmRestore();
                    break;
                // Two single digits: "16" gives partition 1 and a code length of 6.
                case CommandCode.CodeRequest:
                    //code required

                    int codeRequiredPartition = int.Parse(Data.Substring(0, 1));
                    int codeLength = int.Parse(Data.Substring(1, 1));
                    _commandProcessor.CodeRequest(codeRequiredPartition, codeLength);
                    break;
                // The fields are one digit, two digits, two digits, then all the remaining text,
                // passed in that order as LCDUpdate's four arguments.
                case CommandCode.LCDUpdate:
                    //LCD update 

                    int lcdUpdateKeypad = int.Parse(Data.Substring(0, 1));
                    int lcdUpdateLine = int.Parse(Data.Substring(1, 2));
                    int lcdUpdateColumn = int.Parse(Data.Substring(3, 2));
                    string lcdUpdateText = Data.Substring(5);
                    _commandProcessor.LCDUpdate(lcdUpdateKeypad, lcdUpdateLine, lcdUpdateColumn, lcdUpdateText);
                    break;
                // A cursor type digit, one digit, then two digits: "1212" gives CurorType.Normal,
                // 2 and 12.
                case CommandCode.LCDCursor:
                    //LCD cursor

                    CurorType lcdCurorType = (CurorType)int.Parse(Data.Substring(0, 1));
                    int lcdCurorKeypad = int.Parse(Data.Substring(1, 1));
                    int lcdCurorColumn = int.Parse(Data.Substring(2, 2));
                    _commandProcessor.LCDCursor(lcdCurorType, lcdCurorKeypad, lcdCurorColumn);
                    break;
                // An LED digit, then a status digit: "52" gives LED.Trouble and
                // LEDStatus.Flashing. A digit of 0 for the LED casts to a value LED does not name.
                case CommandCode.LEDStatus:
                    //LED Status

                    LED led = (LED)int.Parse(Data.Substring(0, 1));
                    LEDStatus ledStatus = (LEDStatus)int.Parse(Data.Substring(1, 1));
                    _commandProcessor.LEDStatus(led, ledStatus);
                    break;
                // The whole data is the duration; the buzzer case below reads it the same way.
                case CommandCode.BeepStatus:
                    //beep status

                    int beepStatuDuration = int.Parse(Data);
                    _commandProcessor.BeepStatus(beepStatuDuration);
                    break;
                // Digit 0 is true only when it is 1; then come one digit of beep count and two of
                // interval. Example: "1312" gives true, 3 and 12.
                case CommandCode.ToneStatus:
                    //tone status

                    bool toneStatu = ChangeNumberToBool(int.Parse(Data.Substring(0, 1)));
                    int numberOfBeeps = int.Parse(Data.Substring(1, 1));
                    int interval = int.Parse(Data.Substring(2, 2));
                    _commandProcessor.ToneStatus(toneStatu, numberOfBeeps, interval);
                    break;
                case CommandCode.BuzzerStatus:
                    //buzzer status

                    int buzzerStatuDuration = int.Parse(Data);
                    _commandProcessor.BuzzerStatus(buzzerStatuDuration);
                    break;
                // No fields are read.
                case CommandCode.DoorChimeStatus:
                    //door chime status

                    _commandProcessor.DoorChimeStatus();
                    break;
                // Three two-character fields passed as text, so the data must hold at least six
                // characters.
                case CommandCode.SoftwareVersion:
                    //software version

                    _commandProcessor.SoftwareVersion(Data.Substring(0, 2), Data.Substring(2, 2), Data.Substring(4, 2));
                    break;
                // Unknown codes are only traced; the processor has still seen them through the
                // generic ReceivedCommand call above.
                default:
                    RENBELIXCommunicationTrace.Trace.TraceInfo("Not supported commmad code " + commandCode);
                    break;
            }

        }

        /// <summary>
        /// Decodes the panel's three-digit signed value: 0-127 stand for themselves, and above 127
        /// the amount over 128 is negated. Example: "133" gives -5, "255" gives -127, "128" gives
        /// 0. Text above 255 or not numeric throws from byte.Parse.
        /// </summary>
        private sbyte GetSignedByteFormRENBELIXByteString(string str)
        {
            byte particalByte = byte.Parse(str);
            if (particalByte > 127)
            {
                return (sbyte)(128 - particalByte);
            }
            else
            {
                return (sbyte)particalByte;
            }
        }
        /// <summary>
        /// Inverse of GetSignedByteFormRENBELIXByteString. Example: -5 becomes "133", 7 becomes "007";
        /// the result is always three digits.
        /// </summary>
        private string GetByteStringFormRENBELIXSignedByte(sbyte sbyteDate)
        {
            byte particalByte;
            if (sbyteDate < 0)
            {
                particalByte = (byte)(-sbyteDate + 128);
            }
            else
            {
                particalByte = (byte)sbyteDate;
            }
            return particalByte.ToString().PadLeft(3, '0');
        }

        /// <summary>
        /// Reads hhmmMMDDYY by position: hour at 0-1, minute at 2-3, month at 4-5, day at 6-7, and
        /// a two-digit year at 8-9 taken as 2000 plus its value. Seconds are always 0.
        /// </summary>
        private static DateTime GetTimeFormRENBELIXString(string strRENBELIXTime)
        {
            // The fallback result. It is returned whenever the text is too short, not numeric or
            // not a valid date, because the catch below swallows every exception.
            DateTime t=DateTime.Now;
            try
            {                
                // Positions are fixed, so characters after the tenth are ignored.
                string strYear = strRENBELIXTime.Substring(8, 2);
                string strMonth = strRENBELIXTime.Substring(4, 2);
                string strDay = strRENBELIXTime.Substring(6, 2);
                string strHour = strRENBELIXTime.Substring(0, 2);
                string strMinute = strRENBELIXTime.Substring(2, 2);

                int year;
                int month;
                int day;
                int hour;
                int minute; 

                if (int.TryParse(strYear, out year) && int.TryParse(strMonth, out month) && int.TryParse(strDay, out day) && int.TryParse(strHour, out hour) && int.TryParse(strMinute, out minute))
                {
                    // new DateTime throws for an impossible value such as month 13, and the catch
                    // then returns the fallback time.
                    t = new DateTime(2000 + year, month, day, hour, minute, 0);
                }
                else
                {
                    // Reached when some field is not a plain number. DateTime.Parse gets an
                    // invariant-culture year-month-day text, and if that fails too, the current
                    // time is kept.
                    t = DateTime.Parse(strYear + "-" + strMonth + "-" + strDay + " " + strHour + ":" + strMinute, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch
            {
            }
            return t;

        }

        /// <summary>
        /// Encodes enable flags as the digit the panel expects: true becomes 1, false becomes 0.
        /// </summary>
        private int ChangeBoolToNumber(bool enabled)
        {
            if (enabled)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Only exactly 1 is true; 0, 2 or any other digit is false.
        /// </summary>
        private bool ChangeNumberToBool(int number)
        {
            if (number == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        #region Command Sent to Panel

        /// <summary>
        /// Sends the text unchanged, so the caller must supply the full command code and data; the
        /// log mask still applies.
        /// </summary>
        public bool SendCommandByConsoleCommandLine(string command)
        {
            return SendCommand(command);
        }

        /// <summary>
        /// Also sent by the poll timer; its trace line is not masked.
        /// </summary>
        public bool Poll()
        {            
            return SendCommand( CommandCode.Poll);
        }

        /// <summary>
        /// 001 Status request.
        /// </summary>
        /// <returns></returns>
        public bool StatusRequest()
        {
            return SendCommand( CommandCode.StatusRequest);
        }

        /// <summary>
        /// 002 Labels request.
        /// </summary>
        /// <returns></returns>
        public bool LabelsReqeust()
        {
            return SendCommand(CommandCode.LabelsReqeust);
        }

        /// <summary>
        /// 010 This command is used to set the time and date of the alarm system.
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool SetTimeAndDate(DateTime time)
        {
            // The "HHmmMMddyy" format matches the hhmmMMDDYY layout that GetTimeFormRENBELIXString
            // reads back.
            return SendCommand(CommandCode.SetTimeAndDate + time.ToString("HHmmMMddyy"));
        }

        /// <summary>
        /// 020 Command output control.
        /// </summary>
        /// <param name="partition">Partition Number:1-8</param>
        /// <param name="output">Output Number:1-4</param>
        /// <returns></returns>
        public bool CommandOutputControl(int partition, int output)
        {
            // The digits are appended with no padding: partition 1 and output 2 send the code plus
            // "12".
            return SendCommand(CommandCode.CommandOutputControl + partition.ToString()+output.ToString());

        }

        /// <summary>
        /// 030 This command performs away mode arming with the presence of entry delays and "bells on" exit delay
        /// </summary>
        /// <param name="partition">Partition Number:1-8</param>
        /// <returns></returns>
        public bool PartitionArmControl_Away(int partition)
        {
            // The partition number is appended as its plain decimal text.
            return SendCommand(CommandCode.PartitionArmControl_Away + partition.ToString() );
        }

        /// <summary>
        /// 031 This command Perform stay mode arming with no entry delays and no exit delay
        /// </summary>
        /// <param name="partition">Partition Number:1-8</param>
        /// <returns></returns>
        public bool PartitionArmControl_Stay(int partition)
        {
            return SendCommand(CommandCode.PartitionArmControl_Stay + partition.ToString());
        }

        /// <summary>
        /// 032 This command Perform away mode arming with no entry delay and "bells on" exit delay
        /// </summary>
        /// <param name="partition">Partition Number:1-8</param>
        /// <returns></returns>
        public bool PartitionArmControl_NoEntryDelay(int partition)
        {
            return SendCommand(CommandCode.PartitionArmControl_NoEntryDelay + partition.ToString());
        }

        /// <summary>
        /// 033 This command is used to arm to away mode with the presence of entry delay and "bells on" exit delay using in conjunction with an access code
        /// </summary>
        /// <param name="partition">Partition Number:1-8</param>
        /// <param name="code">The code is up to 6 digits. A shorter code is padded with 0 to 6 digits.</param>
        /// <returns></returns>
        public bool PartitionArmControl_WithCode(int partition, string code)
        {
            // Short codes are padded with trailing zeros and long ones cut to six characters:
            // "1234" becomes "123400", "12345678" becomes "123456". A null code throws before
            // anything is sent.
            code = code.PadRight(6, '0').Substring(0, 6);
            return SendCommand(CommandCode.PartitionArmControl_WithCode + partition.ToString() + code);
        }

        /// <summary>
        /// 040 This command is used to disarmed selected partition.
        /// </summary>
        /// <param name="partition">Partition Number:1-8</param>
        /// <param name="code">The code is up to 6 digits. A shorter code is padded with 0 to 6 digits.</param>
        /// <returns></returns>
        public bool PartitionDisarmControl_WithCode(int partition, string code)
        {
            // Same six-character padding and truncation as arming.
            code = code.PadRight(6, '0').Substring(0, 6);
            return SendCommand(CommandCode.PartitionDisarmControl_WithCode + partition.ToString() +code);
        }


        /// <summary>
        /// 055 This command can be used to enable or disable timestamp in the system.
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public bool TimestampControl(bool enabled)
        {
            // The flag travels as one digit from ChangeBoolToNumber, "1" or "0"; the next three
            // commands encode it the same way.
            return SendCommand(CommandCode.TimestampControl + ChangeBoolToNumber(enabled).ToString());
        }

        /// <summary>
        /// 056 This command can be used to enable or disable the time broadcast.
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public bool TimeBroadcastContrl(bool enabled)
        {
            return SendCommand(CommandCode.TimeBroadcastContrl + ChangeBoolToNumber(enabled).ToString());            
        }

        /// <summary>
        /// 057 This command is used to enable or disable the temperature broadcast.
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public bool TemperatureBroadcastContrl(bool enabled)
        {
            return SendCommand(CommandCode.TemperatureBroadcastContrl + ChangeBoolToNumber(enabled).ToString());
        }

        /// <summary>
        /// 058 This command is used to enable or disable the virutal keypads.
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public bool VirtualKeypadControl(bool enabled)
        {
            return SendCommand(CommandCode.VirtualKeypadControl + ChangeBoolToNumber(enabled).ToString());
        }

        /// <summary>
        /// 060 This command is used to trigger the alarm.
        /// </summary>
        /// <param name="alarmKey"></param>
        /// <returns></returns>
        public bool TriggerPanicAlarm(AlarmKey alarmKey)
        {
            // The AlarmKey value becomes text through its explicit string conversion and is
            // appended directly.
            return SendCommand(CommandCode.TriggerPanicAlarm+ (string)alarmKey);
        }

        /// <summary>
        /// 070 Simulate the key press. This function is locked to make thread safe. 
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool KeyPressd(char key)
        {
            // The lock only orders KeyPressd callers among themselves. VirtualCommand sends each
            // key and its '^' as two separate calls, so another thread's press can fall between
            // them.
            lock (_virtualKeyPressdLocker)
            {
                return SendCommand(CommandCode.KeyPressd + key.ToString()); 
            }

        }

        /// <summary>
        /// 080 This command is used to set the baudrate of the RENBELIX panel's serial port.
        /// </summary>
        /// <param name="baudRate"></param>
        /// <returns></returns>
        public bool BaudRateChange(BaudRate baudRate)
        {
            // Sends the enum index, not the speed: b_57600 goes out as "3". The 580 broadcast is
            // decoded the same way.
            return SendCommand(CommandCode.BaudRateChange + ((int)baudRate).ToString());
        }

        /// <summary>
        /// 095 This command is used to request the thermostat's set point.
        /// </summary>
        /// <param name="thermostat"></param>
        /// <returns></returns>
        public bool GetTemperatureSetPoint(int thermostat)
        {
            // The thermostat number is appended with no padding.
            return SendCommand(CommandCode.GetTemperatureSetPoint + thermostat.ToString());
        }


        /// <summary>
        /// 096 This command is used to change the thermostat set point.
        /// </summary>
        /// <param name="thermostat"></param>
        /// <param name="type"></param>
        /// <param name="mode"></param>
        /// <param name="specifiedTemperature"></param>
        /// <returns></returns>
        public bool TemperatureChange(int thermostat, char type,char mode, sbyte specifiedTemperature)
        {
            // Concatenates the code, the thermostat number, the type and mode characters, and the
            // temperature as three digits in the panel's signed form, so -5 is sent as "133".
            return SendCommand(string.Concat(CommandCode.TemperatureChange, thermostat, type, mode, GetByteStringFormRENBELIXSignedByte(specifiedTemperature)));
        }

        /// <summary>
        /// 097 This command is used to save the thermostat set points.
        /// </summary>
        /// <param name="thermostat"></param>
        /// <returns></returns>
        public bool SaveTemperatureSetting(int thermostat)
        {
            return SendCommand(CommandCode.SaveTemperatureSetting + thermostat.ToString());
        }

        /// <summary>
        /// 200 This command is used to enter user code (the master code or a user code).
        /// </summary>
        /// <param name="partition"></param>
        /// <param name="code">The code is up to 6 digits string. A shorter code is padded with 0 to 6 digits.</param>
        /// <returns></returns>
        public bool CodeSend(int partition,string code)
        {
            // Same six-character padding and truncation as the arm and disarm commands;
            // GetCommandForLog masks the code in the trace.
            code = code.PadRight(6, '0').Substring(0, 6);
            return SendCommand(CommandCode.CodeSend + partition.ToString()+code);
        }

        #endregion
    }
}
