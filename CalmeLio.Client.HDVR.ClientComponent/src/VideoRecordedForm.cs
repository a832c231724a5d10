/*
 * Dialog that asks for a start and end time, by default the hour that ends when it opens. OK
 * checks the range with ValidateRange and closes only when that returns an empty string, while
 * Cancel closes through the button's DialogResult. The caller reads the chosen values through
 * StartDateTime and EndDateTime.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalmeLio.Client.HDVR.ClientComponent.Properties;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    /// <summary>
    /// Asks for the local start and end time of the recorded video to export. OK is accepted only
    /// for a range that starts before it ends and does not reach past the current time.
    /// </summary>
    public class VideoRecordedForm : Form
    {
        private Label labelStart;
        private Label labelEnd;
        private DateTimePicker dateTimePickerStart;
        private DateTimePicker dateTimePickerEnd;
        private Button buttonOK;
        private Button buttonCancel;
        private ErrorProvider errorProvider;

        public VideoRecordedForm()
        {
            InitializeComponent();

            DateTime now = DateTime.Now;
            dateTimePickerEnd.Value = now;
            dateTimePickerStart.Value = now.AddHours(-1);
        }

        /// <summary>
        /// Local start of the range.
        /// </summary>
        public DateTime StartDateTime
        {
            get => dateTimePickerStart.Value;
            set => dateTimePickerStart.Value = value;
        }

        /// <summary>
        /// Local end of the range.
        /// </summary>
        public DateTime EndDateTime
        {
            get => dateTimePickerEnd.Value;
            set => dateTimePickerEnd.Value = value;
        }

        /// <summary>
        /// Returns the error text for the chosen range, or an empty string when it can be exported.
        /// </summary>
        public string ValidateRange()
        {
            // The current time is read when OK is clicked, so an end picker set at open time still
            // passes a little later.
            if (EndDateTime > DateTime.Now)
                return Resources.SelectedTimeLaterCurrentTime;
            // Equal times are rejected, so the range can never be empty.
            if (StartDateTime >= EndDateTime)
                return "The start time must be earlier than the end time.";
            return string.Empty;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();
            string error = ValidateRange();
            if (error.Length > 0)
            {
                errorProvider.SetError(dateTimePickerEnd, error);
                // DialogResult None keeps the dialog open with the error shown next to the end
                // picker.
                DialogResult = DialogResult.None;
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            labelStart = new Label();
            labelEnd = new Label();
            dateTimePickerStart = new DateTimePicker();
            dateTimePickerEnd = new DateTimePicker();
            buttonOK = new Button();
            buttonCancel = new Button();
            errorProvider = new ErrorProvider();
            SuspendLayout();
            //
            // labelStart
            //
            labelStart.Location = new Point(12, 15);
            labelStart.Name = "labelStart";
            labelStart.Size = new Size(80, 20);
            labelStart.Text = "Start time:";
            //
            // labelEnd
            //
            labelEnd.Location = new Point(12, 45);
            labelEnd.Name = "labelEnd";
            labelEnd.Size = new Size(80, 20);
            labelEnd.Text = "End time:";
            //
            // dateTimePickerStart
            //
            dateTimePickerStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dateTimePickerStart.Format = DateTimePickerFormat.Custom;
            dateTimePickerStart.Location = new Point(100, 12);
            dateTimePickerStart.Name = "dateTimePickerStart";
            dateTimePickerStart.Size = new Size(170, 20);
            //
            // dateTimePickerEnd
            //
            dateTimePickerEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dateTimePickerEnd.Format = DateTimePickerFormat.Custom;
            dateTimePickerEnd.Location = new Point(100, 42);
            dateTimePickerEnd.Name = "dateTimePickerEnd";
            dateTimePickerEnd.Size = new Size(170, 20);
            //
            // buttonOK
            //
            buttonOK.Location = new Point(114, 80);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            //
            // buttonCancel
            //
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(195, 80);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.Text = "Cancel";
            //
            // VideoRecordedForm
            //
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(300, 115);
            Controls.Add(labelStart);
            Controls.Add(labelEnd);
            Controls.Add(dateTimePickerStart);
            Controls.Add(dateTimePickerEnd);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "VideoRecordedForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Export Video";
            ResumeLayout(false);
        }
    }
}
