namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// Asks the driver to set the panel clock.
    /// </summary>
    [System.Serializable]
    public class PanelSetTimeDateEventArgs : RENBELIXEventArgs
    {
        public PanelSetTimeDateEventArgs(System.Type objectType, int panelID, System.DateTime timeDate)
            : base(objectType, panelID)
        {
            TimeDate = timeDate;
        }

        public System.DateTime TimeDate { get; private set; }
    }
}
