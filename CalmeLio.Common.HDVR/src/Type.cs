namespace CalmeLio.Common.HDVR
{
	/// <summary>
	/// Out is zero, outside the grid; 1 to 9 run row by row from NW to SE.
	/// </summary>
	public enum MP
	{
		unKnown = 0x00,
		NorthWest = 0x01,
		North = 0x02,
		NorthEast = 0x03,
		West = 0x04,
		Center = 0x05,
		East = 0x06,
		SouthWest = 0x07,
		South = 0x08,
		SouthEast = 0x09
	};

	// Tag parameter param's meaning is defined by this enum
	// For C# wrapper, read this enum's value is enough
	public enum TagParamType
	{
		/// <summary>
		/// Zero marks no valid tag, so an unset value reads as Invalid.
		/// </summary>
		Invalid = 0x00,
		Discover = 0x01,
		Login = 0x02,
		Config = 0x03,
		Status = 0x04,
		DeviceStatus_VideoLossStatusType = 0x05,
		DeviceMotionAlarm = 0x06,
		Connected = 0x07,
		Live = 0x08,
		Stored = 0x09,
		SoftTrigger = 0x0A,
		InputTrigger = 0x0B,
		EVAPI_DISPLAY = 0x0C,
		EVAPI_SEARCH_COMPLETE = 0x0D,
		DeviceModeType = 0x0E,
		PARAM_HIGEN_NI = 0x0F,
		NOTIFY_PLAY_TIME = 0x10,
		EXPORT_RET_FRAME = 0x11,
		NOTIFY_EXPORT_END = 0x12
	}

	public delegate void VoidFunc();

	public enum evAPIExceptionType
	{
		Default,
		Open,
		Login,
		SelectError,
		RetryTimeout
	}
}
