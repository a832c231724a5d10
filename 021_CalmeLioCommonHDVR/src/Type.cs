namespace CalmeLio.Common.HDVR
{
	/// <summary>
	/// Out is zero, outside the grid; 1 to 9 run row by row from NW to SE.
	/// </summary>
	public enum MP
	{
		Out = 0x00,
		NW = 0x01,
		N = 0x02,
		NE = 0x03,
		W = 0x04,
		M = 0x05,
		E = 0x06,
		SW = 0x07,
		S = 0x08,
		SE = 0x09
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
		Loss = 0x05,
		Motion = 0x06,
		Connected = 0x07,
		Live = 0x08,
		Stored = 0x09,
		SoftTrigger = 0x0A,
		InputTrigger = 0x0B,
		EVAPI_DISPLAY = 0x0C,
		EVAPI_SEARCH_COMPLETE = 0x0D
	}

	public delegate void VoidFunc();

	public enum evAPIExceptionType
	{
		Default,
		Open,
		Login,
		SelectError
	}
}
