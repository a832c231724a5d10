/*
 * Edits an HDVR video camera record while showing live video from the recorder and driving its
 * pan, tilt, zoom and presets. On Load, the control looks up the camera's server and gives its
 * address, user, port and password to the embedded VideoControl. It then fills the camera-number
 * list, reads the presets, decides which control groups are enabled and applies the stored speeds.
 * After that, the number list, arrow buttons, sliders and preset controls call VideoControl
 * directly, and a 10-second timer swaps in a new VideoControl when its socket reports -1. Saving,
 * reached through IClientComponentControlEvents, writes type, number and address onto the camera,
 * and speeds live in a separate HDVRCameraSpeed record for each server and camera pair.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.VideoClientComponents;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Common.VideoObjects;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

using CalmeLio.Common.HDVR.Objects;
using CalmeLio.Common.HDVR;
using CalmeLio.Client.HDVR.ClientComponent.Properties;
using SoftwareHouse.CrossFire.Common.Core;
using Trace = System.Diagnostics.Trace;
using VideoCameraType = SoftwareHouse.CrossFire.Common.VideoObjects.CameraTypes;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    /// <summary>
    /// Builds on VideoCameraEditControl and uses its members numberLbl, numberNUpDn,
    /// cameraTypeCboBox, generalTabPage, videoCameraErrorProvider, DataObject, VideoCamera and
    /// VideoServer next to the controls declared below.
    /// </summary>
    public class HDVRVideoCameraEditControl : VideoCameraEditControl, IClientComponentControlEvents, IClientComponentControlBuilder
    {
        /// <summary>
        /// Created and started in Load and disposed in Dispose. Each tick asks the current video
        /// control for its socket.
        /// </summary>
        private System.Windows.Forms.Timer _timerReInitVideoControl;

		/// <summary>
		/// Copied from the old video control in timer_Tick so that its replacement takes the same
		/// place on the tab.
		/// </summary>
		private Point videoControlLocation;
        /// <summary>
        /// Copied together with videoControlLocation, for the same reason.
        /// </summary>
        private Size videoControlSize;

        /// <summary>
        /// Holds the last value from IsDigitalPTZEnabled. Only DisplayCamera writes and reads it.
        /// </summary>
        private int dptz;

        /// <summary>
        /// Stays null until Load finds the box, because InitializeComponent does not create it.
        /// </summary>
        private TextBox nameTextBox;

        private IContainer components;

        private GroupBox groupBoxPanTilt;
        private GroupBox groupBoxZoom;
        private Button buttonZoomIn;
        private Button buttonZoomOut;
        private Label label1;
        private Label label3;
        private TrackBar trackBarZoomSpeed;
        private TrackBar trackBarPTZSpeed;
        private Label label2;
        private Button buttonSE;
        private Button buttonS;
        private Button buttonSW;
        private Button buttonE;
        private Button button7;
        private Button buttonW;
        private Button buttonNE;
        private Button buttonN;
        private Button buttonNW;
        private GroupBox groupBoxPresets;
        private ComboBox comboBoxPresets;
        private Button buttonDeletePreset;
        private TextBox textBoxPresetName;

        /// <summary>
        /// timer_Tick can replace this field with a new instance at any tick. Code must read the
        /// field each time rather than keep its own reference.
        /// </summary>
        private VideoControl videoControl;
        private Button buttonCreate;
        
        /// <summary>
        /// Holds plain numbers for a saved camera and padded "number plus name" items for a new
        /// one. Saving and DisplayCamera parse the text differently in each case.
        /// </summary>
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxCameraID;

        private TabPage udfPage;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl tableUdfEditors;
        private Button buttonGoTo;

        /// <summary>
        /// Set in the finally block of Dispose, so a later Dispose call does nothing, even if the
        /// first one threw.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// In the designer, only the layout is built and no handlers are attached.
        /// </summary>
        public HDVRVideoCameraEditControl()
        {
            // InitializeComponent must run first so that the controls exist before the handlers
            // below are attached to them.
            InitializeComponent();

            // If we are in design mode, don't try to do anything else.    
            if (DesignMode == true)
                return;
            // The Load work uses ParentForm, which is only available once the control has been
            // placed on a form.
            Load += new EventHandler(HDVRVideoCameraEditor_Load);
            numberNUpDn.ValueChanged += new EventHandler(numberNUpDn_ValueChanged);
            // Each change of the type list pushes the new type to the video control through
            // SetCameraType.
            cameraTypeCboBox.SelectedIndexChanged += new EventHandler(cameraTypeCboBox_SelectedIndexChanged);
        }

        private void cameraTypeCboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCameraType();
        }

        private void numberNUpDn_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Picking another number reconnects and shows that camera, then reloads its presets and
        /// control states.
        /// </summary>
        private void comboBoxCameraID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The server is looked up by the camera's ServerID on every change. When it is not
            // found, nothing happens, and the video keeps showing the previous camera.
            IVideoCamera videoCamera = DataObject as IVideoCamera;
            CalmeLio.Common.HDVR.Objects.HDVRVideoServer server = ClientServerConnection.Instance.FindObject(typeof(CalmeLio.Common.HDVR.Objects.HDVRVideoServer), videoCamera.ServerID) as CalmeLio.Common.HDVR.Objects.HDVRVideoServer;
            if (server != null)
            {
                string serverIP = server.IPAddress;
                string user = server.UserID;

                // These are the same connection settings as in Load, set again before
                // DisplayCamera initialises the control for the newly chosen number.
                videoControl.VideoServerIP = serverIP;
                videoControl.UserName = user;
                videoControl.Port = server.RemotePort;
                // The password is copied only when one is stored. Otherwise the control keeps
                // whatever password it already had.
                if (server.Password != null)
                {
                    videoControl.Password = server.DecodedPassword;
                }

                DisplayCamera();

                // Presets are read after DisplayCamera has initialised the control for the new
                // number. SetControlStatus comes last because DisplayCamera may have switched
                // CamType to SpeedDome for a digital PTZ camera.
                RefreshPresetNumberCombox();

                SetControlStatus();
            }
        }

        #region "Private Methods"

        /// <summary>
        /// Combo index 0 means VideoCamera and index 1 means SpeedDome. Saving relies on the same
        /// order. Any other index leaves CamType unchanged.
        /// </summary>
        private void SetCameraType()
        {
            if (this.videoControl != null)
            {
                if (cameraTypeCboBox.SelectedIndex == 0)
                {
                    this.videoControl.CamType = VideoCameraType.VideoCamera;
                }
                if (cameraTypeCboBox.SelectedIndex == 1)
                {
                    this.videoControl.CamType = VideoCameraType.SpeedDome;
                }
            }
        }

        /// <summary>
        /// Runs once the form exists. The server connection settings go on the video control first,
        /// because filling the camera list for a new camera asks that control for the recorder's
        /// camera names.
        /// </summary>
        private void HDVRVideoCameraEditor_Load(object sender, EventArgs e)
        {
            // The inherited number spinner is hidden, and the camera-number list takes its place
            // under the relabelled caption.
            numberLbl.Text = Resources.CameraID;
            numberNUpDn.Visible = false;
            // If no server is found, the control keeps its designer defaults: no address, user or
            // password, and port 0.
            IVideoCamera videoCamera = DataObject as IVideoCamera;
            CalmeLio.Common.HDVR.Objects.HDVRVideoServer server = ClientServerConnection.Instance.FindObject(typeof(CalmeLio.Common.HDVR.Objects.HDVRVideoServer), videoCamera.ServerID) as CalmeLio.Common.HDVR.Objects.HDVRVideoServer;
            if (server != null)
            {
                string serverIP = server.IPAddress;
                string user = server.UserID;

                videoControl.VideoServerIP = serverIP;
                videoControl.UserName = user;
                videoControl.Port = server.RemotePort;
                if (server.Password != null)
                {
                    videoControl.Password = server.DecodedPassword;
                }
            }
            // A new camera gets a list of free recorder numbers. An existing camera shows its
            // stored number and the list is locked.
            SetCameraIDCombox();
            // The preset list is filled before SetControlStatus, which may change the type list
            // and, through it, the control's CamType.
            RefreshPresetNumberCombox();

            SetControlStatus();

			// Stored speeds are read into the sliders first, and the next two lines pass those
			// slider values to the video control. Reversing the order would send the designer
			// defaults instead.
			GetCameraSpeed();

			SetCameraSpeed(0, this.trackBarPTZSpeed.Value);
			SetCameraSpeed(1, this.trackBarZoomSpeed.Value);

			// The name box belongs to the parent form, not to this control, so it is found by
			// name. ValidateDuplicateName shows its error against this box.
			foreach ( Control ctrl in this.ParentForm.Controls )
			{
				if ( ctrl.Name == "nameTextBox" )
				{
					nameTextBox = ctrl as TextBox;					
				}
			}

			// Checks the connection every 10 seconds and rebuilds the video control if the socket
			// has gone.
			_timerReInitVideoControl = new System.Windows.Forms.Timer();
			_timerReInitVideoControl.Interval = 10000; //10 seconds
			_timerReInitVideoControl.Tick += new EventHandler(timer_Tick);
			// The first connection check comes ten seconds after Load, because the timer starts
			// only after the rest of the setup.
			_timerReInitVideoControl.Start();
			
        }

        /// <summary>
        /// Turns the preset, pan/tilt and zoom groups on or off. &amp;&amp; binds tighter than ||,
        /// so the first branch runs for an existing plain camera or whenever PTZ is not enabled. In
        /// that branch the control's CamType decides.
        /// </summary>
        private void SetControlStatus()
        {
            IVideoCamera videoCamera = DataObject as IVideoCamera;
            if (!videoCamera.Template)
            {
                if (videoCamera.State != ObjectState.Create
                        && videoCamera.CameraType == VideoCameraType.VideoCamera
                        || videoControl.IsPTZEnabled() == false)
                {
                    // In this branch the live CamType decides rather than the stored type. A
                    // camera that DisplayCamera marked as SpeedDome for digital PTZ still gets its
                    // groups enabled.
                    if (videoControl.CamType == VideoCameraType.SpeedDome)
                    {
                        groupBoxPresets.Enabled = true;
                        groupBoxPanTilt.Enabled = true;
                        groupBoxZoom.Enabled = true;
                    }
                    else
                    {
                        groupBoxPresets.Enabled = false;
                        groupBoxPanTilt.Enabled = false;
                        groupBoxZoom.Enabled = false;
                    }
                }
                else
                {
                    // Reached when the control reports PTZ enabled and the camera is either new or
                    // has a stored type other than VideoCamera.
                    groupBoxPresets.Enabled = true;
                    groupBoxPanTilt.Enabled = true;
                    groupBoxZoom.Enabled = true;
                    // Index 1 is SpeedDome. Setting it raises SelectedIndexChanged, which calls
                    // SetCameraType, so the control's CamType follows.
                    cameraTypeCboBox.SelectedIndex = 1;
                }
            }
            else
            {
                groupBoxPresets.Enabled = false;
                groupBoxPanTilt.Enabled = false;
                groupBoxZoom.Enabled = false;
                // Templates have no real camera, so every live control is locked.
                comboBoxCameraID.Enabled = false;
            }
        }

        /// <summary>
        /// The one-second wait lets the recorder register the new preset before the list is read
        /// again.
        /// </summary>
        private void buttonCreate_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (this.videoControl != null)
                {
                    // The action goes ahead when PTZ is enabled or the control is a speed dome. It
                    // returns only when both checks fail. Every PTZ handler below uses the same
                    // check.
                    if (videoControl.IsPTZEnabled() == false
                        && this.videoControl.CamType != VideoCameraType.SpeedDome)
                        return;

                    // The new preset takes the text of the name box as its name. The recorder
                    // assigns its number, which is why the list is read back afterwards.
                    this.videoControl.PTZCreatePreset(textBoxPresetName.Text);
                    System.Threading.Thread.Sleep(1000);
                    RefreshPresetNumberCombox();
                }
            }
            catch (evAPIException exp)
            {
                // Only a retry timeout is reported, shown against the preset list. Other
                // evAPIException types and all other exceptions end the click without a message.
                if (exp.ExceptionType == evAPIExceptionType.RetryTimeout)
                {
                    videoCameraErrorProvider.SetError(comboBoxPresets, CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.PresetRetryTimeout);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The finally block restores the cursor on every path, including the early return
                // inside the try.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The list is read again from the recorder each time it opens, so it matches the
        /// recorder's current presets.
        /// </summary>
        private void comboBoxPresets_DropDown(object sender, EventArgs e)
        {
            RefreshPresetNumberCombox();
        }

        /// <summary>
        /// Recreates the selected preset at the current position under the name in the box. Each
        /// step waits a second for the recorder before the next.
        /// </summary>
        private void buttonSetPreset_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (this.videoControl != null)
                {
                    if (videoControl.IsPTZEnabled() == false
                        && this.videoControl.CamType != VideoCameraType.SpeedDome)
                    {
                        return;
                    }
                    //new API will failed if use same name to create preset. 
                    videoControl.PTZDeletePreset(int.Parse(comboBoxPresets.Text));
                    System.Threading.Thread.Sleep(1000);
                    videoControl.PTZCreatePreset(textBoxPresetName.Text);
                    System.Threading.Thread.Sleep(1000);
                    videoControl.PTZSetPreset(int.Parse(comboBoxPresets.Text));

                    RefreshPresetNumberCombox();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The entry is removed from the list here rather than by asking the recorder again, and
        /// the first remaining preset is selected.
        /// </summary>
        private void buttonDeletePreset_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (this.videoControl != null)
                {
                    if (videoControl.IsPTZEnabled() == false
                        && this.videoControl.CamType != VideoCameraType.SpeedDome)
                        return;
                    // When no preset is selected, the text is empty, so int.Parse throws before
                    // anything is deleted, and the general catch ends the click.
                    videoControl.PTZDeletePreset(int.Parse(comboBoxPresets.Text));
                    this.comboBoxPresets.Items.Remove(this.comboBoxPresets.SelectedItem);
                    this.textBoxPresetName.Text = string.Empty;
                    if (this.comboBoxPresets.Items.Count > 0)
                    {
                        // The name box was cleared first so it stays empty when no presets remain.
                        // Otherwise, selecting index 0 fills it again through
                        // SelectedIndexChanged.
                        this.comboBoxPresets.SelectedIndex = 0;
                    }
                    // This wait comes after the list has already been updated, while the wait
                    // cursor is still shown.
                    System.Threading.Thread.Sleep(2000);
                }
            }
            catch (evAPIException exp)
            {
                if (exp.ExceptionType == evAPIExceptionType.RetryTimeout)
                {
                    videoCameraErrorProvider.SetError(comboBoxPresets, CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.PresetRetryTimeout);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the preset list from the recorder. Selecting index 0 raises
        /// SelectedIndexChanged, which loads that preset's name into the box. With no presets, the
        /// name box is cleared.
        /// </summary>
        private void RefreshPresetNumberCombox()
        {
            this.comboBoxPresets.Items.Clear();
            // The count from the recorder is passed on to GetPTZPresetIds. A count of zero or less
            // leaves the list empty, because it was cleared above.
            int count = this.videoControl.NumPTZPresets();
            if (count <= 0)
            {
                this.textBoxPresetName.Text = string.Empty;
            }
            if (count > 0)
            {
                int[] listPresetsIDs = this.videoControl.GetPTZPresetIds(count).ToArray();
                foreach (int presetId in listPresetsIDs)
                {
                    this.comboBoxPresets.Items.Add(presetId);
                }

                this.comboBoxPresets.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// For a saved camera, the list gets the numbers of every HDVRVideoCamera on the same
        /// server as plain ints, with no padding or names. So Saving parses that text as a whole
        /// number, never with Substring.
        /// </summary>
        private void SetCameraIDCombox()
        {
            IVideoCamera videoCamera = DataObject as IVideoCamera;
            if (videoCamera.State != ObjectState.Create)
            {
                string filter = "ServerID = ?";
                object[] args = { VideoCamera.ServerID };
                IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(HDVRVideoCamera), filter, args) as IDataServiceCollection;
                if (collection != null)
                {
                    foreach (HDVRVideoCamera camera in collection)
                    {
                        comboBoxCameraID.Items.Add(camera.Number);
                    }
                    collection.Dispose();
                }

                // The stored number becomes the shown text after the items are added, and the list
                // is then locked so the number cannot change.
                comboBoxCameraID.Text = videoCamera.Number.ToString();
                comboBoxCameraID.Enabled = false;
            }
            else
            {
                FillCameraIDCombox();
            }
        }

        /// <summary>
        /// Lists the recorder's cameras that no saved camera on this server uses yet. Each item is
        /// the number padded to 10 characters followed by the name, so camera 7 named Lobby becomes
        /// "7" plus nine spaces plus "Lobby". DisplayCamera and Saving read the number back from
        /// the first 10 characters.
        /// </summary>
        private void FillCameraIDCombox()
        {
            comboBoxCameraID.Items.Clear();
            Dictionary<int, string> cameraIDNames = videoControl.GetCameraIDNames();
            // When the recorder reports no cameras, the list stays empty, and a save then stops at
            // the empty-number check in Saving.
            if (cameraIDNames.Count > 0)
            {
                string filter = "ServerID = ?";
                object[] args = { VideoCamera.ServerID };
                IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(HDVRVideoCamera), filter, args) as IDataServiceCollection;
                if (collection != null)
                {
                    foreach (HDVRVideoCamera camera in collection)
                    {
                        // Removing numbers already saved on this server keeps a second camera from
                        // claiming the same recorder number.
                        if (camera != null
                            && cameraIDNames.Keys.Contains(camera.Number))
                        {
                            // Only numbers the recorder reported can be removed here. Saved
                            // cameras whose numbers the recorder no longer lists are ignored.
                            cameraIDNames.Remove(camera.Number);
                        }
                    }
                    collection.Dispose();
                }

                foreach (KeyValuePair<int, string> item in cameraIDNames)
                {
                    // Items are added in the dictionary's enumeration order, with no sorting.
                    comboBoxCameraID.Items.Add(item.Key.ToString().PadRight(10) + item.Value);
                }
            }
        }

        /// <summary>
        /// Movement starts on button press and stops on release in button_MouseUp. A diagonal sends
        /// a tilt and then a pan.
        /// </summary>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Every arrow and zoom button has a Tag, set in InitializeComponent, and the Tag
                // picks the command below.
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }
                if (this.videoControl.IsPTZEnabled() == false
                    && this.videoControl.CamType != VideoCameraType.SpeedDome)
                    return;

                // A Tag with no matching case sends nothing. A diagonal sends two separate
                // commands, so the tilt and the pan run at the same time until release.
                switch (button.Tag.ToString())
                {
                    case "E":
                        videoControl.PTZPan(Direction.E);
                        break;
                    case "W":
                        videoControl.PTZPan(Direction.W);
                        break;
                    case "S":
                        videoControl.PTZTilt(Direction.S);
                        break;
                    case "N":
                        videoControl.PTZTilt(Direction.N);
                        break;
                    case "NW":
                        videoControl.PTZTilt(Direction.N);
                        videoControl.PTZPan(Direction.W);
                        break;
                    case "NE":
                        videoControl.PTZTilt(Direction.N);
                        videoControl.PTZPan(Direction.E);
                        break;
                    case "SE":
                        videoControl.PTZTilt(Direction.S);
                        videoControl.PTZPan(Direction.E);
                        break;
                    case "SW":
                        videoControl.PTZTilt(Direction.S);
                        videoControl.PTZPan(Direction.W);
                        break;
                    case "ZO":
                        videoControl.ZoomOut();
                        break;
                    case "ZI":
                        videoControl.ZoomIn();
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses the same PTZ check as button_MouseDown, then sends the stop that matches the
        /// button's Tag.
        /// </summary>
        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }
                if (this.videoControl.IsPTZEnabled() == false
                    && this.videoControl.CamType != VideoCameraType.SpeedDome)
                    return;

                // Diagonals have no case of their own here. They fall to the default branch, which
                // stops both tilt and pan.
                switch (button.Tag.ToString())
                {
                    case "E":
                        videoControl.PTZPanStop();
                        break;
                    case "W":
                        videoControl.PTZPanStop();
                        break;
                    case "S":
                        videoControl.PTZTiltStop();
                        break;
                    case "N":
                        videoControl.PTZTiltStop();
                        break;
                    case "ZO":
                        videoControl.ZoomStop();
                        break;
                    case "ZI":
                        videoControl.ZoomStop();
                        break;
                    default:
                        videoControl.PTZTiltStop();
                        videoControl.PTZPanStop();
                        break;

                }
            }
            catch (Exception)
            {
            }
        }

        private void buttonGotoPreset_Click(object sender, EventArgs e)
        {
            int presetID = int.Parse(comboBoxPresets.Text);
            videoControl.PTZGotoPreset(presetID);
        }

        /// <summary>
        /// Sends the speed to the camera while the slider moves. The value is stored only on mouse
        /// release, in trackBarPTZSpeed_MouseUp.
        /// </summary>
        private void trackBarPTZSpeed_Scroll(object sender, EventArgs e)
        {
            try
            {
                videoControl.SetPTZSpeed(this.trackBarPTZSpeed.Value);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends the zoom speed while the slider moves. trackBarZoomSpeed_MouseUp stores it on
        /// release.
        /// </summary>
        private void trackBarZoomSpeed_Scroll(object sender, EventArgs e)
        {
            try
            {
                videoControl.SetZoomSpeed(this.trackBarZoomSpeed.Value);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Also runs when RefreshPresetNumberCombox selects index 0 from code. A selection of -1 is
        /// skipped, so an empty list sends no request.
        /// </summary>
        private void comboBoxPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.videoControl != null && comboBoxPresets.SelectedIndex >= 0)
            {
                // The name is asked from the recorder on each selection and is not cached.
                string presetName = this.videoControl.GetPTZPresetName(int.Parse(comboBoxPresets.Text));
                this.textBoxPresetName.Text = presetName;
            }
        }

        /// <summary>
        /// Initialises the video control for one camera number and starts live video. A new camera
        /// takes its number from the list text and its type from the type list. A saved camera
        /// takes both from its record. A camera that is not a speed dome but supports digital PTZ
        /// is switched to a digital PTZ camera.
        /// </summary>
        private void DisplayCamera()
        {
            try
            {
                // If no number can be read, cameraID stays 0, and Init is then called with 0.
                int cameraID = 0;
                Cursor.Current = Cursors.WaitCursor;
                // Only a new camera's number comes from the list text. An existing camera uses its
                // stored Number and CameraType.
                if (VideoCamera.State == ObjectState.Create)
                {
                    // Text of 10 characters or fewer has no name part, so cameraID stays 0.
                    if (comboBoxCameraID.Text != string.Empty && comboBoxCameraID.Text.Length > 10)
                        cameraID = int.Parse(comboBoxCameraID.Text.Substring(0, 10).Trim());
                    SetCameraType();
                }
                else
                {
                    IVideoCamera camera = DataObject as IVideoCamera;
                    cameraID = camera.Number;
                    videoControl.CamType = camera.CameraType;
                }

                // Convert.ToUInt32 throws on a negative number. The catch then ends the method
                // before Init and before live video starts.
                this.videoControl.Init(System.Convert.ToUInt32(cameraID));
                // A plain camera can still offer digital PTZ. dptz is read as bit flags. Exactly 1
                // picks mode 1. Otherwise the lowest of the bits 2, 4 and 8 wins, so 6 picks 2 and
                // 12 picks 4.
                if (videoControl.CamType != VideoCameraType.SpeedDome)
                {
                    dptz = this.videoControl.IsDigitalPTZEnabled();
                    if (dptz > 0)
                    {
                        // If dptz is positive but none of the tested bits is set, for example 16,
                        // CameraId stays as Init set it, yet CamType still becomes SpeedDome.
                        if (dptz == 1)
                        {
                            videoControl.CameraId = (uint)videoControl.CreateDigitalPTZCamera(1);
                        }
                        else if ((dptz & 2) > 0)
                        {
                            videoControl.CameraId = (uint)videoControl.CreateDigitalPTZCamera(2);
                        }
                        else if ((dptz & 4) > 0)
                        {
                            videoControl.CameraId = (uint)videoControl.CreateDigitalPTZCamera(4);
                        }
                        else if ((dptz & 8) > 0)
                        {
                            videoControl.CameraId = (uint)videoControl.CreateDigitalPTZCamera(8);
                        }

                        // Marking the control as a speed dome makes the PTZ buttons and presets
                        // pass their CamType checks for a digital PTZ camera.
                        videoControl.CamType = VideoCameraType.SpeedDome;
                    }
                }

                // Live video starts last, after CameraId and CamType have their final values.
                videoControl.ShowLiveVideo();
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// A socket value of -1 means the connection is gone. The control is disposed and replaced,
        /// and then reconnected with the same server settings.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                int socket = videoControl.GetSocket();
                if (socket == -1)
                {
                    //recreate this video control.
                    string cameraName = string.Empty;
                    if (this.VideoCamera != null)
                    {
                        cameraName = this.VideoCamera.Name;
                    }
                    videoControlLocation = videoControl.Location;
                    videoControlSize = videoControl.Size;

                    // The old control is taken off the tab before it is disposed, and the new one
                    // goes onto the same page.
                    this.generalTabPage.Controls.Remove(this.videoControl);
                    this.videoControl.Dispose();

                    // Only location, size and connection settings are carried over. DisplayCamera
                    // then sets CameraId and CamType again, in the same way it does for a number
                    // change.
                    this.videoControl = new VideoControl();
                    this.generalTabPage.Controls.Add(this.videoControl);
                    // Index 0 puts the new control at the front of the tab's controls, where the
                    // designer placed the original.
                    this.generalTabPage.Controls.SetChildIndex(this.videoControl, 0);
                    this.videoControl.Location = videoControlLocation;
                    this.videoControl.Size = videoControlSize;

                    IVideoCamera videoCamera = DataObject as IVideoCamera;
                    CalmeLio.Common.HDVR.Objects.HDVRVideoServer server = ClientServerConnection.Instance.FindObject(typeof(CalmeLio.Common.HDVR.Objects.HDVRVideoServer), videoCamera.ServerID) as CalmeLio.Common.HDVR.Objects.HDVRVideoServer;
                    // If the server record can no longer be found, the new control is left with no
                    // connection settings and no camera.
                    if (server != null)
                    {
                        string serverIP = server.IPAddress;
                        string user = server.UserID;

                        videoControl.VideoServerIP = serverIP;
                        videoControl.UserName = user;
                        videoControl.Port = server.RemotePort;
                        if (server.Password != null)
                        {
                            videoControl.Password = server.DecodedPassword;
                        }
                        DisplayCamera();
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors are only traced, and the timer keeps running, so the check repeats on the
                // next tick.
                Trace.WriteLine(exp.ToString());
            }
        }

        /// <summary>
        /// Shows the camera with this number without changing CamType. Save and New uses it with 0.
        /// </summary>
        private void DisplayCamera(int cameraID)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.videoControl.Init(System.Convert.ToUInt32(cameraID));
                videoControl.ShowLiveVideo();
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Checks run in order: empty number, then duplicate name, then duplicate number. The first
        /// two return at once when they cancel. The number is parsed only after the empty check, so
        /// Substring never sees empty text.
        /// </summary>
        void IClientComponentControlEvents.Saving(object sender, SaveObjectEventArgs args)
        {
            // Earlier errors are cleared first so that only this save's problems are shown.
            videoCameraErrorProvider.Clear();
            // The enum value is taken straight from the combo index, so the items must stay in the
            // same order as VideoCameraType.
            VideoCamera.CameraType = (VideoCameraType)Enum.ToObject(typeof(VideoCameraType), cameraTypeCboBox.SelectedIndex);
            // Templates skip every check below and only receive CameraType.
            if (!VideoCamera.Template)
            {
                // An empty text means no number was chosen. For example, a new camera whose
                // recorder offered no free numbers ends up here.
                if (comboBoxCameraID.Text.Length == 0)
                {
                    if (comboBoxCameraID.FormErrorProvider != null)
                    {
                        comboBoxCameraID.FormErrorProvider.SetError(comboBoxCameraID, CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.CameraIDEmpty);
                    }
                    comboBoxCameraID.Focus();
                    args.CancelArgs.Cancel = true;
                    return;
                }

                ValidateDuplicateName(sender, args);
                if (args.CancelArgs.Cancel == true)
                    return;
                if (VideoCamera.State == ObjectState.Create)
                {
                    // Only a new camera takes its number from the list text. The first 10
                    // characters hold the padded number.
                    VideoCamera.Number = int.Parse(comboBoxCameraID.Text.Substring(0, 10).Trim());
                }
                // The camera takes its server's address, as it stands when the camera is saved.
                VideoCamera.IPAddress = VideoServer.IPAddress;

                Int32 videoCameraNumber = VideoCamera.Number;
                // Only non-template cameras on the same server count as duplicates.
                string filter = "ServerID = ? AND Number = ? AND Template = ?";
                if (VideoCamera.State == ObjectState.Create)
                {
                    // For a new camera, any matching saved record is a duplicate, because the
                    // camera being created is not stored yet.
                    if (ClientServerConnection.Instance.FindObject(typeof(SoftwareHouse.NextGen.Common.SecurityObjects.VideoCamera), filter, new object[] { VideoServer.ObjectID, videoCameraNumber, false }, false) is IDataServiceObject)
                    {
                        System.Windows.Forms.MessageBox.Show(this,
                            CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.DuplicateCameraNumber,
                            CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.DuplicateCameraNumber,
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        args.CancelArgs.Cancel = true;
                    }
                }
                else
                {
                    // For a saved camera, the query runs only when the stored Number differs from
                    // the list text. While they match, the number counts as the camera's own.
                    if (videoCameraNumber != int.Parse(comboBoxCameraID.Text))
                    {
                        IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(SoftwareHouse.NextGen.Common.SecurityObjects.VideoCamera), filter, new object[] { VideoServer.ObjectID, videoCameraNumber, false }) as IDataServiceCollection;
                        if (collection != null && collection.Count > 0)
                        {
                            System.Windows.Forms.MessageBox.Show(this,
                                CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.DuplicateCameraNumber,
                                CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.DuplicateCameraNumber,
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            args.CancelArgs.Cancel = true;
                        }
                    }
                }

                // Save and New clears the page for the next camera. It reopens the number list,
                // clears presets, disables PTZ, shows camera 0 and sets both speeds to 0.
                if (args.SaveOption == SaveOption.SaveAndNew && args.CancelArgs.Cancel == false)
                {
                    comboBoxCameraID.Enabled = true;
                    // The list is re-enabled because SetCameraIDCombox may have locked it for a
                    // saved camera. It is then refilled with free numbers for the next camera.
                    FillCameraIDCombox();
                    comboBoxPresets.Items.Clear();
                    textBoxPresetName.Text = string.Empty;
                    groupBoxPresets.Enabled = false;
                    groupBoxPanTilt.Enabled = false;
                    groupBoxZoom.Enabled = false;
                    DisplayCamera(0);
                    // Setting Value from code raises no Scroll or MouseUp event, so the video
                    // control keeps its old speeds and no speed is stored.
                    this.trackBarPTZSpeed.Value = 0;
                    this.trackBarZoomSpeed.Value = 0;
                }
            }
        }

        /// <summary>
        /// Looks for cameras with the same name on the same server. The camera being edited is
        /// skipped by ObjectID, so saving it again without a rename does not count as a duplicate.
        /// </summary>
        private void ValidateDuplicateName(object sender, SaveObjectEventArgs args)
        {
            // The match uses the Name already on VideoCamera. A null result or an empty collection
            // means there is no duplicate.
            object[] arguments = { VideoCamera.Name, VideoCamera.ServerID };
            IDataServiceCollection collection;
            collection = ClientServerConnection.Instance.FindCollection(typeof(HDVRVideoCamera),
                "Name = ? and ServerID = ?", arguments) as IDataServiceCollection;
            if (collection != null && collection.Count > 0) 
            { 
                foreach (HDVRVideoCamera device in collection) 
                {
                    if (device.ObjectID != VideoCamera.ObjectID)
                    {
                        // The first other camera found is enough to cancel the save. The error is
                        // shown against the parent form's name box.
                        videoCameraErrorProvider.SetError(nameTextBox, Resources.NameExisted);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
        }

		/// <summary>
		/// A new camera has no ObjectID to key a speed record on, so speeds are stored only for
		/// existing cameras. The same applies to the zoom slider below.
		/// </summary>
		private void trackBarPTZSpeed_MouseUp(object sender, MouseEventArgs e)
		{
			if ( VideoCamera.State != ObjectState.Create )
			{
				int speed = trackBarPTZSpeed.Value;
				SaveCameraSpeed(0, speed);
			}
		}

		private void trackBarZoomSpeed_MouseUp(object sender, MouseEventArgs e)
		{
			if ( VideoCamera.State != ObjectState.Create )
			{
				int speed = trackBarZoomSpeed.Value;
				SaveCameraSpeed(1, speed);
			}
		}

		/// <summary>
		/// speedType 0 is pan/tilt speed and 1 is zoom speed. Each server and camera pair has one
		/// record: it is found or created, then only the chosen field changes and the other keeps
		/// its stored value.
		/// </summary>
		private void SaveCameraSpeed(int speedType, int speed)
		{
			object[] arguments = { VideoCamera.ServerID, VideoCamera.ObjectID };
				// The record is keyed by ServerID and by the camera's ObjectID, held in the
				// CameraID field, not by the recorder number.
				HDVRCameraSpeed cameraSpeed = ClientServerConnection.Instance.FindObject( typeof( CalmeLio.Common.HDVR.Objects.HDVRCameraSpeed ), "ServerID = ? and CameraID = ?", arguments ) as HDVRCameraSpeed;
				if ( cameraSpeed == null )
				{
					// A newly created record saves the chosen speed, while the other field keeps
					// whatever default the new object has.
					cameraSpeed = ClientServerConnection.Instance.CreateObject( typeof( CalmeLio.Common.HDVR.Objects.HDVRCameraSpeed ) ) as HDVRCameraSpeed;
				}

				// If CreateObject also gives nothing back, no speed is saved and no error is
				// shown.
				if ( cameraSpeed != null )
				{
					if ( speedType == 0 )
					{
						cameraSpeed.PTZSpeed = speed;
					}
					if ( speedType == 1 )
					{
						cameraSpeed.ZoomSpeed = speed;
					}
					// The keys are written on every save, so a newly created record has them
					// before PersistObject.
					cameraSpeed.ServerID = VideoCamera.ServerID;
					cameraSpeed.CameraID = VideoCamera.ObjectID;

					ClientServerConnection.Instance.PersistObject( cameraSpeed, null );
				}
		}

		/// <summary>
		/// Stored values outside the slider range, 0 to 100, are skipped and the slider keeps its
		/// value. With no record, both sliders start at 50.
		/// </summary>
		private void GetCameraSpeed()
		{
			try
			{
				// A new camera skips the lookup and keeps the sliders' designer values.
				if (this.VideoCamera != null && this.VideoCamera.State != ObjectState.Create)
				{
					object[] arguments = { VideoCamera.ServerID, VideoCamera.ObjectID };
					HDVRCameraSpeed cameraSpeed = ClientServerConnection.Instance.FindObject( typeof( CalmeLio.Common.HDVR.Objects.HDVRCameraSpeed ), "ServerID = ? and CameraID = ?", arguments ) as HDVRCameraSpeed;
					if ( cameraSpeed != null )
					{
						// For example, a stored PTZSpeed of 120 leaves the slider where it was,
						// while 0 or 100 is applied.
						if ( ( cameraSpeed.PTZSpeed >= this.trackBarPTZSpeed.Minimum ) && ( cameraSpeed.PTZSpeed <= this.trackBarPTZSpeed.Maximum ) )
						{
							this.trackBarPTZSpeed.Value = cameraSpeed.PTZSpeed;							
						}
						if ( ( cameraSpeed.ZoomSpeed >= this.trackBarZoomSpeed.Minimum ) && ( cameraSpeed.ZoomSpeed <= this.trackBarZoomSpeed.Maximum ) )
						{
							this.trackBarZoomSpeed.Value = cameraSpeed.ZoomSpeed;							
						}
					}
					else
					{
						this.trackBarPTZSpeed.Value = 50;
						this.trackBarZoomSpeed.Value = 50;
					}
				}
			}
			catch ( Exception ex )
			{
				// Errors are only traced, so Load goes on to SetCameraSpeed with whatever the
				// sliders hold.
				Trace.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// speedType 0 sets pan/tilt speed and 1 sets zoom speed. Other values do nothing.
		/// </summary>
		private void SetCameraSpeed(int speedType, int speed)
		{
			try
			{
				if (this.videoControl == null )
				{
					return;
				}
				if ( speedType == 0 )
				{
					this.videoControl.SetPTZSpeed(speed);
				}
				if ( speedType == 1 )
				{
					this.videoControl.SetZoomSpeed(speed);
				}
			}
			catch ( Exception ex )
			{
				Trace.WriteLine(ex.ToString());
			}
		}

        #endregion


        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Returns a fixed keyword from the component's resources.
        /// </summary>
        string IClientComponentControlBuilder.HelpKeyWord
        {
            get
            {
                return CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.HDVRCameraEditHelpKeyWord;
            }
        }

        /// <summary>
        /// Returns a fixed help namespace from the component's resources.
        /// </summary>
        string IClientComponentControlBuilder.HelpNameSpace
        {
            get
            {
                return CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.HelpNameSpace;
            }
        }

        #endregion

        /// <summary>
        /// TryParse makes an empty or non-numeric selection return without sending a command.
        /// </summary>
        private void buttonGoTo_Click(object sender, EventArgs e)
        {
            int presetID;
            if (!int.TryParse(comboBoxPresets.Text, out presetID))
                return;
            videoControl.PTZGotoPreset(presetID);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The video control and the timer are disposed whether disposing is true or false,
            // while components is disposed only for true. An exception is traced rather than
            // thrown, and _disposed is still set.
            try
            {
                if (!_disposed)
                {
                    // The field is read here, so this disposes whichever instance timer_Tick last
                    // installed.
                    this.videoControl.Dispose();
                    if (_timerReInitVideoControl != null)
                    {
                        _timerReInitVideoControl.Dispose();
                    }
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                    base.Dispose(disposing);
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp.ToString());
            }
            finally
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Builds the layout from the resource file and wires the arrow, zoom, slider and preset
        /// handlers. Each arrow and zoom button carries a Tag (N, NE, E, SE, S, SW, W, NW, ZI or
        /// ZO) that button_MouseDown and button_MouseUp switch on. Both sliders get a maximum of
        /// 100. The video control starts as a SpeedDome with CameraId 0 and no server address,
        /// user, password or port until Load sets them. The SetChildIndex calls fix the order of
        /// the general tab's children.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HDVRVideoCameraEditControl));
            this.groupBoxPanTilt = new System.Windows.Forms.GroupBox();
            this.trackBarPTZSpeed = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.label2.AutoSize = true;
            this.buttonSE = new System.Windows.Forms.Button();
            this.buttonS = new System.Windows.Forms.Button();
            this.buttonSW = new System.Windows.Forms.Button();
            this.buttonE = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.buttonW = new System.Windows.Forms.Button();
            this.buttonNE = new System.Windows.Forms.Button();
            this.buttonN = new System.Windows.Forms.Button();
            this.buttonNW = new System.Windows.Forms.Button();
            this.groupBoxZoom = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label3.AutoSize = true;
            this.trackBarZoomSpeed = new System.Windows.Forms.TrackBar();
            this.buttonZoomIn = new System.Windows.Forms.Button();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label1.AutoSize = true;
            this.groupBoxPresets = new System.Windows.Forms.GroupBox();
            this.buttonGoTo = new System.Windows.Forms.Button();
            this.textBoxPresetName = new System.Windows.Forms.TextBox();
            this.comboBoxPresets = new System.Windows.Forms.ComboBox();
            this.buttonDeletePreset = new System.Windows.Forms.Button();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.udfPage = new System.Windows.Forms.TabPage();
            this.tableUdfEditors = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            this.comboBoxCameraID = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.videoControl = new CalmeLio.Client.HDVR.ClientComponent.VideoControl();

            ((System.ComponentModel.ISupportInitialize)(this.videoCameraErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberNUpDn)).BeginInit();
            this.videoCameraTabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.groupBoxPanTilt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPTZSpeed)).BeginInit();
            this.groupBoxZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoomSpeed)).BeginInit();
            this.udfPage.SuspendLayout();
            this.groupBoxPresets.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.numberLbl, "numberLbl");
            this.videoCameraErrorProvider.SetError(this.numberLbl, resources.GetString("numberLbl.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.numberLbl, resources.GetString("numberLbl.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.numberLbl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numberLbl.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.numberLbl, resources.GetString("numberLbl.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.numberLbl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numberLbl.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.numberLbl, ((int)(resources.GetObject("numberLbl.IconPadding"))));
            this.videoCameraHelpProvider.SetShowHelp(this.numberLbl, ((bool)(resources.GetObject("numberLbl.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.numberLbl, resources.GetString("numberLbl.ToolTip"));
            resources.ApplyResources(this.cameraTypeLbl, "cameraTypeLbl");
            this.videoCameraErrorProvider.SetError(this.cameraTypeLbl, resources.GetString("cameraTypeLbl.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.cameraTypeLbl, resources.GetString("cameraTypeLbl.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.cameraTypeLbl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cameraTypeLbl.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.cameraTypeLbl, resources.GetString("cameraTypeLbl.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.cameraTypeLbl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cameraTypeLbl.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.cameraTypeLbl, ((int)(resources.GetObject("cameraTypeLbl.IconPadding"))));
            this.videoCameraHelpProvider.SetShowHelp(this.cameraTypeLbl, ((bool)(resources.GetObject("cameraTypeLbl.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.cameraTypeLbl, resources.GetString("cameraTypeLbl.ToolTip"));
            resources.ApplyResources(this.videoCameraHelpProvider, "videoCameraHelpProvider");
            resources.ApplyResources(this.videoCameraErrorProvider, "videoCameraErrorProvider");
            resources.ApplyResources(this.numberNUpDn, "numberNUpDn");
            this.videoCameraErrorProvider.SetError(this.numberNUpDn, resources.GetString("numberNUpDn.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.numberNUpDn, resources.GetString("numberNUpDn.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.numberNUpDn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numberNUpDn.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.numberNUpDn, resources.GetString("numberNUpDn.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.numberNUpDn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numberNUpDn.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.numberNUpDn, ((int)(resources.GetObject("numberNUpDn.IconPadding"))));
            this.videoCameraHelpProvider.SetShowHelp(this.numberNUpDn, ((bool)(resources.GetObject("numberNUpDn.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.numberNUpDn, resources.GetString("numberNUpDn.ToolTip"));
            resources.ApplyResources(this.videoCameraTabControl, "videoCameraTabControl");
            this.videoCameraErrorProvider.SetError(this.videoCameraTabControl, resources.GetString("videoCameraTabControl.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.videoCameraTabControl, resources.GetString("videoCameraTabControl.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.videoCameraTabControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("videoCameraTabControl.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.videoCameraTabControl, resources.GetString("videoCameraTabControl.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.videoCameraTabControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("videoCameraTabControl.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.videoCameraTabControl, ((int)(resources.GetObject("videoCameraTabControl.IconPadding"))));
            this.videoCameraHelpProvider.SetShowHelp(this.videoCameraTabControl, ((bool)(resources.GetObject("videoCameraTabControl.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.videoCameraTabControl, resources.GetString("videoCameraTabControl.ToolTip"));
            resources.ApplyResources(this.generalTabPage, "generalTabPage");
            this.generalTabPage.Controls.Add(this.comboBoxCameraID);
            this.generalTabPage.Controls.Add(this.groupBoxPresets);
            this.generalTabPage.Controls.Add(this.videoControl);
            this.generalTabPage.Controls.Add(this.groupBoxPanTilt);
            this.generalTabPage.Controls.Add(this.groupBoxZoom);
            this.videoCameraErrorProvider.SetError(this.generalTabPage, resources.GetString("generalTabPage.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.generalTabPage, resources.GetString("generalTabPage.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.generalTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("generalTabPage.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.generalTabPage, resources.GetString("generalTabPage.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.generalTabPage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("generalTabPage.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.generalTabPage, ((int)(resources.GetObject("generalTabPage.IconPadding"))));
            this.videoCameraHelpProvider.SetShowHelp(this.generalTabPage, ((bool)(resources.GetObject("generalTabPage.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.generalTabPage, resources.GetString("generalTabPage.ToolTip"));
            this.generalTabPage.Controls.SetChildIndex(this.groupBoxZoom, 0);
            this.generalTabPage.Controls.SetChildIndex(this.groupBoxPanTilt, 0);
            this.generalTabPage.Controls.SetChildIndex(this.videoControl, 0);
            this.generalTabPage.Controls.SetChildIndex(this.groupBoxPresets, 0);
            this.generalTabPage.Controls.SetChildIndex(this.cameraTypeLbl, 0);
            this.generalTabPage.Controls.SetChildIndex(this.numberLbl, 0);
            this.generalTabPage.Controls.SetChildIndex(this.cameraTypeCboBox, 0);
            this.generalTabPage.Controls.SetChildIndex(this.numberNUpDn, 0);
            this.generalTabPage.Controls.SetChildIndex(this.comboBoxCameraID, 0);
            this.udfPage.Controls.Add(this.tableUdfEditors);
            resources.ApplyResources(this.udfPage, "udfPage");
            this.udfPage.Name = "udfPage";
            this.udfPage.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
            this.tableUdfEditors.Name = "tableUdfEditors";
            resources.ApplyResources(this.cameraTypeCboBox, "cameraTypeCboBox");
            this.videoCameraErrorProvider.SetError(this.cameraTypeCboBox, resources.GetString("cameraTypeCboBox.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.cameraTypeCboBox, resources.GetString("cameraTypeCboBox.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.cameraTypeCboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cameraTypeCboBox.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.cameraTypeCboBox, resources.GetString("cameraTypeCboBox.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.cameraTypeCboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cameraTypeCboBox.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.cameraTypeCboBox, ((int)(resources.GetObject("cameraTypeCboBox.IconPadding"))));
            this.videoCameraHelpProvider.SetShowHelp(this.cameraTypeCboBox, ((bool)(resources.GetObject("cameraTypeCboBox.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.cameraTypeCboBox, resources.GetString("cameraTypeCboBox.ToolTip"));
            resources.ApplyResources(this.groupBoxPanTilt, "groupBoxPanTilt");
            this.groupBoxPanTilt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.groupBoxPanTilt.Controls.Add(this.trackBarPTZSpeed);
            this.groupBoxPanTilt.Controls.Add(this.label2);
            this.groupBoxPanTilt.Controls.Add(this.buttonSE);
            this.groupBoxPanTilt.Controls.Add(this.buttonS);
            this.groupBoxPanTilt.Controls.Add(this.buttonSW);
            this.groupBoxPanTilt.Controls.Add(this.buttonE);
            this.groupBoxPanTilt.Controls.Add(this.button7);
            this.groupBoxPanTilt.Controls.Add(this.buttonW);
            this.groupBoxPanTilt.Controls.Add(this.buttonNE);
            this.groupBoxPanTilt.Controls.Add(this.buttonN);
            this.groupBoxPanTilt.Controls.Add(this.buttonNW);
            this.videoCameraErrorProvider.SetError(this.groupBoxPanTilt, resources.GetString("groupBoxPanTilt.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.groupBoxPanTilt, resources.GetString("groupBoxPanTilt.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.groupBoxPanTilt, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxPanTilt.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.groupBoxPanTilt, resources.GetString("groupBoxPanTilt.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.groupBoxPanTilt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxPanTilt.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.groupBoxPanTilt, ((int)(resources.GetObject("groupBoxPanTilt.IconPadding"))));
            this.groupBoxPanTilt.Name = "groupBoxPanTilt";
            this.videoCameraHelpProvider.SetShowHelp(this.groupBoxPanTilt, ((bool)(resources.GetObject("groupBoxPanTilt.ShowHelp"))));
            this.groupBoxPanTilt.TabStop = false;
            this.videoCameraToolTip.SetToolTip(this.groupBoxPanTilt, resources.GetString("groupBoxPanTilt.ToolTip"));
            resources.ApplyResources(this.trackBarPTZSpeed, "trackBarPTZSpeed");
            this.videoCameraErrorProvider.SetError(this.trackBarPTZSpeed, resources.GetString("trackBarPTZSpeed.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.trackBarPTZSpeed, resources.GetString("trackBarPTZSpeed.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.trackBarPTZSpeed, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("trackBarPTZSpeed.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.trackBarPTZSpeed, resources.GetString("trackBarPTZSpeed.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.trackBarPTZSpeed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trackBarPTZSpeed.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.trackBarPTZSpeed, ((int)(resources.GetObject("trackBarPTZSpeed.IconPadding"))));
            this.trackBarPTZSpeed.Maximum = 100;
            this.trackBarPTZSpeed.Name = "trackBarPTZSpeed";
            this.videoCameraHelpProvider.SetShowHelp(this.trackBarPTZSpeed, ((bool)(resources.GetObject("trackBarPTZSpeed.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.trackBarPTZSpeed, resources.GetString("trackBarPTZSpeed.ToolTip"));
            this.trackBarPTZSpeed.Scroll += new System.EventHandler(this.trackBarPTZSpeed_Scroll);
            this.trackBarPTZSpeed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarPTZSpeed_MouseUp);
            resources.ApplyResources(this.label2, "label2");
            this.videoCameraErrorProvider.SetError(this.label2, resources.GetString("label2.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.label2, resources.GetString("label2.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.label2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label2.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.label2, resources.GetString("label2.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            this.videoCameraHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            resources.ApplyResources(this.buttonSE, "buttonSE");
            this.videoCameraErrorProvider.SetError(this.buttonSE, resources.GetString("buttonSE.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.buttonSE, resources.GetString("buttonSE.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.buttonSE, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonSE.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.buttonSE, resources.GetString("buttonSE.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.buttonSE, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonSE.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.buttonSE, ((int)(resources.GetObject("buttonSE.IconPadding"))));
            this.buttonSE.Image = global::CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.Arrow_SE16;
            this.buttonSE.Name = "buttonSE";
            this.videoCameraHelpProvider.SetShowHelp(this.buttonSE, ((bool)(resources.GetObject("buttonSE.ShowHelp"))));
            this.buttonSE.Tag = "SE";
            this.videoCameraToolTip.SetToolTip(this.buttonSE, resources.GetString("buttonSE.ToolTip"));
            this.buttonSE.UseVisualStyleBackColor = true;
            this.buttonSE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.buttonSE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            resources.ApplyResources(this.buttonS, "buttonS");
            this.videoCameraErrorProvider.SetError(this.buttonS, resources.GetString("buttonS.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.buttonS, resources.GetString("buttonS.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.buttonS, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonS.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.buttonS, resources.GetString("buttonS.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.buttonS, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonS.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.buttonS, ((int)(resources.GetObject("buttonS.IconPadding"))));
            this.buttonS.Image = global::CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.Arrow_S16;
            this.buttonS.Name = "buttonS";
            this.videoCameraHelpProvider.SetShowHelp(this.buttonS, ((bool)(resources.GetObject("buttonS.ShowHelp"))));
            this.buttonS.Tag = "S";
            this.videoCameraToolTip.SetToolTip(this.buttonS, resources.GetString("buttonS.ToolTip"));
            this.buttonS.UseVisualStyleBackColor = true;
            this.buttonS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.buttonS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            resources.ApplyResources(this.buttonSW, "buttonSW");
            this.videoCameraErrorProvider.SetError(this.buttonSW, resources.GetString("buttonSW.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.buttonSW, resources.GetString("buttonSW.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.buttonSW, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonSW.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.buttonSW, resources.GetString("buttonSW.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.buttonSW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonSW.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.buttonSW, ((int)(resources.GetObject("buttonSW.IconPadding"))));
            this.buttonSW.Image = global::CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.Arrow_SW16;
            this.buttonSW.Name = "buttonSW";
            this.videoCameraHelpProvider.SetShowHelp(this.buttonSW, ((bool)(resources.GetObject("buttonSW.ShowHelp"))));
            this.buttonSW.Tag = "SW";
            this.videoCameraToolTip.SetToolTip(this.buttonSW, resources.GetString("buttonSW.ToolTip"));
            this.buttonSW.UseVisualStyleBackColor = true;
            this.buttonSW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.buttonSW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            resources.ApplyResources(this.buttonE, "buttonE");
            this.videoCameraErrorProvider.SetError(this.buttonE, resources.GetString("buttonE.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.buttonE, resources.GetString("buttonE.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.buttonE, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonE.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.buttonE, resources.GetString("buttonE.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.buttonE, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonE.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.buttonE, ((int)(resources.GetObject("buttonE.IconPadding"))));
            this.buttonE.Image = global::CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.Arrow_E16;
            this.buttonE.Name = "buttonE";
            this.videoCameraHelpProvider.SetShowHelp(this.buttonE, ((bool)(resources.GetObject("buttonE.ShowHelp"))));
            this.buttonE.Tag = "E";
            this.videoCameraToolTip.SetToolTip(this.buttonE, resources.GetString("buttonE.ToolTip"));
            this.buttonE.UseVisualStyleBackColor = true;
            this.buttonE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.buttonE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            resources.ApplyResources(this.button7, "button7");
            this.videoCameraErrorProvider.SetError(this.button7, resources.GetString("button7.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.button7, resources.GetString("button7.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.button7, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("button7.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.button7, resources.GetString("button7.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.button7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button7.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.button7, ((int)(resources.GetObject("button7.IconPadding"))));
            this.button7.Name = "button7";
            this.videoCameraHelpProvider.SetShowHelp(this.button7, ((bool)(resources.GetObject("button7.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.button7, resources.GetString("button7.ToolTip"));
            this.button7.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.buttonW, "buttonW");
            this.videoCameraErrorProvider.SetError(this.buttonW, resources.GetString("buttonW.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.buttonW, resources.GetString("buttonW.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.buttonW, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonW.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.buttonW, resources.GetString("buttonW.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.buttonW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonW.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.buttonW, ((int)(resources.GetObject("buttonW.IconPadding"))));
            this.buttonW.Image = global::CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.Arrow_W16;
            this.buttonW.Name = "buttonW";
            this.videoCameraHelpProvider.SetShowHelp(this.buttonW, ((bool)(resources.GetObject("buttonW.ShowHelp"))));
            this.buttonW.Tag = "W";
            this.videoCameraToolTip.SetToolTip(this.buttonW, resources.GetString("buttonW.ToolTip"));
            this.buttonW.UseVisualStyleBackColor = true;
            this.buttonW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.buttonW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            resources.ApplyResources(this.buttonNE, "buttonNE");
            this.videoCameraErrorProvider.SetError(this.buttonNE, resources.GetString("buttonNE.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.buttonNE, resources.GetString("buttonNE.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.buttonNE, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonNE.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.buttonNE, resources.GetString("buttonNE.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.buttonNE, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonNE.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.buttonNE, ((int)(resources.GetObject("buttonNE.IconPadding"))));
            this.buttonNE.Image = global::CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.Arrow_NE16;
            this.buttonNE.Name = "buttonNE";
            this.videoCameraHelpProvider.SetShowHelp(this.buttonNE, ((bool)(resources.GetObject("buttonNE.ShowHelp"))));
            this.buttonNE.Tag = "NE";
            this.videoCameraToolTip.SetToolTip(this.buttonNE, resources.GetString("buttonNE.ToolTip"));
            this.buttonNE.UseVisualStyleBackColor = true;
            this.buttonNE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.buttonNE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            resources.ApplyResources(this.buttonN, "buttonN");
            this.videoCameraErrorProvider.SetError(this.buttonN, resources.GetString("buttonN.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.buttonN, resources.GetString("buttonN.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.buttonN, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonN.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.buttonN, resources.GetString("buttonN.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.buttonN, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonN.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.buttonN, ((int)(resources.GetObject("buttonN.IconPadding"))));
            this.buttonN.Image = global::CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.Arrow_N16;
            this.buttonN.Name = "buttonN";
            this.videoCameraHelpProvider.SetShowHelp(this.buttonN, ((bool)(resources.GetObject("buttonN.ShowHelp"))));
            this.buttonN.Tag = "N";
            this.videoCameraToolTip.SetToolTip(this.buttonN, resources.GetString("buttonN.ToolTip"));
            this.buttonN.UseVisualStyleBackColor = true;
            this.buttonN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.buttonN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            resources.ApplyResources(this.buttonNW, "buttonNW");
            this.videoCameraErrorProvider.SetError(this.buttonNW, resources.GetString("buttonNW.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.buttonNW, resources.GetString("buttonNW.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.buttonNW, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonNW.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.buttonNW, resources.GetString("buttonNW.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.buttonNW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonNW.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.buttonNW, ((int)(resources.GetObject("buttonNW.IconPadding"))));
            this.buttonNW.Image = global::CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.Arrow_NW16;
            this.buttonNW.Name = "buttonNW";
            this.videoCameraHelpProvider.SetShowHelp(this.buttonNW, ((bool)(resources.GetObject("buttonNW.ShowHelp"))));
            this.buttonNW.Tag = "NW";
            this.videoCameraToolTip.SetToolTip(this.buttonNW, resources.GetString("buttonNW.ToolTip"));
            this.buttonNW.UseVisualStyleBackColor = true;
            this.buttonNW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.buttonNW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            resources.ApplyResources(this.groupBoxZoom, "groupBoxZoom");
            this.groupBoxZoom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.groupBoxZoom.Controls.Add(this.label3);
            this.groupBoxZoom.Controls.Add(this.trackBarZoomSpeed);
            this.groupBoxZoom.Controls.Add(this.buttonZoomIn);
            this.groupBoxZoom.Controls.Add(this.buttonZoomOut);
            this.groupBoxZoom.Controls.Add(this.label1);
            this.videoCameraErrorProvider.SetError(this.groupBoxZoom, resources.GetString("groupBoxZoom.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.groupBoxZoom, resources.GetString("groupBoxZoom.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.groupBoxZoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxZoom.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.groupBoxZoom, resources.GetString("groupBoxZoom.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.groupBoxZoom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxZoom.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.groupBoxZoom, ((int)(resources.GetObject("groupBoxZoom.IconPadding"))));
            this.groupBoxZoom.Name = "groupBoxZoom";
            this.videoCameraHelpProvider.SetShowHelp(this.groupBoxZoom, ((bool)(resources.GetObject("groupBoxZoom.ShowHelp"))));
            this.groupBoxZoom.TabStop = false;
            this.videoCameraToolTip.SetToolTip(this.groupBoxZoom, resources.GetString("groupBoxZoom.ToolTip"));
            resources.ApplyResources(this.label3, "label3");
            this.videoCameraErrorProvider.SetError(this.label3, resources.GetString("label3.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.label3, resources.GetString("label3.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.label3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label3.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.label3, resources.GetString("label3.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            this.videoCameraHelpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            resources.ApplyResources(this.trackBarZoomSpeed, "trackBarZoomSpeed");
            this.videoCameraErrorProvider.SetError(this.trackBarZoomSpeed, resources.GetString("trackBarZoomSpeed.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.trackBarZoomSpeed, resources.GetString("trackBarZoomSpeed.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.trackBarZoomSpeed, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("trackBarZoomSpeed.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.trackBarZoomSpeed, resources.GetString("trackBarZoomSpeed.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.trackBarZoomSpeed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trackBarZoomSpeed.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.trackBarZoomSpeed, ((int)(resources.GetObject("trackBarZoomSpeed.IconPadding"))));
            this.trackBarZoomSpeed.Maximum = 100;
            this.trackBarZoomSpeed.Name = "trackBarZoomSpeed";
            this.videoCameraHelpProvider.SetShowHelp(this.trackBarZoomSpeed, ((bool)(resources.GetObject("trackBarZoomSpeed.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.trackBarZoomSpeed, resources.GetString("trackBarZoomSpeed.ToolTip"));
            this.trackBarZoomSpeed.Scroll += new System.EventHandler(this.trackBarZoomSpeed_Scroll);
            this.trackBarZoomSpeed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarZoomSpeed_MouseUp);
            resources.ApplyResources(this.buttonZoomIn, "buttonZoomIn");
            this.videoCameraErrorProvider.SetError(this.buttonZoomIn, resources.GetString("buttonZoomIn.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.buttonZoomIn, resources.GetString("buttonZoomIn.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.buttonZoomIn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonZoomIn.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.buttonZoomIn, resources.GetString("buttonZoomIn.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.buttonZoomIn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonZoomIn.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.buttonZoomIn, ((int)(resources.GetObject("buttonZoomIn.IconPadding"))));
            this.buttonZoomIn.Image = global::CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.Zoom_In16;
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.videoCameraHelpProvider.SetShowHelp(this.buttonZoomIn, ((bool)(resources.GetObject("buttonZoomIn.ShowHelp"))));
            this.buttonZoomIn.Tag = "ZI";
            this.videoCameraToolTip.SetToolTip(this.buttonZoomIn, resources.GetString("buttonZoomIn.ToolTip"));
            this.buttonZoomIn.UseVisualStyleBackColor = true;
            this.buttonZoomIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.buttonZoomIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            resources.ApplyResources(this.buttonZoomOut, "buttonZoomOut");
            this.videoCameraErrorProvider.SetError(this.buttonZoomOut, resources.GetString("buttonZoomOut.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.buttonZoomOut, resources.GetString("buttonZoomOut.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.buttonZoomOut, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonZoomOut.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.buttonZoomOut, resources.GetString("buttonZoomOut.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.buttonZoomOut, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonZoomOut.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.buttonZoomOut, ((int)(resources.GetObject("buttonZoomOut.IconPadding"))));
            this.buttonZoomOut.Image = global::CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.Zoom_Out16;
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.videoCameraHelpProvider.SetShowHelp(this.buttonZoomOut, ((bool)(resources.GetObject("buttonZoomOut.ShowHelp"))));
            this.buttonZoomOut.Tag = "ZO";
            this.videoCameraToolTip.SetToolTip(this.buttonZoomOut, resources.GetString("buttonZoomOut.ToolTip"));
            this.buttonZoomOut.UseVisualStyleBackColor = true;
            this.buttonZoomOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.buttonZoomOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            resources.ApplyResources(this.label1, "label1");
            this.videoCameraErrorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.videoCameraHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            resources.ApplyResources(this.groupBoxPresets, "groupBoxPresets");
            this.groupBoxPresets.Controls.Add(this.buttonGoTo);
            this.groupBoxPresets.Controls.Add(this.textBoxPresetName);
            this.groupBoxPresets.Controls.Add(this.comboBoxPresets);
            this.groupBoxPresets.Controls.Add(this.buttonDeletePreset);
            this.groupBoxPresets.Controls.Add(this.buttonCreate);
            this.videoCameraErrorProvider.SetError(this.groupBoxPresets, resources.GetString("groupBoxPresets.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.groupBoxPresets, resources.GetString("groupBoxPresets.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.groupBoxPresets, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxPresets.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.groupBoxPresets, resources.GetString("groupBoxPresets.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.groupBoxPresets, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxPresets.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.groupBoxPresets, ((int)(resources.GetObject("groupBoxPresets.IconPadding"))));
            this.groupBoxPresets.Name = "groupBoxPresets";
            this.videoCameraHelpProvider.SetShowHelp(this.groupBoxPresets, ((bool)(resources.GetObject("groupBoxPresets.ShowHelp"))));
            this.groupBoxPresets.TabStop = false;
            this.videoCameraToolTip.SetToolTip(this.groupBoxPresets, resources.GetString("groupBoxPresets.ToolTip"));
            resources.ApplyResources(this.buttonGoTo, "buttonGoTo");
            this.buttonGoTo.Name = "buttonGoTo";
            this.buttonGoTo.UseVisualStyleBackColor = true;
            this.buttonGoTo.Click += new System.EventHandler(this.buttonGoTo_Click);
            resources.ApplyResources(this.textBoxPresetName, "textBoxPresetName");
            this.videoCameraErrorProvider.SetError(this.textBoxPresetName, resources.GetString("textBoxPresetName.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.textBoxPresetName, resources.GetString("textBoxPresetName.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.textBoxPresetName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBoxPresetName.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.textBoxPresetName, resources.GetString("textBoxPresetName.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.textBoxPresetName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxPresetName.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.textBoxPresetName, ((int)(resources.GetObject("textBoxPresetName.IconPadding"))));
            this.textBoxPresetName.Name = "textBoxPresetName";
            this.videoCameraHelpProvider.SetShowHelp(this.textBoxPresetName, ((bool)(resources.GetObject("textBoxPresetName.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.textBoxPresetName, resources.GetString("textBoxPresetName.ToolTip"));
            resources.ApplyResources(this.comboBoxPresets, "comboBoxPresets");
            this.comboBoxPresets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.videoCameraErrorProvider.SetError(this.comboBoxPresets, resources.GetString("comboBoxPresets.Error"));
            this.comboBoxPresets.FormattingEnabled = true;
            this.videoCameraHelpProvider.SetHelpKeyword(this.comboBoxPresets, resources.GetString("comboBoxPresets.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.comboBoxPresets, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("comboBoxPresets.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.comboBoxPresets, resources.GetString("comboBoxPresets.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.comboBoxPresets, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxPresets.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.comboBoxPresets, ((int)(resources.GetObject("comboBoxPresets.IconPadding"))));
            this.comboBoxPresets.Name = "comboBoxPresets";
            this.videoCameraHelpProvider.SetShowHelp(this.comboBoxPresets, ((bool)(resources.GetObject("comboBoxPresets.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.comboBoxPresets, resources.GetString("comboBoxPresets.ToolTip"));
            this.comboBoxPresets.DropDown += new System.EventHandler(this.comboBoxPresets_DropDown);
            this.comboBoxPresets.SelectedIndexChanged += new System.EventHandler(this.comboBoxPresets_SelectedIndexChanged);
            resources.ApplyResources(this.buttonDeletePreset, "buttonDeletePreset");
            this.videoCameraErrorProvider.SetError(this.buttonDeletePreset, resources.GetString("buttonDeletePreset.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.buttonDeletePreset, resources.GetString("buttonDeletePreset.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.buttonDeletePreset, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonDeletePreset.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.buttonDeletePreset, resources.GetString("buttonDeletePreset.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.buttonDeletePreset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonDeletePreset.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.buttonDeletePreset, ((int)(resources.GetObject("buttonDeletePreset.IconPadding"))));
            this.buttonDeletePreset.Name = "buttonDeletePreset";
            this.videoCameraHelpProvider.SetShowHelp(this.buttonDeletePreset, ((bool)(resources.GetObject("buttonDeletePreset.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.buttonDeletePreset, resources.GetString("buttonDeletePreset.ToolTip"));
            this.buttonDeletePreset.UseVisualStyleBackColor = true;
            this.buttonDeletePreset.Click += new System.EventHandler(this.buttonDeletePreset_Click);
            resources.ApplyResources(this.buttonCreate, "buttonCreate");
            this.videoCameraErrorProvider.SetError(this.buttonCreate, resources.GetString("buttonCreate.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.buttonCreate, resources.GetString("buttonCreate.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.buttonCreate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonCreate.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.buttonCreate, resources.GetString("buttonCreate.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.buttonCreate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCreate.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.buttonCreate, ((int)(resources.GetObject("buttonCreate.IconPadding"))));
            this.buttonCreate.Name = "buttonCreate";
            this.videoCameraHelpProvider.SetShowHelp(this.buttonCreate, ((bool)(resources.GetObject("buttonCreate.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.buttonCreate, resources.GetString("buttonCreate.ToolTip"));
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            resources.ApplyResources(this.comboBoxCameraID, "comboBoxCameraID");
            this.comboBoxCameraID.AutoSetDropDownWidth = true;
            this.comboBoxCameraID.DeferLoadofEnumeratedTypes = false;
            this.comboBoxCameraID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.videoCameraErrorProvider.SetError(this.comboBoxCameraID, resources.GetString("comboBoxCameraID.Error"));
            this.comboBoxCameraID.FormattingEnabled = true;
            this.videoCameraHelpProvider.SetHelpKeyword(this.comboBoxCameraID, resources.GetString("comboBoxCameraID.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.comboBoxCameraID, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("comboBoxCameraID.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.comboBoxCameraID, resources.GetString("comboBoxCameraID.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.comboBoxCameraID, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxCameraID.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.comboBoxCameraID, ((int)(resources.GetObject("comboBoxCameraID.IconPadding"))));
            this.comboBoxCameraID.Name = "comboBoxCameraID";
            this.comboBoxCameraID.ProgressiveType = false;
            this.videoCameraHelpProvider.SetShowHelp(this.comboBoxCameraID, ((bool)(resources.GetObject("comboBoxCameraID.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.comboBoxCameraID, resources.GetString("comboBoxCameraID.ToolTip"));
            this.comboBoxCameraID.SelectedIndexChanged += new System.EventHandler(this.comboBoxCameraID_SelectedIndexChanged);
            resources.ApplyResources(this.videoControl, "videoControl");
            this.videoControl.BackColor = System.Drawing.SystemColors.ControlText;
            this.videoControl.CameraId = 0u;
            this.videoControl.CamType = SoftwareHouse.CrossFire.Common.VideoObjects.CameraTypes.SpeedDome;
            this.videoCameraErrorProvider.SetError(this.videoControl, resources.GetString("videoControl.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this.videoControl, resources.GetString("videoControl.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this.videoControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("videoControl.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this.videoControl, resources.GetString("videoControl.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this.videoControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("videoControl.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this.videoControl, ((int)(resources.GetObject("videoControl.IconPadding"))));
            this.videoControl.IsRetrieveVideo = false;
            this.videoControl.Name = "videoControl";
            this.videoControl.Password = null;
            this.videoControl.Port = 0;
            this.videoCameraHelpProvider.SetShowHelp(this.videoControl, ((bool)(resources.GetObject("videoControl.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this.videoControl, resources.GetString("videoControl.ToolTip"));
            this.videoControl.UserName = null;
            this.videoControl.VideoServerIP = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.videoCameraErrorProvider.SetError(this, resources.GetString("$this.Error"));
            this.videoCameraHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.videoCameraHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.videoCameraHelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.videoCameraErrorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.videoCameraErrorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "HDVRVideoCameraEditControl";
            this.videoCameraHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.videoCameraToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.videoCameraErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberNUpDn)).EndInit();
            this.videoCameraTabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.groupBoxPanTilt.ResumeLayout(false);
            this.groupBoxPanTilt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPTZSpeed)).EndInit();
            this.groupBoxZoom.ResumeLayout(false);
            this.groupBoxZoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoomSpeed)).EndInit();
            this.groupBoxPresets.ResumeLayout(false);
            this.groupBoxPresets.PerformLayout();
            this.udfPage.ResumeLayout(false);
            this.udfPage.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
