/*
 * Reports one keypad LED change, naming the LED and its new status with the communication layer's
 * LED and LEDStatus types; the values are set only in the constructor.
 */
namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// A keypad LED of the panel changed.
    /// </summary>
    [System.Serializable]
    public class LEDStatusEventArgs : RENBELIXEventArgs
    {
        public LEDStatusEventArgs(System.Type objectType, int panelID, CalmeLio.HardwareInterface.RENBELIX.Communication.LED led, CalmeLio.HardwareInterface.RENBELIX.Communication.LEDStatus status)
            : base(objectType, panelID)
        {
            Led = led;
            Status = status;
        }

        public CalmeLio.HardwareInterface.RENBELIX.Communication.LED Led { get; private set; }

        public CalmeLio.HardwareInterface.RENBELIX.Communication.LEDStatus Status { get; private set; }
    }
}
