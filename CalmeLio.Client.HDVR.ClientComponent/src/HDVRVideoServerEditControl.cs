/*
 * Shows one recorder's connection settings in text boxes and a timeout spinner, checks them, and
 * writes them back into the recorder object when the host saves. On Load, the server's address,
 * ports, user name and decoded password are copied into the page, and the timeout is read from the
 * first HDVRServerConfig row in the server's container that is not marked for deletion. On Saving,
 * ValidatePage runs its checks in page order and stops at the first failure, which marks that
 * control and cancels the save. Otherwise the values are copied back, and a config row is created
 * in the container when none is found.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.VideoClientComponents;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using CalmeLio.Common.HDVR.Objects;
using CalmeLio.Client.HDVR.ClientComponent.Properties;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    /// <summary>
    /// Edit page of an HDVR recorder: its address, ports, login and the preset timeout kept in its
    /// HDVRServerConfig row. The values are checked and written to the recorder when the host
    /// saves it.
    /// </summary>
    public class HDVRVideoServerEditControl : VideoServerEditControl, IClientComponentControlEvents, IClientComponentControlBuilder
    {
        private IContainer components;
        private Label labelIPAddress;
        private TextBox textBoxIPAddress;
        private Label labelRemotePort;
        private TextBox textBoxRemotePort;
        private Label labelLivePort;
        private TextBox textBoxLivePort;
        private Label labelUserName;
        private TextBox textBoxUserName;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Label labelConfirmPassword;
        private TextBox textBoxConfirmPassword;
        private Label labelTimeout;
        private NumericUpDown numericUpDownTimeout;
        /// <summary>
        /// Set in the finally block of Dispose, so a second Dispose call skips both the component
        /// and base disposal.
        /// </summary>
        private bool _disposed = false;

        public HDVRVideoServerEditControl()
        {
            InitializeComponent();

            // If we are in design mode, don't try to do anything else.
            if (DesignMode == true)
                return;
            // The fields are filled when the control is first loaded rather than here, so they are
            // read from whatever DataObject holds at that point.
            Load += new EventHandler(HDVRVideoServerEditControl_Load);
        }

        private HDVRVideoServer HDVRServer
        {
            // Null when DataObject is not an HDVRVideoServer; Load and Saving then return at once,
            // and ValidatePage counts any matching recorder as a duplicate.
            get { return DataObject as HDVRVideoServer; }
        }

        private void HDVRVideoServerEditControl_Load(object sender, EventArgs e)
        {
            HDVRVideoServer server = HDVRServer;
            if (server == null)
                return;

            textBoxIPAddress.Text = server.IPAddress;
            // A port of 0 or below shows as an empty box, which ValidatePage later rejects as an
            // invalid port.
            textBoxRemotePort.Text = server.RemotePort > 0 ? server.RemotePort.ToString() : string.Empty;
            textBoxLivePort.Text = server.LivePort > 0 ? server.LivePort.ToString() : string.Empty;
            textBoxUserName.Text = server.UserID;
            if (server.Password != null)
            {
                textBoxPassword.Text = server.DecodedPassword;
                textBoxConfirmPassword.Text = server.DecodedPassword;
            }

            HDVRServerConfig config = FindServerConfig(server);
            // NumericUpDown.Value throws for a value outside Minimum..Maximum (1..300), so an
            // out-of-range stored timeout is ignored and the spinner keeps its default of 10.
            if (config != null && config.Timeout >= numericUpDownTimeout.Minimum && config.Timeout <= numericUpDownTimeout.Maximum)
            {
                numericUpDownTimeout.Value = config.Timeout;
            }
        }

        /// <summary>
        /// The settings row the server loaded into its container, if any.
        /// </summary>
        private static HDVRServerConfig FindServerConfig(HDVRVideoServer server)
        {
            foreach (object child in server.Container)
            {
                // Rows marked for deletion are skipped, so Saving adds a fresh row instead of
                // writing the timeout into one that is being removed.
                if (child is HDVRServerConfig config && !config.MarkForDeletion)
                    return config;
            }
            return null;
        }

        /// <summary>
        /// Returns the text of the first error on the page and the control it belongs to, or null
        /// when the page can be saved.
        /// </summary>
        public string ValidatePage(out Control errorControl)
        {
            // errorControl is moved before each group of checks, so whichever message is returned
            // is paired with the box that caused it.
            errorControl = textBoxIPAddress;
            string ip = textBoxIPAddress.Text.Trim();
            if (ip.Length == 0)
                return Resources.IpAddressEmpty;
            if (!IsValidIPAddress(ip))
                return Resources.InvalidIP;

            errorControl = textBoxRemotePort;
            if (!IsValidPort(textBoxRemotePort.Text))
                return Resources.InvalidPortNumber;
            errorControl = textBoxLivePort;
            if (!IsValidPort(textBoxLivePort.Text))
                return Resources.InvalidPortNumber;

            errorControl = textBoxUserName;
            if (textBoxUserName.Text.Trim().Length == 0)
                return Resources.UserNameEmpty;

            errorControl = textBoxPassword;
            // The password is not trimmed, so a password of spaces passes this check and is saved
            // as typed.
            if (textBoxPassword.Text.Length == 0)
                return Resources.PasswordEmpty;
            errorControl = textBoxConfirmPassword;
            if (textBoxPassword.Text != textBoxConfirmPassword.Text)
                return Resources.PasswordNotMatch;

            // Two recorders may not share an address and port.
            errorControl = textBoxIPAddress;
            // Cannot fail here because IsValidPort has already accepted the same trimmed text.
            int remotePort = int.Parse(textBoxRemotePort.Text.Trim());
            // Any other result than a collection, null included, skips the duplicate check; the
            // collection is disposed on both the duplicate and the normal path.
            if (ClientServerConnection.Instance.FindCollection(typeof(HDVRVideoServer), "IPAddress = ? AND RemotePort = ?", new object[] { ip, remotePort }) is IDataServiceCollection collection)
            {
                foreach (HDVRVideoServer other in collection)
                {
                    if (HDVRServer == null || other.ObjectID != HDVRServer.ObjectID)
                    {
                        collection.Dispose();
                        return Resources.DuplicateIPPort;
                    }
                }
                collection.Dispose();
            }

            errorControl = null;
            return null;
        }

        /// <summary>
        /// Dotted IPv4 address: four numbers from 0 to 255.
        /// </summary>
        public static bool IsValidIPAddress(string text)
        {
            string[] parts = text.Split('.');
            if (parts.Length != 4)
                return false;
            foreach (string part in parts)
            {
                if (part.Length == 0 || part.Length > 3 || !byte.TryParse(part, System.Globalization.NumberStyles.None, null, out byte value))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// TCP port from 1 to 65535.
        /// </summary>
        public static bool IsValidPort(string text)
        {
            // The text is trimmed first because NumberStyles.None allows no surrounding white
            // space; "8080" passes, while "0", "65536" and "+80" fail.
            return int.TryParse(text.Trim(), System.Globalization.NumberStyles.None, null, out int port) && port >= 1 && port <= 65535;
        }

        #region IClientComponentControlEvents Members

        void IClientComponentControlEvents.Saving(object sender, SaveObjectEventArgs args)
        {
            // Clearing first removes the mark left by an earlier failed save before the page is
            // checked again.
            videoServerErrorProvider.Clear();
            HDVRVideoServer server = HDVRServer;
            if (server == null)
                return;

            string error = ValidatePage(out Control errorControl);
            if (error != null)
            {
                videoServerErrorProvider.SetError(errorControl, error);
                errorControl.Focus();
                // Cancelling stops the host from saving, and the server object is left unchanged
                // because nothing has been copied yet.
                args.CancelArgs.Cancel = true;
                return;
            }

            server.IPAddress = textBoxIPAddress.Text.Trim();
            // Both ports are parsed again from the boxes; the parse cannot fail because validation
            // has passed.
            server.RemotePort = int.Parse(textBoxRemotePort.Text.Trim());
            server.LivePort = int.Parse(textBoxLivePort.Text.Trim());
            server.UserID = textBoxUserName.Text.Trim();
            server.Password = textBoxPassword.Text;

            // The settings row is saved with the server through its container.
            HDVRServerConfig config = FindServerConfig(server);
            if (config == null)
            {
                // A new row is added to the server's container so that it is saved along with the
                // server.
                config = ClientServerConnection.Instance.CreateObject(typeof(HDVRServerConfig)) as HDVRServerConfig;
                server.Container.Add(config);
            }
            // The spinner has no decimal places, so the cast keeps the whole seconds, 1 to 300.
            config.Timeout = (int)numericUpDownTimeout.Value;
        }

        #endregion

        #region IClientComponentControlBuilder Members

        string IClientComponentControlBuilder.HelpKeyWord
        {
            get
            {
                return Resources.HDVRServerHelpKeyWord;
            }
        }

        string IClientComponentControlBuilder.HelpNameSpace
        {
            get
            {
                return Resources.HelpNameSpace;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_disposed)
                {
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                    base.Dispose(disposing);
                }
            }
            catch (Exception exp)
            {
                // Any exception during disposal is written to the trace and not rethrown.
                Trace.WriteLine(exp.ToString());
            }
            finally
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Puts a label and its input on one row, 30 px per row, with the label 3 px lower than the
        /// input; row 6 places the label at y 198 and the input at y 195.
        /// </summary>
        private static void Place(Control parent, Label label, string text, Control input, int row)
        {
            label.AutoSize = true;
            label.Location = new Point(12, 18 + row * 30);
            label.Text = text;
            input.Location = new Point(140, 15 + row * 30);
            input.Size = new Size(180, 20);
            parent.Controls.Add(label);
            parent.Controls.Add(input);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the spinner setup so that its Minimum, Maximum and default
        /// Value of 10 are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            labelIPAddress = new Label();
            textBoxIPAddress = new TextBox();
            labelRemotePort = new Label();
            textBoxRemotePort = new TextBox();
            labelLivePort = new Label();
            textBoxLivePort = new TextBox();
            labelUserName = new Label();
            textBoxUserName = new TextBox();
            labelPassword = new Label();
            textBoxPassword = new TextBox();
            labelConfirmPassword = new Label();
            textBoxConfirmPassword = new TextBox();
            labelTimeout = new Label();
            numericUpDownTimeout = new NumericUpDown();
            ((ISupportInitialize)(numericUpDownTimeout)).BeginInit();
            generalTabPage.SuspendLayout();
            SuspendLayout();

            textBoxIPAddress.Name = "textBoxIPAddress";
            textBoxRemotePort.Name = "textBoxRemotePort";
            textBoxLivePort.Name = "textBoxLivePort";
            textBoxUserName.Name = "textBoxUserName";
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.UseSystemPasswordChar = true;
            textBoxConfirmPassword.Name = "textBoxConfirmPassword";
            textBoxConfirmPassword.UseSystemPasswordChar = true;
            numericUpDownTimeout.Name = "numericUpDownTimeout";
            numericUpDownTimeout.Minimum = 1;
            numericUpDownTimeout.Maximum = 300;
            numericUpDownTimeout.Value = 10;

            Place(generalTabPage, labelIPAddress, "IP address:", textBoxIPAddress, 0);
            Place(generalTabPage, labelRemotePort, "Remote port:", textBoxRemotePort, 1);
            Place(generalTabPage, labelLivePort, "Live port:", textBoxLivePort, 2);
            Place(generalTabPage, labelUserName, "User name:", textBoxUserName, 3);
            Place(generalTabPage, labelPassword, "Password:", textBoxPassword, 4);
            Place(generalTabPage, labelConfirmPassword, "Confirm password:", textBoxConfirmPassword, 5);
            Place(generalTabPage, labelTimeout, "Preset timeout (s):", numericUpDownTimeout, 6);

            Name = "HDVRVideoServerEditControl";
            ((ISupportInitialize)(numericUpDownTimeout)).EndInit();
            generalTabPage.ResumeLayout(false);
            generalTabPage.PerformLayout();
            ResumeLayout(false);
        }
    }
}
