namespace CalmeLio.Client.RENBELIX.ClientComponent
{
	partial class PartitionCommandOutputForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartitionCommandOutputForm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonPgm4 = new System.Windows.Forms.RadioButton();
			this.radioButtonPgm3 = new System.Windows.Forms.RadioButton();
			this.radioButtonPgm2 = new System.Windows.Forms.RadioButton();
			this.radioButtonPgm1 = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonPgm4);
			this.groupBox1.Controls.Add(this.radioButtonPgm3);
			this.groupBox1.Controls.Add(this.radioButtonPgm2);
			this.groupBox1.Controls.Add(this.radioButtonPgm1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// radioButtonPgm4
			// 
			resources.ApplyResources(this.radioButtonPgm4, "radioButtonPgm4");
			this.radioButtonPgm4.Name = "radioButtonPgm4";
			this.radioButtonPgm4.TabStop = true;
			this.radioButtonPgm4.UseVisualStyleBackColor = true;
			// 
			// radioButtonPgm3
			// 
			resources.ApplyResources(this.radioButtonPgm3, "radioButtonPgm3");
			this.radioButtonPgm3.Name = "radioButtonPgm3";
			this.radioButtonPgm3.TabStop = true;
			this.radioButtonPgm3.UseVisualStyleBackColor = true;
			// 
			// radioButtonPgm2
			// 
			resources.ApplyResources(this.radioButtonPgm2, "radioButtonPgm2");
			this.radioButtonPgm2.Name = "radioButtonPgm2";
			this.radioButtonPgm2.TabStop = true;
			this.radioButtonPgm2.UseVisualStyleBackColor = true;
			// 
			// radioButtonPgm1
			// 
			resources.ApplyResources(this.radioButtonPgm1, "radioButtonPgm1");
			this.radioButtonPgm1.Name = "radioButtonPgm1";
			this.radioButtonPgm1.TabStop = true;
			this.radioButtonPgm1.UseVisualStyleBackColor = true;
			// 
			// PartitionCommandOutputForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PartitionCommandOutputForm";
			this.Load += new System.EventHandler(this.PartitionCommandOutputForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PartitionCommandOutputForm_FormClosing);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonPgm4;
		private System.Windows.Forms.RadioButton radioButtonPgm3;
		private System.Windows.Forms.RadioButton radioButtonPgm2;
		private System.Windows.Forms.RadioButton radioButtonPgm1;
	}
}
