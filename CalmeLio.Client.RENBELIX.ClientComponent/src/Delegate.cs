/*
 * Declares delegate types for Windows Forms callbacks: most take a specific control plus the value
 * to apply to it, one takes a form, and one takes nothing.
 */
using System.Windows.Forms;
using CalmeLio.Common.RENBELIX.Common;
using System.Drawing;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    public delegate void CloseDialogDelegate();
    public delegate void SetControlValueDelegate(CheckBox control, bool obj);
    public delegate void ShowSendCodeDialogDelegate(Form form);
    /// <summary>
    /// Accepts any Control, not only a Label.
    /// </summary>
    public delegate void SetLabelTextDelegate(Control control, string text);
    public delegate void SetControlTextDelegate(RichTextBox control, string text);
    public delegate void SetControlBackImageDelegate(PictureBox control, Image obj);
}
