/*
 * Lets the user set a panel's clock, either to this machine's current time or to a picked date
 * plus hour, minute and second. Both buttons build a PanelSetTimeDateEventArgs for the panel's
 * ObjectID and send it, with the panel, through the client interface engine's Notify request. On
 * success the form closes; on failure it shows an error and stays open.
 */
using System;
using System.Windows.Forms;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using CalmeLio.Common.RENBELIX.Common;
using CalmeLio.Client.RENBELIX.ClientComponent.Properties;
using System.Globalization;
using CalmeLio.Common.RENBELIX.EventArgs;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
	public partial class PanelOperationForm : Form
	{
		RENBELIXPanel _panel = null;  // RENBELIX panel

		public PanelOperationForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only this constructor sets _panel, and both time buttons read _panel.ObjectID, so the
		/// form needs to be built this way before they are used.
		/// </summary>
		public PanelOperationForm(RENBELIXPanel renbelixPanel)
		{
			InitializeComponent();
			_panel = renbelixPanel;			
		}

		// Synchronize system time with RENBELIX panel
		private void buttonSynSystemTime_Click(object sender, EventArgs e)
		{
			PanelSetTimeDateEventArgs args = new PanelSetTimeDateEventArgs(typeof(RENBELIXPanel), _panel.ObjectID, DateTime.Now);

			// A null result counts as success and closes the form; only a result carrying an
			// Exception keeps it open.
			var clientResult = ClientServerConnection.Instance.ServiceRequest(
				typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { _panel, args, true });

			if (clientResult != null && clientResult.Exception != null)
			{
				MessageBox.Show(this.ParentForm, Resources.MessageFailed, Resources.MessageBoxCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Close();
		}

		//Set date and time to RENBELIX Panel
		private void buttonSetSelectedTime_Click(object sender, EventArgs e)
		{
			// The casts drop any fraction. The designer caps hours at 23 and minutes and seconds
			// at 59, so the TimeSpan below stays within one day.
			int hour = (int)numericUpDownHour.Value;
			int minute = (int)numericUpDownMinute.Value;
			int second = (int)numericUpDownSecond.Value;
			// The picker's date and the hour, minute and second values are combined. For example,
			// 7, 5 and 0 give 07:05:00 on the picked date, whatever the culture.
			DateTime selectedTime = dateTimePickerPanel.Value.Date + new TimeSpan(hour, minute, second);
			PanelSetTimeDateEventArgs args = new PanelSetTimeDateEventArgs(typeof(RENBELIXPanel), _panel.ObjectID, selectedTime);

			var clientResult = ClientServerConnection.Instance.ServiceRequest(
				typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { _panel, args, true });

			if (clientResult != null && clientResult.Exception != null)
			{
				MessageBox.Show(this.ParentForm, Resources.MessageFailed, Resources.MessageBoxCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Close();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		// Make sure the NumericUpDown input is valid
		private void numericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// Negative values are reset to 0. The assignment raises ValueChanged again, and that
			// second pass finds nothing negative, so it stops.
			if (numericUpDownHour.Value < 0)
			{
				numericUpDownHour.Value = 0;
			}

			if (numericUpDownMinute.Value < 0)
			{
				numericUpDownMinute.Value = 0;
			}

			if (numericUpDownSecond.Value < 0)
			{
				numericUpDownSecond.Value = 0;
			}
		}
	}
}
