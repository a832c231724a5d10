/*
 * Reports a keypad buzzer with the same shape as the beep message: the panel's object type and id
 * plus a Duration stored as given.
 */
namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// The panel's keypad buzzer sounds.
    /// </summary>
    [System.Serializable]
    public class BuzzerStatusEventArgs : RENBELIXEventArgs
    {
        public BuzzerStatusEventArgs(System.Type objectType, int panelID, int duration)
            : base(objectType, panelID)
        {
            Duration = duration;
        }

        public int Duration { get; private set; }
    }
}
