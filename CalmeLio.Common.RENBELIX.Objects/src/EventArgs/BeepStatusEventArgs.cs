/*
 * Reports a keypad beep from the panel, adding only a Duration to the panel's object type and id.
 */
namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// The panel's keypad beeps.
    /// </summary>
    [System.Serializable]
    public class BeepStatusEventArgs : RENBELIXEventArgs
    {
        public BeepStatusEventArgs(System.Type objectType, int panelID, int duration)
            : base(objectType, panelID)
        {
            Duration = duration;
        }

        public int Duration { get; private set; }
    }
}
