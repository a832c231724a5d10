namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// A key typed on the panel's virtual keypad by a client (or an F/A/P key sent by an action); IsKeypadClose ends the client's keypad session.
    /// </summary>
    [System.Serializable]
    public class PanelVisualKeypadEventArgs : RENBELIXEventArgs
    {
        public PanelVisualKeypadEventArgs(System.Type objectType, int panelID, char sendMessage, System.Guid clientVisualKeyPadGUID, bool isKeypadClose)
            : base(objectType, panelID)
        {
            SendMessage = sendMessage;
            ClientVisualKeyPadGUID = clientVisualKeyPadGUID;
            IsKeypadClose = isKeypadClose;
        }

        public char SendMessage { get; private set; }

        public System.Guid ClientVisualKeyPadGUID { get; private set; }

        public bool IsKeypadClose { get; private set; }
    }
}
