namespace CalmeLio.Client.RENBELIX.ClientComponent
{
	partial class PanelOperationForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelOperationForm));
			this.dateTimePickerPanel = new System.Windows.Forms.DateTimePicker();
			this.buttonSynSystemTime = new System.Windows.Forms.Button();
			this.buttonSetSelectedTime = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownSecond = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.labelTimeTip = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownMinute = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.numericUpDownHour = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSecond)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).BeginInit();
			this.SuspendLayout();
			// 
			// dateTimePickerPanel
			// 
			resources.ApplyResources(this.dateTimePickerPanel, "dateTimePickerPanel");
			this.dateTimePickerPanel.Name = "dateTimePickerPanel";
			// 
			// buttonSynSystemTime
			// 
			resources.ApplyResources(this.buttonSynSystemTime, "buttonSynSystemTime");
			this.buttonSynSystemTime.Name = "buttonSynSystemTime";
			this.buttonSynSystemTime.UseVisualStyleBackColor = true;
			this.buttonSynSystemTime.Click += new System.EventHandler(this.buttonSynSystemTime_Click);
			// 
			// buttonSetSelectedTime
			// 
			resources.ApplyResources(this.buttonSetSelectedTime, "buttonSetSelectedTime");
			this.buttonSetSelectedTime.Name = "buttonSetSelectedTime";
			this.buttonSetSelectedTime.UseVisualStyleBackColor = true;
			this.buttonSetSelectedTime.Click += new System.EventHandler(this.buttonSetSelectedTime_Click);
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.numericUpDownSecond);
			this.groupBox1.Controls.Add(this.labelTimeTip);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.numericUpDownMinute);
			this.groupBox1.Controls.Add(this.numericUpDownHour);
			this.groupBox1.Controls.Add(this.dateTimePickerPanel);
			this.groupBox1.Controls.Add(this.buttonSynSystemTime);
			this.groupBox1.Controls.Add(this.buttonSetSelectedTime);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// numericUpDownSecond
			// 
			resources.ApplyResources(this.numericUpDownSecond, "numericUpDownSecond");
			this.numericUpDownSecond.ControlChanged = true;
			this.numericUpDownSecond.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numericUpDownSecond.Minimum = new decimal(new int[] {
			-2147483648,
			0,
			0,
			-2147483648});
			this.numericUpDownSecond.Name = "numericUpDownSecond";
			this.numericUpDownSecond.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// labelTimeTip
			// 
			resources.ApplyResources(this.labelTimeTip, "labelTimeTip");
			this.labelTimeTip.Name = "labelTimeTip";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// numericUpDownMinute
			// 
			resources.ApplyResources(this.numericUpDownMinute, "numericUpDownMinute");
			this.numericUpDownMinute.ControlChanged = true;
			this.numericUpDownMinute.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numericUpDownMinute.Minimum = new decimal(new int[] {
			-2147483648,
			0,
			0,
			-2147483648});
			this.numericUpDownMinute.Name = "numericUpDownMinute";
			this.numericUpDownMinute.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// numericUpDownHour
			// 
			resources.ApplyResources(this.numericUpDownHour, "numericUpDownHour");
			this.numericUpDownHour.ControlChanged = true;
			this.numericUpDownHour.Maximum = new decimal(new int[] {
			23,
			0,
			0,
			0});
			this.numericUpDownHour.Minimum = new decimal(new int[] {
			-2147483648,
			0,
			0,
			-2147483648});
			this.numericUpDownHour.Name = "numericUpDownHour";
			this.numericUpDownHour.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// PanelOperationForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PanelOperationForm";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSecond)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DateTimePicker dateTimePickerPanel;
		private System.Windows.Forms.Button buttonSynSystemTime;
		private System.Windows.Forms.Button buttonSetSelectedTime;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownSecond;
		private System.Windows.Forms.Label labelTimeTip;
		private System.Windows.Forms.Label label2;
		private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMinute;
		private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownHour;
	}
}
