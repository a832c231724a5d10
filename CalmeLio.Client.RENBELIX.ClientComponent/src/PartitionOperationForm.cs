/*
 * Lets the user arm a panel partition in one of four modes or disarm it, then waits for the
 * panel's reply. Load sets which choices are usable. OK registers panel callbacks, checks the
 * access code, and sends the request through ClientServerConnection's "Notify" service. Replies
 * arrive through the registered handlers: a matching result or a system error closes the form, an
 * invalid code re-enables OK for another try, and a code request opens a CodeOperationForm. Each
 * handler first restores the culture stored at Load, and closing the form unregisters every
 * handler.
 */
using System;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using CalmeLio.Common.RENBELIX.Objects;
using CalmeLio.Common.RENBELIX.Common;
using System.Threading;
using CalmeLio.Client.RENBELIX.ClientComponent.Properties;
using System.Diagnostics;
using CalmeLio.Common.RENBELIX.EventArgs;
using CalmeLio.Common.RENBELIX.Core;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    public partial class PartitionOperationForm : Form
    {
        

        /// <summary>
        /// Records the UI thread's culture at Load so that each callback handler can apply it to
        /// the thread it runs on before reading localized resource strings.
        /// </summary>
        MaintainThreadCultureInfo mtCulture = new MaintainThreadCultureInfo();

        /// <summary>
        /// Supplies PanelID and PartitionNumber to the OK handler and to every callback; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private RENBELIXPartition _renbelixPartition = null;

        /// <summary>
        /// Chosen at construction and read only at Load: true leaves only the disarm choice usable,
        /// false leaves only the four arming choices.
        /// </summary>
        private bool _isDisarmed = false;

        /// <summary>
        /// Written on each OK click and read by OperationResultActionOccured to decide which
        /// confirmation types close the form.
        /// </summary>
        PartitionOperationMode operationMode;

   

        public PartitionOperationForm()
        {
            InitializeComponent();
        }

        public PartitionOperationForm(RENBELIXPartition renbelixPartition)
        {
            InitializeComponent();
            _renbelixPartition = renbelixPartition;
        }

        public PartitionOperationForm(RENBELIXPartition renbelixPartition,bool isDisarmed)
        {
            InitializeComponent();
            _renbelixPartition = renbelixPartition;
            this._isDisarmed = isDisarmed;
        }

        /// <summary>
        /// CL_PARTOP_003
        /// The operation Form Show
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PartitionOperationForm_Load(object sender, EventArgs e)
        {
            // Stored here, on the thread that runs Load, so the callback handlers below can
            // restore the same culture.
            this.mtCulture.StoreCultureInfo(Thread.CurrentThread);
           

            // Disarming always requires a code, so the code box is enabled here. In the arming
            // case the box stays off until radioButtonArmedWithCode_CheckedChanged turns it on.
            if (_isDisarmed)
            {
                radioButtonArmedAway.Enabled = false;
                radioButtonArmedStay.Enabled = false;
                radioButtonNoEntryDelay.Enabled = false;
                radioButtonArmedWithCode.Enabled = false;
                radioButtonDisarmedWithCode.Checked = true;
                textBoxAccessCode.Enabled = true;

            }
            else
            {
                radioButtonDisarmedWithCode.Enabled = false;
                textBoxAccessCode.Enabled = false;
            }
        }

        private void RegisterObjectKeyClientCallback()
        {
            // Callbacks are keyed to the panel's ObjectKey rather than to the partition, which is
            // why each handler compares PartitionNumber. If no panel is found, nothing is
            // registered.
            if (!(ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), _renbelixPartition.PanelID) is RENBELIXPanel renbelixPanel))
                return;
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(OperationResultEventArgs), renbelixPanel.ObjectKey, OperationResultActionOccured);
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(CodeRequiredEventArgs), renbelixPanel.ObjectKey, CodeRequiredActionOccured);
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(InvalidAccesCodeEventArgs), renbelixPanel.ObjectKey, InvalidAccesCodeActionOccured);
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(SystemErrorEventArgs), renbelixPanel.ObjectKey, SystemErrorActionOccured);
        }

        private void UnRegisterObjectKeyClientCallback()
        {
            // Unregistration uses only the event type and the handler, so it needs no panel
            // lookup.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(OperationResultEventArgs), OperationResultActionOccured);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(CodeRequiredEventArgs), CodeRequiredActionOccured);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(InvalidAccesCodeEventArgs), InvalidAccesCodeActionOccured);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(SystemErrorEventArgs), SystemErrorActionOccured);
        }

        /// <summary>
        /// The logic of pressing OK button on the operation Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Registration happens before the request is sent, so an early reply is not missed. It
            // runs on every click, including clicks that later stop at the code check.
            this.RegisterObjectKeyClientCallback();

            if (!(ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), _renbelixPartition.PanelID) is RENBELIXPanel renbelixPanel))
                return;
            int panelID = renbelixPanel.ObjectID;

            string accessCode = this.textBoxAccessCode.Text;

            // Away is the default, and the checks below let the checked radio button override it.
            // For example, with ArmedStay checked the mode becomes Stay.
            operationMode = PartitionOperationMode.Away;

            if (this.radioButtonArmedAway.Checked)
            {
                operationMode = PartitionOperationMode.Away;
            }

            if (this.radioButtonArmedStay.Checked)
            {
                operationMode = PartitionOperationMode.Stay;
            }

            if (this.radioButtonNoEntryDelay.Checked)
            {
                operationMode = PartitionOperationMode.NoEntryDelay;
            }

            if (this.radioButtonArmedWithCode.Checked)
            {
                operationMode = PartitionOperationMode.WithCode;
            }
            if (this.radioButtonDisarmedWithCode.Checked)
            {
                operationMode = PartitionOperationMode.Disarm;
            }


            // Only the two code modes need a code. Empty text sets the ErrorProvider message and
            // returns before anything is sent.
            if (this.radioButtonArmedWithCode.Checked || this.radioButtonDisarmedWithCode.Checked)
            {
                if (this.textBoxAccessCode.Text == string.Empty)
                {
                    this.errorProviderPartitionOperation.SetError(this.textBoxAccessCode,Resources.MessageInputAccessCode);
                    return;
                }
            }
            


            // Carries the panel's ObjectID together with the partition number, the chosen mode and
            // the code text.
            PartitionArmedDisArmedEventArgs callbackArgs = new PartitionArmedDisArmedEventArgs(typeof(RENBELIXPartition), panelID, _renbelixPartition.PartitionNumber, operationMode, accessCode);

            // Failure is reported only when a result is returned and it carries an exception. A
            // null result falls through as if the request were sent.
            ServerResult res = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { renbelixPanel, callbackArgs, true });

            if (null != res && res.Exception != null)
            {
                MessageBox.Show(this.ParentForm, Properties.Resources.MessageFailed, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Disabling OK stops repeat requests while a reply is pending. Only EnabledButton, run
            // after an invalid-code reply, turns it back on.
            this.buttonOK.Enabled = false;

        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {

            this.Close();
        }

        private void PartitionOperationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes all four handlers so panel events no longer reach this form once it closes.
            UnRegisterObjectKeyClientCallback();
        }



        /// <summary>
        /// Runs on the thread that delivers the callback. The culture is restored first so the
        /// resource messages come out localized.
        /// </summary>
        private void OperationResultActionOccured(object sender, EventArgs e)
        {
            mtCulture.RestoreCultureInfo(Thread.CurrentThread);

            if (e is OperationResultEventArgs renbelixEvent && renbelixEvent.PartitionNumber == _renbelixPartition.PartitionNumber)
            {
                // Arming modes close the form only on the three arming confirmations, and Disarm
                // only on the three disarming confirmations. Any other command type leaves the
                // form open.
                if (operationMode == PartitionOperationMode.Away || operationMode == PartitionOperationMode.Stay || operationMode == PartitionOperationMode.WithCode || operationMode == PartitionOperationMode.NoEntryDelay)
                {
                    if (renbelixEvent.IT100IssuedCommandType == IT100IssuedCommandType.ArmingSpecialArmed || renbelixEvent.IT100IssuedCommandType == IT100IssuedCommandType.ArmingWithCodeSpecialArmed || renbelixEvent.IT100IssuedCommandType == IT100IssuedCommandType.ArmingWithNoEntryDelaySpecialArmed)
                    {                        
                        CloseDialogDelegate closeFormDelegate = new CloseDialogDelegate(CloseDialogForm);
                        // Invoke runs the close on the thread that owns the form.
                        this.Invoke(closeFormDelegate);
                    }
                }

                if (operationMode == PartitionOperationMode.Disarm)
                {
                    if (renbelixEvent.IT100IssuedCommandType == IT100IssuedCommandType.DisArmingWithCodeSpecialDisArmed || renbelixEvent.IT100IssuedCommandType == IT100IssuedCommandType.DisArmingWithMasterCodeSpecialDisArmed || renbelixEvent.IT100IssuedCommandType == IT100IssuedCommandType.DisArmingWithSupervisorCodeSpecialDisArmed)
                    {                       
                        CloseDialogDelegate closeFormDelegate = new CloseDialogDelegate(CloseDialogForm);
                        this.Invoke(closeFormDelegate);
                    }
                }

                // Checked whatever the mode: this command type shows a not-available message and
                // closes the form.
                if (renbelixEvent.IT100IssuedCommandType == IT100IssuedCommandType.AlarmCommandOutputPressed)
                {
                    MessageBox.Show(this.ParentForm, Properties.Resources.MessageFunctionNotAvailable, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    CloseDialogDelegate closeFormDelegate = new CloseDialogDelegate(CloseDialogForm);
                    this.Invoke(closeFormDelegate);
                    
                }
            }
        }

        private void InvalidAccesCodeActionOccured(object sender, EventArgs e)
        {
            mtCulture.RestoreCultureInfo(Thread.CurrentThread);

            if (e is InvalidAccesCodeEventArgs renbelixEvent && renbelixEvent.PartitionNumber == _renbelixPartition.PartitionNumber)
            {
                MessageBox.Show(this.ParentForm, Properties.Resources.MessageInvalidAccessCode, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The CloseDialogDelegate type is reused because its signature matches, but it
                // points at EnabledButton. The form stays open so the user can enter another code.
                CloseDialogDelegate closeFormDelegate = new CloseDialogDelegate(EnabledButton);
                this.Invoke(closeFormDelegate);
            }
        }


       



        private void EnabledButton()
        {
            this.buttonOK.Enabled = true;
        }

        /// <summary>
        /// Opens a CodeOperationForm for the panel and partition named in the event. Unlike the
        /// other handlers, it does not compare PartitionNumber. Any exception is traced and not
        /// rethrown.
        /// </summary>
        private void CodeRequiredActionOccured(object sender, EventArgs e)
        {

            try
            {
                mtCulture.RestoreCultureInfo(Thread.CurrentThread);
                if (!(e is CodeRequiredEventArgs renbelixEvent))
                    return;
                ShowSendCodeDialogDelegate showSendCodeDialogDelegate = new ShowSendCodeDialogDelegate(ShowSendCodeDialog);

                // Built here and handed to ShowSendCodeDialog through Invoke, so it is shown on
                // the form's thread.
                CodeOperationForm codeOperationForm = new CodeOperationForm(renbelixEvent.PanelID, renbelixEvent.PartitionNumber);

                this.Invoke(showSendCodeDialogDelegate, codeOperationForm);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.ToString());
            }

        }

        private void SystemErrorActionOccured(object sender, EventArgs e)
        {
            try
            {
                this.mtCulture.RestoreCultureInfo(Thread.CurrentThread);
                if (!(e is SystemErrorEventArgs renbelixEvent))
                    return;
                string messageBoxText = string.Empty;

                // Maps panel error codes to resource messages. Any code not listed leaves the text
                // empty, yet the box is still shown and the form still closes.
                switch (renbelixEvent.ErrorCode)
                {
                    case "017":
                        messageBoxText = Resources.MessageKeyBusBusy;
                        break;

                    case "021":

                        messageBoxText = Resources.MessageRequestedPartitionIsOutOfRange;
                        break;

                    case "023":
                        messageBoxText = Resources.MessagePartitionIsNotArmed;
                        break;

                    case "024":
                        messageBoxText = Resources.MessagePartitionIsNotReadyToArm;
                        break;

                    case "026":
                        messageBoxText = Resources.MessageUserCodeNotRequired;
                        break;

                    case "028":
                        messageBoxText = Resources.MessageVirtualKeypadIsDisabled;
                        break;

                    case "029":
                        messageBoxText = Resources.MessageNotValidParameter;
                        break;

                    case "030":
                        messageBoxText = Resources.MessageKeypadNotComeOutOfBlankMode;
                        break;

                    default:
                        break;
                }

                MessageBox.Show(this.ParentForm, messageBoxText, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                CloseDialogDelegate closeFormDelegate = new CloseDialogDelegate(CloseDialogForm);
                this.Invoke(closeFormDelegate);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.ToString());
            }

        }


        /// <summary>
        /// Uses the first entry in Application.OpenForms as owner when any form is open, otherwise
        /// passes null. The form is shown non-modally.
        /// </summary>
        private void ShowSendCodeDialog(Form form)
        {
            Form parentForm=null;
            if (Application.OpenForms.Count > 0)
            {
                parentForm = Application.OpenForms[0];
            }
            form.Show(parentForm);

        }

        /// <summary>
        /// The IsDisposed check keeps a second close request, such as a later callback, from acting
        /// on a disposed form. Close raises FormClosing, which unregisters the callbacks before
        /// Dispose runs. Exceptions are traced.
        /// </summary>
        private void CloseDialogForm()
        {
            try
            {
                if (!IsDisposed)
                {
                    this.Close();
                    this.Dispose();
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.ToString());
            }
        }



        /// <summary>
        /// Keeps the code box enabled only while ArmedWithCode is checked. Selecting another arming
        /// mode disables the box again.
        /// </summary>
        private void radioButtonArmedWithCode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonArmedWithCode.Checked)
            {
                this.textBoxAccessCode.Enabled = true;
            }
            else
            {
                this.textBoxAccessCode.Enabled = false;
            }
        }
    }
}
