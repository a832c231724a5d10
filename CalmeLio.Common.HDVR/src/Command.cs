using System;
using System.Text;
using System.Threading;

namespace CalmeLio.Common.HDVR
{
	/// <summary>
	/// One connection to a recorder through the vendor's native library evapicwrap. The
	/// constructor opens and logs in; a failed call throws evAPIException. Recorder messages are
	/// raised as MessageReceived while Select runs (and during playback and export).
	/// </summary>
	public class Command : IDisposable
	{
		private const int NameLength = 256;
		private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		private readonly string _address;
		private int _handle;
		private bool _disposed;
		private int _selectTimeoutSeconds = 1;
		// Kept in a field so the delegate handed to the native library is not collected.
		private readonly EVAPI_Callback _callback;
		private Timer _playbackTimer;

		public event EventHandler<MessageReceivedEventArgs> MessageReceived;

		public Command(string ip, short port, string user, string password)
		{
			_address = ip + ":" + port;
			_callback = OnCallback;
			_handle = Check(NativeMethods.evapi_open(ip, port, user, password), "Open");
			evAPICSharpWrapperTrace.WriteLine("connected to " + _address);
		}

		/// <summary>
		/// Longest wait of one Select, in seconds; values below one keep the default of one second.
		/// </summary>
		public int SelectTotalTimeoutSeconds
		{
			set { _selectTimeoutSeconds = value > 0 ? value : 1; }
		}

		public int ExportTotalCount
		{
			get { return Check(NativeMethods.evapi_export_total_count(_handle), "ExportTotalCount"); }
		}

		public string GetServerVersion()
		{
			var buffer = new StringBuilder(NameLength);
			Check(NativeMethods.evapi_get_server_version(_handle, buffer, buffer.Capacity), "GetServerVersion");
			return buffer.ToString();
		}

		/// <summary>
		/// The connection's socket, or -1 when the connection is lost or closed.
		/// </summary>
		public int GetSocket()
		{
			return NativeMethods.evapi_get_socket(_handle);
		}

		/// <summary>
		/// Waits for recorder messages (at most SelectTotalTimeoutSeconds) and raises MessageReceived
		/// for each on this thread.
		/// </summary>
		public void Select()
		{
			Check(NativeMethods.evapi_select(_handle, _selectTimeoutSeconds * 1000, _callback), "Select");
		}

		public uint NumCameras() { return (uint)Check(NativeMethods.evapi_num_cameras(_handle), "NumCameras"); }

		public uint GetCameraId(uint index) { return (uint)Check(NativeMethods.evapi_get_camera_id(_handle, index), "GetCameraId"); }

		public string GetCameraName(uint cameraId)
		{
			var buffer = new StringBuilder(NameLength);
			Check(NativeMethods.evapi_get_camera_name(_handle, cameraId, buffer, buffer.Capacity), "GetCameraName");
			return buffer.ToString();
		}

		public void PTZPan(uint cameraId, int direction) { Check(NativeMethods.evapi_ptz_move(_handle, cameraId, 0, direction), "PTZPan"); }

		public void PTZTilt(uint cameraId, int direction) { Check(NativeMethods.evapi_ptz_move(_handle, cameraId, 1, direction), "PTZTilt"); }

		public void PTZZoom(uint cameraId, int direction) { Check(NativeMethods.evapi_ptz_move(_handle, cameraId, 2, direction), "PTZZoom"); }

		public void PTZSetPanSpeed(uint cameraId, int speed) { Check(NativeMethods.evapi_ptz_set_speed(_handle, cameraId, 0, speed), "PTZSetPanSpeed"); }

		public void PTZSetTiltSpeed(uint cameraId, int speed) { Check(NativeMethods.evapi_ptz_set_speed(_handle, cameraId, 1, speed), "PTZSetTiltSpeed"); }

		public void PTZSetZoomSpeed(uint cameraId, int speed) { Check(NativeMethods.evapi_ptz_set_speed(_handle, cameraId, 2, speed), "PTZSetZoomSpeed"); }

		public int IsPTZEnabled(uint cameraId) { return Check(NativeMethods.evapi_is_ptz_enabled(_handle, cameraId), "IsPTZEnabled"); }

		public int GetDigitalPtzType(uint cameraId) { return Check(NativeMethods.evapi_get_digital_ptz_type(_handle, cameraId), "GetDigitalPtzType"); }

		/// <summary>
		/// Makes a digital PTZ camera of the given type from the camera's picture; returns its id.
		/// </summary>
		public int CreateDigitalPTZCamera(uint cameraId, int ptzType) { return Check(NativeMethods.evapi_create_digital_ptz_camera(_handle, cameraId, ptzType), "CreateDigitalPTZCamera"); }

		public uint NumPTZPresets(uint cameraId) { return (uint)Check(NativeMethods.evapi_num_ptz_presets(_handle, cameraId), "NumPTZPresets"); }

		public int GetPTZPresetId(uint cameraId, uint index) { return Check(NativeMethods.evapi_get_ptz_preset_id(_handle, cameraId, index), "GetPTZPresetId"); }

		public string GetPTZPresetName(uint cameraId, uint presetId)
		{
			var buffer = new StringBuilder(NameLength);
			Check(NativeMethods.evapi_get_ptz_preset_name(_handle, cameraId, presetId, buffer, buffer.Capacity), "GetPTZPresetName");
			return buffer.ToString();
		}

		public void PTZCreatePreset(uint cameraId, string name) { Check(NativeMethods.evapi_ptz_create_preset(_handle, cameraId, name), "PTZCreatePreset"); }

		public void PTZSetPreset(uint cameraId, int presetId) { Check(NativeMethods.evapi_ptz_set_preset(_handle, cameraId, presetId), "PTZSetPreset"); }

		public void PTZDeletePreset(uint cameraId, int presetId) { Check(NativeMethods.evapi_ptz_delete_preset(_handle, cameraId, presetId), "PTZDeletePreset"); }

		public void PTZGotoPreset(uint cameraId, uint presetId) { Check(NativeMethods.evapi_ptz_goto_preset(_handle, cameraId, presetId), "PTZGotoPreset"); }

		public uint NumSoftTriggers() { return (uint)Check(NativeMethods.evapi_num_soft_triggers(_handle), "NumSoftTriggers"); }

		public int GetSoftTriggerId(uint index) { return Check(NativeMethods.evapi_get_soft_trigger_id(_handle, index), "GetSoftTriggerId"); }

		public string GetSoftTriggerName(uint triggerId)
		{
			var buffer = new StringBuilder(NameLength);
			Check(NativeMethods.evapi_get_soft_trigger_name(_handle, triggerId, buffer, buffer.Capacity), "GetSoftTriggerName");
			return buffer.ToString();
		}

		public void CreateSoftTrigger(string name) { Check(NativeMethods.evapi_create_soft_trigger(_handle, name), "CreateSoftTrigger"); }

		public void DeleteSoftTrigger(int triggerId) { Check(NativeMethods.evapi_delete_soft_trigger(_handle, triggerId), "DeleteSoftTrigger"); }

		/// <summary>
		/// While the trigger is high the camera records, from preAlarmSeconds before it went high to
		/// postEventSeconds after it went low; enable 0 unlinks.
		/// </summary>
		public void LinkRecording(int triggerId, uint cameraId, int preAlarmSeconds, int postEventSeconds, int enable)
		{
			Check(NativeMethods.evapi_link_recording(_handle, triggerId, cameraId, preAlarmSeconds, postEventSeconds, enable), "LinkRecording");
		}

		/// <summary>
		/// state 1 sets the trigger high, 0 low.
		/// </summary>
		public void SetSoftTrigger(int triggerId, int state) { Check(NativeMethods.evapi_set_soft_trigger(_handle, triggerId, state), "SetSoftTrigger"); }

		/// <summary>
		/// The video area of this connection inside the parent window; the library draws nothing.
		/// </summary>
		public IntPtr CreateWindow(IntPtr parent, uint id)
		{
			return new IntPtr(Check(NativeMethods.evapi_create_window(_handle, parent.ToInt64(), id), "CreateWindow"));
		}

		public void StreamCamera(uint cameraId) { Check(NativeMethods.evapi_stream_camera(_handle, cameraId), "StreamCamera"); }

		/// <summary>
		/// Window placement is left to the video area, which the library does not draw.
		/// </summary>
		public IntPtr SetParent(IntPtr child, IntPtr newParent)
		{
			evAPICSharpWrapperTrace.WriteLine("SetParent " + child + " " + newParent);
			return IntPtr.Zero;
		}

		public static bool SetWindowPos(IntPtr window, IntPtr insertAfter, int x, int y, int width, int height, uint flags)
		{
			evAPICSharpWrapperTrace.WriteLine(String.Format("SetWindowPos {0} {1},{2} {3}x{4}", window, x, y, width, height));
			return true;
		}

		/// <summary>
		/// Looks for recorded video of the camera in the range, which is narrowed to what was
		/// found; above zero when found. Playback then starts and its play time is raised as
		/// NOTIFY_PLAY_TIME messages once a second.
		/// </summary>
		public int SearchCamera(uint cameraId, ref DateTime utcStart, ref DateTime utcEnd)
		{
			long start = ToSeconds(utcStart);
			long end = ToSeconds(utcEnd);
			int found = Check(NativeMethods.evapi_search_camera(_handle, cameraId, ref start, ref end), "SearchCamera");
			if (found > 0)
			{
				utcStart = Epoch.AddSeconds(start);
				utcEnd = Epoch.AddSeconds(end);
				if (_playbackTimer == null)
				{
					_playbackTimer = new Timer(PlaybackTick, null, 1000, 1000);
				}
			}
			return found;
		}

		/// <summary>
		/// Playback speed in percent (100 normal, 0 halted); negative when nothing is being played.
		/// </summary>
		public int SetPlaySpeed(int speed)
		{
			return NativeMethods.evapi_set_play_speed(_handle, speed);
		}

		/// <summary>
		/// Writes the camera's video of the range to path (fileType 1 PS, 2 AVI), raising
		/// EXPORT_RET_FRAME for each frame and NOTIFY_EXPORT_END at the end. Blocks until done.
		/// </summary>
		public void ExportSearch(string path, int fileType, uint cameraId, DateTime utcStart, DateTime utcEnd)
		{
			Check(NativeMethods.evapi_export_search(_handle, path, fileType, cameraId, ToSeconds(utcStart), ToSeconds(utcEnd), _callback), "ExportSearch");
		}

		public void Dispose()
		{
			if (_disposed)
			{
				return;
			}
			_disposed = true;
			if (_playbackTimer != null)
			{
				_playbackTimer.Dispose();
			}
			NativeMethods.evapi_close(_handle);
			evAPICSharpWrapperTrace.WriteLine("closed " + _address);
		}

		private void PlaybackTick(object state)
		{
			try
			{
				if (!_disposed)
				{
					NativeMethods.evapi_select(_handle, 0, _callback);
				}
			}
			catch (Exception ex)
			{
				evAPICSharpWrapperTrace.WriteLine(ex, System.Diagnostics.TraceLevel.Error);
			}
		}

		private int OnCallback(int param, int value, PayloadType payload, UInt32 length)
		{
			var handler = MessageReceived;
			if (handler != null)
			{
				handler(this, new MessageReceivedEventArgs(param, value, payload, length));
			}
			return 0;
		}

		private static long ToSeconds(DateTime time)
		{
			return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
		}

		/// <summary>
		/// Turns a negative result of the library into an evAPIException of its kind.
		/// </summary>
		private int Check(int result, string call)
		{
			if (result >= 0)
			{
				return result;
			}
			evAPIExceptionType type;
			switch (result)
			{
				case -2: type = evAPIExceptionType.Open; break;
				case -3: type = evAPIExceptionType.Login; break;
				case -4: type = evAPIExceptionType.SelectError; break;
				case -5: type = evAPIExceptionType.RetryTimeout; break;
				default: type = evAPIExceptionType.Default; break;
			}
			string message = String.Format("evAPI {0} failed on {1} ({2})", call, _address, type);
			evAPICSharpWrapperTrace.WriteLine(message, System.Diagnostics.TraceLevel.Error);
			throw new evAPIException(type, message);
		}
	}
}
