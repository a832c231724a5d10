namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// Asks the driver to change the serial speed of the panel link.
    /// </summary>
    [System.Serializable]
    public class SetBaudRateEventArgs : RENBELIXEventArgs
    {
        public SetBaudRateEventArgs(System.Type objectType, int panelID, int baudRate)
            : base(objectType, panelID)
        {
            BaudRate = baudRate;
        }

        public int BaudRate { get; private set; }
    }
}
