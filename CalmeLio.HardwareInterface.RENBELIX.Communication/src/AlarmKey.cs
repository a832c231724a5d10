/*
 * Wraps a one-letter code string in a type with three predefined values; each implicit conversion
 * from a string creates a new instance rather than reusing Fire, Ambulance or Panic, and
 * converting a null AlarmKey to string throws.
 */
namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
	public class AlarmKey
	{
		public static readonly AlarmKey Fire = "F";
		public static readonly AlarmKey Ambulance = "A";
		public static readonly AlarmKey Panic = "P";

		private string _value;

		private AlarmKey(string value)
		{
			_value = value;
		}

		public override string ToString()
		{
			return _value;
		}

		public static implicit operator string(AlarmKey alarmKey)
		{
			return alarmKey._value;
		}

		public static implicit operator AlarmKey(string value)
		{
			return new AlarmKey(value);
		}
	}
}
