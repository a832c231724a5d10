using System;

namespace CalmeLio.Common.HDVR
{
	/// <summary>
	/// A failed call of the recorder library; ExceptionType tells which kind.
	/// </summary>
	public class evAPIException : Exception
	{
		public evAPIException(evAPIExceptionType exceptionType, string message)
			: base(message)
		{
			ExceptionType = exceptionType;
		}

		public evAPIExceptionType ExceptionType { get; private set; }
	}
}
