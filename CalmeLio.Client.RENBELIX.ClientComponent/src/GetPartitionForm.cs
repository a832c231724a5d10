/*
 * Shows a fixed dialog that tracks a partition-reading job reported by the server. On Load it
 * saves the thread culture and, when built with a panel, registers for
 * GetRelationShipFeedbackEventArgs under that panel's ObjectKey. Each feedback event does one of
 * three things: it writes the current number, finished count and total into labels, it shows a
 * check-device message, or, on finish, it shows a message box and closes the form. Label writes
 * and the close go through Invoke to the form's thread. Closing the form by any path unregisters
 * the callback.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using CalmeLio.Common.RENBELIX.Objects;
using CalmeLio.Common.RENBELIX.Common;
using CalmeLio.Client.RENBELIX.ClientComponent.Properties;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using CalmeLio.Common.RENBELIX.EventArgs;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
	public class GetPartitionForm : Form
	{
		/// <summary>
		/// Source of the ObjectKey that filters feedback events; null when the parameterless
		/// constructor is used.
		/// </summary>
		private RENBELIXPanel                _renbelixPanel = null;
		private System.ComponentModel.IContainer components = null;
		private Button                  buttonClose;
		private Label                   label1;
		private Label                   label2;
		private Label                   labelSign;
		private Label                   labelCurrent;
		private Label                   labelFinish;
		private Label                   labelTotal;
		private Label                   labelError;
		/// <summary>
		/// Holds the culture captured in Load so the feedback handler can apply it to the thread it
		/// runs on.
		/// </summary>
		private MaintainThreadCultureInfo mtCulture = new MaintainThreadCultureInfo();

		public GetPartitionForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Use this constructor for real work. The parameterless one leaves _renbelixPanel null, so no
		/// feedback callback is ever registered.
		/// </summary>
		public GetPartitionForm(RENBELIXPanel renbelixPanel)
		{
			InitializeComponent();
			_renbelixPanel = renbelixPanel;
		}

		private void GetPartitionForm_Load(object sender, EventArgs e)
		{
			// The culture is stored before registering, so it is in place by the time any feedback
			// event can arrive.
			mtCulture.StoreCultureInfo(Thread.CurrentThread);
			RegisterObjectKeyClientCallback();
		}
		private void GetPartitionForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs for the Close button, for CloseDialogForm and for any other close, so the
			// callback is removed on each path.
			UnRegisterObjectKeyClientCallback();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void RegisterObjectKeyClientCallback()
		{
			// Without a panel there is no ObjectKey to register under, so the form only shows its
			// static labels.
			if (_renbelixPanel == null)
				return;
			ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(GetRelationShipFeedbackEventArgs), _renbelixPanel.ObjectKey, new EventHandler(GetRelationShipFeedbackActionOccured));
		}
		private void UnRegisterObjectKeyClientCallback()
		{
			ClientServerConnection.Instance.UnregisterClientCallback(typeof(GetRelationShipFeedbackEventArgs), new EventHandler(GetRelationShipFeedbackActionOccured));
		}

		private void GetRelationShipFeedbackActionOccured(object sender, EventArgs e)
		{
			try
			{
				// Applies the culture stored at Load to the delivering thread before any Resources
				// string is read.
				mtCulture.RestoreCultureInfo(Thread.CurrentThread);
				GetRelationShipFeedbackEventArgs eventArgs = e as GetRelationShipFeedbackEventArgs;
				if (eventArgs != null)
				{
					// Progress case: not finished and at least one count is not -1. For example,
					// number 3, count 5 and total 10 write 3 into labelCurrent, 5 into labelFinish
					// and 10 into labelTotal.
					if (!eventArgs.IsFinish && (eventArgs.CurrentPartitionCount != -1 || eventArgs.CurrentPartitionNumber != -1 || eventArgs.TotalPartitionCount != -1))
					{
						SetLabelTextDelegate setLabelTextDelegate = new SetLabelTextDelegate(SetControlText);
						this.Invoke(setLabelTextDelegate, new object[] { labelCurrent, eventArgs.CurrentPartitionNumber.ToString() });
						this.Invoke(setLabelTextDelegate, new object[] { labelFinish, eventArgs.CurrentPartitionCount.ToString() });
						this.Invoke(setLabelTextDelegate, new object[] { labelTotal, eventArgs.TotalPartitionCount.ToString() });
					}
					else if (eventArgs.TotalPartitionCount == -1 || (eventArgs.CurrentPartitionCount == -1 && eventArgs.CurrentPartitionNumber == -1 && eventArgs.TotalPartitionCount == -1))
					{
						// Two cases reach here: not finished with all three counts -1, or finished
						// with TotalPartitionCount -1. Both show the check-device text instead of
						// a finish message.
						SetLabelTextDelegate setLabelTextDelegate = new SetLabelTextDelegate(SetControlText);
						this.Invoke(setLabelTextDelegate, new object[] { labelError, Resources.MessageCheckDevice });
					}
					else if (eventArgs.IsFinish)
					{
						// Only a finished event whose total is not -1 gets here. The message box
						// holds this handler until it is dismissed, and then the form closes.
						MessageBox.Show(this.ParentForm, Resources.MessageGetMappingFinished, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
						CloseDialogDelegate closeDialogDelegate = new CloseDialogDelegate(CloseDialogForm);
						this.Invoke(closeDialogDelegate);
					}
				}
			}
			catch (Exception ex)
			{
				// An exception in the handler is only traced, so a failing event leaves the labels
				// as they were.
				Trace.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Target of SetLabelTextDelegate, run through Invoke so the Text change happens on the
		/// form's thread.
		/// </summary>
		private void SetControlText(Control control, string text)
		{
			control.Text = text;
		}

		private void CloseDialogForm()
		{
			try
			{
				// Skips closing again once the form is already disposed.
				if (this.IsDisposed == false)
				{
					Close();
					base.Dispose();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Designer components are disposed only when disposing is true; the base disposal runs in
		/// both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Text, positions and sizes come from the form's resources, and the Load and FormClosing
		/// handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetPartitionForm));
			this.buttonClose = new Button();
			this.label1 = new Label();
			this.label2 = new Label();
			this.labelSign = new Label();
			this.labelCurrent = new Label();
			this.labelFinish = new Label();
			this.labelTotal = new Label();
			this.labelError = new Label();
			this.SuspendLayout();
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// labelSign
			// 
			resources.ApplyResources(this.labelSign, "labelSign");
			this.labelSign.Name = "labelSign";
			// 
			// labelCurrent
			// 
			resources.ApplyResources(this.labelCurrent, "labelCurrent");
			this.labelCurrent.Name = "labelCurrent";
			// 
			// labelFinish
			// 
			resources.ApplyResources(this.labelFinish, "labelFinish");
			this.labelFinish.Name = "labelFinish";
			// 
			// labelTotal
			// 
			resources.ApplyResources(this.labelTotal, "labelTotal");
			this.labelTotal.Name = "labelTotal";
			// 
			// labelError
			// 
			resources.ApplyResources(this.labelError, "labelError");
			this.labelError.Name = "labelError";
			// 
			// GetPartitionForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.labelError);
			this.Controls.Add(this.labelTotal);
			this.Controls.Add(this.labelFinish);
			this.Controls.Add(this.labelCurrent);
			this.Controls.Add(this.labelSign);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GetPartitionForm";
			this.FormClosing += new FormClosingEventHandler(this.GetPartitionForm_FormClosing);
			this.Load += new EventHandler(this.GetPartitionForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
