using System;
using System.Runtime.InteropServices;

namespace CalmeLio.Common.HDVR
{
	/// <summary>
	/// Payload of a recorder message: the camera it concerns and the recorder's UTC time of it.
	/// Laid out as the native library passes it to the callback.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class PayloadType
	{
		public uint camera;
		/// <summary>
		/// Seconds since 1970-01-01 UTC.
		/// </summary>
		public long utcSeconds;

		public DateTime UtcDateTime
		{
			get { return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(utcSeconds); }
		}

		public override string ToString()
		{
			return String.Format("camera={0} time={1:u}", camera, UtcDateTime);
		}
	}
}
