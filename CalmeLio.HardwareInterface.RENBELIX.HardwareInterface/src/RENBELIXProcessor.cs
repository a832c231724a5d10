/*
 * Connects one alarm panel to the platform's client-server object model, in both directions.
 * Initialize registers callbacks for client commands and object changes, then opens a serial or
 * TCP link through PresentationLayerHandler and starts it. The link calls the public virtual
 * methods back for each panel message; those methods update, save and journal partition, zone and
 * panel objects, or forward feedback to clients. VirtualCommand drives the panel's installer menu
 * over the same link to read the partition and zone layout. A lock and _isGettingRENBELIXPartition
 * keep that menu session apart from client keypad input and status requests. Shutdown reverses
 * Initialize and must follow it, because it uses the link and VirtualCommand that Initialize
 * creates.
 */
using CalmeLio.Common.RENBELIX.Objects;
using CalmeLio.Common.RENBELIX.EventArgs;
using CalmeLio.Common.RENBELIX.Core;
using CalmeLio.HardwareInterface.RENBELIX.Communication;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using CalmeLio.Common.RENBELIX.Common;
using SoftwareHouse.CrossFire.Common.DataServiceLayer.Journalling.LogMessageFormats;
using System.Timers;

namespace CalmeLio.HardwareInterface.RENBELIX.HardwareInterface
{
    public partial class RENBELIXProcessor : ICommandProcessor
    {
        /// <summary>
        /// Holds the access code from the most recent arm or disarm request and starts empty. It is
        /// overwritten on each such request, whatever the operation mode.
        /// </summary>
        private string _currentAccessCode = "";
        /// <summary>
        /// The panel link, created in Initialize and disposed as the very last step of Shutdown.
        /// Every outbound command in this class, from arming to status requests and key presses,
        /// goes through it.
        /// </summary>
        private PresentationLayerHandler _presentationLayer;
        /// <summary>
        /// Sends keypad sequences to the panel and reads back the LCD text. LCDUpdate feeds it
        /// every LCD line, so it only works while the presentation layer is running.
        /// </summary>
        private VirtualCommand _virtualCommand;
        /// <summary>
        /// Cached panel object. Many handlers replace it with a fresh FindObject result before
        /// reading or writing, because other callbacks and clients change the stored object.
        /// Changes are made in memory first and then written by Helper.PersistObject or
        /// Helper.UpdateObjectToDb.
        /// </summary>
        private RENBELIXPanel _panel;
        private DateTime _lastSetPanelTimeTimer = DateTime.MinValue;
        /// <summary>
        /// Time of the last key accepted from the client that owns the virtual keypad.
        /// DateTime.MinValue means no ownership is being timed. The 3 s timer compares against it
        /// and sets it back to MinValue when it releases the keypad.
        /// </summary>
        private DateTime _lastVirtualPadTime = DateTime.MinValue;
        /// <summary>
        /// Shared by the hardware sync and by Shutdown's exit sequence, so at most one of them
        /// drives the installer menu at a time.
        /// </summary>
        private readonly object _getPartionsAndZonesFromHardwareLocker = new object();
        /// <summary>
        /// Passed unchanged to the PresentationLayerHandler constructor in Initialize.
        /// </summary>
        private int _checkOnlineInterval;
        /// <summary>
        /// Created in OnlineStatusChanged each time the link comes online, and disposed there on a
        /// reconnect and in Shutdown. It stays null if the panel never came online.
        /// </summary>
        private System.Timers.Timer _timerSetPanelTime;
        /// <summary>
        /// 3 s timer that releases virtual keypad ownership after inactivity. It is created
        /// alongside _timerSetPanelTime and disposed at the same points.
        /// </summary>
        private System.Timers.Timer _timerForVirtualPad;
        /// <summary>
        /// True while GetPartionsAndZonesFromHardware runs. The value is also written to the
        /// panel's IsGettingRENBELIXPartition property so clients can read it. Keypad input and
        /// creation-triggered status requests check it.
        /// </summary>
        private bool _isGettingRENBELIXPartition = false;
        /// <summary>
        /// Set once by Shutdown and never cleared. The sync loop checks it before each section, and
        /// the callers of a sync check it before issuing their follow-up status request.
        /// </summary>
        private bool _tobeShutdown = false;

        /// <summary>
        /// Only stores its arguments. No callback is registered and no connection is opened until
        /// Initialize runs, and Initialize replaces the stored panel with a fresh lookup.
        /// </summary>
        public RENBELIXProcessor(RENBELIXPanel panel, int checkOnlineInterval)
        {
            _panel = panel;
            _checkOnlineInterval = checkOnlineInterval;
        }

        public void Initialize()
        {
            // Reloads the live object by key because the instance passed to the constructor may be
            // stale. If the lookup fails, the registrations below dereference null and Initialize
            // throws.
            _panel = ClientServerConnection.Instance.FindObject(_panel.ObjectKey) as RENBELIXPanel;
            if (_panel != null)
                RENBELIXServerComponentTrace.WriteLine(_panel.Name + "Begin Initialize");
            // Object-key callbacks fire only for events addressed to this panel's key. The type
            // callbacks registered below fire for every partition or zone in the system, so their
            // handlers filter by PanelID themselves.
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(PanelVisualKeypadEventArgs), _panel.ObjectKey, PanelVisualKeypadOccur);
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(PartitionArmedDisArmedEventArgs), _panel.ObjectKey, PartitionArmedDisArmedEventOccur);
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(PanelSetTimeDateEventArgs), _panel.ObjectKey, PanelSetTimeDateEventOccur);
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(SetPartitionOutputEventArgs), _panel.ObjectKey, SetPartitionOutputEventOccur);
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(SetBaudRateEventArgs), _panel.ObjectKey, SetBaudRateEventOccur);
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(CodeSendEventArgs), _panel.ObjectKey, CodeSendEventOccur);
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(GetPartitionZoneMappingEventArgs), _panel.ObjectKey, GetPartitionZoneMappingEventOccur);
            // Only these three panel properties trigger PanelChanged. Other edits to the panel are
            // not observed here.
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), _panel.ObjectKey, PanelChanged, NotificationReturn.NoReturn, "BaudRate", "TimeZone", "Enabled");
            // Object creation and change events are subscribed per type name. The same handler may
            // be invoked for objects that belong to other panels.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new[] { typeof(RENBELIXPartition).FullName }, PartitionCreated);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new[] { typeof(RENBELIXZone).FullName }, ZoneCreated);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new[] { typeof(RENBELIXPartition).FullName }, PartitionChanged);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new[] { typeof(RENBELIXZone).FullName }, ZoneChanged);

            // Both branches end in a PresentationLayerHandler that receives this instance as its
            // callback target. That is how panel messages come back into the virtual methods
            // further down.
            if (_panel.PortType == RENBELIXPortType.Serial)
            {
                // The port name is built from the stored one-based number. With ComPortNumber 3
                // this gives "/dev/ttyS2" on Unix and "COM3" on other platforms.
                var com = new SerialPort(Environment.OSVersion.Platform == PlatformID.Unix ? "/dev/ttyS" + (_panel.ComPortNumber - 1) : "COM" + _panel.ComPortNumber);
                // BaudRate is stored as an index: 0 or any unknown value means 9600, and 1 to 4
                // map to 19200 through 115200. BautRateSet writes the same index back.
                long baudRate = 9600;
                switch (_panel.BaudRate)
                {
                    case 1:
                        baudRate = 19200;
                        break;
                    case 2:
                        baudRate = 38400;
                        break;
                    case 3:
                        baudRate = 57600;
                        break;
                    case 4:
                        baudRate = 115200;
                        break;
                    default:
                        baudRate = 9600;
                        break;
                }
                com.BaudRate = (int)baudRate;
                // The frame is fixed at 8 data bits, no parity and one stop bit, with no flow
                // control. Only the speed depends on the panel's settings.
                com.StopBits = StopBits.One;
                com.DataBits = 8;
                com.Handshake = Handshake.None;
                com.Parity = Parity.None;
                _presentationLayer = new PresentationLayerHandler(this, new SerialPortPhysicalLayerHandler(com), true, _checkOnlineInterval);
            }
            else
            {
                // IPAddress.Parse throws a FormatException when the stored text is not an address,
                // and nothing in Initialize catches it, so it reaches the caller.
                _presentationLayer = new PresentationLayerHandler(this, new TcpPhysicalLayerHandler(IPAddress.Parse(_panel.IPAddress), _panel.TCPPort), true, _checkOnlineInterval);
            }
            // VirtualCommand drives the installer menu through the same presentation layer, so it
            // has to exist before Start lets LCD updates arrive in LCDUpdate.
            _virtualCommand = new VirtualCommand(_presentationLayer);
            // Once started, the link can raise OnlineStatusChanged and the other callbacks at any
            // time. Everything they use must therefore already be assigned at this point.
            _presentationLayer.Start();
            RENBELIXServerComponentTrace.WriteLine(_panel.Name + "Initialize Successfully");
        }

        /// <summary>
        /// Teardown runs in a fixed order: set the stop flag, unregister callbacks, dispose timers,
        /// exit the installer menu, reset statuses, then dispose the link. Each later step relies
        /// on the earlier ones no longer producing new work.
        /// </summary>
        public void Shutdown(bool isShutdown)
        {
            RENBELIXServerComponentTrace.WriteLine("Panel " + _panel.Name + " Begin Shutdown");
            // This must be set before anything else so a running hardware sync stops at its next
            // block and OnlineStatusChanged skips its final status request.
            _tobeShutdown = true;
            // Each unregistration names the same event type and handler that Initialize
            // registered, so the panel key does not need to be given here.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(PanelVisualKeypadEventArgs), PanelVisualKeypadOccur);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(PartitionArmedDisArmedEventArgs), PartitionArmedDisArmedEventOccur);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(PanelSetTimeDateEventArgs), PanelSetTimeDateEventOccur);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(SetPartitionOutputEventArgs), SetPartitionOutputEventOccur);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(SetBaudRateEventArgs), SetBaudRateEventOccur);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(CodeSendEventArgs), CodeSendEventOccur);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(GetPartitionZoneMappingEventArgs), GetPartitionZoneMappingEventOccur);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), PanelChanged);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), PartitionCreated);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), ZoneCreated);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), PartitionChanged);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), ZoneChanged);

            // The timers exist only if the link ever came online. Disposing them stops further
            // time pushes and keypad idle checks.
            if (_timerSetPanelTime != null)
            {
                _timerSetPanelTime.Dispose();
            }
            if (_timerForVirtualPad != null)
            {
                _timerForVirtualPad.Dispose();
            }
            try
            {
                // This shares the sync lock so the "####" exit does not interleave with an
                // in-progress installer-menu session. It waits until that session ends or notices
                // _tobeShutdown.
                lock (_getPartionsAndZonesFromHardwareLocker)
                {
                    _virtualCommand.SendVirtualCMD("####");
                }
            }
            catch (Exception ex)
            {
                // A failed exit send is only traced. Shutdown still goes on to reset statuses and
                // close the link.
                RENBELIXServerComponentTrace.WriteLine(ex);
            }

            // The panel is re-fetched because the object may have been deleted. When it is gone,
            // there is nothing to reset to Unknown.
            _panel = ClientServerConnection.Instance.FindObject(_panel.ObjectKey) as RENBELIXPanel;
            // The status reset is skipped when the object is gone, but the link is still disposed
            // below.
            if (_panel != null)
            {
                SetPanelAllStatusToUnknown();
                RENBELIXServerComponentTrace.WriteLine(_panel.Name + "Shutdown successfully");
            }
            else
                RENBELIXServerComponentTrace.WriteLine("Shutdown successfully");

            // The link is disposed last, because the "####" above still needs it to send.
            _presentationLayer.Dispose();
        }

        /// <summary>
        /// Marks the panel and every contained partition and zone Unknown when the driver stops.
        /// The status fields are set in memory and saved by the one PersistObject call on the panel
        /// at the end.
        /// </summary>
        private void SetPanelAllStatusToUnknown()
        {
            // The panel is fetched again here, whoever the caller is, so the reset works on the
            // current stored object. A null result would throw on the next line, which is why
            // Shutdown checks for null before calling this.
            _panel = ClientServerConnection.Instance.FindObject(_panel.ObjectKey) as RENBELIXPanel;
            _panel.CommnicationStatus = RENBELIXPanelCommunicationStatus.Unknown;
            _panel.TamperStatus = RENBELIXPanelTamperStatus.Unknown;
            _panel.TroubleStatus = RENBELIXPanelTroubleStatus.Unknown;
            _panel.OnlineStatus = RENBELIXPanelOnlineStatus.Unknown;
            // The derived panel status is computed after the four fields above are set, so it
            // reflects the Unknown values.
            _panel.PanelStatus = Helper.GetPanelStatus(_panel);
            // Container items that are neither partitions nor zones are left untouched.
            foreach (var container in _panel.Container)
            {
                if (container is RENBELIXPartition)
                {
                    (container as RENBELIXPartition).UseStatus = RENBELIXPartitionUseStatus.Unknown;
                    (container as RENBELIXPartition).AlarmStatus = RENBELIXPartitionAlarmStatus.Unknown;
                    (container as RENBELIXPartition).ArmedStatus = RENBELIXPartitionArmedStatus.Unknown;
                    (container as RENBELIXPartition).ReadyStatus = RENBELIXPartitionReadyStatus.Unknown;
                    (container as RENBELIXPartition).PartitionStatus = RENBELIXPartitionStatus.Unknown;
                }
                else if (container is RENBELIXZone)
                {
                    (container as RENBELIXZone).UseStatus = RENBELIXZoneUseStatus.Unknown;
                    (container as RENBELIXZone).AlarmStatus = RENBELIXZoneAlarmStatus.Unknown;
                    (container as RENBELIXZone).TamperStatus = RENBELIXZoneTamperStatus.Unknown;
                    (container as RENBELIXZone).FaultStatus = RENBELIXZoneFaultStatus.Unknown;
                    (container as RENBELIXZone).OpenStatus = RENBELIXZoneOpenStatus.Unknown;
                    (container as RENBELIXZone).ZoneStatus = RENBELIXZoneStatus.Unknown;
                }
            }
            Helper.PersistObject(_panel);
        }

        /// <summary>
        /// Keypad requests from clients follow a single-owner rule. One client GUID at a time may
        /// send keys, and the owner is stored on the panel and in the database so other clients can
        /// see it. Requests with an empty GUID bypass ownership entirely.
        /// </summary>
        public void PanelVisualKeypadOccur(object sender, EventArgs e)
        {
            try
            {
                RENBELIXServerComponentTrace.WriteLine("PanelVisualKeypadOccur: _isGettingRENBELIXPartition=" + _isGettingRENBELIXPartition.ToString());
                // If the arguments are of another type, the cast gives null. The next dereference
                // then throws, and that exception is caught and traced below.
                var ea = e as PanelVisualKeypadEventArgs;
                // While a hardware sync owns the keypad session, all keypad traffic from clients
                // is dropped so it cannot disturb the menu navigation.
                if (!_isGettingRENBELIXPartition)
                {
                    RENBELIXServerComponentTrace.WriteLine("PanelVisualKeypadOccur: ea.ClientVisualKeyPadGUID=" + ea.ClientVisualKeyPadGUID.ToString());
                    RENBELIXServerComponentTrace.WriteLine("PanelVisualKeypadOccur: _panel.ClientVisualKeyPadGUID=" + _panel.ClientVisualKeyPadGUID.ToString());

                    // A close releases ownership but sends no key to the panel. A close from a
                    // client that does not own the keypad changes nothing.
                    if (ea.IsKeypadClose)
                    {
                        // Only the client holding the keypad can release it. A close from any
                        // other client is ignored.
                        if (_panel.ClientVisualKeyPadGUID != Guid.Empty && _panel.ClientVisualKeyPadGUID == ea.ClientVisualKeyPadGUID)
                        {
                            _panel.ClientVisualKeyPadGUID = Guid.Empty;
                            Helper.UpdateObjectToDb(_panel.ObjectKey, new[] { "ClientVisualKeyPadGUID" }, new object[] { _panel.ClientVisualKeyPadGUID });
                        }
                    }
                    else
                    {
                        // An empty GUID means the keys do not come from a virtual keypad session,
                        // so they are sent without claiming ownership.
                        if (ea.ClientVisualKeyPadGUID == Guid.Empty)
                        {
                            _presentationLayer.KeyPressd(ea.SendMessage);
                        }
                        else
                        {
                            //VirtualKeypad startup
                            if (_panel.ClientVisualKeyPadGUID != Guid.Empty)
                            {
                                // Another client already owns the virtual keypad, so keys from
                                // this client are silently dropped. The owner's timestamp is
                                // refreshed for the 60 s idle release.
                                if (_panel.ClientVisualKeyPadGUID == ea.ClientVisualKeyPadGUID)
                                {
                                    _lastVirtualPadTime = DateTime.Now;
                                    _presentationLayer.KeyPressd(ea.SendMessage);
                                }
                            }
                            else
                            {
                                // The first client to send claims the keypad. The timestamp is set
                                // before the database write so the idle timer counts from this
                                // key.
                                _lastVirtualPadTime = DateTime.Now;
                                _panel.ClientVisualKeyPadGUID = ea.ClientVisualKeyPadGUID;
                                Helper.UpdateObjectToDb(_panel.ObjectKey, new[] { "ClientVisualKeyPadGUID" }, new object[] { _panel.ClientVisualKeyPadGUID });
                                _presentationLayer.KeyPressd(ea.SendMessage);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions stop at this handler and are only traced. The client gets no error
                // back through this path.
                RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Client operation modes are folded into four arm commands and one disarm command. For
        /// example, StayInstantSilent and StayNoExitButton both become PartitionArmControl_Stay. A
        /// mode not listed in the switch sends nothing.
        /// </summary>
        public void PartitionArmedDisArmedEventOccur(object sender, EventArgs e)
        {
            try
            {
                var ea = e as PartitionArmedDisArmedEventArgs;
                // Stored before dispatch, even for modes that do not use a code.
                _currentAccessCode = ea.AccessCode;
                switch (ea.OperationMode)
                {
                    case PartitionOperationMode.Away:
                    case PartitionOperationMode.AwayNoExitButton:
                        _presentationLayer.PartitionArmControl_Away(ea.PartitionNumber);
                        break;
                    case PartitionOperationMode.Stay:
                    case PartitionOperationMode.StayInstant:
                    case PartitionOperationMode.StayInstantSilent:
                    case PartitionOperationMode.StayNoExitButton:
                        _presentationLayer.PartitionArmControl_Stay(ea.PartitionNumber);
                        break;
                    case PartitionOperationMode.NoEntryDelay:
                    case PartitionOperationMode.StayInstantMaximum:
                        _presentationLayer.PartitionArmControl_NoEntryDelay(ea.PartitionNumber);
                        break;
                    case PartitionOperationMode.WithCode:
                        // Only WithCode and Disarm pass the access code to the panel. The other
                        // arm commands carry just the partition number.
                        _presentationLayer.PartitionArmControl_WithCode(ea.PartitionNumber, ea.AccessCode);
                        break;
                    case PartitionOperationMode.Disarm:
                        _presentationLayer.PartitionDisarmControl_WithCode(ea.PartitionNumber, ea.AccessCode);
                        break;
                }
            }
            catch (Exception ex)
            {
                RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Forwards a command-output request for a partition unchanged. No local state is updated
        /// here.
        /// </summary>
        public void SetPartitionOutputEventOccur(object sender, EventArgs e)
        {
            try
            {
                var ea = e as SetPartitionOutputEventArgs;
                _presentationLayer.CommandOutputControl(ea.PartitionNumber, ea.OutputNumber);
            }
            catch (Exception ex)
            {
                RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        private void SetBaudRateEventOccur(object sender, EventArgs e)
        {
            try
            {
                var ea = e as SetBaudRateEventArgs;
                // The integer from the event is cast to BaudRate and sent to the panel. The stored
                // BaudRate index is not touched here; BautRateSet is where it is updated.
                _presentationLayer.BaudRateChange((BaudRate)ea.BaudRate);
            }
            catch (Exception ex)
            {
                RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        private void CodeSendEventOccur(object sender, EventArgs e)
        {
            try
            {
                var ea = e as CodeSendEventArgs;
                // Sends the access code to the panel for the given partition. Nothing is stored or
                // journaled here.
                _presentationLayer.CodeSend(ea.PartitionNumber, ea.AccessCode);
            }
            catch (Exception ex)
            {
                RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Handles a client request for a fresh partition-zone mapping. If a sync is already
        /// running, the call returns at once, and a status request still follows unless shutdown
        /// has started.
        /// </summary>
        private void GetPartitionZoneMappingEventOccur(object sender, EventArgs e)
        {
            try
            {
                // Runs synchronously on the callback thread, so the status refresh only follows
                // once the mapping is written.
                GetPartionsAndZonesFromHardware();
                if (_tobeShutdown)
                {
                    return;
                }
                _presentationLayer.StatusRequest();
            }
            catch (Exception ex)
            {
                RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        private void PanelChanged(object sender, EventArgs e)
        {
            try
            {
                var ea = e as ObjectChangedEventArgs;
                // The panel is fetched again so the Enabled check below reads the saved value, not
                // the cached one.
                _panel = ClientServerConnection.Instance.FindObject(_panel.ObjectKey) as RENBELIXPanel;
                foreach (var changedProperty in ea.ChangedProperties)
                {
                    if (changedProperty.Property == "TimeZone")
                    {
                        // Called with null arguments to push the time immediately in the new time
                        // zone instead of waiting for the next minute tick.
                        _timerSetPanelTime_Elapsed(null, null);
                    }
                    if (changedProperty.Property == "Enabled")
                    {
                        // A disabled panel gets its derived status and four link statuses reset
                        // and saved. Re-enabling only saves the fetched object again, without a
                        // reset.
                        if (!_panel.Enabled)
                        {
                            _panel.PanelStatus = Helper.GetPanelStatus(_panel);
                            _panel.OnlineStatus = RENBELIXPanelOnlineStatus.Unknown;
                            _panel.TamperStatus = RENBELIXPanelTamperStatus.Unknown;
                            _panel.TroubleStatus = RENBELIXPanelTroubleStatus.Unknown;
                            _panel.CommnicationStatus = RENBELIXPanelCommunicationStatus.Unknown;
                        }
                        // The panel is saved for either Enabled value. Changes to BaudRate reach
                        // this loop but have no branch of their own.
                        Helper.PersistObject(_panel);
                    }
                }
            }
            catch (Exception ex)
            {
                RENBELIXServerComponentTrace.WriteLine("PanelChanged: " + ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// The sender carries the new object's key. The object is looked up so its PanelID can be
        /// compared with this panel's ID.
        /// </summary>
        private void PartitionCreated(object sender, EventArgs e)
        {
            try
            {
                var key = sender as ObjectKey;
                var obj = ClientServerConnection.Instance.FindObject(key) as RENBELIXPartition;
                // The creation callback fires for every partition in the system, so only objects
                // belonging to this panel are acted on.
                if (obj.PanelID == _panel.ObjectID)
                {
                    _panel = ClientServerConnection.Instance.FindObject(_panel.ObjectKey) as RENBELIXPanel;
                    // During a sync, GetDbPartition creates partitions itself. A status request
                    // per creation would interleave with the menu session.
                    if (!_isGettingRENBELIXPartition)
                    {
                        _presentationLayer.StatusRequest();
                    }
                }
            }
            catch (Exception ex)
            {
                RENBELIXServerComponentTrace.WriteLine("PartitionCreated: " + ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Applies the same panel filter and sync check as PartitionCreated, for zones.
        /// </summary>
        private void ZoneCreated(object sender, EventArgs e)
        {
            try
            {
                var key = sender as ObjectKey;
                var obj = ClientServerConnection.Instance.FindObject(key) as RENBELIXZone;
                if (obj.PanelID == _panel.ObjectID)
                {
                    _panel = ClientServerConnection.Instance.FindObject(_panel.ObjectKey) as RENBELIXPanel;
                    if (!_isGettingRENBELIXPartition)
                    {
                        _presentationLayer.StatusRequest();
                    }
                }
            }
            catch (Exception ex)
            {
                RENBELIXServerComponentTrace.WriteLine("ZoneCreated: " + ex.ToString(), TraceLevel.Error);
            }
        }

        //Update Partition UseStatus if it Enabled change
        private void PartitionChanged(object sender, EventArgs e)
        {
            try
            {
                var ea = e as ObjectChangedEventArgs;
                var key = sender as ObjectKey;
                var partition = ClientServerConnection.Instance.FindObject(key) as RENBELIXPartition;
                // Changes to partitions of other panels are ignored. Only a change that includes
                // the Enabled property has any effect.
                if (partition.PanelID == _panel.ObjectID)
                {
                    if (ea.ChangedProperties.Any(x => x.Property == "Enabled"))
                    {
                        if (partition.Enabled)
                        {
                            // Re-enabling does not guess the statuses. A status request asks the
                            // panel to report the partition's current state again.
                            _presentationLayer.StatusRequest();
                        }
                        else
                        {
                            // Disabling resets all five statuses on the partition and saves it
                            // directly. The panel object is not touched.
                            partition.UseStatus = RENBELIXPartitionUseStatus.Unknown;
                            partition.AlarmStatus = RENBELIXPartitionAlarmStatus.Unknown;
                            partition.ArmedStatus = RENBELIXPartitionArmedStatus.Unknown;
                            partition.ReadyStatus = RENBELIXPartitionReadyStatus.Unknown;
                            partition.PartitionStatus = RENBELIXPartitionStatus.Unknown;
                            Helper.PersistObject(partition);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RENBELIXServerComponentTrace.WriteLine("PartitionChanged: " + ex.ToString(), TraceLevel.Error);
            }
        }


        //Update Zone UseStatus if it Enabled change
        private void ZoneChanged(object sender, EventArgs e)
        {
            try
            {
                // Works the same way as PartitionChanged, for zones: enabling requests a status
                // refresh, and disabling resets and saves all six zone statuses.
                var ea = e as ObjectChangedEventArgs;
                var key = sender as ObjectKey;
                var zone = ClientServerConnection.Instance.FindObject(key) as RENBELIXZone;
                if (zone.PanelID == _panel.ObjectID)
                {
                    if (ea.ChangedProperties.Any(x => x.Property == "Enabled"))
                    {
                        if (zone.Enabled)
                        {
                            _presentationLayer.StatusRequest();
                        }
                        else
                        {
                            zone.UseStatus = RENBELIXZoneUseStatus.Unknown;
                            zone.AlarmStatus = RENBELIXZoneAlarmStatus.Unknown;
                            zone.TamperStatus = RENBELIXZoneTamperStatus.Unknown;
                            zone.FaultStatus = RENBELIXZoneFaultStatus.Unknown;
                            zone.OpenStatus = RENBELIXZoneOpenStatus.Unknown;
                            zone.ZoneStatus = RENBELIXZoneStatus.Unknown;
                            Helper.PersistObject(zone);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RENBELIXServerComponentTrace.WriteLine("PanelChanged: " + ex.ToString(), TraceLevel.Error);
            }
        }

        #region PresentationLayer

        /// <summary>
        /// Called by the link on every online or offline transition. Going online journals the
        /// state, resets the panel's status fields, enables panel reporting, restarts both timers
        /// and requests statuses. It then waits 10 s and may run an automatic hardware sync, all on
        /// the calling thread.
        /// </summary>
        public virtual void OnlineStatusChanged(OnlineStatus onlineStatus)
        {
            try
            {
                // Any value other than Online is treated as Offline.
                var panelOnlineStatus = onlineStatus == OnlineStatus.Online ? RENBELIXPanelOnlineStatus.Online : RENBELIXPanelOnlineStatus.Offline;
                _panel.PanelStatus = Helper.GetPanelStatus(_panel);
                Helper.SetOnlineStatus(_panel, panelOnlineStatus, false);
                if (onlineStatus == OnlineStatus.Online)
                {
                    //When panel online journal the panel state first, to make sure the panel state journal item is before from attached partition's journal item.
                    Journal.JournalPanelObjectChangeState(_panel, RENBELIXPanelStatus.Online);

                    // The panel is fetched again after Helper.SetOnlineStatus so that the edits
                    // below start from the saved object.
                    _panel = ClientServerConnection.Instance.FindObject(_panel.ObjectKey) as RENBELIXPanel;
                    _panel.TamperStatus = RENBELIXPanelTamperStatus.Normal;
                    _panel.TroubleStatus = RENBELIXPanelTroubleStatus.Normal;
                    _panel.CommnicationStatus = RENBELIXPanelCommunicationStatus.CommPortNormal;
                    _panel.PanelStatus = Helper.GetPanelStatus(_panel);
                    Helper.PersistObject(_panel);

                    // Enables the panel's time broadcast and virtual keypad reporting every time
                    // the link comes up, since the panel may have been restarted.
                    _presentationLayer.TimeBroadcastContrl(true);
                    _presentationLayer.VirtualKeypadControl(true);

                    // A reconnect replaces the old timers instead of stacking a second set of tick
                    // handlers.
                    var previousSetPanelTimeTimer = _timerSetPanelTime;
                    // Disposing the old timer stops its Elapsed events, so a reconnect leaves only
                    // one minute timer running.
                    if (previousSetPanelTimeTimer != null)
                    {
                        previousSetPanelTimeTimer.Dispose();
                    }

                    var currentTime = DateTime.Now;

                    //至整分的剩余毫秒数
                    var interval = (60000 - (currentTime.Second * 1000 + currentTime.Millisecond)) % 60000 + 1;

                    // AutoReset keeps its default, so the timer repeats at this interval unless
                    // its Elapsed handler changes the interval.
                    _timerSetPanelTime = new System.Timers.Timer(interval);
                    _timerSetPanelTime.Elapsed += _timerSetPanelTime_Elapsed;
                    _timerSetPanelTime.Start();

                    var previousVirtualPadTimer = _timerForVirtualPad;
                    if (previousVirtualPadTimer != null)
                    {
                        previousVirtualPadTimer.Dispose();
                    }

                    // 3000 ms is the polling period of the keypad idle check, not the idle limit
                    // itself.
                    _timerForVirtualPad = new System.Timers.Timer(3000);
                    _timerForVirtualPad.Elapsed += _timerForVirtualPad_Elapsed;
                    _timerForVirtualPad.Start();
                    // This first request fills partition states during the 10 s wait below.
                    _presentationLayer.StatusRequest();

                    // Gives the status request 10 s to populate partition states before deciding
                    // whether the automatic sync may enter installer mode.
                    Thread.Sleep(10000);
                    // The panel is fetched again so the Container reflects the statuses written
                    // during the wait.
                    _panel = ClientServerConnection.Instance.FindObject(_panel.ObjectKey) as RENBELIXPanel;
                    // Becomes true when at least one partition blocks the automatic sync. One
                    // StayArmed partition is enough to skip the sync, although the status request
                    // at the end still runs.
                    var isContainsPartitionWithSyncType = false;
                    foreach (var item in _panel.Container)
                    {
                        if (item is RENBELIXPartition)
                        {
                            var partition = item as RENBELIXPartition;
                            // An automatic sync is skipped when any partition is armed, partially
                            // armed, in alarm or disabled. Entering the installer menu is then
                            // avoided.
                            if (partition.ArmedStatus == RENBELIXPartitionArmedStatus.AwayArmed || partition.ArmedStatus == RENBELIXPartitionArmedStatus.StayArmed || partition.AlarmStatus == RENBELIXPartitionAlarmStatus.Alarm || !partition.Enabled)
                            {
                                isContainsPartitionWithSyncType = true;
                            }
                        }

                    }
                    // The flag reset and the database write below run whenever no partition
                    // blocks, whether or not IsAutoSync is set.
                    if (!isContainsPartitionWithSyncType)
                    {
                        // The flag is reset here so an interrupted sync from an earlier session
                        // cannot block this one.
                        _isGettingRENBELIXPartition = false;
                        Helper.UpdateObjectToDb(_panel.ObjectKey, new[] { "IsGettingRENBELIXPartition" }, new object[] { _isGettingRENBELIXPartition });
                        // An automatic sync runs synchronously, so this method does not return
                        // until the installer-menu scan finishes or fails.
                        if (_panel.IsAutoSync)
                        {
                            GetPartionsAndZonesFromHardware();
                        }

                    }
                    // If Shutdown started during the wait or the sync, the final status request is
                    // skipped because the link is about to close.
                    if (_tobeShutdown)
                    {
                        return;
                    }
                    _presentationLayer.StatusRequest();
                }
                else
                {
                    // Going offline only writes a journal entry here. Timers and partition and
                    // zone statuses are left as they are.
                    Journal.JournalPanelObjectChangeState(_panel, RENBELIXPanelStatus.Offline);
                }
            }
            catch (Exception ex)
            {
                // This covers the 10 s wait and every step after it. An exception in any of them
                // is traced and does not propagate back into the link.
                RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread. This handler can therefore
        /// run at the same time as PanelVisualKeypadOccur, which also writes the owner GUID and
        /// timestamp.
        /// </summary>
        private void _timerForVirtualPad_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Frees virtual keypad ownership after 60 s without a keypress, checked every 3 s.
                // The effective timeout is therefore up to about 63 s.
                if (_lastVirtualPadTime != DateTime.MinValue && DateTime.Now - _lastVirtualPadTime > TimeSpan.FromSeconds(60))
                {
                    // MinValue stops further checks until another client claims the keypad. The
                    // database write lets clients see that the keypad is free.
                    _lastVirtualPadTime = DateTime.MinValue;
                    _panel.ClientVisualKeyPadGUID = Guid.Empty;
                    Helper.UpdateObjectToDb(_panel.ObjectKey, new[] { "ClientVisualKeyPadGUID" }, new object[] { _panel.ClientVisualKeyPadGUID });
                }
            }
            catch (Exception ex)
            {
                RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Panel acknowledgements and command errors produce no action here.
        /// </summary>
        public virtual void CommandAcknowledge(string CommandCode)
        {
        }

        public virtual void CommandError()
        {
        }

        /// <summary>
        /// A system error is passed to clients with the panel ID and the error code. It is not
        /// journaled and no status is changed.
        /// </summary>
        public virtual void SystemError(string ErrorCode)
        {
            Helper.SendOperation(_panel, new SystemErrorEventArgs(_panel.ObjectID, ErrorCode));
        }

        /// <summary>
        /// Time, ring, temperature and thermostat broadcasts from the panel are accepted and
        /// ignored. The panel clock is set from this side through the minute timer.
        /// </summary>
        public virtual void TimeBroadcast(DateTime time)
        {
        }

        public virtual void RingDetected(DateTime time)
        {
        }

        public virtual void IndoorTemperatureBroadcast(Int32 thermostat, SByte temperature)
        {
        }

        public virtual void OutdoorTemperatureBroadcast(Int32 thermostat, SByte temperature)
        {
        }

        public virtual void ThermostatSetPoints(Int32 thermostat, SByte coolTemperature, SByte heatTemperature)
        {
        }

        /// <summary>
        /// Label broadcasts are ignored, so partition and zone names stay as GetDbPartition and
        /// GetDbZone generated them or as users set them.
        /// </summary>
        public virtual void BroadcastLabels(Int32 id, string name)
        {
        }

        /// <summary>
        /// Reports from the link are written only when the index differs from the stored one. A
        /// repeated report of the same rate causes no database write.
        /// </summary>
        public virtual void BautRateSet(BaudRate baudRate)
        {
            RENBELIXServerComponentTrace.WriteLine("BaudRate changed to " + baudRate);
            if (_panel.BaudRate != (int)baudRate)
            {
                _panel.BaudRate = (int)baudRate;
                Helper.UpdateObjectToDb(_panel.ObjectKey, new[] { "BaudRate" }, new object[] { _panel.BaudRate });
            }
        }

        /// <summary>
        /// The zone number is looked up on this panel only. Partition and zone are each created
        /// when missing. A disabled zone drops the event without saving or journaling.
        /// </summary>
        public virtual void ZoneAlarm(Int32 partition, Int32 zone)
        {
            // Alarm and trouble events create missing partitions and zones (true). Restore events
            // only look them up (false), so a restore never creates an object.
            var dBPartition = GetDbPartition(partition, true);
            var dBZone = GetDbZone(zone, true);
            // Because creation is requested, dBZone is null here only if the lookup after saving
            // found nothing.
            if (dBZone != null)
            {
                if (dBZone.Enabled)
                {
                    RemoveZoneUnknownStatus(dBZone);
                    // The previous value is kept so a repeated alarm report updates the object
                    // without a second journal entry.
                    var previousSataus = dBZone.AlarmStatus;
                    dBZone.AlarmStatus = RENBELIXZoneAlarmStatus.Alarm;
                    dBZone.ZoneStatus = Helper.GetZoneStatus(dBZone);
                    Helper.PersistObject(dBZone);
                    // The state is saved every time, but only a real change is journaled, so
                    // repeated reports of the same alarm produce one entry.
                    if (dBZone.AlarmStatus != previousSataus)
                        Journal.JournalZoneObjectChangeState(_panel, dBPartition, dBZone, partition, zone, JournalLogZoneObjectChangeStateCodes.ZoneAlarm);
                }
            }
            else
            {
                // With no DB zone, the event is journaled without a saved state, so a report from
                // an unknown zone is never lost. ZoneRestore alone has no such branch.
                Journal.JournalZoneObjectChangeState(_panel, dBPartition, dBZone, partition, zone, JournalLogZoneObjectChangeStateCodes.ZoneAlarm);
            }
        }

        /// <summary>
        /// Restore events use lookups without creation. A restore for an unknown zone is still
        /// journaled with a null zone.
        /// </summary>
        public virtual void ZoneAlarmRestore(Int32 partition, Int32 zone)
        {
            var dBPartition = GetDbPartition(partition, false);
            var dBZone = GetDbZone(zone, false);
            if (dBZone != null)
            {
                if (dBZone.Enabled)
                {
                    RemoveZoneUnknownStatus(dBZone);
                    var previousSataus = dBZone.AlarmStatus;
                    dBZone.AlarmStatus = RENBELIXZoneAlarmStatus.AlarmRestore;
                    dBZone.ZoneStatus = Helper.GetZoneStatus(dBZone);
                    Helper.PersistObject(dBZone);
                    if (dBZone.AlarmStatus != previousSataus)
                        Journal.JournalZoneObjectChangeState(_panel, dBPartition, dBZone, partition, zone, JournalLogZoneObjectChangeStateCodes.ZoneAlarmRestore);
                }
            }
            else
            {
                Journal.JournalZoneObjectChangeState(_panel, dBPartition, dBZone, partition, zone, JournalLogZoneObjectChangeStateCodes.ZoneAlarmRestore);
            }
        }

        /// <summary>
        /// Works like ZoneAlarm, applied to TamperStatus, with creation enabled.
        /// </summary>
        public virtual void ZoneTamper(Int32 partition, Int32 zone)
        {
            var dBPartition = GetDbPartition(partition, true);
            var dBZone = GetDbZone(zone, true);
            if (dBZone != null)
            {
                if (dBZone.Enabled)
                {
                    RemoveZoneUnknownStatus(dBZone);
                    var previousSataus = dBZone.TamperStatus;
                    dBZone.TamperStatus = RENBELIXZoneTamperStatus.Tamper;
                    dBZone.ZoneStatus = Helper.GetZoneStatus(dBZone);
                    Helper.PersistObject(dBZone);
                    if (dBZone.TamperStatus != previousSataus)
                        Journal.JournalZoneObjectChangeState(_panel, dBPartition, dBZone, partition, zone, JournalLogZoneObjectChangeStateCodes.ZoneTamper);
                }
            }
            else
            {
                Journal.JournalZoneObjectChangeState(_panel, dBPartition, dBZone, partition, zone, JournalLogZoneObjectChangeStateCodes.ZoneTamper);
            }
        }

        public virtual void ZoneTamperRestore(Int32 partition, Int32 zone)
        {
            var dBPartition = GetDbPartition(partition, false);
            var dBZone = GetDbZone(zone, false);
            if (dBZone != null)
            {
                if (dBZone.Enabled)
                {
                    RemoveZoneUnknownStatus(dBZone);
                    var previousSataus = dBZone.TamperStatus;
                    dBZone.TamperStatus = RENBELIXZoneTamperStatus.TamperRestore;
                    dBZone.ZoneStatus = Helper.GetZoneStatus(dBZone);
                    Helper.PersistObject(dBZone);
                    if (dBZone.TamperStatus != previousSataus)
                        Journal.JournalZoneObjectChangeState(_panel, dBPartition, dBZone, partition, zone, JournalLogZoneObjectChangeStateCodes.ZoneTamperRestore);
                }
            }
            else
            {
                Journal.JournalZoneObjectChangeState(_panel, dBPartition, dBZone, partition, zone, JournalLogZoneObjectChangeStateCodes.ZoneTamperRestore);
            }
        }

        /// <summary>
        /// Fault events carry no partition, so the journal overload without a partition is used.
        /// The zone is created when missing.
        /// </summary>
        public virtual void ZoneFault(Int32 zone)
        {
            var dBZone = GetDbZone(zone, true);
            if (dBZone != null)
            {
                if (dBZone.Enabled)
                {
                    RemoveZoneUnknownStatus(dBZone);
                    var previousSataus = dBZone.FaultStatus;
                    dBZone.FaultStatus = RENBELIXZoneFaultStatus.Fault;
                    dBZone.ZoneStatus = Helper.GetZoneStatus(dBZone);
                    Helper.PersistObject(dBZone);
                    if (dBZone.FaultStatus != previousSataus)
                        Journal.JournalZoneObjectChangeState(_panel, dBZone, zone, JournalLogZoneObjectChangeStateCodes.ZoneFault);
                }
            }
            else
            {
                Journal.JournalZoneObjectChangeState(_panel, dBZone, zone, JournalLogZoneObjectChangeStateCodes.ZoneFault);
            }
        }

        public virtual void ZoneFaultRestore(Int32 zone)
        {
            var dBZone = GetDbZone(zone, false);
            if (dBZone != null)
            {
                if (dBZone.Enabled)
                {
                    RemoveZoneUnknownStatus(dBZone);
                    var previousSataus = dBZone.FaultStatus;
                    dBZone.FaultStatus = RENBELIXZoneFaultStatus.FaultRestore;
                    dBZone.ZoneStatus = Helper.GetZoneStatus(dBZone);
                    Helper.PersistObject(dBZone);
                    if (dBZone.FaultStatus != previousSataus)
                        Journal.JournalZoneObjectChangeState(_panel, dBZone, zone, JournalLogZoneObjectChangeStateCodes.ZoneFaultRestore);
                }
            }
            else
            {
                Journal.JournalZoneObjectChangeState(_panel, dBZone, zone, JournalLogZoneObjectChangeStateCodes.ZoneFaultRestore);
            }
        }

        /// <summary>
        /// Sets OpenStatus to Open and marks the zone Used. The state is journaled only when it
        /// actually changes.
        /// </summary>
        public virtual void ZoneOpen(Int32 zone)
        {
            var dBZone = GetDbZone(zone, true);
            if (dBZone != null)
            {
                if (dBZone.Enabled)
                {
                    RemoveZoneUnknownStatus(dBZone);
                    var previousSataus = dBZone.OpenStatus;
                    dBZone.OpenStatus = RENBELIXZoneOpenStatus.Open;
                    dBZone.ZoneStatus = Helper.GetZoneStatus(dBZone);
                    Helper.PersistObject(dBZone);
                    if (dBZone.OpenStatus != previousSataus)
                        Journal.JournalZoneObjectChangeState(_panel, dBZone, zone, JournalLogZoneObjectChangeStateCodes.ZoneOpen);
                }
            }
            else
            {
                Journal.JournalZoneObjectChangeState(_panel, dBZone, zone, JournalLogZoneObjectChangeStateCodes.ZoneOpen);
            }
        }

        /// <summary>
        /// For example, a zone moving from Open to OpenRestore is journaled as ZoneRestored. A
        /// second close report saves the same state and adds no journal entry.
        /// </summary>
        public virtual void ZoneRestore(Int32 zone)
        {
            var dBZone = GetDbZone(zone, false);
            if (dBZone != null)
            {
                if (dBZone.Enabled)
                {
                    // A closed report does not mark the zone Used. Only active events like open,
                    // alarm, tamper or fault do.
                    RemoveZoneUnknownStatus(dBZone, false);
                    var previousSataus = dBZone.OpenStatus;
                    dBZone.OpenStatus = RENBELIXZoneOpenStatus.OpenRestore;
                    dBZone.ZoneStatus = Helper.GetZoneStatus(dBZone);
                    Helper.PersistObject(dBZone);
                    if (dBZone.OpenStatus != previousSataus)
                        Journal.JournalZoneObjectChangeState(_panel, dBZone, zone, JournalLogZoneObjectChangeStateCodes.ZoneRestored);
                }
            }
        }

        /// <summary>
        /// The one-argument overload is used by every active zone event. Only ZoneRestore passes
        /// false.
        /// </summary>
        private void RemoveZoneUnknownStatus(RENBELIXZone zone)
        {
            RemoveZoneUnknownStatus(zone, true);
        }

        /// <summary>
        /// Replaces any Unknown value with its idle value before an update, so a zone seen for the
        /// first time gets a complete, consistent status.
        /// </summary>
        private void RemoveZoneUnknownStatus(RENBELIXZone zone, bool setUsed)
        {
            // Each status is replaced only when it is Unknown. Real states already present are
            // kept, so this never overwrites a reported alarm or tamper.
            if (zone.AlarmStatus == RENBELIXZoneAlarmStatus.Unknown)
            {
                zone.AlarmStatus = RENBELIXZoneAlarmStatus.AlarmRestore;
            }
            if (zone.TamperStatus == RENBELIXZoneTamperStatus.Unknown)
            {
                zone.TamperStatus = RENBELIXZoneTamperStatus.TamperRestore;
            }
            if (zone.FaultStatus == RENBELIXZoneFaultStatus.Unknown)
            {
                zone.FaultStatus = RENBELIXZoneFaultStatus.FaultRestore;
            }
            if (zone.OpenStatus == RENBELIXZoneOpenStatus.Unknown)
            {
                zone.OpenStatus = RENBELIXZoneOpenStatus.OpenRestore;
            }
            if (zone.ZoneStatus == RENBELIXZoneStatus.Unknown)
            {
                zone.ZoneStatus = RENBELIXZoneStatus.Normal;
            }
            if (setUsed)
            {
                zone.UseStatus = RENBELIXZoneUseStatus.Used;
            }
        }
        /// <summary>
        /// The duress text from the panel becomes the journal detail, recorded against the panel
        /// itself.
        /// </summary>
        public virtual void DuressAlarm(string str)
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.DuressAlarm, str);
        }

        /// <summary>
        /// The fire, auxiliary and panic key events are journal-only and recorded against the
        /// panel. No panel status field changes for them.
        /// </summary>
        public virtual void KeyAlarm_Fire()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.FKeyAlarm);
        }

        public virtual void KeyRestoral_Fire()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.FKeyRestoral);
        }

        public virtual void KeyAlarm_Auxiliary()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.AKeyAlarm);
        }

        public virtual void KeyRestoral_Auxiliary()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.AKeyRestoral);
        }

        public virtual void KeyAlarm_Panic()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.PKeyAlarm);
        }

        public virtual void KeyRestoral_Panic()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.PKeyRestoral);
        }

        public virtual void AuxiliaryInputAlarm()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.AuxiliaryInputAlarm);
        }

        public virtual void AuxiliaryInputAlarmRestore()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.AuxiliaryInputAlarmRestoral);
        }

        /// <summary>
        /// The change check compares the derived PartitionStatus rather than ReadyStatus. A move
        /// from NotReady to Ready journals, while a repeated Ready report does not. The operation
        /// event below is sent on every report.
        /// </summary>
        public virtual void PartitionReady(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null)
            {
                if (dBPartition.Enabled)
                {
                    RemovePartitionUnknownStatus(dBPartition);
                    var previousSataus = dBPartition.PartitionStatus;
                    dBPartition.ReadyStatus = RENBELIXPartitionReadyStatus.Ready;
                    dBPartition.AlarmStatus = RENBELIXPartitionAlarmStatus.Normal;
                    dBPartition.ArmedStatus = RENBELIXPartitionArmedStatus.Disarmed;
                    dBPartition.PartitionStatus = Helper.GetPartitionStatus(dBPartition);
                    Helper.PersistObject(dBPartition);
                    if (dBPartition.PartitionStatus != previousSataus)
                        Journal.JournalPartitionObjectChangeState(_panel, dBPartition, partition, JournalLogPartitionObjectChangeStateCodes.Ready);

                    // Clients get the ready result each time the panel reports it, whether or not
                    // the journal entry was written.
                    Helper.SendOperation(_panel, new OperationResultEventArgs(typeof(RENBELIXPanel), IT100IssuedCommandType.PartitionReadyCheck, _panel.ObjectID, partition));
                }
            }
            else
            {
                Journal.JournalPartitionObjectChangeState(_panel, dBPartition, partition, JournalLogPartitionObjectChangeStateCodes.Ready);
            }
        }

        /// <summary>
        /// Mirrors PartitionReady with NotReady and the NotReady journal and operation codes. Alarm
        /// becomes Normal and the partition Disarmed.
        /// </summary>
        public virtual void PartitionNotReady(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null)
            {
                if (dBPartition.Enabled)
                {
                    RemovePartitionUnknownStatus(dBPartition);
                    var previousSataus = dBPartition.PartitionStatus;
                    dBPartition.ReadyStatus = RENBELIXPartitionReadyStatus.NotReady;
                    dBPartition.AlarmStatus = RENBELIXPartitionAlarmStatus.Normal;
                    dBPartition.ArmedStatus = RENBELIXPartitionArmedStatus.Disarmed;
                    dBPartition.PartitionStatus = Helper.GetPartitionStatus(dBPartition);
                    Helper.PersistObject(dBPartition);
                    if (dBPartition.PartitionStatus != previousSataus)
                        Journal.JournalPartitionObjectChangeState(_panel, dBPartition, partition, JournalLogPartitionObjectChangeStateCodes.NotReady);

                    Helper.SendOperation(_panel, new OperationResultEventArgs(typeof(RENBELIXPanel), IT100IssuedCommandType.PartitionNotReadyCheck, _panel.ObjectID, partition));
                }
            }
            else
            {
                Journal.JournalPartitionObjectChangeState(_panel, dBPartition, partition, JournalLogPartitionObjectChangeStateCodes.NotReady);
            }

        }

        /// <summary>
        /// The partition is created when missing. Both delay variants map to the same stored armed
        /// state as their plain mode: AwayNoDelay to AwayArmed and StayNoDelay to StayArmed.
        /// </summary>
        public virtual void PartitionArmed(Int32 partition, ArmMode armMode)
        {
            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null)
            {
                if (dBPartition.Enabled)
                {
                    RemovePartitionUnknownStatus(dBPartition);

                    // The switch has no default. An unlisted mode leaves ArmedStatus as it was
                    // after normalisation, which is Disarmed if it had been Unknown.
                    switch (armMode)
                    {
                        case ArmMode.Away:
                            dBPartition.ArmedStatus = RENBELIXPartitionArmedStatus.AwayArmed;
                            break;
                        case ArmMode.Stay:
                            dBPartition.ArmedStatus = RENBELIXPartitionArmedStatus.StayArmed;
                            break;
                        case ArmMode.AwayNoDelay:
                            dBPartition.ArmedStatus = RENBELIXPartitionArmedStatus.AwayArmed;
                            break;
                        case ArmMode.StayNoDelay:
                            dBPartition.ArmedStatus = RENBELIXPartitionArmedStatus.StayArmed;
                            break;
                    }
                    // An armed partition is always recorded as NotReady and NoAlarm, whatever the
                    // arm mode.
                    dBPartition.ReadyStatus = RENBELIXPartitionReadyStatus.NotReady;
                    dBPartition.AlarmStatus = RENBELIXPartitionAlarmStatus.Normal;
                    dBPartition.PartitionStatus = Helper.GetPartitionStatus(dBPartition);
                    Helper.PersistObject(dBPartition);

                    // Arming is always journaled, even when the state did not change, unlike ready
                    // or alarm events.
                    JournalArmAction(partition, armMode, dBPartition);

                    Helper.SendOperation(_panel, new OperationResultEventArgs(typeof(RENBELIXPanel), IT100IssuedCommandType.ArmingSpecialArmed, _panel.ObjectID, partition));
                }
            }
            else
            {
                JournalArmAction(partition, armMode, dBPartition);
            }
        }

        /// <summary>
        /// Picks the journal code from the arm mode, so the delay variants stay visible in the
        /// journal even though the stored state merges them. dbPartition may be null when called
        /// from the unknown-partition branch.
        /// </summary>
        private void JournalArmAction(Int32 partition, ArmMode armMode, RENBELIXPartition dbPartition)
        {
            // AwayArmed is the fallback code for any mode the switch does not list.
            var code = JournalLogPartitionObjectChangeStateCodes.AwayArmed;
            switch (armMode)
            {
                case ArmMode.Away:
                    code = JournalLogPartitionObjectChangeStateCodes.AwayArmed;
                    break;
                case ArmMode.Stay:
                    code = JournalLogPartitionObjectChangeStateCodes.StayArmed;
                    break;
                case ArmMode.AwayNoDelay:
                    code = JournalLogPartitionObjectChangeStateCodes.AwayNoDelayArmed;
                    break;
                case ArmMode.StayNoDelay:
                    code = JournalLogPartitionObjectChangeStateCodes.StayNoDelayArmed;
                    break;
            }
            Journal.JournalPartitionObjectChangeState(_panel, dbPartition, partition, code);
        }

        /// <summary>
        /// The stored state is the same as for PartitionReady, and only the journal code differs.
        /// Unlike PartitionReady, no operation event is sent to clients.
        /// </summary>
        public virtual void PartitionInReadyToForceArm(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null)
            {
                if (dBPartition.Enabled)
                {
                    RemovePartitionUnknownStatus(dBPartition);
                    var previousSataus = dBPartition.PartitionStatus;
                    dBPartition.ReadyStatus = RENBELIXPartitionReadyStatus.Ready;
                    dBPartition.AlarmStatus = RENBELIXPartitionAlarmStatus.Normal;
                    dBPartition.ArmedStatus = RENBELIXPartitionArmedStatus.Disarmed;
                    dBPartition.PartitionStatus = Helper.GetPartitionStatus(dBPartition);
                    Helper.PersistObject(dBPartition);
                    if (dBPartition.PartitionStatus != previousSataus)
                        Journal.JournalPartitionObjectChangeState(_panel, dBPartition, partition, JournalLogPartitionObjectChangeStateCodes.ReadyToForceArm);
                }
            }
            else
            {
                Journal.JournalPartitionObjectChangeState(_panel, dBPartition, partition, JournalLogPartitionObjectChangeStateCodes.ReadyToForceArm);
            }
        }

        /// <summary>
        /// ReadyStatus is left as it was. A disarmed, ready partition that reports an alarm ends up
        /// AwayArmed, in Alarm, still Ready, and the derived status then decides whether to
        /// journal.
        /// </summary>
        public virtual void PartitionInAlarm(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null)
            {
                if (dBPartition.Enabled)
                {
                    RemovePartitionUnknownStatus(dBPartition);
                    var previousSataus = dBPartition.PartitionStatus;
                    dBPartition.AlarmStatus = RENBELIXPartitionAlarmStatus.Alarm;
                    // An alarm on a disarmed partition implies the panel armed it, so the state is
                    // forced to Armed. An existing partial arm is kept.
                    if (dBPartition.ArmedStatus == RENBELIXPartitionArmedStatus.Disarmed)
                    {
                        dBPartition.ArmedStatus = RENBELIXPartitionArmedStatus.AwayArmed;
                    }
                    dBPartition.PartitionStatus = Helper.GetPartitionStatus(dBPartition);
                    Helper.PersistObject(dBPartition);
                    if (dBPartition.PartitionStatus != previousSataus)
                        Journal.JournalPartitionObjectChangeState(_panel, dBPartition, partition, JournalLogPartitionObjectChangeStateCodes.Alarm);
                }
            }
            else
            {
                Journal.JournalPartitionObjectChangeState(_panel, dBPartition, partition, JournalLogPartitionObjectChangeStateCodes.Alarm);
            }
        }

        /// <summary>
        /// Disarm sets all three fields to the idle values. The partition is created when missing.
        /// </summary>
        public virtual void PartitionDisarmed(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null)
            {
                if (dBPartition.Enabled)
                {
                    RemovePartitionUnknownStatus(dBPartition);
                    dBPartition.AlarmStatus = RENBELIXPartitionAlarmStatus.Normal;
                    dBPartition.ReadyStatus = RENBELIXPartitionReadyStatus.Ready;
                    dBPartition.ArmedStatus = RENBELIXPartitionArmedStatus.Disarmed;
                    dBPartition.PartitionStatus = Helper.GetPartitionStatus(dBPartition);
                    Helper.PersistObject(dBPartition);
                    // Disarm is always journaled and reported to clients, with no check for an
                    // actual change.
                    Journal.JournalPartitionObjectChangeState(_panel, dBPartition, partition, JournalLogPartitionObjectChangeStateCodes.Disarmed);
                    Helper.SendOperation(_panel, new OperationResultEventArgs(typeof(RENBELIXPanel), IT100IssuedCommandType.DisArmingWithCodeSpecialDisArmed, _panel.ObjectID, partition));


                }
            }
            else
            {
                Journal.JournalPartitionObjectChangeState(_panel, dBPartition, partition, JournalLogPartitionObjectChangeStateCodes.Disarmed);
            }
        }

        private void RemovePartitionUnknownStatus(RENBELIXPartition partition)
        {
            RemovePartitionUnknownStatus(partition, true);
        }

        /// <summary>
        /// Same normalisation as for zones: Unknown becomes the idle value, and Used is set unless
        /// setUsed is false, which PartitionBusy passes.
        /// </summary>
        private void RemovePartitionUnknownStatus(RENBELIXPartition partition, bool setUsed)
        {
            // The idle values are Normal alarm, Disarmed, Ready and Ready partition status. Fields
            // that already hold a real value are kept.
            if (partition.AlarmStatus == RENBELIXPartitionAlarmStatus.Unknown)
            {
                partition.AlarmStatus = RENBELIXPartitionAlarmStatus.Normal;
            }
            if (partition.ArmedStatus == RENBELIXPartitionArmedStatus.Unknown)
            {
                partition.ArmedStatus = RENBELIXPartitionArmedStatus.Disarmed;
            }
            if (partition.ReadyStatus == RENBELIXPartitionReadyStatus.Unknown)
            {
                partition.ReadyStatus = RENBELIXPartitionReadyStatus.Ready;
            }
            if (partition.PartitionStatus == RENBELIXPartitionStatus.Unknown)
            {
                partition.PartitionStatus = RENBELIXPartitionStatus.Ready;
            }
            if (setUsed)
            {
                partition.UseStatus = RENBELIXPartitionUseStatus.Used;
            }
        }

        /// <summary>
        /// Exit and entry delays create the partition when missing. For a disabled partition,
        /// neither the client event nor the journal entry is produced.
        /// </summary>
        public virtual void ExitDelayInProcess(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null && dBPartition.Enabled)
            {
                Helper.SendOperation(_panel, new OperationResultEventArgs(typeof(RENBELIXPanel), IT100IssuedCommandType.ExitDelayInProgress, _panel.ObjectID, partition));
                Journal.JournalDeviceActivity(_panel, dBPartition, JournalLogDeviceStateCodes.ExitDelayInProgress);
            }

        }

        public virtual void EntryDelayInProcess(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null && dBPartition.Enabled)
            {
                Helper.SendOperation(_panel, new OperationResultEventArgs(typeof(RENBELIXPanel), IT100IssuedCommandType.EntryDelayInProgress, _panel.ObjectID, partition));
                Journal.JournalDeviceActivity(_panel, dBPartition, JournalLogDeviceStateCodes.EntryDelayInProgress);
            }

        }

        /// <summary>
        /// Lockout and blanking use lookups without creation. An unknown partition leaves no trace
        /// of these events.
        /// </summary>
        public virtual void KeypadLockout(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, false);
            if (dBPartition != null && dBPartition.Enabled)
            {
                Journal.JournalDeviceActivity(_panel, dBPartition, JournalLogDeviceStateCodes.KeypadLockout);
            }
        }

        public virtual void KeypadBlanking(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, false);
            if (dBPartition != null && dBPartition.Enabled)
            {
                Journal.JournalDeviceActivity(_panel, dBPartition, JournalLogDeviceStateCodes.KeypadBlanking);
            }
        }

        public virtual void CommandOutputInProcess(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null && dBPartition.Enabled)
            {
                Helper.SendOperation(_panel, new OperationResultEventArgs(typeof(RENBELIXPanel), IT100IssuedCommandType.CommandOutputPGMChangeState, _panel.ObjectID, partition));
                Journal.JournalDeviceActivity(_panel, dBPartition, JournalLogDeviceStateCodes.CommandOutputInProgress);
            }
        }

        /// <summary>
        /// The partition is created when missing. The journal entry is written before the client is
        /// notified.
        /// </summary>
        public virtual void InvalidAccessCode(Int32 partition)
        {

            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null && dBPartition.Enabled)
            {
                Journal.JournalDeviceActivity(_panel, dBPartition, JournalLogDeviceStateCodes.InvalidAccessCode);
                // send operational event to client
                Helper.SendOperation(_panel, new InvalidAccesCodeEventArgs(typeof(RENBELIXPanel), _panel.ObjectID, partition));

            }
        }

        /// <summary>
        /// Uses a lookup without creation. Only an existing, enabled partition gets the client
        /// event and the journal entry.
        /// </summary>
        public virtual void FunctionNotAvailable(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, false);
            if (dBPartition != null && dBPartition.Enabled)
            {
                Helper.SendOperation(_panel, new OperationResultEventArgs(typeof(RENBELIXPanel), IT100IssuedCommandType.AlarmCommandOutputPressed, _panel.ObjectID, partition));

                Journal.JournalDeviceActivity(_panel, dBPartition, JournalLogDeviceStateCodes.FunctionNotAvailable);
            }
        }

        /// <summary>
        /// Journal only. No status changes and no client event is sent.
        /// </summary>
        public virtual void FailToArm(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null && dBPartition.Enabled)
            {
                Journal.JournalDeviceActivity(_panel, dBPartition, JournalLogDeviceStateCodes.FailToArm);
            }
        }

        /// <summary>
        /// Sets ReadyStatus to Busy and forces Normal and Disarmed. It journals only when the
        /// derived status changes, and only for partitions that already exist.
        /// </summary>
        public virtual void PartitionBusy(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, false);
            if (dBPartition != null && dBPartition.Enabled)
            {
                // A busy partition is not marked Used, so an unconfigured partition reporting busy
                // keeps its use status.
                RemovePartitionUnknownStatus(dBPartition, false);
                var previousSataus = dBPartition.PartitionStatus;
                dBPartition.ReadyStatus = RENBELIXPartitionReadyStatus.Busy;
                dBPartition.AlarmStatus = RENBELIXPartitionAlarmStatus.Normal;
                dBPartition.ArmedStatus = RENBELIXPartitionArmedStatus.Disarmed;
                dBPartition.PartitionStatus = Helper.GetPartitionStatus(dBPartition);
                Helper.PersistObject(dBPartition);
                if (dBPartition.PartitionStatus != previousSataus)
                    Journal.JournalPartitionObjectChangeState(_panel, dBPartition, partition, JournalLogPartitionObjectChangeStateCodes.Busy);
            }
        }

        /// <summary>
        /// The user code from the panel is recorded as journal detail. Opening works the same way
        /// with the UserOpening code.
        /// </summary>
        public virtual void UserClosing(Int32 partition, string userCode)
        {
            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null && dBPartition.Enabled)
            {
                Journal.JournalDeviceActivity(_panel, dBPartition, JournalLogDeviceStateCodes.UserClosing, userCode);
            }
        }

        public virtual void SpecialClosing(Int32 partition)
        {
            // Called only for its side effect of creating the partition when it is missing.
            // Nothing is journaled.
            GetDbPartition(partition, true);
        }

        public virtual void PartialClosing(Int32 partition)
        {
            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null && dBPartition.Enabled)
            {
                Journal.JournalDeviceActivity(_panel, dBPartition, JournalLogDeviceStateCodes.PartialClosing);
            }
        }

        public virtual void UserOpening(Int32 partition, string userCode)
        {

            var dBPartition = GetDbPartition(partition, true);
            if (dBPartition != null && dBPartition.Enabled)
            {
                Journal.JournalDeviceActivity(_panel, dBPartition, JournalLogDeviceStateCodes.UserOpening, userCode);
            }
        }

        /// <summary>
        /// Like SpecialClosing, this only creates the partition when it is missing.
        /// </summary>
        public virtual void SpecialOpening(Int32 partition)
        {
            GetDbPartition(partition, true);
        }

        /// <summary>
        /// Battery, AC, bell, phone line, FTC and buffer events are journal-only against the panel.
        /// The panel's TroubleStatus is not changed by them.
        /// </summary>
        public virtual void PanelBatteryTrouble()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.PanelBatteryTrouble);
        }

        public virtual void PanelBatteryTroubleRestore()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.PanelBatteryTroubleRestore);
        }

        public virtual void PanelACTrouble()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.PanelACTrouble);
        }

        public virtual void PanelACTroubleRestore()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.PanelACTroubleRestore);
        }

        public virtual void SystemBellTrouble()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.SystemBellTrouble);
        }

        public virtual void SystemBellTroubleRestore()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.SystemBellTroubleRestore);
        }

        public virtual void TLMLine1Trouble()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.TLMLine1Trouble);
        }

        public virtual void TLMLine1TroubleRestore()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.TLMLine1TroubleRestored);
        }

        public virtual void TLMLine2Trouble()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.TLMLine2Trouble);
        }

        public virtual void TLMLine2TroubleRestore()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.TLMLine2TroubleRestored);
        }

        public virtual void FTCTrouble()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.FTCTrouble);
        }

        public virtual void BufferNearFull()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.BufferNearFull);
        }

        /// <summary>
        /// The zone is created when missing and the event is journaled even for disabled zones,
        /// unlike the zone state events.
        /// </summary>
        public virtual void GeneralDeviceLowBattery(Int32 zone)
        {
            var dBZone = GetDbZone(zone, true);
            Journal.JournalDeviceActivity(_panel, dBZone, JournalLogDeviceStateCodes.GeneralDeviceLowBattery);
        }

        public virtual void GeneralDeviceLowBatteryRestore(Int32 zone)
        {
            // With lookups only, an unknown zone is passed to the journal as null.
            var dBZone = GetDbZone(zone, false);
            Journal.JournalDeviceActivity(_panel, dBZone, JournalLogDeviceStateCodes.GeneralDeviceLowBatteryRestore);
        }

        /// <summary>
        /// Wireless keys and handheld keypads have no object of their own, so their number travels
        /// only as journal text.
        /// </summary>
        public virtual void WirelessKeyLowBattery(Int32 key)
        {
            Journal.JournalDeviceActivity(_panel, _panel, null, JournalLogDeviceStateCodes.WirelessKeyLowBatteryTrouble, key.ToString());
        }

        public virtual void WirelessKeyLowBatteryRestore(Int32 key)
        {
            Journal.JournalDeviceActivity(_panel, _panel, null, JournalLogDeviceStateCodes.WirelessKeyLowBatteryTroubleRestore, key.ToString());
        }

        public virtual void HandheldKeypadLowBattery(Int32 keypad)
        {

            Journal.JournalDeviceActivity(_panel, _panel, null, JournalLogDeviceStateCodes.HandheldKeypadLowBatteryTrouble, keypad.ToString());
        }

        public virtual void HandheldKeypadLowBatteryRestore(Int32 keypad)
        {
            Journal.JournalDeviceActivity(_panel, _panel, null, JournalLogDeviceStateCodes.HandheldKeypadLowBatteryTroubleRestore, keypad.ToString());
        }

        /// <summary>
        /// The tamper state is one of the few trouble events that changes a stored panel field.
        /// OnlineStatusChanged sets it back to Normal whenever the link comes online.
        /// </summary>
        public virtual void GeneralSystemTamper()
        {
            _panel = ClientServerConnection.Instance.FindObject(_panel.ObjectKey) as RENBELIXPanel;
            _panel.TamperStatus = RENBELIXPanelTamperStatus.Tamper;
            _panel.PanelStatus = Helper.GetPanelStatus(_panel);
            Helper.PersistObject(_panel);
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.GeneralSystemTamper);
        }

        public virtual void GeneralSystemTamperRestore()
        {
            _panel = ClientServerConnection.Instance.FindObject(_panel.ObjectKey) as RENBELIXPanel;
            _panel.TamperStatus = RENBELIXPanelTamperStatus.Normal;
            _panel.PanelStatus = Helper.GetPanelStatus(_panel);
            Helper.PersistObject(_panel);
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.GeneralSystemTamperRestore);
        }

        public virtual void HomeAutomationTrouble()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.HomeAutomationTrouble);
        }

        public virtual void HomeAutomationTroubleRestore()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.HomeAutomationTroubleRestore);
        }

        /// <summary>
        /// Sets the panel-wide trouble flag from the trouble LED. OnlineStatusChanged also resets
        /// it to Normal when the link comes online.
        /// </summary>
        public virtual void TroubleStatus_LEDON(Int32 partition)
        {
            _panel = ClientServerConnection.Instance.FindObject(_panel.ObjectKey) as RENBELIXPanel;
            // Called only for its side effect of looking up the partition. The trouble LED is a
            // panel-wide state.
            GetDbPartition(partition, false);
            _panel.TroubleStatus = RENBELIXPanelTroubleStatus.Trouble;
            _panel.PanelStatus = Helper.GetPanelStatus(_panel);
            Helper.PersistObject(_panel);
        }

        public virtual void TroubleStatus_LEDOFF(Int32 partition)
        {
            _panel = ClientServerConnection.Instance.FindObject(_panel.ObjectKey) as RENBELIXPanel;
            GetDbPartition(partition, false);
            _panel.TroubleStatus = RENBELIXPanelTroubleStatus.Normal;
            _panel.PanelStatus = Helper.GetPanelStatus(_panel);
            Helper.PersistObject(_panel);
        }

        public virtual void FireTroubleAlarm()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.FireTroubleAlarm);
        }

        public virtual void FireTroubleAlarmRestore()
        {
            Journal.JournalDeviceActivity(_panel, _panel, JournalLogDeviceStateCodes.FireTroubleAlarmRestore);
        }
        #endregion

        #region Feedback Event Action

        /// <summary>
        /// Forwards the panel's request for a code, with the required length, to clients. No code
        /// is sent from here.
        /// </summary>
        public virtual void CodeRequest(Int32 partition, Int32 codeLength)
        {
            var requiredCodeEventArgs = new CodeRequiredEventArgs(typeof(RENBELIXPanel), _panel.ObjectID, partition, codeLength);
            Helper.SendOperation(_panel, requiredCodeEventArgs);
        }

        /// <summary>
        /// Clients receive every LCD line, including those produced during a hardware sync.
        /// VirtualCommand receives the same text after they do.
        /// </summary>
        public virtual void LCDUpdate(Int32 lineNumber, Int32 columnNumber, Int32 messageLength, string message)
        {
            var lcdUpdateEventArgs = new LCDUpdateEventArgs(typeof(RENBELIXPanel), _panel.ObjectID, lineNumber, columnNumber, messageLength, message);
            Helper.SendOperation(_panel, lcdUpdateEventArgs);
            // Every LCD line also goes to VirtualCommand, which waits on these messages to match
            // the expected installer-menu prompts.
            _virtualCommand.OnReceiveLCDMessage(message);
        }

        /// <summary>
        /// Cursor, LED, beep, tone, buzzer and chime feedback are forwarded unchanged, tagged with
        /// the panel ID. Nothing is stored or journaled.
        /// </summary>
        public virtual void LCDCursor(CurorType curorType, Int32 lineNumber, Int32 columnNumber)
        {
            var lcdCursorEventArgs = new LCDCursorEventArgs(typeof(RENBELIXPanel), _panel.ObjectID, curorType, lineNumber, columnNumber);
            Helper.SendOperation(_panel, lcdCursorEventArgs);
        }

        public virtual void LEDStatus(LED led, LEDStatus status)
        {
            var ledStatusEventArgs = new LEDStatusEventArgs(typeof(RENBELIXPanel), _panel.ObjectID, led, status);
            Helper.SendOperation(_panel, ledStatusEventArgs);
        }

        public virtual void BeepStatus(Int32 duration)
        {
            var beepStatusEventArgs = new BeepStatusEventArgs(typeof(RENBELIXPanel), _panel.ObjectID, duration);
            Helper.SendOperation(_panel, beepStatusEventArgs);
        }

        public virtual void ToneStatus(bool isConstantTone, Int32 numberOfBeeps, Int32 interval)
        {
            var toneStatusEventArgs = new ToneStatusEventArgs(typeof(RENBELIXPanel), _panel.ObjectID, isConstantTone, numberOfBeeps, interval);
            Helper.SendOperation(_panel, toneStatusEventArgs);
        }

        public virtual void BuzzerStatus(Int32 duration)
        {
            var buzzerStatusEventArgs = new BuzzerStatusEventArgs(typeof(RENBELIXPanel), _panel.ObjectID, duration);
            Helper.SendOperation(_panel, buzzerStatusEventArgs);
        }

        public virtual void DoorChimeStatus()
        {
            var doorChimeStatusEventArgs = new DoorChimeStatusEventArgs(typeof(RENBELIXPanel), _panel.ObjectID);
            Helper.SendOperation(_panel, doorChimeStatusEventArgs);
        }

        /// <summary>
        /// The three parts are joined with dots, so "4", "1" and "0" give "4.1.0". The result is
        /// written to the database right away.
        /// </summary>
        public virtual void SoftwareVersion(string softwareVersion, string subVersion, string futureUse)
        {
            _panel.SystemVersion = softwareVersion + "." + subVersion + "." + futureUse;
            Helper.UpdateObjectToDb(_panel.ObjectKey, new[] { "SystemVersion" }, new object[] { _panel.SystemVersion });
        }

        /// <summary>
        /// Raw received messages are not processed here.
        /// </summary>
        public virtual void ReceivedCommand(string messageMaybeWithTime, string commandCode, string message)
        {
        }

        #endregion

        #region Tools

        private RENBELIXPartition GetDbPartition(Int32 partitionNumber, bool createIfNotExist)
        {
            // Partitions are identified by panel and number, so the same number on two panels maps
            // to distinct objects.
            var dBPartition = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPartition), "PanelID=? and PartitionNumber=?", _panel.ObjectID, partitionNumber) as RENBELIXPartition;
            // Without creation, a missing partition returns null. Every caller that uses lookups
            // only must handle that.
            if (dBPartition == null && createIfNotExist)
            {
                // New partitions are enabled, inherit the panel's time zone and start in the idle
                // state.
                var newPartition = ClientServerConnection.Instance.CreateObject(typeof(RENBELIXPartition)) as RENBELIXPartition;

                newPartition.Enabled = true;
                newPartition.PanelID = _panel.ObjectID;
                newPartition.TimeZoneID = _panel.TimeZone;
                newPartition.ParentObjectID = _panel.ObjectID;
                newPartition.ParentObjectType = typeof(RENBELIXPanel);
                newPartition.Name = _panel.Name + "_Partition_" + partitionNumber;
                // The first collision suffix is 2, because the unsuffixed name counts as the
                // first.
                int j = 2;
                // Names must be unique across all panels. Collisions get suffixes starting at 2,
                // as in "P_Partition_3_(2)", then "_(3)", and so on.
                while ((ClientServerConnection.Instance.FindObject(typeof(RENBELIXPartition), "Name=?", newPartition.Name) as RENBELIXPartition) != null)
                {
                    newPartition.Name = _panel.Name + "_Partition_" + partitionNumber + "_(" + j + ")";
                    j++;
                }
                newPartition.PartitionNumber = partitionNumber;
                newPartition.AlarmStatus = RENBELIXPartitionAlarmStatus.Normal;
                newPartition.ArmedStatus = RENBELIXPartitionArmedStatus.Disarmed;
                newPartition.ReadyStatus = RENBELIXPartitionReadyStatus.Ready;
                newPartition.PartitionStatus = RENBELIXPartitionStatus.Ready;
                newPartition.SendMonitoringStation = true;
                // Saving can raise the type-wide ObjectCreated callback, which PartitionCreated
                // receives.
                Helper.PersistObject(newPartition);

                // It is looked up again after saving so the returned instance is the persisted
                // one, not the unsaved new object.
                dBPartition = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPartition), "PanelID=? and PartitionNumber=?", _panel.ObjectID, partitionNumber) as RENBELIXPartition;
            }
            return dBPartition;
        }

        /// <summary>
        /// Works like GetDbPartition, keyed by PanelID and ZoneNumber. A new zone starts with all
        /// four zone statuses at their restore values and ZoneStatus Normal.
        /// </summary>
        private RENBELIXZone GetDbZone(Int32 zoneNumber, bool createIfNotExist)
        {
            var dBZone = ClientServerConnection.Instance.FindObject(typeof(RENBELIXZone), "PanelID=? and ZoneNumber=?", _panel.ObjectID, zoneNumber) as RENBELIXZone;
            if (dBZone == null && createIfNotExist)
            {
                var newZone = ClientServerConnection.Instance.CreateObject(typeof(RENBELIXZone)) as RENBELIXZone;

                newZone.Enabled = true;
                newZone.PanelID = _panel.ObjectID;
                newZone.TimeZoneID = _panel.TimeZone;
                newZone.ParentObjectID = _panel.ObjectID;
                newZone.ParentObjectType = typeof(RENBELIXPanel);
                newZone.Name = _panel.Name + "_Zone_" + zoneNumber;
                int j = 2;
                // Same unique-name scheme as partitions: "P_Zone_5", then "P_Zone_5_(2)", and so
                // on.
                while ((ClientServerConnection.Instance.FindObject(typeof(RENBELIXZone), "Name=?", newZone.Name) as RENBELIXZone) != null)
                {
                    newZone.Name = _panel.Name + "_Zone_" + zoneNumber + "_(" + j + ")";
                    j++;
                }
                // UseStatus is not set here. It becomes Used on the first active event through
                // RemoveZoneUnknownStatus.
                newZone.ZoneNumber = zoneNumber;
                newZone.AlarmStatus = RENBELIXZoneAlarmStatus.AlarmRestore;
                newZone.TamperStatus = RENBELIXZoneTamperStatus.TamperRestore;
                newZone.FaultStatus = RENBELIXZoneFaultStatus.FaultRestore;
                newZone.OpenStatus = RENBELIXZoneOpenStatus.OpenRestore;
                newZone.ZoneStatus = RENBELIXZoneStatus.Normal;
                newZone.SendToMonitorStation = true;
                Helper.PersistObject(newZone);

                dBZone = ClientServerConnection.Instance.FindObject(typeof(RENBELIXZone), "PanelID=? and ZoneNumber=?", _panel.ObjectID, zoneNumber) as RENBELIXZone;
            }
            return dBZone;
        }

        /// <summary>
        /// Reads which partitions exist and which zones belong to each by stepping the panel's
        /// installer menu. It then writes the mapping, updates the sync time and reports progress
        /// to clients. Called from the mapping request handler and from the automatic sync after
        /// coming online.
        /// </summary>
        public void GetPartionsAndZonesFromHardware()
        {
            // This check is made outside the lock. A second caller that arrives before the flag is
            // set will still wait on the lock and then run a second full sync afterwards.
            if (_isGettingRENBELIXPartition)
            {
                return;
            }
            // Shutdown waits on this same lock before sending its own "####", so it never
            // interleaves with a scan in progress.
            lock (_getPartionsAndZonesFromHardwareLocker)
            {
                try
                {
                    // The flag is persisted so clients can see a sync is running. While it is set,
                    // keypad input and creation-triggered status requests are ignored, because
                    // both would drive the same LCD session.
                    _isGettingRENBELIXPartition = true;
                    Helper.UpdateObjectToDb(_panel.ObjectKey, new[] { "IsGettingRENBELIXPartition" }, new object[] { _isGettingRENBELIXPartition });
                    // Collects every partition and zone pair found. Nothing is written to the
                    // relation until the scan completes.
                    var zonesInPartitions = new List<PartitionZonePair>();

                    // "####" backs the keypad out of any menu first, so "*8" is entered from the
                    // base screen. It is sent again after the scan and in the failure path so the
                    // panel is never left in installer mode.
                    _virtualCommand.SendVirtualCMD("####");
                    // If the panel reports the system unavailable, the sync stops through the
                    // catch path before any installer code is sent.
                    if (_virtualCommand.CurrentLCD.StartsWith("System          is Unavailable"))
                    {
                        throw new Exception("Panel: System          is Unavailable");
                    }
                    // Each step sends keys and names the prompt expected next. LCDUpdate feeds
                    // VirtualCommand the panel's replies.
                    _virtualCommand.InvokeVirtualCommand("*8", "^Enter Your      Installers Code");

                    // The installer code is stored as UTF-16 bytes. Only the fact that it is being
                    // used is traced, never its value.
                    var password = Encoding.Unicode.GetString(_panel.Password);
                    RENBELIXServerComponentTrace.WriteLine("Using installer code");
                    _virtualCommand.InvokeVirtualCommand(password, "^Enter Section   ---");

                    //get all Partitions and section 201
                    var lcd = _virtualCommand.InvokeVirtualCommand("201", "^Toggle Option   ");

                    // Partition numbers found in section 201, in slot order.
                    var validPartitions = new List<Int32>();
                    // Eight slots are read from the returned text, so at most eight partitions are
                    // found.
                    for (int i = 0; i < 8; i++)
                    {
                        // Section 201 shows one character per partition in LCD columns 16 to 23. A
                        // '-' means the slot is unused; any other character is parsed as the
                        // partition number, so it must be a single digit or Int32.Parse throws and
                        // the whole sync is abandoned.
                        if (lcd[i + 16] != '-')
                        {
                            var partition = Int32.Parse(lcd[i + 16].ToString());
                            validPartitions.Add(partition);

                            // Partitions are created as soon as they are found, before any zone is
                            // scanned.
                            GetDbPartition(partition, true);
                        }
                    }

                    // Counts the scanned partitions for the progress event. It advances only for
                    // partitions that section 201 reported.
                    var currentPosition = 0;
                    const int zoneInPartitionSectionNumber = 202;
                    for (int pBit = 0; pBit < 8; pBit++)
                    {
                        // Partition numbers are 1-based while pBit is 0-based. Only partitions
                        // reported by section 201 are scanned, and currentPosition counts them so
                        // the progress event can report "n of validPartitions.Count".
                        if (validPartitions.Contains(pBit + 1))
                        {
                            // The false flag marks an event as in progress. With partitions 1 and
                            // 3 valid, scanning partition 3 reports position 2 of 2.
                            Helper.SendOperation(_panel, new GetRelationShipFeedbackEventArgs(typeof(RENBELIXPanel), _panel.ObjectID, false, pBit + 1, currentPosition + 1, validPartitions.Count));

                            for (int i = 0; i < 8; i++)
                            {
                                // The shutdown flag is checked before each block. Returning here
                                // skips the mapping write and the "####" below; the finally still
                                // clears the flag, and Shutdown then sends "####" once it holds
                                // the lock.
                                if (_tobeShutdown)
                                {
                                    RENBELIXServerComponentTrace.WriteLine("GetPartionsAndZonesFromHardware: _tobeShutdown = " + _tobeShutdown);
                                    return;
                                }
                                // Section numbers start at 202 and take eight consecutive sections
                                // per partition, one per block of eight zones. Partition 2 (pBit
                                // 1), block 3 (i 3) gives 202 + 8 + 3 = 213.
                                var parameter = (zoneInPartitionSectionNumber + pBit * 8 + i).ToString().PadLeft(3);
                                // A previous section may have left the panel on the toggle screen.
                                // Pressing '#' returns it to section entry so the next three-digit
                                // section number is taken as a section rather than as toggles.
                                if (_virtualCommand.CurrentLCD.StartsWith("Toggle Option   "))
                                {
                                    _virtualCommand.InvokeVirtualCommand("#", "^Enter Section   ---");
                                }

                                // Sections run from 202 for partition 1, block 0, up to 265 for
                                // partition 8, block 7. Every value already has three digits, so
                                // PadLeft leaves it unchanged.
                                var ic = _virtualCommand.InvokeVirtualCommand(parameter, "^Toggle Option   ", "^Enter Section   ---");
                                // When the panel drops straight back to section entry, there is no
                                // toggle screen for this block. The remaining blocks of this
                                // partition are skipped.
                                if (ic.StartsWith("Enter Section   ---"))
                                {
                                    break;
                                }

                                // Eight characters, one per zone, are read from column 16 of the
                                // returned screen.
                                for (int iBit = 0; iBit < 8; iBit++)
                                {
                                    var indexInChar = iBit + 16;
                                    var partitionNumber = pBit + 1;
                                    // Each section covers eight zones and each LCD character from
                                    // column 16 is one zone. Block i 2, character iBit 5 gives
                                    // zone 2*8 + 5 + 1 = 22.
                                    var zoneNumber = i * 8 + iBit + 1;
                                    if (ic[indexInChar] != '-')
                                    {
                                        // A character other than '-' means the zone belongs to
                                        // this partition. The same zone can be recorded under
                                        // several partitions.
                                        zonesInPartitions.Add(new PartitionZonePair(partitionNumber, zoneNumber));

                                        // The zone is created when missing, so every mapped zone
                                        // exists before the relation is written.
                                        GetDbZone(zoneNumber, true);
                                    }
                                }
                            }
                            // Advances only after all blocks of a partition have run or a block
                            // broke out early.
                            currentPosition += 1;
                        }
                    }
                    // Leaves installer mode before any database work, so the panel returns to
                    // normal operation as soon as possible.
                    _virtualCommand.SendVirtualCMD("####");

                    // The DB relation is written only after the full scan, so a failure partway
                    // leaves the previous mapping in place. Partitions and zones created during
                    // the scan remain.
                    SetPartitonZoneRelationToDB(zonesInPartitions);
                    // Receives the scanned lists only after the relation has been written.
                    SetUnusedPartitions(validPartitions);
                    SetUnusedZones(zonesInPartitions);

                    // Stored in UTC and set only on a successful sync.
                    _panel.LastSynchronizeTime = DateTime.UtcNow;
                    Helper.UpdateObjectToDb(_panel.ObjectKey, new[] { "LastSynchronizeTime" }, new object[] { _panel.LastSynchronizeTime });

                    // The true flag marks completion, with partition -1 and the real counts. This
                    // separates success from the all -1 failure event.
                    Helper.SendOperation(_panel, new GetRelationShipFeedbackEventArgs(typeof(RENBELIXPanel), _panel.ObjectID, true, -1, currentPosition, validPartitions.Count));
                }
                catch (Exception ex)
                {
                    // Any failure in the scan, including a parse error or an unavailable panel,
                    // ends here. The menu is exited, clients get the failure event, and a device
                    // error is journaled.
                    try
                    {
                        // The exit attempt has its own try, so a failed send cannot stop the
                        // failure event and the journal entry from being sent.
                        _virtualCommand.SendVirtualCMD("####");
                    }
                    catch (Exception exception)
                    {
                        RENBELIXServerComponentTrace.WriteLine(exception.ToString(), TraceLevel.Error);
                    }

                    // Progress values of -1 tell the client the sync finished unsuccessfully, as
                    // opposed to the success event, which carries the real counts.
                    Helper.SendOperation(_panel, new GetRelationShipFeedbackEventArgs(typeof(RENBELIXPanel), _panel.ObjectID, true, -1, -1, -1));
                    RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
                    // The device error names this panel as both source and object, with
                    // "MessageGetMappingFailed" as the message text.
                    Journal.JournalDeviceError(_panel, _panel, JournalLogDeviceErrorCodes.InvalidPanel, String.Empty, "MessageGetMappingFailed");
                }
                finally
                {
                    // Always clears the flag, including on the early return taken during shutdown,
                    // so keypad input and status requests are accepted again.
                    _isGettingRENBELIXPartition = false;
                    // The cleared flag is written back so clients stop seeing a sync in progress.
                    Helper.UpdateObjectToDb(_panel.ObjectKey, new[] { "IsGettingRENBELIXPartition" }, new object[] { _isGettingRENBELIXPartition });
                }
            }

        }

        /// <summary>
        /// A pair of partition number and zone number read from the installer sections.
        /// </summary>
        private struct PartitionZonePair
        {
            public int PartitionNumber;
            public int ZoneNumber;

            /// <summary>
            /// Each pair is a value type, so the list keeps its own copies of the numbers.
            /// </summary>
            public PartitionZonePair(int partitionNumber, int zoneNumber)
            {
                PartitionNumber = partitionNumber;
                ZoneNumber = zoneNumber;
            }
        }
        #endregion
    }
}
