/*
 * Declares delegate types that take a target control and a value, to set a component's visibility
 * or a tool-strip progress bar's maximum or current value.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    public delegate void SetControlVisibleValueDelegate(IComponent control, bool value);
    /// <summary>
    /// This delegate and the next share one signature, so only their names tell them apart.
    /// </summary>
    public delegate void SetControlMaxValueDelegate(ToolStripProgressBar control, int value);
    public delegate void SetControlValueDelegate(ToolStripProgressBar control, int value);
}
