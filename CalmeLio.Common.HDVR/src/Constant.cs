using System;

namespace CalmeLio.Common.HDVR
{
	public static class Constant
	{
		public const int EVAPI_PTZ_STOP = 0;
		/// <summary>
		/// Pan, tilt and zoom share one sign rule: negative moves left, down or out, positive
		/// right, up or in, zero stops.
		/// </summary>
		public const int EVAPI_PTZ_PAN_LEFT = -1;
		public const int EVAPI_PTZ_PAN_RIGHT = 1;
		public const int EVAPI_PTZ_TILT_DOWN = -1;
		public const int EVAPI_PTZ_TILT_UP = 1;
		public const int EVAPI_PTZ_ZOOM_OUT = -1;
		public const int EVAPI_PTZ_ZOOM_IN = 1;
		/// <summary>
		/// Speed used when a caller gives none.
		/// </summary>
		public const int EVAPI_PTZ_DEFAULT_SPEED = 31;
	}

	// Callback definition

	// delegate declaration
	// EVAPI's callback
	// it wii be wraped into CallbackEx for C#
	// Clients can not directly use it.
	internal delegate int EVAPI_Callback(int param, int value, PayloadType payload, UInt32 length);

	// real callback type for clients
	public delegate int EVAPI_CallbackEx(int param, int value, PayloadType payload, UInt32 length, VoidFunc userdata);
}
