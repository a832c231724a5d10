/*
 * Dialog for the access code a panel partition asks for. OK rejects an empty code, looks the panel
 * up again by its ID, and sends the code, panel ID and partition number through the client
 * interface engine's Notify request. A failed request shows an error and leaves the dialog open
 * for another try, while success closes it with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalmeLio.Client.RENBELIX.ClientComponent.Properties;
using CalmeLio.Common.RENBELIX.EventArgs;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    /// <summary>
    /// Asks the user for the access code the panel wants for a partition (opened when the driver
    /// reports CodeRequiredEventArgs) and sends it to the driver as CodeSendEventArgs.
    /// </summary>
    public class CodeOperationForm : Form
    {
        /// <summary>
        /// The panel ID and partition number are fixed at construction and sent with the code, so
        /// one dialog serves a single partition.
        /// </summary>
        private readonly int _panelID;
        private readonly int _partitionNumber;
        private readonly TextBox textBoxAccessCode;
        private readonly Button buttonOK;
        private readonly Button buttonCancel;

        public CodeOperationForm(int panelID, int partitionNumber)
        {
            _panelID = panelID;
            _partitionNumber = partitionNumber;
            Text = Resources.MessageBoxCaption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 110);
            var label = new Label { Text = Resources.MessageInputAccessCode, Location = new Point(10, 12), Size = new Size(310, 20) };
            textBoxAccessCode = new TextBox { Name = "textBoxAccessCode", UseSystemPasswordChar = true, Location = new Point(10, 36), Size = new Size(310, 22) };
            buttonOK = new Button { Name = "buttonOK", Text = "OK", Location = new Point(140, 72), Size = new Size(85, 26) };
            buttonCancel = new Button { Name = "buttonCancel", Text = "Cancel", Location = new Point(235, 72), Size = new Size(85, 26), DialogResult = DialogResult.Cancel };
            buttonOK.Click += buttonOK_Click;
            Controls.AddRange(new Control[] { label, textBoxAccessCode, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxAccessCode.Text))
            {
                MessageBox.Show(this, Resources.MessageInputAccessCode, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // When the panel is no longer found, the dialog closes without sending anything and
            // without setting OK.
            RENBELIXPanel panel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), _panelID) as RENBELIXPanel;
            if (panel == null)
            {
                Close();
                return;
            }
            CodeSendEventArgs args = new CodeSendEventArgs(typeof(RENBELIXPanel), _panelID, _partitionNumber, textBoxAccessCode.Text);
            // Only a result that carries an exception counts as a failure, so a null result is
            // taken as success.
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { panel, args, true });
            if (result != null && result.Exception != null)
            {
                MessageBox.Show(this, Resources.MessageFailed, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
