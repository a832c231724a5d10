/*
 * Declares the native entry points Command calls. The int handle from evapi_open is kept by
 * Command and passed first to every later call until evapi_close. Command sends most results
 * through Check. It returns evapi_get_socket and evapi_set_play_speed results unchecked, ignores
 * the evapi_close result, and ignores evapi_select's result in the playback tick. evapi_select and
 * evapi_export_search are the two calls that receive the delegate Command keeps in a field.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CalmeLio.Common.HDVR
{
	/// <summary>
	/// Entry points of the recorder vendor's native library evapicwrap. Every call but open takes
	/// the connection handle evapi_open gave; negative results are error codes (see Command.Check).
	/// </summary>
	internal static class NativeMethods
	{
		/// <summary>
		/// No CharSet is set on any import, so every string parameter below uses DllImport's
		/// default string marshalling.
		/// </summary>
		private const string Library = "evapicwrap";

		/// <summary>
		/// port is a 16-bit short to match Command's parameter; a negative result goes to Check,
		/// which maps -2 to Open and -3 to Login.
		/// </summary>
		[DllImport(Library)] internal static extern int evapi_open(string ip, short port, string user, string password);
		[DllImport(Library)] internal static extern int evapi_close(int handle);
		[DllImport(Library)] internal static extern int evapi_get_socket(int handle);
		/// <summary>
		/// length is the capacity Command gives the StringBuilder (NameLength, 256); the camera,
		/// preset and trigger name calls use the same buffer-and-length pair.
		/// </summary>
		[DllImport(Library)] internal static extern int evapi_get_server_version(int handle, StringBuilder buffer, int length);
		/// <summary>
		/// Command.Select passes SelectTotalTimeoutSeconds times 1000 (1000 by default); the
		/// playback tick passes 0.
		/// </summary>
		[DllImport(Library)] internal static extern int evapi_select(int handle, int timeoutMilliseconds, EVAPI_Callback callback);

		[DllImport(Library)] internal static extern int evapi_num_cameras(int handle);
		[DllImport(Library)] internal static extern int evapi_get_camera_id(int handle, uint index);
		[DllImport(Library)] internal static extern int evapi_get_camera_name(int handle, uint camera, StringBuilder buffer, int length);

		/// <summary>
		/// axis is 0 for pan, 1 for tilt and 2 for zoom, as Command passes it; evapi_ptz_set_speed
		/// uses the same numbers.
		/// </summary>
		[DllImport(Library)] internal static extern int evapi_ptz_move(int handle, uint camera, int axis, int direction);
		[DllImport(Library)] internal static extern int evapi_ptz_set_speed(int handle, uint camera, int axis, int speed);
		[DllImport(Library)] internal static extern int evapi_is_ptz_enabled(int handle, uint camera);
		[DllImport(Library)] internal static extern int evapi_get_digital_ptz_type(int handle, uint camera);
		[DllImport(Library)] internal static extern int evapi_create_digital_ptz_camera(int handle, uint camera, int type);
		[DllImport(Library)] internal static extern int evapi_num_ptz_presets(int handle, uint camera);
		[DllImport(Library)] internal static extern int evapi_get_ptz_preset_id(int handle, uint camera, uint index);
		[DllImport(Library)] internal static extern int evapi_get_ptz_preset_name(int handle, uint camera, uint presetId, StringBuilder buffer, int length);
		[DllImport(Library)] internal static extern int evapi_ptz_create_preset(int handle, uint camera, string name);
		[DllImport(Library)] internal static extern int evapi_ptz_set_preset(int handle, uint camera, int presetId);
		[DllImport(Library)] internal static extern int evapi_ptz_delete_preset(int handle, uint camera, int presetId);
		[DllImport(Library)] internal static extern int evapi_ptz_goto_preset(int handle, uint camera, uint presetId);

		[DllImport(Library)] internal static extern int evapi_num_soft_triggers(int handle);
		[DllImport(Library)] internal static extern int evapi_get_soft_trigger_id(int handle, uint index);
		[DllImport(Library)] internal static extern int evapi_get_soft_trigger_name(int handle, uint triggerId, StringBuilder buffer, int length);
		[DllImport(Library)] internal static extern int evapi_create_soft_trigger(int handle, string name);
		[DllImport(Library)] internal static extern int evapi_delete_soft_trigger(int handle, int triggerId);
		[DllImport(Library)] internal static extern int evapi_link_recording(int handle, int triggerId, uint camera, int preAlarmSeconds, int postEventSeconds, int enable);
		[DllImport(Library)] internal static extern int evapi_set_soft_trigger(int handle, int triggerId, int state);

		[DllImport(Library)] internal static extern int evapi_create_window(int handle, long parent, uint id);
		[DllImport(Library)] internal static extern int evapi_stream_camera(int handle, uint camera);
		/// <summary>
		/// Both times are whole seconds since 1970-01-01 UTC, passed by reference; Command copies
		/// them back only when the result is above zero.
		/// </summary>
		[DllImport(Library)] internal static extern int evapi_search_camera(int handle, uint camera, ref long utcStart, ref long utcEnd);
		[DllImport(Library)] internal static extern int evapi_set_play_speed(int handle, int speed);
		[DllImport(Library)] internal static extern int evapi_export_search(int handle, string path, int fileType, uint camera, long utcStart, long utcEnd, EVAPI_Callback callback);
		[DllImport(Library)] internal static extern int evapi_export_total_count(int handle);
	}
}
