/*
 * Sends a command that sets one of four numbered outputs for a panel partition, then reacts to the
 * panel's answers. OK looks up the partition's panel, registers four callbacks keyed to that
 * panel's ObjectKey and sends a SetPartitionOutputEventArgs through the engine's Notify request.
 * The form stays open until a callback closes it. Each callback restores the culture saved at Load
 * and does its form work through Invoke, which runs it on the form's thread. Closing the form, by
 * Cancel or by a callback, unregisters the callbacks.
 */
using System;
using System.Windows.Forms;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using System.Threading;
using CalmeLio.Common.RENBELIX.Common;
using CalmeLio.Client.RENBELIX.ClientComponent.Properties;
using System.Diagnostics;
using CalmeLio.Common.RENBELIX.EventArgs;
using CalmeLio.Common.RENBELIX.Core;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
	public partial class PartitionCommandOutputForm : Form
	{
		RENBELIXPartition _renbelixPartition = null;  //RENBELIX panel partition
		/// <summary>
		/// Holds the culture of the thread that loads the form, so each callback can set it on the
		/// thread it runs on before reading messages from Resources.
		/// </summary>
		MaintainThreadCultureInfo mtCulture = new MaintainThreadCultureInfo();

		public PartitionCommandOutputForm()
		{
			this.InitializeComponent();
		}

		public PartitionCommandOutputForm(RENBELIXPartition renbelixPartition)
		{
			this.InitializeComponent();
			this._renbelixPartition = renbelixPartition;
			this.radioButtonPgm1.Checked = true;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Registering first puts the callbacks in place before the request goes out. The
			// registration looks up the panel on its own and registers nothing if the panel is not
			// found.
			RegisterObjectKeyClientCallback();
			RENBELIXPanel renbelixPanel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), this._renbelixPartition.PanelID) as RENBELIXPanel;
			if (renbelixPanel == null)
			{
				return;
			}

            int objectID = renbelixPanel.ObjectID;
			// Stays 1 only if no option is checked; otherwise it takes the number of the checked
			// option, 1 to 4.
			int pgmNumber = 1;//if none select default 1
			if (this.radioButtonPgm1.Checked)
			{
				pgmNumber = 1;
			}
			else if (this.radioButtonPgm2.Checked)
			{
				pgmNumber = 2;
			}
			else if (this.radioButtonPgm3.Checked)
			{
				pgmNumber = 3;
			}
			else if (this.radioButtonPgm4.Checked)
			{
				pgmNumber = 4;
			}
			
			SetPartitionOutputEventArgs args = new SetPartitionOutputEventArgs(typeof(RENBELIXPanel), objectID, this._renbelixPartition.PartitionNumber, pgmNumber);

			// A successful request does not close this form; that waits for a callback. A failed
			// request shows an error and leaves the form open.
			var clientResult = ClientServerConnection.Instance.ServiceRequest(
								typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { renbelixPanel, args, true });
			
			if (clientResult != null && clientResult.Exception != null)
			{
				MessageBox.Show(this.ParentForm, Resources.MessageFailed, Resources.MessageBoxCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void PartitionCommandOutputForm_Load(object sender, EventArgs e)
		{
			mtCulture.StoreCultureInfo(Thread.CurrentThread);
		}
		
		private void RegisterObjectKeyClientCallback()
		{
			// The handlers are keyed to the panel's ObjectKey, not the partition, so answers for
			// other partitions of the same panel reach them too.
			RENBELIXPanel renbelixPanel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), this._renbelixPartition.PanelID) as RENBELIXPanel;
			if (renbelixPanel != null)
			{
				//Register OperationResult event response
				ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(OperationResultEventArgs), renbelixPanel.ObjectKey, new EventHandler(OperationResultActionOccured));

				//Register InvalidAccesCode event response
				ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(InvalidAccesCodeEventArgs), renbelixPanel.ObjectKey, new EventHandler(InvalidAccesCodeActionOccured));

				//Register CodeRequired event response
				ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(CodeRequiredEventArgs), renbelixPanel.ObjectKey, new EventHandler(CodeRequiredActionOccured));

				//Register System error event response
				ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(SystemErrorEventArgs), renbelixPanel.ObjectKey, new EventHandler(SystemErrorActionOccured));
			}
		}

		private void PartitionCommandOutputForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			UnRegisterObjectKeyClientCallback();
		}

		private void UnRegisterObjectKeyClientCallback()
		{
			// Removal goes by event type and handler only, without the ObjectKey used to register.
			ClientServerConnection.Instance.UnregisterClientCallback(typeof(OperationResultEventArgs), new EventHandler(OperationResultActionOccured));
			ClientServerConnection.Instance.UnregisterClientCallback(typeof(CodeRequiredEventArgs), new EventHandler(CodeRequiredActionOccured));
			ClientServerConnection.Instance.UnregisterClientCallback(typeof(InvalidAccesCodeEventArgs), new EventHandler(InvalidAccesCodeActionOccured));
			ClientServerConnection.Instance.UnregisterClientCallback(typeof(SystemErrorEventArgs), new EventHandler(SystemErrorActionOccured));
		}

		private void OperationResultActionOccured(object sender, EventArgs e)
		{
            mtCulture.RestoreCultureInfo(Thread.CurrentThread);
			OperationResultEventArgs eventArg = e as OperationResultEventArgs;

			// Only results for this form's partition count. CommandOutputPGMChangeState closes the
			// form; OutOfRange first reports that the function is not available, then closes it;
			// any other command type is ignored.
			if (eventArg != null && eventArg.PartitionNumber == this._renbelixPartition.PartitionNumber)
			{
				if (eventArg.IT100IssuedCommandType == IT100IssuedCommandType.CommandOutputPGMChangeState)
				{
					CloseDialogDelegate dele = new CloseDialogDelegate(CloseDialogForm);
					this.Invoke(dele);				
				}
				else if (eventArg.IT100IssuedCommandType == IT100IssuedCommandType.OutOfRange)
				{
					MessageBox.Show(this.ParentForm, Resources.MessageFunctionNotAvailable, Resources.MessageBoxCaption, 
						MessageBoxButtons.OK, MessageBoxIcon.Error);

					CloseDialogDelegate dele = new CloseDialogDelegate(CloseDialogForm);
					this.Invoke(dele);
				}
			}
		}

		private void InvalidAccesCodeActionOccured(object sender, EventArgs e)
		{
            mtCulture.RestoreCultureInfo(Thread.CurrentThread);
			InvalidAccesCodeEventArgs eventArg = e as InvalidAccesCodeEventArgs;

			if (eventArg != null && eventArg.PartitionNumber == this._renbelixPartition.PartitionNumber) 
			{
				MessageBox.Show(this.ParentForm, Resources.MessageInvalidAccessCode, Resources.MessageBoxCaption, 
					MessageBoxButtons.OK, MessageBoxIcon.Error);

				// CloseDialogDelegate serves only as a parameterless delegate type here; it runs
				// EnabledButton, and the form stays open.
				CloseDialogDelegate dele = new CloseDialogDelegate(this.EnabledButton);
				this.Invoke(dele);
			} 
		}

		private void EnabledButton()
		{
			this.buttonOK.Enabled = true;
		}

		private void CodeRequiredActionOccured(object sender, EventArgs e)
		{
			try
			{
                mtCulture.RestoreCultureInfo(Thread.CurrentThread);
				CodeRequiredEventArgs eventArg = e as CodeRequiredEventArgs;

				if (eventArg != null)
				{
					ShowSendCodeDialogDelegate dele = new ShowSendCodeDialogDelegate(this.ShowSendCodeDialog);
					// The code form is created here but shown through Invoke on this form's
					// thread. No partition filter applies; the event's own panel and partition go
					// to the code form.
					CodeOperationForm form = new CodeOperationForm(eventArg.PanelID, eventArg.PartitionNumber);
					this.Invoke(dele, form);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}

		private void SystemErrorActionOccured(object sender, EventArgs e)
		{
			try
			{
                mtCulture.RestoreCultureInfo(Thread.CurrentThread);
				SystemErrorEventArgs eventArg = e as SystemErrorEventArgs;

				if (eventArg != null)
				{
					string errorMessage = string.Empty;

					// A code not listed leaves the text empty, yet the box is still shown and the
					// form still closes. There is no partition check, so any system error for the
					// panel closes the form.
					switch (eventArg.ErrorCode)
					{
						case "017":
							errorMessage = Resources.MessageKeyBusBusy;
							break;
						case "021":
							errorMessage = Resources.MessageRequestedPartitionIsOutOfRange;
							break;
						case "023":
							errorMessage = Resources.MessagePartitionIsNotArmed;
							break;
						case "024":
							errorMessage = Resources.MessagePartitionIsNotReadyToArm;
							break;
						case "026":
							errorMessage = Resources.MessageUserCodeNotRequired;
							break;
						case "028":
							errorMessage = Resources.MessageVirtualKeypadIsDisabled;
							break;
						case "029":
							errorMessage = Resources.MessageNotValidParameter;
							break;
						case "030":
							errorMessage = Resources.MessageKeypadNotComeOutOfBlankMode;
							break;
						default:
							errorMessage = string.Empty;
							break;
					}

					MessageBox.Show(this.ParentForm, errorMessage, Resources.MessageBoxCaption, 
						MessageBoxButtons.OK, MessageBoxIcon.Error);

					CloseDialogDelegate dele = new CloseDialogDelegate(CloseDialogForm);
					this.Invoke(dele);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}

		private void ShowSendCodeDialog(Form form)
		{
			Form parentForm = null;

			// The owner is the application's first open form, which may be another window; with
			// none open, the code form has no owner. Show returns at once without waiting for the
			// code form.
			if (Application.OpenForms.Count > 0)
			{
				parentForm = Application.OpenForms[0];
			}

			form.Show(parentForm);
		}

		private void CloseDialogForm()
		{
			try
			{
				// The check lets a later close request do nothing once the form is disposed. Close
				// raises FormClosing, which unregisters the callbacks, before Dispose frees the
				// form.
				if (!this.IsDisposed)
				{
					this.Close();
					this.Dispose();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}
	}
}
