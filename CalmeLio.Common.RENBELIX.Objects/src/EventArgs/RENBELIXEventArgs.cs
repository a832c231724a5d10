namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// Base of the messages exchanged between the RENBELIX clients and driver through the host's
    /// Notify: the panel's object type and id.
    /// </summary>
    [System.Serializable]
    public class RENBELIXEventArgs : System.EventArgs
    {
        public RENBELIXEventArgs(System.Type objectType, int panelID)
        {
            ObjectType = objectType;
            PanelID = panelID;
        }

        public System.Type ObjectType { get; private set; }

        public int PanelID { get; private set; }
    }
}
