/*
 * Reports a cursor change on the virtual keypad display. It gives the cursor kind as the
 * communication layer's CurorType, plus the line and column, which the constructor stores without
 * checking their range.
 */
namespace CalmeLio.Common.RENBELIX.EventArgs
{
    /// <summary>
    /// The cursor of the panel's virtual keypad display moved or changed.
    /// </summary>
    [System.Serializable]
    public class LCDCursorEventArgs : RENBELIXEventArgs
    {
        public LCDCursorEventArgs(System.Type objectType, int panelID, CalmeLio.HardwareInterface.RENBELIX.Communication.CurorType cursorType, int lineNumber, int columnNumber)
            : base(objectType, panelID)
        {
            CursorType = cursorType;
            LineNumber = lineNumber;
            ColumnNumber = columnNumber;
        }

        public CalmeLio.HardwareInterface.RENBELIX.Communication.CurorType CursorType { get; private set; }

        public int LineNumber { get; private set; }

        public int ColumnNumber { get; private set; }
    }
}
