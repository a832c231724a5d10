// Stand-in for the host framework (SoftwareHouse.CrossFire.Client.VideoClientComponents): the host's
// video edit and view controls the HDVR client plug-in (002) derives from. Called members only,
// written from the callers: the edit bases hold the data object, the tab page with the host's own
// fields (camera number and type) and the error/help/tooltip providers; the camera view holds the
// live/recorded toolbar, the PTZ buttons, the preset menu and the recorded-video panel, and calls the
// plug-in's overrides (Connect, OnLive, OnRetrieveVideo, OnPlay, StartPanLeft, GotoPreset, ...)
// when the user uses them. No video is drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjects;

namespace SoftwareHouse.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Tab control of the edit pages. Mono's ErrorProvider puts its icon window into the parent of
    /// the control it marks, which for a tab page is the tab control; that takes tab pages only, so
    /// the icon windows are left out here (a page's error is not drawn, as on Windows).
    /// </summary>
    public partial class PageTabControl : TabControl
    {
        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PageCollection(this);
        }

        private class PageCollection : TabControl.ControlCollection
        {
            public PageCollection(TabControl owner)
                : base(owner)
            {
            }

            public override void Add(Control value)
            {
                if (value is TabPage)
                    base.Add(value);
            }

            public override void Remove(Control value)
            {
                if (Contains(value))
                    base.Remove(value);
            }

            public override void SetChildIndex(Control child, int newIndex)
            {
                if (Contains(child))
                    base.SetChildIndex(child, newIndex);
            }
        }
    }

    /// <summary>Base of the edit pages of video objects: data object, providers, one General tab.</summary>
    public partial class VideoEditControlBase : UserControl
    {
        private IDataServiceObject _dataObject;
        private readonly BindingSource _bindingSource = new BindingSource();

        protected ErrorProvider EditErrorProvider;
        protected HelpProvider EditHelpProvider;
        protected ToolTip EditToolTip;
        protected TabControl EditTabControl;
        protected TabPage generalTabPage;

        public VideoEditControlBase()
        {
            EditErrorProvider = new ErrorProvider();
            EditErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            EditHelpProvider = new HelpProvider();
            EditToolTip = new ToolTip();
            EditTabControl = new PageTabControl();
            generalTabPage = new TabPage();
            generalTabPage.Name = "generalTabPage";
            generalTabPage.Text = "General";
            generalTabPage.UseVisualStyleBackColor = true;
            EditTabControl.Dock = DockStyle.Fill;
            EditTabControl.TabPages.Add(generalTabPage);
            Controls.Add(EditTabControl);
            Size = new Size(600, 480);
        }

        public virtual IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set { _dataObject = value; _bindingSource.DataSource = value; }
        }

        public ClientComponentFormBehavior Behavior { get; } = new ClientComponentFormBehavior();

        public BindingSource ComponentBindingSource { get { return _bindingSource; } }

        public ErrorProvider ComponentErrorProvider { get { return EditErrorProvider; } }

        public HelpProvider ComponentHelpProvider { get { return EditHelpProvider; } }

        public ToolTip ComponentToolTip { get { return EditToolTip; } }

        public virtual void Canceled(object sender, EventArgs args) { }

        public virtual void Saving(object sender, SaveObjectEventArgs args) { }

        public virtual void Saved(object sender, SaveObjectEventArgs args) { }
    }

    /// <summary>The host's camera edit page: camera number and camera type on the General tab.</summary>
    public partial class VideoCameraEditControl : VideoEditControlBase
    {
        protected Label numberLbl;
        protected NumericUpDown numberNUpDn;
        protected Label cameraTypeLbl;
        protected ComboBox cameraTypeCboBox;
        protected ErrorProvider videoCameraErrorProvider;
        protected HelpProvider videoCameraHelpProvider;
        protected ToolTip videoCameraToolTip;
        protected TabControl videoCameraTabControl;
        private VideoServer _videoServer;

        public VideoCameraEditControl()
        {
            videoCameraErrorProvider = EditErrorProvider;
            videoCameraHelpProvider = EditHelpProvider;
            videoCameraToolTip = EditToolTip;
            videoCameraTabControl = EditTabControl;
            // The host offers Save and New for cameras.
            Behavior.ShowSaveAndNew = true;
            numberLbl = new Label { Name = "numberLbl", Text = "Number:", AutoSize = true, Location = new Point(12, 18) };
            numberNUpDn = new NumericUpDown { Name = "numberNUpDn", Location = new Point(110, 15), Maximum = 100000 };
            cameraTypeLbl = new Label { Name = "cameraTypeLbl", Text = "Camera type:", AutoSize = true, Location = new Point(12, 48) };
            cameraTypeCboBox = new ComboBox { Name = "cameraTypeCboBox", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 45), Width = 160 };
            // In the order of the camera type values (0 video camera, 1 speed dome).
            cameraTypeCboBox.Items.AddRange(new object[] { "Video camera", "Speed dome" });
            generalTabPage.Controls.Add(numberLbl);
            generalTabPage.Controls.Add(numberNUpDn);
            generalTabPage.Controls.Add(cameraTypeLbl);
            generalTabPage.Controls.Add(cameraTypeCboBox);
        }

        public override IDataServiceObject DataObject
        {
            get { return base.DataObject; }
            set
            {
                base.DataObject = value;
                _videoServer = null;
                VideoCamera camera = value as VideoCamera;
                if (camera != null && camera.CameraType >= 0 && (int)camera.CameraType < cameraTypeCboBox.Items.Count)
                {
                    cameraTypeCboBox.SelectedIndex = (int)camera.CameraType;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            ClientComponentForm form = ParentForm as ClientComponentForm;
            if (form != null && Behavior.ShowSaveAndNew)
                form.ShowSaveAndNewButton();
            base.OnLoad(e);
        }

        /// <summary>The camera being edited.</summary>
        public VideoCamera VideoCamera { get { return DataObject as VideoCamera; } }

        /// <summary>The server of the camera being edited.</summary>
        public VideoServer VideoServer
        {
            get
            {
                if (_videoServer == null && VideoCamera != null)
                {
                    _videoServer = ClientServerConnection.Instance.FindObject(typeof(VideoServer), VideoCamera.ServerID) as VideoServer;
                }
                return _videoServer;
            }
        }
    }

    /// <summary>The host's recorder edit page (its own fields are the name and enabled flag of the
    /// edit form); the plug-in adds its fields to the General tab.</summary>
    public partial class VideoServerEditControl : VideoEditControlBase
    {
        protected ErrorProvider videoServerErrorProvider;
        protected TabControl videoServerTabControl;

        public VideoServerEditControl()
        {
            videoServerErrorProvider = EditErrorProvider;
            videoServerTabControl = EditTabControl;
        }

        public VideoServer VideoServer { get { return DataObject as VideoServer; } }
    }

    /// <summary>The host's dry contact edit page: the address of the recorder the contact is on.</summary>
    public partial class DryContactEditControl : VideoEditControlBase
    {
        protected TabControl dryContactTabControl;
        protected ErrorProvider dryContactErrorProvider;
        private readonly TextBox ipAddressTextBox;

        public DryContactEditControl()
        {
            dryContactTabControl = EditTabControl;
            dryContactErrorProvider = EditErrorProvider;
            generalTabPage.Controls.Add(new Label { Text = "IP address:", AutoSize = true, Location = new Point(12, 18) });
            ipAddressTextBox = new TextBox { Name = "ipAddressTextBox", Location = new Point(110, 15), Width = 160 };
            generalTabPage.Controls.Add(ipAddressTextBox);
        }

        public override IDataServiceObject DataObject
        {
            get { return base.DataObject; }
            set
            {
                base.DataObject = value;
                DryContact contact = value as DryContact;
                ipAddressTextBox.Text = contact == null ? string.Empty : contact.IPAddress;
                // A new contact is on the address of the recorder it is created under.
                if (contact != null && ipAddressTextBox.Text.Length == 0 && contact.ServerID > 0)
                {
                    VideoServer server = ClientServerConnection.Instance.FindObject(typeof(VideoServer), contact.ServerID) as VideoServer;
                    if (server != null)
                        ipAddressTextBox.Text = server.IPAddress;
                }
            }
        }

        public override void Saving(object sender, SaveObjectEventArgs args)
        {
            DryContact contact = DataObject as DryContact;
            if (contact != null)
                contact.IPAddress = ipAddressTextBox.Text.Trim();
        }
    }

    /// <summary>Client component base of the video cameras: names the server type of the camera.</summary>
    public abstract partial class VideoCameraClientComponentBase : PlatformClientComponent
    {
        public abstract Type ServerType { get; }
    }

    /// <summary>Client component base of the video servers: names the camera type of the server.</summary>
    public abstract partial class VideoServerClientComponentBase : PlatformClientComponent
    {
        public abstract Type CameraType { get; }
    }

    /// <summary>Client component base of the dry contacts: names the server type of the contact.</summary>
    public abstract partial class DryContactClientComponentBase : PlatformClientComponent
    {
        public abstract Type ServerType { get; }
    }

    /// <summary>The record-video verb of a camera (its right decides whether the camera view offers
    /// Record). Recording on demand is the host server's part, which the stand-in does not carry out.</summary>
    public partial class RecordVideoExecutor : StandardExecutor
    {
        public override string DisplayName { get { return "Record video"; } }

        public override object Execute(EventArgs args) { return null; }
    }

    /// <summary>A preset of the camera view's preset menu.</summary>
    public partial class SharedPreset : ToolStripMenuItem
    {
        public SharedPreset(string text, int value)
            : base(text)
        {
            PresetValue = value;
        }

        public object PresetValue { get; set; }
    }

    /// <summary>A camera shown in a shared camera view.</summary>
    public partial class SharedVideoCamera
    {
    }

    /// <summary>
    /// The host's camera view: a toolbar (snapshot, text, record, e-mail snapshot, recorded video,
    /// refresh, presets and PTZ buttons) over the video, and a recorded-video panel (range, search,
    /// position bar, play / pause / stop, rate). Loading the view connects the camera.
    /// </summary>
    public partial class VideoCameraViewControl : UserControl
    {
        private IDataServiceObject _dataObject;

        protected ToolStrip toolStripVideo;
        protected ToolStripButton toolStripButtonSnapshot;
        protected ToolStripButton toolStripButtonShowText;
        protected ToolStripButton toolStripButtonRecordVideo;
        protected ToolStripButton toolStripButtonEmailSnapShot;
        protected ToolStripButton toolStripButtonRetrieveVideo;
        protected ToolStripButton toolStripButtonRefresh;
        protected ToolStripDropDownButton presetDropDownBtn;
        protected ToolStripButton panLeftBtn, panRightBtn, tiltUpBtn, tiltDownBtn, zoomInBtn, zoomOutBtn;
        protected Panel recordedPanel;
        protected GroupBox recordedVideoGroupBox;
        protected DateTimePicker recordedStartPicker;
        protected DateTimePicker recordedEndPicker;
        protected Button retrieveBtn;
        protected TrackBar recordedVideoTrack;
        protected Label recordedVideoCurrentTime;
        protected Label recordedVideoTotalTime;
        protected Button playBtn;
        protected Button pauseBtn;
        protected Button stopBtn;
        protected ComboBox rateDropDown;
        protected VideoServer videoServer;

        public VideoCameraViewControl()
        {
            toolStripVideo = new ToolStrip { Name = "toolStripVideo", Dock = DockStyle.Top, ShowItemToolTips = true };
            toolStripButtonSnapshot = new ToolStripButton("Snapshot") { Name = "toolStripButtonSnapshot" };
            toolStripButtonShowText = new ToolStripButton("Text") { Name = "toolStripButtonShowText" };
            toolStripButtonRecordVideo = new ToolStripButton("Record") { Name = "toolStripButtonRecordVideo" };
            toolStripButtonEmailSnapShot = new ToolStripButton("E-mail snapshot") { Name = "toolStripButtonEmailSnapShot" };
            toolStripButtonRetrieveVideo = new ToolStripButton("Recorded") { Name = "toolStripButtonRetrieveVideo", CheckOnClick = true };
            toolStripButtonRefresh = new ToolStripButton("Refresh") { Name = "toolStripButtonRefresh" };
            presetDropDownBtn = new ToolStripDropDownButton("Presets") { Name = "presetDropDownBtn" };
            panLeftBtn = new ToolStripButton("Left") { Name = "panLeftBtn" };
            panRightBtn = new ToolStripButton("Right") { Name = "panRightBtn" };
            tiltUpBtn = new ToolStripButton("Up") { Name = "tiltUpBtn" };
            tiltDownBtn = new ToolStripButton("Down") { Name = "tiltDownBtn" };
            zoomInBtn = new ToolStripButton("Zoom in") { Name = "zoomInBtn" };
            zoomOutBtn = new ToolStripButton("Zoom out") { Name = "zoomOutBtn" };
            toolStripVideo.Items.AddRange(new ToolStripItem[] { toolStripButtonSnapshot, toolStripButtonShowText, toolStripButtonRecordVideo,
                toolStripButtonEmailSnapShot, toolStripButtonRetrieveVideo, toolStripButtonRefresh, presetDropDownBtn,
                panLeftBtn, panRightBtn, tiltUpBtn, tiltDownBtn, zoomInBtn, zoomOutBtn });

            recordedPanel = new Panel { Name = "recordedPanel", Dock = DockStyle.Bottom, Height = 140, Visible = false };
            recordedVideoGroupBox = new GroupBox { Name = "recordedVideoGroupBox", Text = "Recorded video", Dock = DockStyle.Fill };
            recordedStartPicker = new DateTimePicker { Name = "recordedStartPicker", Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss", Location = new Point(8, 18), Width = 160 };
            recordedEndPicker = new DateTimePicker { Name = "recordedEndPicker", Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss", Location = new Point(176, 18), Width = 160 };
            retrieveBtn = new Button { Name = "retrieveBtn", Text = "Search", Location = new Point(344, 17), Width = 70 };
            recordedVideoTrack = new TrackBar { Name = "recordedVideoTrack", Location = new Point(8, 46), Width = 406, TickStyle = TickStyle.None };
            recordedVideoCurrentTime = new Label { Name = "recordedVideoCurrentTime", Text = "00:00:00", AutoSize = true, Location = new Point(420, 50) };
            recordedVideoTotalTime = new Label { Name = "recordedVideoTotalTime", Text = "00:00:00", AutoSize = true, Location = new Point(500, 50) };
            playBtn = new Button { Name = "playBtn", Text = "Play", Location = new Point(8, 92), Width = 60 };
            pauseBtn = new Button { Name = "pauseBtn", Text = "Pause", Location = new Point(72, 92), Width = 60 };
            stopBtn = new Button { Name = "stopBtn", Text = "Stop", Location = new Point(136, 92), Width = 60 };
            rateDropDown = new ComboBox { Name = "rateDropDown", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(204, 93), Width = 70 };
            rateDropDown.Items.AddRange(new object[] { "0.5", "1", "2", "4" });
            rateDropDown.SelectedIndex = 1;
            recordedVideoGroupBox.Controls.AddRange(new Control[] { recordedStartPicker, recordedEndPicker, retrieveBtn, recordedVideoTrack,
                recordedVideoCurrentTime, recordedVideoTotalTime, playBtn, pauseBtn, stopBtn, rateDropDown });
            recordedPanel.Controls.Add(recordedVideoGroupBox);

            Controls.Add(recordedPanel);
            Controls.Add(toolStripVideo);
            Size = new Size(600, 400);
            ShowPTZControl(false);

            toolStripButtonSnapshot.Click += (s, e) => OnSnapshot();
            toolStripButtonEmailSnapShot.Click += (s, e) => OnEmailSnapShot();
            toolStripButtonRefresh.Click += (s, e) => { Disconnect(); Connect(); };
            toolStripButtonRetrieveVideo.CheckedChanged += (s, e) => toolStripButtonRetrieveVideo_CheckedChanged(s, e);
            presetDropDownBtn.DropDownOpening += (s, e) =>
            {
                if (presetDropDownBtn.DropDownItems.Count == 0)
                {
                    IList<SharedPreset> presets = LoadPresets();
                    if (presets != null)
                    {
                        foreach (SharedPreset preset in presets)
                        {
                            presetDropDownBtn.DropDownItems.Add(preset);
                        }
                    }
                }
            };
            presetDropDownBtn.DropDownItemClicked += (s, e) => { if (e.ClickedItem is SharedPreset preset) GotoPreset(preset); };
            panLeftBtn.MouseDown += (s, e) => StartPanLeft();
            panRightBtn.MouseDown += (s, e) => StartPanRight();
            panLeftBtn.MouseUp += (s, e) => StopPan();
            panRightBtn.MouseUp += (s, e) => StopPan();
            tiltUpBtn.MouseDown += (s, e) => StartTiltUp();
            tiltDownBtn.MouseDown += (s, e) => StartTiltDown();
            tiltUpBtn.MouseUp += (s, e) => StopTilt();
            tiltDownBtn.MouseUp += (s, e) => StopTilt();
            zoomInBtn.MouseDown += (s, e) => StartZoomIn();
            zoomOutBtn.MouseDown += (s, e) => StartZoomOut();
            zoomInBtn.MouseUp += (s, e) => StopZoom();
            zoomOutBtn.MouseUp += (s, e) => StopZoom();
            retrieveBtn.Click += (s, e) => OnRetrieveVideo(recordedStartPicker.Value, recordedEndPicker.Value);
            playBtn.Click += (s, e) => OnPlay();
            pauseBtn.Click += (s, e) => { OnPause(); playBtn.Enabled = true; };
            stopBtn.Click += (s, e) => { OnStop(); playBtn.Enabled = true; };
            rateDropDown.SelectedIndexChanged += (s, e) => OnRateChanged(double.Parse(rateDropDown.Text, System.Globalization.CultureInfo.InvariantCulture));
            Resize += (s, e) => OnResize();
        }

        public virtual IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set { _dataObject = value; }
        }

        public ClientComponentFormBehavior Behavior { get; } = new ClientComponentFormBehavior { ShowDefaultControls = false };

        public BindingSource ComponentBindingSource { get; } = new BindingSource();

        public ErrorProvider ComponentErrorProvider { get; } = new ErrorProvider();

        public HelpProvider ComponentHelpProvider { get; } = new HelpProvider();

        public ToolTip ComponentToolTip { get; } = new ToolTip();

        /// <summary>Loading the view connects the camera.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DateTime now = DateTime.Now;
            recordedEndPicker.Value = now;
            recordedStartPicker.Value = now.AddMinutes(-10);
            if (DataObject != null)
            {
                Connect();
            }
            // A toolbar button the plug-in gave a tool tip of its own is labelled with it.
            foreach (ToolStripItem item in toolStripVideo.Items)
            {
                if (!string.IsNullOrEmpty(item.ToolTipText))
                    item.Text = item.ToolTipText;
            }
        }

        /// <summary>Finds the camera's server, offers the PTZ buttons for a speed dome and shows live video.</summary>
        protected virtual void Connect()
        {
            VideoCamera camera = DataObject as VideoCamera;
            if (camera == null)
                return;
            videoServer = ClientServerConnection.Instance.FindObject(typeof(VideoServer), camera.ServerID) as VideoServer;
            ShowPTZControl(camera.CameraType == CameraTypes.SpeedDome);
            OnLive();
        }

        protected virtual void Disconnect() { }

        public virtual void OnLive() { }

        protected virtual void OnRecorded() { }

        public virtual void OnResize() { }

        public virtual void OnControlActivatedChanged(bool activated) { }

        protected virtual void OnSnapshot() { }

        protected virtual string OnEmailSnapShot() { return string.Empty; }

        /// <summary>Shows the recorded-video panel while the button is down; back to live when released.</summary>
        protected virtual void toolStripButtonRetrieveVideo_CheckedChanged(object sender, EventArgs e)
        {
            recordedPanel.Visible = toolStripButtonRetrieveVideo.Checked;
            if (toolStripButtonRetrieveVideo.Checked)
            {
                OnRecorded();
            }
            else
            {
                OnLive();
            }
        }

        protected virtual void OnRetrieveVideo(DateTime startDateTime, DateTime endDateTime) { }

        protected virtual void OnRateChanged(double rate) { }

        protected virtual void OnPlay() { }

        protected virtual void OnStop() { }

        protected virtual void OnPause() { }

        protected virtual void StartPanLeft() { }

        protected virtual void StartPanRight() { }

        protected virtual void StopPan() { }

        protected virtual void StartTiltUp() { }

        protected virtual void StartTiltDown() { }

        protected virtual void StopTilt() { }

        protected virtual void StartZoomIn() { }

        protected virtual void StartZoomOut() { }

        protected virtual void StopZoom() { }

        protected virtual IList<SharedPreset> LoadPresets() { return new List<SharedPreset>(); }

        public virtual void GotoPreset(SharedPreset preset) { }

        /// <summary>Shows or hides the PTZ buttons and the preset menu.</summary>
        protected void ShowPTZControl(bool show)
        {
            foreach (ToolStripItem item in new ToolStripItem[] { presetDropDownBtn, panLeftBtn, panRightBtn, tiltUpBtn, tiltDownBtn, zoomInBtn, zoomOutBtn })
            {
                item.Visible = show;
            }
        }
    }
}
