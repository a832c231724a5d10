/*
 * Carries a keypad tone report from a panel to the clients as serializable, read-only data:
 * whether the tone is constant, how many beeps, and their interval, for the object type the caller
 * names.
 */
namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// The panel's keypad plays a tone.
    /// </summary>
    [System.Serializable]
    public class ToneStatusEventArgs : RENBELIXEventArgs
    {
        public ToneStatusEventArgs(System.Type objectType, int panelID, bool isConstantTone, int numberOfBeeps, int interval)
            : base(objectType, panelID)
        {
            IsConstantTone = isConstantTone;
            NumberOfBeeps = numberOfBeeps;
            Interval = interval;
        }

        public bool IsConstantTone { get; private set; }

        public int NumberOfBeeps { get; private set; }

        public int Interval { get; private set; }
    }
}
