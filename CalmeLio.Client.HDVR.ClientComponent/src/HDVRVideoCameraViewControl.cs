/*
 * Shows live and recorded video for an HDVR camera inside the shared camera view, with PTZ,
 * presets, playback and video export. Connect copies the camera's server settings into
 * videoControl1, and OnLive and DisplayCamera start live video, set up digital PTZ and register a
 * video-loss callback that calls Disconnect or Connect. Playback starts in OnRetrieveVideo, which
 * stores the returned time range and follows play-time notifications to move the trackbar;
 * dragging the trackbar re-retrieves from the new offset. Export runs on a worker thread and sends
 * progress back through Invoke, and a 10-second timer rebuilds videoControl1 when its socket reads
 * -1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.VideoClientComponents;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
using CalmeLio.Common.HDVR;
using CalmeLio.Common.HDVR.Objects;
using HDVRCamera = CalmeLio.Common.HDVR.Objects.HDVRVideoCamera;
using VideoCameraType = SoftwareHouse.CrossFire.Common.VideoObjects.CameraTypes;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    public partial class HDVRVideoCameraViewControl : VideoCameraViewControl, IClientComponentControlBuilder
    {
        #region private variable

        /// <summary>
        /// Set from DataObject in both Connect and OnLoad; DisplayCamera and SetCameraSpeed read it
        /// afterwards.
        /// </summary>
        private HDVRCamera _camera;
        /// <summary>
        /// Start and end of the range that RetrieveVideo actually returned, which it can adjust
        /// through its ref arguments; the trackbar's zero is _startTime.
        /// </summary>
        private DateTime _startTime;
        private DateTime _endTime;
        /// <summary>
        /// Local time of the last play-time notification, or of the last seek.
        /// </summary>
        private DateTime _currentDateTime;
        /// <summary>
        /// End time the user asked for, kept apart from _endTime and reused as the end of every
        /// later retrieval from the trackbar or OnPlay.
        /// </summary>
        private DateTime _selectedEndTime;
        /// <summary>
        /// Last trackbar position set by playback or a seek; OnPause puts the trackbar back to it.
        /// </summary>
        private double _currentVideoTrackValue;
        /// <summary>
        /// Length of the retrieved range in whole seconds, used as the trackbar maximum.
        /// </summary>
        private int totalTime;
        /// <summary>
        /// Frames exported so far; reset by ExportSearch and advanced by command_MessageReceived as
        /// frame messages arrive.
        /// </summary>
        private int progressCount;
        /// <summary>
        /// Record permission worked out in Connect and applied to the record button in OnLive.
        /// </summary>
        private bool _canDoRecord;
        /// <summary>
        /// Playback multiplier; SetPlaySpeed gets 100 times this value, so 1.5 becomes 150 and 0.5
        /// becomes 50.
        /// </summary>
        private double _rate = 1.0d;
        private Timer _timerReInitVideoControl;
        /// <summary>
        /// Position and size of the old video control, kept so the replacement built in timer_Tick
        /// takes the same place.
        /// </summary>
        private Point videoControlLocation;
        private Size videoControlSize;
        /// <summary>
        /// Bitmask from IsDigitalPTZEnabled; DisplayCamera picks one digital PTZ mode from it.
        /// </summary>
        public int dptz; 

		/// <summary>
		/// Read once from a system variable. While true, OnLive does nothing; OnLoad clears it and
		/// calls OnLive itself, so live display waits until the control has loaded.
		/// </summary>
		private bool _isAsyncCall = SystemVariables.GetSystemVariableBool("Monitoring", "ConnectCameraAsynchronously");
        #endregion

        #region constructor

        public HDVRVideoCameraViewControl()
        {
            InitializeComponent();
            // Hidden until an export starts; ExportVideo shows it and the export handlers hide it
            // again.
            statusStripExport.Visible = false;
        }

        #endregion

        protected override void Connect()
        {
            try
            {
                // The cast yields null for any other object type, and the ServerID read on the
                // next line then throws; the outer catch logs it.
                _camera = DataObject as HDVRCamera;
                // When no HDVRVideoServer matches the camera's ServerID, nothing is configured and
                // base.Connect is not called.
                var server = ClientServerConnection.Instance.FindObject(typeof(HDVRVideoServer), _camera.ServerID) as HDVRVideoServer;
                if (server != null)
                {
                    string serverIP = server.IPAddress;
                    string userName = server.UserID;
                    string password = server.DecodedPassword;
                    int port = server.RemotePort;

                    try
                    {
                        videoControl1.VideoServerIP = serverIP;
                        videoControl1.UserName = userName;
                        videoControl1.Password = password;
                        videoControl1.Port = port;
                        // OriginalCameraID keeps the plain camera number because DisplayCamera can
                        // later replace CameraId with a digital PTZ camera id.
                        videoControl1.CameraId = Convert.ToUInt32(_camera.Number);
                        videoControl1.OriginalCameraID = videoControl1.CameraId;
                        // Checks whether the current operator may run RecordVideoExecutor on this
                        // camera object.
                        _canDoRecord = ClientComponentsManager.TheCurrentOperator.CanDo(typeof(HDVRVideoCameraClientComponent).ToString(), typeof(RecordVideoExecutor).FullName, _camera.ObjectKey);
                        // Called only after videoControl1 holds the server address, credentials
                        // and camera id.
                        base.Connect();
                    }
                    catch (System.Exception)
                    {
                        // Any failure while configuring ends in Disconnect, which also hides the
                        // video control.
                        Disconnect();
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        public override void OnLive()
        {
            try
            {
				// Skipped while the async flag is set; OnLoad clears the flag and calls this
				// method again.
				if (!_isAsyncCall)
				{
					// Snapshot and show-text stay off, and the email-snapshot button is turned
					// into the export-video button that OnEmailSnapShot serves.
					toolStripButtonSnapshot.Enabled = false;
					toolStripButtonShowText.Enabled = false;
					toolStripButtonRecordVideo.Enabled = _canDoRecord;
					toolStripButtonEmailSnapShot.Enabled = true;
					toolStripButtonEmailSnapShot.Image = Properties.Resources.ExportVideo;
					toolStripButtonEmailSnapShot.ToolTipText = "Export Video";

					DisplayCamera();
				}
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        protected override void OnRecorded()
        {
            // Makes the hosting form resizable without a maximize box and watches its size
            // changes.
            Form form = Parent as Form;
            if (form != null)
            {
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.MaximizeBox = false;
                ParentForm.SizeChanged += new System.EventHandler(ParentForm_SizeChanged);
            }
        }

        private void ParentForm_SizeChanged(object sender, System.EventArgs e)
        {
            // Either way, a form that has a minimize box gets its maximize box back on the next
            // size change.
            if (!toolStripButtonRetrieveVideo.Checked)
            {
                Form form = Parent as Form;
                if (form != null && form.MinimizeBox)
                {
                    form.MaximizeBox = true;
                }
            }
            else
            {
                Form form = Parent as Form;
                if (form != null && form.MinimizeBox)
                {
                    form.MaximizeBox = true;
                }
            }
        }	

		public override void OnResize()
		{
			try
			{
				if (videoControl1 != null)
				{
					// Live mode resizes normally; retrieve mode passes the height of recordedPanel
					// to the recorded resize.
					if (!toolStripButtonRetrieveVideo.Checked)
					{
						videoControl1.OnResize();
					}
					else
					{
						videoControl1.OnResizeRecorded(recordedPanel.Height);
					}

				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		public override void OnControlActivatedChanged(bool activated)
		{}

        protected override void OnSnapshot() { }

        /// <summary>
        /// Export flow: stops playback, asks for a time range, checks that recorded video exists
        /// there, builds a Command from the server settings and exports, then returns to live view.
        /// The result is always an empty string.
        /// </summary>
        protected override string OnEmailSnapShot()
        {
            try
            {
                System.Windows.Forms.Cursor.Current  = Cursors.WaitCursor;
                OnStop();
                VideoRecordedForm vrf = new VideoRecordedForm();                
                if (vrf.ShowDialog(Parent as Form) == DialogResult.OK)
                {                   
                    // These UTC copies are used only for the validation call, which can change
                    // them through its ref arguments; ExportVideo receives the dialog's own
                    // values.
                    DateTime startDateTime = vrf.StartDateTime.ToUniversalTime();
                    DateTime endDateTime = vrf.EndDateTime.ToUniversalTime();

                    // When no recorded video is found, the user is told and live view resumes
                    // without exporting.
                    if (!(videoControl1.ValidateRetrieveVideo(ref startDateTime, ref endDateTime)))
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.NoRetrieveVideo,
                                                      Properties.Resources.MessageCaption,
                                                      System.Windows.Forms.MessageBoxButtons.OK,
                                                      System.Windows.Forms.MessageBoxIcon.Information);
                        this.OnLive();
                        return "";
                    }
                    System.Windows.Forms.Application.DoEvents();
                    string password = videoServer.DecodedPassword;

                    // The command carries the server address, port, user and decoded password for
                    // the export session.
                    CalmeLio.Common.HDVR.Command cmd = new CalmeLio.Common.HDVR.Command(this.videoServer.IPAddress,
                                                                                                 (short)this.videoServer.RemotePort,
                                                                                                 this.videoServer.UserID,
                                                                                                 password);
                    this.ExportVideo(cmd, vrf.StartDateTime, vrf.EndDateTime);
                    this.OnLive();
                }                
            }
            finally 
            {
                // In a finally block, so the wait cursor is cleared even when the dialog or export
                // throws.
                System.Windows.Forms.Cursor.Current = Cursors.Default; 
            }
            return "";
        }

        protected override void Disconnect()
        {
            try
            {
                // base.Disconnect runs first; if it throws, videoControl1 stays visible and the
                // error is only logged.
                base.Disconnect();
                videoControl1.Visible = false;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        protected override void toolStripButtonRetrieveVideo_CheckedChanged(object sender, System.EventArgs e)
        {
            videoControl1.Dock = DockStyle.Fill;
            // The video control is set to fill before the base class handles the toggle.
            base.toolStripButtonRetrieveVideo_CheckedChanged(sender, e);

            if (toolStripButtonRetrieveVideo.Checked)
            {
                // Entering retrieve mode turns off refresh, the trackbar, export and all playback
                // buttons; OnRetrieveVideo turns the trackbar, stop and pause on again once
                // retrieval succeeds.
                toolStripButtonRefresh.Enabled = false;
                recordedVideoTrack.Enabled = false;
                toolStripButtonEmailSnapShot.Enabled = false;
                
                playBtn.Enabled = false;
                stopBtn.Enabled = false;
                pauseBtn.Enabled = false;
            }
            else
            {
                // Leaving retrieve mode clears the control's retrieve flag, re-enables refresh and
                // export, resets playback through OnStop and gives the form its maximize box back.
                videoControl1.IsRetrieveVideo = false;
                toolStripButtonRefresh.Enabled = true;
                toolStripButtonEmailSnapShot.Enabled = true;
                OnStop();

                Form form = Parent as Form;
                if (form != null)
                {
                    form.MaximizeBox = true;
                }
            }

            rateDropDown.Enabled = true;

            // The format has no placeholders, so string.Format returns it unchanged and the extra
            // argument is ignored; both labels read 00:00:00.
            recordedVideoTotalTime.Text = string.Format("00:00:00", "");
            recordedVideoCurrentTime.Text = string.Format("00:00:00", "");
        }

        protected override void OnRetrieveVideo(DateTime startDateTime, DateTime endDateTime)
        {
            try
            {
                // Compared with local DateTime.Now, so the requested times are local; a range
                // reaching into the future is refused.
                if ((startDateTime > DateTime.Now) || (endDateTime > DateTime.Now))
                {
                    MessageBox.Show(Properties.Resources.SelectedTimeLaterCurrentTime, Properties.Resources.MessageCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Removing the handler before adding it again on success keeps at most one
                // subscription, however many retrievals run.
                videoControl1.RetrieveVideoMessageReceived -= videoControl1_RetrieveVideoMessageReceived;
                videoControl1.Dock = DockStyle.Fill;
                recordedVideoTrack.Value = 0;
                _currentVideoTrackValue = 0;
                // Saved before the call, because RetrieveVideo may rewrite endDateTime through its
                // ref argument.
                _selectedEndTime = endDateTime;

                // Only a successful retrieval subscribes to play-time messages and enables the
                // trackbar, stop and pause; a failure shows a message and leaves earlier state
                // untouched.
                if (videoControl1.RetrieveVideo(ref startDateTime, ref endDateTime))
                {
                    videoControl1.RetrieveVideoMessageReceived += videoControl1_RetrieveVideoMessageReceived;
                    recordedVideoTrack.Enabled = true;
                    videoControl1.ShowLiveVideo();

                    stopBtn.Enabled = true;
                    pauseBtn.Enabled = true; 
                }
                else
                {
                    MessageBox.Show(Properties.Resources.NoRetrieveVideo, Properties.Resources.MessageCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Stored after the call, so they hold the range as adjusted by RetrieveVideo.
                _startTime = startDateTime;
                _endTime = endDateTime;
                _currentDateTime = _startTime;
                recordedVideoTotalTime.Text = (endDateTime - startDateTime).ToString();

                // For 10:00:00 to 10:30:00 this gives 1800, so the trackbar runs 0 to 1800 at one
                // step per second.
                totalTime = (int)(endDateTime - startDateTime).TotalSeconds;
                recordedVideoTrack.Maximum = totalTime;
                recordedVideoTrack.Minimum = 0;
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception.ToString());
            }
        }

        void videoControl1_RetrieveVideoMessageReceived(object sender, CalmeLio.Common.HDVR.MessageReceivedEventArgs e)
        {
            try
            {
                // Only play-time notifications move the trackbar; other message types are ignored.
                if (e.Param == (int)TagParamType.NOTIFY_PLAY_TIME)
                {
                    // The payload is UTC and is turned into local time to match _startTime.
                    _currentDateTime = e.Payload.UtcDateTime.ToLocalTime();

                    // With _startTime 10:00:00 and a play time of 10:05:30 the offset is 330
                    // seconds. Offsets past the maximum are clamped to it; a negative offset makes
                    // the trackbar setter throw, and the catch logs it.
                    int offset = (int)(_currentDateTime - _startTime).TotalSeconds;
                    // The hh format shows the hour on a 12-hour clock.
                    recordedVideoCurrentTime.Text = _currentDateTime.ToString("hh:mm:ss");
                    if (offset <= recordedVideoTrack.Maximum)
                    {
                        recordedVideoTrack.Value = offset;
                    }
                    else
                    {
                        recordedVideoTrack.Value = recordedVideoTrack.Maximum;
                    }
                    // Remembered so OnPause can put the trackbar back here.
                    _currentVideoTrackValue = recordedVideoTrack.Value;
                }
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception.ToString());
            }
        }

        void recordedVideoTrack_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Stops play-time updates while the user drags, so incoming notifications do not move
            // the thumb under the mouse.
            videoControl1.RetrieveVideoMessageReceived -= videoControl1_RetrieveVideoMessageReceived;
        }

        void recordedVideoTrack_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                DateTime startTime = DateTime.Now;
                // Seek target is _startTime plus the trackbar value in seconds; a value of 600
                // with a 10:00:00 start gives 10:10:00.
                startTime = _startTime.AddSeconds(recordedVideoTrack.Value);
                // Remaining seconds from the seek point to the end of the range; the trackbar
                // maximum is left as it was.
                totalTime = (int)(_endTime - startTime).TotalSeconds;

                // Every seek retrieves up to the end the user first asked for, not up to the
                // adjusted _endTime.
                DateTime endTime = _selectedEndTime;

                if (videoControl1.RetrieveVideo(ref startTime, ref endTime))
                {
                    videoControl1.ShowLiveVideo();
                    // The total label still shows the full range, not the time left after the
                    // seek.
                    recordedVideoTotalTime.Text = (_endTime - _startTime).ToString();
                    pauseBtn.Enabled = true;
                }
                else
                {
                    MessageBox.Show(Properties.Resources.NoRetrieveVideo, Properties.Resources.MessageCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // On failure the method returns before this point, so play-time updates stay off
                // until another retrieval succeeds.
                _currentVideoTrackValue = recordedVideoTrack.Value;
                _currentDateTime = startTime;
                videoControl1.RetrieveVideoMessageReceived += videoControl1_RetrieveVideoMessageReceived;
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception.ToString());
            }
        }

        /// <summary>
        /// The rate is always stored, but it is applied at once only while pauseBtn is enabled,
        /// which this class uses as the playing flag; otherwise OnPlay applies it later.
        /// </summary>
        protected override void OnRateChanged(double rate)
        {
            _rate = rate;
            double speed = 100 * _rate;
            if (pauseBtn.Enabled)
            {
                videoControl1.SetPlaySpeed((int)speed);
            }
        }

        protected override void OnPlay()
        {
            try
            {
                // A trackbar at zero, after OnStop or a fresh retrieval, means playback starts
                // over with a new retrieval from _startTime to _selectedEndTime; _startTime is
                // passed by ref and may be updated.
                if (recordedVideoTrack.Value == 0)
                {
                    DateTime endTime = _selectedEndTime;
                    if (videoControl1.RetrieveVideo(ref _startTime, ref endTime))
                    {
                        videoControl1.ShowLiveVideo();
                    }

                    totalTime = (int)(_endTime - _startTime).TotalSeconds;
                    recordedVideoTotalTime.Text = (_endTime - _startTime).ToString();
                }

                // Otherwise playback resumes where it stopped; speed 0 is how OnStop and OnPause
                // halt it.
                double speed = 100 * _rate;
                videoControl1.SetPlaySpeed((int)speed);
                recordedVideoTrack.Enabled = true;
                pauseBtn.Enabled = true;
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception.ToString());
            }
        }


        protected override void OnStop()
        {
            try
            {
                // Putting the trackbar back to zero makes the next OnPlay retrieve again from the
                // start.
                recordedVideoTrack.Value = 0;
                _currentVideoTrackValue = 0;
                // Speed 0 halts playback without ending the retrieval.
                videoControl1.SetPlaySpeed(0);
                recordedVideoTotalTime.Text = string.Format("00:00:00", "");
                recordedVideoCurrentTime.Text = string.Format("00:00:00", "");
                pauseBtn.Enabled = false;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        protected override void OnPause()
        {
            try
            {
                // The trackbar returns to the last position recorded by playback or seeking.
                recordedVideoTrack.Value = (int)_currentVideoTrackValue;
                videoControl1.SetPlaySpeed(0);
                pauseBtn.Enabled = false;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

		#region IPTZ methods
		/// <summary>
		/// Each start method begins continuous motion in one compass direction (W left, E right, N
		/// up, S down) until the matching stop method runs; errors are shown in a message box.
		/// </summary>
		protected override void StartPanLeft()
		{
			try
			{
				if (videoControl1 != null)
				{
					videoControl1.PTZPan(Direction.W);
				}				
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		protected override void StartPanRight()
		{
			try
			{
				if (videoControl1 != null)
				{
					videoControl1.PTZPan(Direction.E);
				}				
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Unlike the start methods there is no try/catch here, so exceptions reach the caller.
		/// </summary>
		protected override void StopPan()
		{
			if (videoControl1 != null)
			{
				videoControl1.PTZPanStop();
			}
		}

		protected override void StartTiltUp()
		{
			try
			{
				if (videoControl1 != null)
				{
					videoControl1.PTZTilt(Direction.N);
				}				
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		protected override void StartTiltDown()
		{
			try
			{
				if (videoControl1 != null)
				{
					videoControl1.PTZTilt(Direction.S);
				}				
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}		

		/// <summary>
		/// As with StopPan, exceptions are not caught here.
		/// </summary>
		protected override void StopTilt()
		{
			if (videoControl1 != null)
			{
				videoControl1.PTZTiltStop();
			}
		}

		/// <summary>
		/// Zooming goes on until StopZoom; StopZoom, unlike the pan and tilt stops, catches and
		/// shows errors.
		/// </summary>
		protected override void StartZoomIn()
		{
			try
			{
				if (videoControl1 != null)
				{
					videoControl1.ZoomIn();
				}				
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		protected override void StartZoomOut()
		{
			try
			{
				if (videoControl1 != null)
				{
					videoControl1.ZoomOut();
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		protected override void StopZoom()
		{
			try
			{
				if (videoControl1 != null)
				{
					videoControl1.ZoomStop();
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Returns an empty list when the camera reports no presets. Each entry's text is the id
		/// padded to eight characters followed by the preset name, so id 3 named Gate shows as "3
		/// Gate".
		/// </summary>
		protected override IList<SharedPreset> LoadPresets()
		{
			var numOfPresets = videoControl1.NumPTZPresets();
			var presets = new List<SharedPreset>();
			if (numOfPresets > 0)
			{
				var presetIds = videoControl1.GetPTZPresetIds(numOfPresets);
				foreach (int presetId in presetIds)
				{
					var preset = new SharedPreset(presetId.ToString().PadRight(8) + videoControl1.GetPTZPresetName(presetId) , presetId);
					presets.Add(preset);
				}
			}
			return presets;
		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			_camera = DataObject as HDVRCamera;
			// The retrieve button follows the camera's Enabled flag; for any other DataObject it
			// stays enabled.
			if (_camera != null)
			{
				toolStripButtonRetrieveVideo.Enabled = _camera.Enabled;
			}
			else
			{
				toolStripButtonRetrieveVideo.Enabled = true;
			}

			// Every 10 seconds timer_Tick checks the video connection and rebuilds the control
			// when it has dropped.
			_timerReInitVideoControl = new Timer();
			_timerReInitVideoControl.Interval = 10000;
			_timerReInitVideoControl.Tick += new EventHandler(timer_Tick);
			_timerReInitVideoControl.Start();

		    // Clears the flag before calling OnLive, so OnLive now sets up the buttons and
		    // displays the camera.
		    if (_isAsyncCall)
		    {
		        _isAsyncCall = false;
                this.OnLive();
		    }

			// Called last, after the buttons, the timer and any deferred live display are set up.
			base.OnLoad(e);
		}

        void timer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // A socket value of -1 is taken as a lost connection; only then is the video
                // control replaced.
                if (videoControl1.GetSocket() == -1)
                {
                    // Saved before disposal so the new control gets the same bounds.
                    videoControlLocation = videoControl1.Location;
                    videoControlSize = videoControl1.Size;

                    this.Controls.Remove(videoControl1);
                    videoControl1.Dispose();

                    videoControl1 = new VideoControl();
                    this.Controls.Add(videoControl1);
                    // Index 0 puts the new control at the front of the z-order.
                    this.Controls.SetChildIndex(videoControl1, 0);

                    videoControl1.Location = videoControlLocation;
                    videoControl1.Size = videoControlSize;

                    // Only OriginalCameraID is set here; DisplayCamera passes the camera number to
                    // Init and may set CameraId.
                    var camera = DataObject as IVideoCamera;
                    var server = ClientServerConnection.Instance.FindObject(typeof(HDVRVideoServer), camera.ServerID) as HDVRVideoServer;
                    if (server != null)
                    {
                        string serverIP = server.IPAddress;
                        string userName = server.UserID;
                        videoControl1.VideoServerIP = serverIP;
                        videoControl1.UserName = userName;

                        videoControl1.Port = server.RemotePort;
                        videoControl1.OriginalCameraID = Convert.ToUInt32(camera.Number);
                        // The decoded password is copied only when the server has a password set.
                        if (server.Password != null)
                        {
                            videoControl1.Password = server.DecodedPassword;
                        }
                        // Restarts live video and PTZ setup on the new control.
                        this.DisplayCamera();
                    }
                   
                 }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

		#region presets operations
        public override void GotoPreset(SharedPreset preset)
        {
            try
            {
                // Nothing moves when the control reports PTZ as disabled; the preset value is
                // converted to an int id.
                if (!videoControl1.IsPTZEnabled())
                {
                    return;
                }
                if (videoControl1 != null)
                {
                    videoControl1.PTZGotoPreset(Convert.ToInt32(preset.PresetValue));
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }
		#endregion

		#region export video

        /// <summary>
        /// Export video
        /// </summary>
        /// <param name="command">HDVR command</param>
        /// <param name="utcStartTime">Utc start time</param>
        /// <param name="utcEndTime">Utc end time</param>
        private void ExportVideo(Command command, DateTime utcStartTime, DateTime utcEndTime)
        {
            try
            {
                // Shows a save dialog, works out the file type, then starts the export on a worker
                // thread and shows the progress strip.
                SaveFileDialog sfd = new SaveFileDialog();
                // FilterIndex is 1-based: 1 is the AVI entry and 2 the PS entry.
                sfd.Filter = "AVI files(*.avi)|*.avi| PS file(*.ps)|*.ps";
                try
                {
                    if (System.IO.File.Exists(sfd.FileName))
                    {
                        System.IO.File.Delete(sfd.FileName);
                    }
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show(Properties.Resources.DeleteFileError, Properties.Resources.FileIO, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    statusStripExport.Visible = true;
                    // Choosing AVI gives file type 2 and choosing PS gives file type 1.
                    int fileType = 2;
                    if (sfd.FilterIndex == 1)
                    {
                        fileType = 2;
                    }
                    else
                    {
                        fileType = 1;
                    }

                    // Everything is bundled into one object because ParameterizedThreadStart
                    // passes a single argument.
                    ExportParameter parameter = new ExportParameter();
                    var camera = DataObject as IVideoCamera;
                    parameter.Command = command;
                    parameter.CameraID = (uint)camera.Number;
                    parameter.FilePath = sfd.FileName;
                    parameter.FileType = fileType;
                    parameter.UtcStartTime = utcStartTime;
                    parameter.UtcEndTime = utcEndTime;

                    // The export runs off the UI thread; progress comes back through
                    // command_MessageReceived.
                    System.Threading.Thread newThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ExportSearch));
                    newThread.Start(parameter);
                }
            }
            catch (System.Exception) { }

        }

        /// <summary>
        /// Export search for generating files
        /// </summary>
        /// <param name="o"></param>
        public void ExportSearch(object o)
        {
            // Runs on the worker thread started by ExportVideo and returns when the Command's
            // export call returns.
            try
            {
                progressCount = 0;
                ExportParameter parameter = (ExportParameter)o;
                // Subscribes before starting, so frame and end messages from this export reach the
                // handler.
                parameter.Command.MessageReceived += new System.EventHandler<CalmeLio.Common.HDVR.MessageReceivedEventArgs>(command_MessageReceived);
                parameter.Command.ExportSearch(parameter.FilePath, parameter.FileType,parameter.CameraID, parameter.UtcStartTime.ToUniversalTime(), parameter.UtcEndTime.ToUniversalTime());
                // Reset again after the call, so a later export counts from zero.
                progressCount = 0;
            }
            catch (CalmeLio.Common.HDVR.evAPIException ex)
            {
                Trace.WriteLine("Export failed! " + ex.ToString());
                // When the control is already disposed, the button and strip are not touched;
                // otherwise Invoke re-enables export and hides the strip on the UI thread.
                if (!this.IsDisposed)
                {
                    SetControlVisibleValueDelegate visibleDele = new SetControlVisibleValueDelegate(SetControlVisible);
                    this.Invoke(visibleDele, new object[] { toolStripButtonEmailSnapShot, true });
                    this.Invoke(visibleDele, new object[] { statusStripExport, false });
                    // This message box is shown from the worker thread.
                    MessageBox.Show(ex.Message, Properties.Resources.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Handles export messages from the Command; every control change goes through Invoke so it
        /// runs on the control's own thread.
        /// </summary>
        void command_MessageReceived(object sender, CalmeLio.Common.HDVR.MessageReceivedEventArgs e)
        {
            Command exportCommand = sender as Command;

            try
            {
                // Returns when any of the export controls is missing.
                if ((toolStripProgressBarExport == null) || (toolStripButtonEmailSnapShot == null) || (statusStripExport == null))
                {
                    return;
                }

                SetControlValueDelegate dele = new SetControlValueDelegate(SetControlValue);
                SetControlMaxValueDelegate maxDele = new SetControlMaxValueDelegate(SetControlMaxValue);
                SetControlVisibleValueDelegate visibleDele = new SetControlVisibleValueDelegate(SetControlVisible);

                // Each message disables the export button and sets the bar maximum to the
                // command's total frame count.
                this.Invoke(visibleDele, new object[] { toolStripButtonEmailSnapShot, false });
                this.Invoke(maxDele, new object[] { toolStripProgressBarExport, exportCommand.ExportTotalCount });

                TagParamType type = (TagParamType)e.Param;

                if (type == TagParamType.EXPORT_RET_FRAME)
                {
                    Trace.WriteLine("Export progress value is: " + toolStripProgressBarExport.Value);
                    Trace.WriteLine("Export progress maximum is: " + toolStripProgressBarExport.Maximum);
                    Trace.WriteLine("Export progress minmum is: " + toolStripProgressBarExport.Minimum);

                    // Counting stops at the maximum: with a maximum of 500, frame messages after
                    // the bar reaches 500 are ignored.
                    if (toolStripProgressBarExport.Value < toolStripProgressBarExport.Maximum)
                    {
                        progressCount++;
                        this.Invoke(dele, new object[] { toolStripProgressBarExport, progressCount });
                    }
                }

                // On the end message the bar is filled, export is re-enabled, the user is told,
                // and after OK the strip is hidden.
                if (type == TagParamType.NOTIFY_EXPORT_END)
                {
                    Trace.WriteLine("Export Complete");
                    this.Invoke(dele, new object[] { toolStripProgressBarExport, exportCommand.ExportTotalCount });
                    this.Invoke(visibleDele, new object[] { toolStripButtonEmailSnapShot, true });

                    if (MessageBox.Show(Properties.Resources.ExportCompleted, Properties.Resources.MessageCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        this.Invoke(visibleDele, new object[] { statusStripExport, false });
                    }
                    // A new delegate for the same method and instance compares equal, so this
                    // removes the earlier subscription.
                    exportCommand.MessageReceived -= new System.EventHandler<CalmeLio.Common.HDVR.MessageReceivedEventArgs>(command_MessageReceived);

                }

            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                // Any error also unsubscribes, so this export sends no further messages here.
                exportCommand.MessageReceived -= new System.EventHandler<CalmeLio.Common.HDVR.MessageReceivedEventArgs>(command_MessageReceived);
            }

        }

        /// <summary>
        /// Called through Invoke; a disposed bar is skipped rather than written.
        /// </summary>
        private void SetControlValue(ToolStripProgressBar control, int value)
        {
            if (!control.IsDisposed)
            {
                control.Value = value;

            }
        }

        private void SetControlMaxValue(ToolStripProgressBar control, int value)
        {
            if (!control.IsDisposed)
            {
                control.Maximum = value;
            }
        }

        /// <summary>
        /// For a ToolStripButton the flag sets Enabled, and for a StatusStrip it sets Visible;
        /// other component types are ignored.
        /// </summary>
        private void SetControlVisible(IComponent control, bool value)
        {
            if (control is ToolStripButton)
            {
                ToolStripButton barBtn = control as ToolStripButton;
                if (!barBtn.IsDisposed)
                {
                    barBtn.Enabled = value;
                }
            }

            if (control is StatusStrip)
            {
                StatusStrip statusStrip = control as StatusStrip;
                if (!statusStrip.IsDisposed)
                {
                    statusStrip.Visible = value;
                }
            }
        }

        #endregion

        private void DisplayCamera()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                if (videoControl1 != null)
                {
                    IVideoCamera camera = DataObject as IVideoCamera;
                    if (camera != null)
                    {
                        // CamType comes from _camera, the HDVR view of the same DataObject.
                        videoControl1.CamType = _camera.CameraType;
                        

                        // A failed Init ends in Disconnect and no live video is shown.
                        if (videoControl1.Init(Convert.ToUInt32(camera.Number)))
                        {
                            SetCameraSpeed();
                            // Digital PTZ is tried only for camera types other than SingleCamera.
                            if (videoControl1.CamType != VideoCameraType.SingleCamera)
                            {
                                dptz = videoControl1.IsDigitalPTZEnabled();
                                if (dptz > 0)
                                {
                                    // A mask of exactly 0x1 picks mode 0x1; otherwise the first
                                    // set bit among 0x2, 0x4 and 0x8 wins. A mask of 0x3 gives 0x2
                                    // and 0x6 gives 0x2, while a mask with none of these bits
                                    // leaves CameraId unchanged.
                                    if (dptz == 0x1)
                                    {
                                        videoControl1.CameraId = (uint)videoControl1.CreateDigitalPTZCamera(0x1);
                                    }
                                    else if ((dptz & 0x2) > 0)
                                    {
                                        videoControl1.CameraId = (uint)videoControl1.CreateDigitalPTZCamera(0x2);
                                    }
                                    else if ((dptz & 0x4) > 0)
                                    {
                                        videoControl1.CameraId = (uint)videoControl1.CreateDigitalPTZCamera(0x4);
                                    }
                                    else if ((dptz & 0x8) > 0)
                                    {
                                        videoControl1.CameraId = (uint)videoControl1.CreateDigitalPTZCamera(0x8);
                                    }

                                    // After the choice the control is treated as a single camera,
                                    // the PTZ controls are shown and its presets are added to the
                                    // dropdown.
                                    videoControl1.CamType = VideoCameraType.SingleCamera;
                                    base.ShowPTZControl(true);
                                    IList<SharedPreset> presets = LoadPresets();
                                    if (presets != null)
                                    {
                                        foreach (var preset in presets)
                                        {
                                            presetDropDownBtn.DropDown.Items.Add(preset);
                                        }
                                    }
                                }
                            }
                            videoControl1.ShowLiveVideo();
                            string[] objectPropertiesToListen = new string[] { "Videoloss" };
                            // Removing the callback before registering keeps one registration when
                            // DisplayCamera runs again, for example after a timer rebuild.
                            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), VideoLossEvent);
                            // Listens only for changes to the Videoloss property of this camera's
                            // object key; VideoLossEvent handles them.
                            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs),
                                                                                    camera.ObjectKey,
                                                                                    new EventHandler(VideoLossEvent),
                                                                                    NotificationReturn.None,
                                                                                    objectPropertiesToListen);

						}
                        else
                        {
                            Disconnect();
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private void HDVRVideoCameraViewControl_Resize(object sender, System.EventArgs e)
        {
            // Any resize sets the video control to fill the view again.
            videoControl1.Dock = DockStyle.Fill;
        }

        private void SetCameraSpeed()
        {
            try
            {
                if (_camera != null)
                {
                    // Cameras still in the New state are skipped; otherwise speeds are looked up
                    // by server and camera id, and with no match the control keeps its current
                    // speeds.
                    if (_camera.State != ObjectState.New)
                    {
                        var args = new object[] { _camera.ServerID, _camera.ObjectID };
                        var cameraSpeed = ClientServerConnection.Instance.FindObject(typeof (HDVRCameraSpeed), "ServerID = ? and CameraID = ?", args) as HDVRCameraSpeed;
                        if (cameraSpeed != null)
                        {
                            videoControl1.SetPTZSpeed(cameraSpeed.PTZSpeed);
                            videoControl1.SetZoomSpeed(cameraSpeed.ZoomSpeed);
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception.ToString());
            }
        }

		private void VideoLossEvent(object sender, EventArgs eventArgs)
		{
			var args = eventArgs as ObjectChangedEventArgs;
			// A Videoloss change to true disconnects and a change to false reconnects through
			// Connect, which reads the server settings again.
			foreach (SoftwareHouse.CrossFire.Common.Core.PropertyChangedEventArgs changedProperty in args.ChangedProperties)
			{
				if (changedProperty.Property == "Videoloss")
				{
					if ((bool)changedProperty.NewValue)
					{
						this.Disconnect();
					}
					else
					{
						this.Connect();
					}
				}
			}
		}

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Help keyword and namespace come from resources.
        /// </summary>
        string IClientComponentControlBuilder.HelpKeyWord
        {
            get { return Properties.Resources.HDVRCameraViewHelpKeyWord; }
        }

        string IClientComponentControlBuilder.HelpNameSpace
        {
            get { return Properties.Resources.HelpNameSpace; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            try
            {
                // The flag makes later calls do nothing; it is set in finally, so it is set even
                // when cleanup throws.
                if (!_disposed)
                {
					// The callback is unregistered and the timer disposed whether or not disposing
					// is true; components are released only when it is.
					ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), VideoLossEvent);
                    if (_timerReInitVideoControl != null)
                    {
                        _timerReInitVideoControl.Dispose();
                    }
                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                    base.Dispose(disposing);
                }
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception.ToString());
            }
            finally
            {
                _disposed = true;
            }
        }
    }
}
