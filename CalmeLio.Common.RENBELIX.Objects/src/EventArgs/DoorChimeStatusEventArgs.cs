namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// The panel's keypad sounds the door chime.
    /// </summary>
    [System.Serializable]
    public class DoorChimeStatusEventArgs : RENBELIXEventArgs
    {
        public DoorChimeStatusEventArgs(System.Type objectType, int panelID)
            : base(objectType, panelID)
        {
        }
    }
}
