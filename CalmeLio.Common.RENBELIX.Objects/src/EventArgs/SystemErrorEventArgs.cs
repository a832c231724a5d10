namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// An error code the panel reported (e.g. "017"), sent to the clients.
    /// </summary>
    [System.Serializable]
    public class SystemErrorEventArgs : RENBELIXEventArgs
    {
        public SystemErrorEventArgs(int panelID, string errorCode)
            : base(typeof(CalmeLio.Common.RENBELIX.Objects.RENBELIXPanel), panelID)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; private set; }
    }
}
