using System;

namespace CalmeLio.Common.HDVR
{
	/// <summary>
	/// One recorder message as the native callback gives it; Param holds a TagParamType value.
	/// </summary>
	public class MessageReceivedEventArgs : EventArgs
	{
		public MessageReceivedEventArgs(int param, int value, PayloadType payload, uint length)
		{
			Param = param;
			Value = value;
			Payload = payload;
			Length = length;
		}

		public int Param { get; private set; }

		public int Value { get; private set; }

		public PayloadType Payload { get; private set; }

		public uint Length { get; private set; }
	}
}
