/*
 * A WinForms user control that hosts a video SDK child window for one camera and turns mouse input
 * on it into pan, tilt and zoom commands. Init or RetrieveVideo builds a Command from the stored
 * server, port and credentials, has it create a child window inside this control's handle and
 * sizes that window to the client area; Init streams live video, while RetrieveVideo searches
 * recordings of the original camera id and sets _isRetrieveVideo. Mouse moves store the result of
 * MousePositionComputer.ComputePosition in _mp, which MouseDown maps to tilt and pan starts and
 * SetCursor maps to a cursor; MouseUp stops both axes, and the wheel starts a zoom whose stop is
 * queued on the thread pool. Several preset methods reuse the live Command when one exists and
 * otherwise open a short-lived Command in a using block. The shared Command is disposed when it is
 * replaced, when the parent form closes and in Dispose.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using SoftwareHouse.CrossFire.Client.VideoClientComponents;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
using CalmeLio.Common.HDVR;
using CalmeLio.Common.HDVR.Objects;
using VideoCameraType = SoftwareHouse.CrossFire.Common.VideoObjects.CameraTypes;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    /// <summary>
    /// Summary description for VideoControl.
    /// </summary>
    public class VideoControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// One wheel notch in Win32 delta units; MouseWheel only zooms when the delta reaches this
        /// magnitude in either direction.
        /// </summary>
        private const int WHEEL_DELTA = 120;
        /// <summary>
        /// Pixels taken off the client height when RetrieveVideo sizes the video window, leaving
        /// that strip of the control uncovered; with the designer height of 308 the window becomes
        /// 163 pixels tall.
        /// </summary>
        private const int OFFSET_VIEWPORT_HEIGHT = 145;
        /// <summary>
        /// Win32 SetWindowPos flag that shows the window; every SetWindowPos call here passes it
        /// with zero x and y, so the child window sits at the control's top-left corner.
        /// </summary>
        private const uint SWP_SHOWWINDOW = 0x0040;
        /// <summary>
        /// Child-window id passed to CreateWindow by both Init and RetrieveVideo.
        /// </summary>
        private const uint SUB_WINDOW_ID = 30583;

        /// <summary>
        /// The one connection the control owns for streaming, PTZ and playback; null until Init or
        /// RetrieveVideo and set back to null when the parent form closes. Most methods check it
        /// first and either do nothing or fall back to a temporary Command when it is null.
        /// </summary>
        private Command _videoCommand;
        /// <summary>
        /// Camera addressed by PTZ, preset and speed calls; set by Init or through the CameraId
        /// property.
        /// </summary>
        private uint _cameraID;
        /// <summary>
        /// Camera id used for recording searches in ValidateRetrieveVideo and RetrieveVideo;
        /// incoming Command messages carrying this id are also forwarded.
        /// </summary>
        private uint _origCameraID;
        private string _videoServerIP;
        private string _userName;
        private string _password;
        private int _port;
        /// <summary>
        /// Set true by a successful RetrieveVideo; while true, MouseMove and MouseDown return early
        /// so presses start no pan or tilt. Nothing in this class clears it except the property
        /// setter.
        /// </summary>
        private bool _isRetrieveVideo;
        /// <summary>
        /// Last value from MousePositionComputer.ComputePosition; MouseDown reads it to choose the
        /// PTZ command and SetCursor to choose the cursor. It starts as MP.Center, which maps to
        /// the default cursor and sends no movement.
        /// </summary>
        private MP _mp = MP.Center;
        /// <summary>
        /// Handle of the child video window returned by CreateWindow; zero means no window, and the
        /// resize and handle-destroy code skip it then.
        /// </summary>
        private nint _subwnd = IntPtr.Zero;
        /// <summary>
        /// Defaults to PTZ; when set to Fixed every mouse handler returns before reaching the SDK.
        /// </summary>
        private VideoCameraType _cameraType = VideoCameraType.PTZ;

        /// <summary>
        /// Raised from VideoCommand_MessageReceived for messages whose camera matches _cameraID or
        /// _origCameraID; handlers run synchronously inside the Command's MessageReceived callback.
        /// </summary>
        public event EventHandler<MessageReceivedEventArgs> RetrieveVideoMessageReceived;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Guards Dispose so the Command, the components and the base class are released at most
        /// once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// VideoControl constructor
        /// </summary>
        public VideoControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // All four handlers share the same guards before touching the SDK: a live Command, a
            // camera type other than Fixed, and IsPTZEnabled returning true.
            MouseMove += _innerVideoControl_MouseMove;
            MouseDown += _innerVideoControl_MouseDown;
            MouseUp += _innerVideoControl_MouseUp;
            MouseWheel += _innerVideoControl_MouseWheel;
        }

        /// <summary>
        /// CamType
        /// </summary>
        public VideoCameraType CamType
        {
            get => _cameraType;
            set => _cameraType = value;
        }

        /// <summary>
        /// VideoServerIP
        /// </summary>
        public string VideoServerIP
        {
            get => _videoServerIP;
            set => _videoServerIP = value;
        }

        /// <summary>
        /// UserName
        /// </summary>
        public string UserName
        {
            get => _userName;
            set => _userName = value;
        }

        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            get => _password;
            set => _password = value;
        }

        /// <summary>
        /// Port
        /// </summary>
        public int Port
        {
            get => _port;
            set => _port = value;
        }

        /// <summary>
        /// CameraId
        /// </summary>
        public uint CameraId
        {
            get => _cameraID;
            set => _cameraID = value;
        }

        /// <summary>
        /// Original CameraID
        /// </summary>
        public uint OriginalCameraID
        {
            get => _origCameraID;
            set => _origCameraID = value;
        }

        /// <summary>
        /// IsRetrieveVideo
        /// </summary>
        public bool IsRetrieveVideo
        {
            get => _isRetrieveVideo;
            set => _isRetrieveVideo = value;
        }

        private void VideoControl_Load(object sender, EventArgs e)
        {
            // The returned form is discarded, so this Load handler changes no state.
            FindForm();
        }

        /// <summary>
        /// 在对话框句柄销毁前释放hangle资源，主要目的是确定通道上的资源都释放了
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            try
            {
                // Detaches the child video window from this control (new parent zero) before the
                // handle goes away; skipped when no window was created or FormClosing already
                // released the Command.
                if (_subwnd != IntPtr.Zero && _videoCommand != null)
                {
                    _videoCommand.SetParent(_subwnd, IntPtr.Zero);
                }

                // Any exception, including one from the base call, is only traced, so this
                // override never throws.
                base.OnHandleDestroyed(e);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// OnMouseWheel
        /// </summary>
        private void _innerVideoControl_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // Returning before IsPTZEnabled avoids an SDK query when there is no connection at
                // all.
                if (_videoCommand == null)
                    return;

                // IsPTZEnabled asks the SDK each time, so every wheel event costs one extra SDK
                // call before any zoom.
                if (_cameraType == VideoCameraType.Fixed || !IsPTZEnabled())
                    return;

                Trace.WriteLine("Delta : " + e.Delta);
                // Stays 0 when the delta is smaller than one notch in either direction; then no
                // zoom starts, but a ZoomStop is still queued with no wait.
                int waitTime = 0;

                if (e.Delta >= WHEEL_DELTA)
                {
                    // The wait grows with wheel travel: one notch of 120 gives 120*1000/360 = 333
                    // ms, two notches (240) give 666 ms.
                    waitTime = e.Delta * 1000 / 360;
                    ZoomIn();
                }

                if (e.Delta <= -WHEEL_DELTA)
                {
                    // Dividing by a negative keeps the wait positive: a delta of -120 gives
                    // -120000 / -360 = 333 ms.
                    waitTime = e.Delta * 1000 / -360;
                    ZoomOut();
                }

                // The stop runs on a thread-pool thread after the sleep so the UI thread is not
                // blocked while the camera zooms; ZoomStop reads _videoCommand only then, and
                // finds null if the form has closed meanwhile.
                ThreadPool.QueueUserWorkItem(new WaitCallback(ZoomStopAfterWait), waitTime);
        }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread; the boxed int queued by MouseWheel is unboxed, slept on,
        /// and then the zoom-stop command is sent.
        /// </summary>
        private void ZoomStopAfterWait(Object waitTime)
        {
            try
            {
                Thread.Sleep((int)waitTime);
                ZoomStop();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// OnMouseUp
        /// </summary>
        private void _innerVideoControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (_videoCommand == null)
                    return;

                if (_cameraType == VideoCameraType.Fixed || !IsPTZEnabled())
                    return;

                // MouseUp stops tilt and then pan whichever of them MouseDown started; unlike
                // MouseDown it does not check _isRetrieveVideo.
                uint CameraID = _cameraID;

                _videoCommand.PTZTilt(CameraID, Constant.EVAPI_PTZ_STOP);
                _videoCommand.PTZPan(CameraID, Constant.EVAPI_PTZ_STOP);
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine("API error! " + ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// OnMouseDown
        /// </summary>
        private void _innerVideoControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (_videoCommand == null)
                    return;

                if (_cameraType == VideoCameraType.Fixed || !IsPTZEnabled())
                    return;

                // In playback mode the picture is recorded video, so a press starts no movement.
                if (_isRetrieveVideo)
                    return;

                // Refreshes the cursor from _mp before moving, in case it changed since the last
                // MouseMove.
                SetCursor(this);

                uint CameraID = _cameraID;

                // Each listed value starts tilt, pan or both; MP.Center and MP.unKnown match no
                // case and send nothing, and MouseUp later stops both axes.
                switch (_mp)
                {
                    // This case sends tilt up and then pan left, so the camera moves diagonally
                    // until MouseUp.
                    case MP.NorthWest:
                        _videoCommand.PTZTilt(CameraID, Constant.EVAPI_PTZ_TILT_UP);
                        _videoCommand.PTZPan(CameraID, Constant.EVAPI_PTZ_PAN_LEFT);

                        break;
                    case MP.North:
                        _videoCommand.PTZTilt(CameraID, Constant.EVAPI_PTZ_TILT_UP);

                        break;
                    case MP.NorthEast:
                        _videoCommand.PTZTilt(CameraID, Constant.EVAPI_PTZ_TILT_UP);
                        _videoCommand.PTZPan(CameraID, Constant.EVAPI_PTZ_PAN_RIGHT);

                        break;
                    case MP.West:
                        _videoCommand.PTZPan(CameraID, Constant.EVAPI_PTZ_PAN_LEFT);

                        break;
                    case MP.East:
                        _videoCommand.PTZPan(CameraID, Constant.EVAPI_PTZ_PAN_RIGHT);

                        break;
                    case MP.SouthWest:
                        _videoCommand.PTZTilt(CameraID, Constant.EVAPI_PTZ_TILT_DOWN);
                        _videoCommand.PTZPan(CameraID, Constant.EVAPI_PTZ_PAN_LEFT);

                        break;
                    case MP.South:
                        _videoCommand.PTZTilt(CameraID, Constant.EVAPI_PTZ_TILT_DOWN);

                        break;
                    case MP.SouthEast:
                        _videoCommand.PTZTilt(CameraID, Constant.EVAPI_PTZ_TILT_DOWN);
                        _videoCommand.PTZPan(CameraID, Constant.EVAPI_PTZ_PAN_RIGHT);

                        break;
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine("API error! " + ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// OnMouseMove
        /// </summary>
        private void _innerVideoControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (_videoCommand == null)
                    return;

                if (_cameraType == VideoCameraType.Fixed || !IsPTZEnabled())
                    return;

                if (_isRetrieveVideo)
                    return;

                // Takes focus on hover so the control receives later MouseWheel events.
                Focus();

                // Recomputed on every move from the pointer coordinates and the current control
                // size, so a resize changes the result for the same point.
                _mp = MousePositionComputer.ComputePosition(e.X, e.Y, Width, Height, 0.75);

                Trace.WriteLine(_mp + " " + e.X + " " + e.Y);

                // The cursor follows _mp, showing which command a press would start.
                SetCursor(this);
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine("API error! " + ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// SetCursor
        /// </summary>
        private void SetCursor(Control control)
        {
            // Maps each _mp value to a WinForms cursor; MP.unKnown shows a cross, and a value not
            // listed leaves the cursor unchanged.
            switch (_mp)
            {
                case MP.Center:
                    control.Cursor = Cursors.Default;
                    break;

                case MP.NorthWest:
                    control.Cursor = Cursors.PanNW;
                    break;

                case MP.North:
                    control.Cursor = Cursors.PanNorth;
                    break;

                case MP.NorthEast:
                    control.Cursor = Cursors.PanNE;
                    break;

                case MP.West:
                    control.Cursor = Cursors.PanWest;
                    break;

                case MP.unKnown:
                    control.Cursor = Cursors.Cross;
                    break;

                case MP.East:
                    control.Cursor = Cursors.PanEast;
                    break;

                case MP.SouthWest:
                    control.Cursor = Cursors.PanSW;
                    break;

                case MP.South:
                    control.Cursor = Cursors.PanSouth;
                    break;

                case MP.SouthEast:
                    control.Cursor = Cursors.PanSE;
                    break;
            }
        }

        /// <summary>
        /// OnMessageReceived
        /// </summary>
        protected void OnMessageReceived(MessageReceivedEventArgs e)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a NullReferenceException.
            EventHandler<MessageReceivedEventArgs> handler = RetrieveVideoMessageReceived;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// init sdk
        /// </summary>
        public bool Init(uint cameraID)
        {
            try
            {
                // Any earlier connection is disposed before the camera id is checked and a new one
                // is opened.
                if (_videoCommand != null)
                {
                    _videoCommand.Dispose();
                }

                // if not video, then it will not be initialized.
                if (cameraID == 0)
                    return false;

                // The port is narrowed to short; in the default unchecked context values above
                // 32767 wrap to negative.
                _videoCommand = new Command(_videoServerIP, (short)_port, _userName, _password);

                if (_videoCommand == null)
                    return false;

                _cameraID = cameraID;

                // Creates the SDK child window inside this control; reading Handle forces this
                // control's window to be created if it does not exist yet.
                _subwnd = _videoCommand.CreateWindow(Handle, SUB_WINDOW_ID);

                // Starts live streaming of the camera into the child window just created.
                _videoCommand.StreamCamera(_cameraID);

                // Sizes the child window to the whole client area; OnResize repeats this when the
                // control size changes.
                Command.SetWindowPos(_subwnd, IntPtr.Zero, 0, 0, ClientRectangle.Width, ClientRectangle.Height, SWP_SHOWWINDOW);

                // ParentForm is null while the control is not on a form; closing a form then does
                // not release the Command here, though Dispose or a later Init,
                // ValidateRetrieveVideo or RetrieveVideo still does.
                if (ParentForm != null)
                {
                    ParentForm.FormClosing += ParentForm_FormClosing;
                }

                return true;
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine("API error! " + ex.ToString());
                return false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Show live video
        /// </summary>
        public void ShowLiveVideo()
        {
            Show();
        }

        /// <summary>
        /// Returns the Command's socket value, or 0 when there is no Command or the call throws.
        /// </summary>
        public int GetSocket()
        {
            int socket = 0;
            try
            {
                if (_videoCommand != null)
                {
                    socket = _videoCommand.GetSocket();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

            return socket;
        }

        /// <summary>
        /// On Resize
        /// </summary>
        public void OnResize()
        {
            // Live layout: the child window fills the client rectangle; nothing is resized before
            // a window exists.
            if (_subwnd != IntPtr.Zero)
            {
                Command.SetWindowPos(_subwnd, IntPtr.Zero, 0, 0, ClientRectangle.Width, ClientRectangle.Height, SWP_SHOWWINDOW);
            }

            // Each call adds another FormClosing subscription; running the handler again does
            // nothing more, because it nulls _videoCommand after the first disposal.
            if (ParentForm != null)
            {
                ParentForm.FormClosing += ParentForm_FormClosing;
            }
        }

        /// <summary>
        /// On Resize
        /// </summary>
        public void OnResizeRecorded(int height)
        {
            // Playback layout: the window is shortened by the given height, so a client height of
            // 308 with height 145 leaves a 163-pixel window at the top.
            if (_subwnd != IntPtr.Zero)
            {
                Command.SetWindowPos(_subwnd, IntPtr.Zero, 0, 0, ClientRectangle.Width, ClientRectangle.Height - height, SWP_SHOWWINDOW);
            }

            if (ParentForm != null)
            {
                ParentForm.FormClosing += ParentForm_FormClosing;
            }
        }

        /// <summary>
        /// Releases the connection when the hosting form closes; nulling the field turns the
        /// null-checked PTZ and zoom methods into no-ops afterwards.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_videoCommand != null)
            {
                _videoCommand.Dispose();
                _videoCommand = null;
            }
        }

        /// <summary>
        /// Zoom In
        /// </summary>
        public void ZoomIn()
        {
            try
            {
                if (_videoCommand != null)
                {
                    _videoCommand.PTZZoom(_cameraID, Constant.EVAPI_PTZ_ZOOM_IN);
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Zoom Out
        /// </summary>
        public void ZoomOut()
        {
            try
            {
                if (_videoCommand != null)
                {
                    _videoCommand.PTZZoom(_cameraID, Constant.EVAPI_PTZ_ZOOM_OUT);
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Zoom Stop
        /// </summary>
        public void ZoomStop()
        {
            try
            {
                if (_videoCommand != null)
                {
                    _videoCommand.PTZZoom(_cameraID, Constant.EVAPI_PTZ_STOP);
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// IsPTZEnabled
        /// </summary>
        public bool IsPTZEnabled()
        {
            try
            {
                // A positive SDK result means PTZ is available; no Command, a zero result or any
                // exception yields false.
                if (_videoCommand != null && _videoCommand.IsPTZEnabled(_cameraID) > 0)
                {
                    return true;
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// IsDigitalPTZEnabled
        /// </summary>
        public int IsDigitalPTZEnabled()
        {
            // Returns the SDK's digital PTZ type code as it is, or 0 with no Command; SDK
            // exceptions are not caught here.
            if (_videoCommand != null)
            {
                return _videoCommand.GetDigitalPtzType(_cameraID);
            }

            return 0;
        }

        /// <summary>
        /// CreateDigitalPTZCamera
        /// </summary>
        public int CreateDigitalPTZCamera(int ptzType)
        {
            // Passes the type through to the SDK for _cameraID; returns 0 when there is no
            // Command.
            if (_videoCommand != null)
            {
                return _videoCommand.CreateDigitalPTZCamera(_cameraID, ptzType);
            }

            return 0;
        }

        /// <summary>
        /// PTZ Pan
        /// </summary>
        public void PTZPan(Direction direction)
        {
            // Only E and W send a command; any other Direction is ignored. Callers need a live
            // Command, and SDK exceptions reach them because nothing is caught here.
            switch (direction)
            {
                case Direction.E:
                    _videoCommand.PTZPan(_cameraID, Constant.EVAPI_PTZ_PAN_RIGHT);
                    break;

                case Direction.W:
                    _videoCommand.PTZPan(_cameraID, Constant.EVAPI_PTZ_PAN_LEFT);
                    break;
            }
        }

        /// <summary>
        /// PTZ Tilt
        /// </summary>
        public void PTZTilt(Direction direction)
        {
            // Only N and S send a command; the same precondition as PTZPan applies.
            switch (direction)
            {
                case Direction.N:
                    _videoCommand.PTZTilt(_cameraID, Constant.EVAPI_PTZ_TILT_UP);
                    break;

                case Direction.S:
                    _videoCommand.PTZTilt(_cameraID, Constant.EVAPI_PTZ_TILT_DOWN);
                    break;
            }
        }

        /// <summary>
        /// PTZ Pan Stop
        /// </summary>
        public void PTZPanStop()
        {
            try
            {
                // Here failures, including a missing Command, are caught and traced.
                _videoCommand.PTZPan(_cameraID, Constant.EVAPI_PTZ_STOP);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// PTZ Tilt Stop
        /// </summary>
        public void PTZTiltStop()
        {
            try
            {
                _videoCommand.PTZTilt(_cameraID, Constant.EVAPI_PTZ_STOP);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// PTZ Num Presets
        /// </summary>
        public int NumPTZPresets()
        {
            var numPresets = 0;

            try
            {
                // Uses the live connection when present, otherwise a temporary Command with the
                // stored settings that is disposed at the end of the using block; the uint count
                // is cast to int.
                if (_videoCommand != null)
                {
                    numPresets = (int)_videoCommand.NumPTZPresets(_cameraID);
                }
                else
                {
                    using (var command = new Command(_videoServerIP, (short)_port, _userName, _password))
                    {
                        numPresets = (int)command.NumPTZPresets(_cameraID);
                    }
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

            return numPresets;
        }

        /// <summary>
        /// Get all cameras ID and cameras Name
        /// </summary>
        public System.Collections.Generic.Dictionary<int, string> GetCameraIDNames()
        {
            System.Collections.Generic.Dictionary<int, string> cameraIDNames = new System.Collections.Generic.Dictionary<int, string>();

            try
            {
                using (Command command = new Command(_videoServerIP, (short)_port, _userName, _password))
                {
                    // Cameras are first addressed by index 0..count-1 to get each id, then by id
                    // to get its name.
                    uint cameraCount = command.NumCameras();

                    for (uint i = 0; i < cameraCount; i++)
                    {
                        uint camID = command.GetCameraId(i);
                        string camName = command.GetCameraName(camID);
                        // Dictionary.Add throws on a repeated id; the catch below then returns the
                        // entries gathered so far.
                        cameraIDNames.Add((int)camID, camName);
                    }
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

            return cameraIDNames;
        }

        /// <summary>
        /// Get Camera Name
        /// </summary>
        public string GetCameraName(int cameraID)
        {
            // Returns empty when the lookup fails; always opens a temporary Command, even when a
            // live one exists.
            string cameraName = string.Empty;

            try
            {
                using (Command command = new Command(_videoServerIP, (short)_port, _userName, _password))
                {
                    cameraName = command.GetCameraName((uint)cameraID);
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

            return cameraName;
        }

        /// <summary>
        /// PTZ GetPresetID According to Index
        /// </summary>
        public int GetPTZPresetId(int index)
        {
            int presetId = 0;

            try
            {
                // Always opens a new Command; any failure leaves the result 0.
                using (Command command = new Command(_videoServerIP, (short)_port, _userName, _password))
                {
                    presetId = command.GetPTZPresetId(_cameraID, (uint)index);
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            return presetId;
        }

        /// <summary>
        /// Builds one entry per index from 0 to count-1; a zero or negative count gives an empty
        /// list, and a failed lookup for one index is stored as 0 so positions still line up with
        /// preset indexes.
        /// </summary>
        public System.Collections.Generic.List<int> GetPTZPresetIds(int count)
        {
            System.Collections.Generic.List<int> presetIds = new System.Collections.Generic.List<int>();

            try
            {
                if (_videoCommand != null)
                {
                    for (int i = 0; i < count; i++)
                    {
                        int presetId = 0;
                        // The per-index catch keeps one bad index from ending the loop; it only
                        // handles evAPIException, so other errors reach the outer catch and return
                        // a shorter list.
                        try
                        {
                            presetId = _videoCommand.GetPTZPresetId(_cameraID, (uint)i);
                        }
                        catch (evAPIException ex)
                        {
                            Trace.WriteLine(ex.ToString());
                        }

                        presetIds.Add(presetId);
                    }
                }
                else
                {
                    using (Command command = new Command(_videoServerIP, (short)_port, _userName, _password))
                    {
                        for (int i = 0; i < count; i++)
                        {
                            int presetId = 0;
                            try
                            {
                                presetId = command.GetPTZPresetId(_cameraID, (uint)i);
                            }
                            catch (evAPIException ex)
                            {
                                Trace.WriteLine(ex.ToString());
                            }

                            presetIds.Add(presetId);
                        }
                    }
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            return presetIds;
        }

        /// <summary>
        /// PTZ GetPresetName
        /// </summary>
        public string GetPTZPresetName(int presetID)
        {
            string presetName = string.Empty;

            try
            {
                if (_videoCommand != null)
                {
                    presetName = _videoCommand.GetPTZPresetName(_cameraID, (uint)presetID);
                }
                else
                {
                    using (Command command = new Command(_videoServerIP, (short)_port, _userName, _password))
                    {
                        presetName = command.GetPTZPresetName(_cameraID, (uint)presetID);
                    }
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            return presetName;
        }
        
        /// <summary>
        /// Finds the timeout configured for this camera's server: first the camera record whose
        /// Number equals _cameraID, then the server config with that record's ServerID, returning
        /// its Timeout or 0 when either lookup finds nothing.
        /// </summary>
        private int GetPresetRetryTime()
        {
            int retryTime = 0;
            IDataServiceCollection collectionCam = null;

            // Only the first matching camera record is used.
            if (ClientServerConnection.Instance.FindCollection(typeof(HDVRVideoCamera), "Number = ?", _cameraID) is IDataServiceCollection collection && ((System.Collections.Generic.ICollection<DataServiceObject>)collection).Count > 0) 
            {
                collectionCam = ClientServerConnection.Instance.FindCollection(typeof(HDVRServerConfig), "ServerID = ?", ((HDVRVideoCamera)((System.Collections.Generic.IList<DataServiceObject>)collection)[0]).ServerID) as IDataServiceCollection;
            } 
            
            // collectionCam stays null when no camera matched, so this check also covers an empty
            // first lookup.
            if (collectionCam != null && collectionCam.Count > 0)
            {
                // Only the first matching config is used.
                retryTime = ((HDVRServerConfig)((System.Collections.Generic.IList<DataServiceObject>)collectionCam)[0]).Timeout;
            }

            return retryTime;
        }

        /// <summary>
        /// PTZ CreatePreset
        /// </summary>
        public void PTZCreatePreset(string presetName)
        {
            try
            {
                if (_videoCommand != null)
                {
                    // The server's configured timeout is applied before creating the preset;
                    // PTZDeletePreset does the same, while PTZSetPreset keeps the Command's
                    // current setting.
                    _videoCommand.SelectTotalTimeoutSeconds = GetPresetRetryTime();
                    _videoCommand.PTZCreatePreset(_cameraID, presetName);
                }
                else
                {
                    using (Command command = new Command(_videoServerIP, (short)_port, _userName, _password))
                    {
                        command.SelectTotalTimeoutSeconds = GetPresetRetryTime();
                        command.PTZCreatePreset(_cameraID, presetName);
                    }
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// PTZ Set Preset
        /// </summary>
        public void PTZSetPreset(int presetID)
        {
            try
            {
                if (_videoCommand != null)
                {
                    _videoCommand.PTZSetPreset(_cameraID, presetID);
                }
                else
                {
                    using (Command command = new Command(_videoServerIP, (short)_port, _userName, _password))
                    {
                        command.PTZSetPreset(_cameraID, presetID);
                    }
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// PTZ Delete Preset
        /// </summary>
        public void PTZDeletePreset(int presetID)
        {
            try
            {
                if (_videoCommand != null)
                {
                    _videoCommand.SelectTotalTimeoutSeconds = GetPresetRetryTime();
                    _videoCommand.PTZDeletePreset(_cameraID, presetID);
                }
                else
                {
                    using (Command command = new Command(_videoServerIP, (short)_port, _userName, _password))
                    {
                        command.SelectTotalTimeoutSeconds = GetPresetRetryTime();
                        command.PTZDeletePreset(_cameraID, presetID);
                    }
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// PTZ Goto Preset
        /// </summary>
        public void PTZGotoPreset(int presetID)
        {
            try
            {
                // Negative ids return early; unlike the other preset methods this one needs a live
                // Command and opens no temporary one.
                if (presetID < 0)
                    return;

                if (_videoCommand == null)
                    return;

                // Convert.ToUInt32 is checked and would throw OverflowException for a negative
                // value, which the guard above excludes.
                _videoCommand.PTZGotoPreset(_cameraID, Convert.ToUInt32(presetID));
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Set PTZ Speed
        /// </summary>
        public void SetPTZSpeed(int speed)
        {
            try
            {
                // A zero camera id counts as no camera, as in Init, which refuses id 0; the same
                // speed is sent for pan and tilt.
                if (_cameraID > 0 && _videoCommand != null)
                {
                    _videoCommand.PTZSetPanSpeed(_cameraID, speed);
                    _videoCommand.PTZSetTiltSpeed(_cameraID, speed);
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Set Zoom Speed
        /// </summary>
        public void SetZoomSpeed(int speed)
        {
            try
            {
                if (_cameraID > 0 && _videoCommand != null)
                {
                    _videoCommand.PTZSetZoomSpeed(_cameraID, speed);
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the current connection and asks whether recordings exist for _origCameraID in
        /// the given range, which the SDK may adjust through the ref parameters. Unlike
        /// RetrieveVideo it creates no window and converts no times, so callers pass UTC.
        /// </summary>
        public bool ValidateRetrieveVideo(ref DateTime utcStartDateTime, ref DateTime utcEndDateTime)
        {
            try
            {
                if (_videoCommand != null)
                {
                    _videoCommand.Dispose();
                }

                // The new Command stays in the field even when the search finds nothing, so later
                // calls on this control go through it.
                _videoCommand = new Command(_videoServerIP, (short)_port, _userName, _password);

                if (_videoCommand.SearchCamera(_origCameraID, ref utcStartDateTime, ref utcEndDateTime) > 0)
                {
                    return true;
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// RetrieveVideo
        /// </summary>
        public bool RetrieveVideo(ref DateTime startDateTime, ref DateTime endDateTime)
        {
            try
            {
                if (_videoCommand != null)
                {
                    _videoCommand.Dispose();
                }

                _videoCommand = new Command(_videoServerIP, (short)_port, _userName, _password);

                // Subscribed before the search so messages from this connection reach
                // VideoCommand_MessageReceived and from there RetrieveVideoMessageReceived.
                _videoCommand.MessageReceived += VideoCommand_MessageReceived;
                // A new child window is created for playback with the same id used by Init.
                _subwnd = _videoCommand.CreateWindow(Handle, SUB_WINDOW_ID);

                // The caller passes local times; they are converted to UTC for the search, and the
                // possibly adjusted results are converted back below.
                DateTime utcStartDateTime = startDateTime.ToUniversalTime();
                DateTime utcEndDateTime = endDateTime.ToUniversalTime();

                if (_videoCommand.SearchCamera(_origCameraID, ref utcStartDateTime, ref utcEndDateTime) > 0)
                {
                    // Leaves OFFSET_VIEWPORT_HEIGHT pixels at the bottom free; with a 394x308
                    // control the window is 394x163.
                    Command.SetWindowPos(_subwnd, IntPtr.Zero, 0, 0, ClientRectangle.Width,
                        ClientRectangle.Height - OFFSET_VIEWPORT_HEIGHT, SWP_SHOWWINDOW);

                    // The ref arguments carry the range back to the caller in local time, as
                    // adjusted by the search.
                    startDateTime = utcStartDateTime.ToLocalTime();
                    endDateTime = utcEndDateTime.ToLocalTime();

                    // Puts the mouse handlers into playback mode so presses no longer move the
                    // camera.
                    _isRetrieveVideo = true;
                    return true;
                }
            }
            catch (evAPIException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// On Retrieve Video MessageReceived
        /// </summary>
        private void VideoCommand_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            // The cast of e.Param to TagParamType is used only for trace output.
            var tagParamType = (TagParamType)e.Param;

            if (e.Payload != null)
            {
                Trace.WriteLine("Message Received time: " + e.Payload.UtcDateTime.ToLocalTime());

                Trace.WriteLine("tagParamType: " + tagParamType);
                Trace.WriteLine("cameraID: " + e.Payload.camera);

                // Messages are forwarded when they match either the current or the original camera
                // id; messages without a payload or for another camera are dropped.
                if (e.Payload.camera == _cameraID)
                {
                    Trace.WriteLine(tagParamType + " " + e.Value + " " + e.Payload + " " + e.Length);
                    OnMessageReceived(e);
                }
                else if (e.Payload.camera == _origCameraID)
                {
                    Trace.WriteLine(tagParamType + " " + e.Value + " " + e.Payload + " " + e.Length);
                    OnMessageReceived(e);
                }
            }
        }

        /// <summary>
        /// Set Play Speed
        /// </summary>
        public bool SetPlaySpeed(int speed)
        {
            // A non-negative SDK result counts as success; with no Command the method reports
            // success without doing anything.
            if (_videoCommand != null)
            {
                return _videoCommand.SetPlaySpeed(speed) >= 0;
            }

            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_disposed)
                {
                    // The Command is disposed whether or not disposing is true, so the finalizer
                    // path releases it as well.
                    if (_videoCommand != null)
                    {
                        _videoCommand.Dispose();
                    }

                    if (disposing && components != null)
                    {
                        components.Dispose();
                    }

                    // base.Dispose runs inside the guard, so the base class is disposed only on
                    // the first call.
                    base.Dispose(disposing);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Destroy failed! " + ex.ToString());
            }
            finally
            {
                // Set in finally, so a first attempt that throws is not retried by a later Dispose
                // call.
                _disposed = true;
            }
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // VideoControl
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlText;
            Name = "VideoControl";
            Size = new Size(394, 308);
            Load += VideoControl_Load;
            ResumeLayout(false);
        }
    }
}
