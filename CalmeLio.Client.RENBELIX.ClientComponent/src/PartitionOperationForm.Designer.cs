namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    partial class PartitionOperationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartitionOperationForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonDisarmedWithCode = new System.Windows.Forms.RadioButton();
            this.radioButtonArmedWithCode = new System.Windows.Forms.RadioButton();
            this.radioButtonNoEntryDelay = new System.Windows.Forms.RadioButton();
            this.radioButtonArmedStay = new System.Windows.Forms.RadioButton();
            this.radioButtonArmedAway = new System.Windows.Forms.RadioButton();
            this.labelAccessCode = new System.Windows.Forms.Label();
            this.textBoxAccessCode = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.errorProviderPartitionOperation = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPartitionOperation)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.radioButtonDisarmedWithCode);
            this.groupBox1.Controls.Add(this.radioButtonArmedWithCode);
            this.groupBox1.Controls.Add(this.radioButtonNoEntryDelay);
            this.groupBox1.Controls.Add(this.radioButtonArmedStay);
            this.groupBox1.Controls.Add(this.radioButtonArmedAway);
            this.errorProviderPartitionOperation.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.errorProviderPartitionOperation.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProviderPartitionOperation.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonDisarmedWithCode
            // 
            resources.ApplyResources(this.radioButtonDisarmedWithCode, "radioButtonDisarmedWithCode");
            this.errorProviderPartitionOperation.SetError(this.radioButtonDisarmedWithCode, resources.GetString("radioButtonDisarmedWithCode.Error"));
            this.errorProviderPartitionOperation.SetIconAlignment(this.radioButtonDisarmedWithCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonDisarmedWithCode.IconAlignment"))));
            this.errorProviderPartitionOperation.SetIconPadding(this.radioButtonDisarmedWithCode, ((int)(resources.GetObject("radioButtonDisarmedWithCode.IconPadding"))));
            this.radioButtonDisarmedWithCode.Name = "radioButtonDisarmedWithCode";
            this.radioButtonDisarmedWithCode.TabStop = true;
            this.radioButtonDisarmedWithCode.UseVisualStyleBackColor = true;
            // 
            // radioButtonArmedWithCode
            // 
            resources.ApplyResources(this.radioButtonArmedWithCode, "radioButtonArmedWithCode");
            this.errorProviderPartitionOperation.SetError(this.radioButtonArmedWithCode, resources.GetString("radioButtonArmedWithCode.Error"));
            this.errorProviderPartitionOperation.SetIconAlignment(this.radioButtonArmedWithCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonArmedWithCode.IconAlignment"))));
            this.errorProviderPartitionOperation.SetIconPadding(this.radioButtonArmedWithCode, ((int)(resources.GetObject("radioButtonArmedWithCode.IconPadding"))));
            this.radioButtonArmedWithCode.Name = "radioButtonArmedWithCode";
            this.radioButtonArmedWithCode.TabStop = true;
            this.radioButtonArmedWithCode.UseVisualStyleBackColor = true;
            this.radioButtonArmedWithCode.CheckedChanged += new System.EventHandler(this.radioButtonArmedWithCode_CheckedChanged);
            // 
            // radioButtonNoEntryDelay
            // 
            resources.ApplyResources(this.radioButtonNoEntryDelay, "radioButtonNoEntryDelay");
            this.errorProviderPartitionOperation.SetError(this.radioButtonNoEntryDelay, resources.GetString("radioButtonNoEntryDelay.Error"));
            this.errorProviderPartitionOperation.SetIconAlignment(this.radioButtonNoEntryDelay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonNoEntryDelay.IconAlignment"))));
            this.errorProviderPartitionOperation.SetIconPadding(this.radioButtonNoEntryDelay, ((int)(resources.GetObject("radioButtonNoEntryDelay.IconPadding"))));
            this.radioButtonNoEntryDelay.Name = "radioButtonNoEntryDelay";
            this.radioButtonNoEntryDelay.TabStop = true;
            this.radioButtonNoEntryDelay.UseVisualStyleBackColor = true;
            // 
            // radioButtonArmedStay
            // 
            resources.ApplyResources(this.radioButtonArmedStay, "radioButtonArmedStay");
            this.errorProviderPartitionOperation.SetError(this.radioButtonArmedStay, resources.GetString("radioButtonArmedStay.Error"));
            this.errorProviderPartitionOperation.SetIconAlignment(this.radioButtonArmedStay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonArmedStay.IconAlignment"))));
            this.errorProviderPartitionOperation.SetIconPadding(this.radioButtonArmedStay, ((int)(resources.GetObject("radioButtonArmedStay.IconPadding"))));
            this.radioButtonArmedStay.Name = "radioButtonArmedStay";
            this.radioButtonArmedStay.TabStop = true;
            this.radioButtonArmedStay.UseVisualStyleBackColor = true;
            // 
            // radioButtonArmedAway
            // 
            resources.ApplyResources(this.radioButtonArmedAway, "radioButtonArmedAway");
            this.errorProviderPartitionOperation.SetError(this.radioButtonArmedAway, resources.GetString("radioButtonArmedAway.Error"));
            this.errorProviderPartitionOperation.SetIconAlignment(this.radioButtonArmedAway, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonArmedAway.IconAlignment"))));
            this.errorProviderPartitionOperation.SetIconPadding(this.radioButtonArmedAway, ((int)(resources.GetObject("radioButtonArmedAway.IconPadding"))));
            this.radioButtonArmedAway.Name = "radioButtonArmedAway";
            this.radioButtonArmedAway.TabStop = true;
            this.radioButtonArmedAway.UseVisualStyleBackColor = true;
            // 
            // labelAccessCode
            // 
            resources.ApplyResources(this.labelAccessCode, "labelAccessCode");
            this.errorProviderPartitionOperation.SetError(this.labelAccessCode, resources.GetString("labelAccessCode.Error"));
            this.errorProviderPartitionOperation.SetIconAlignment(this.labelAccessCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelAccessCode.IconAlignment"))));
            this.errorProviderPartitionOperation.SetIconPadding(this.labelAccessCode, ((int)(resources.GetObject("labelAccessCode.IconPadding"))));
            this.labelAccessCode.Name = "labelAccessCode";
            // 
            // textBoxAccessCode
            // 
            resources.ApplyResources(this.textBoxAccessCode, "textBoxAccessCode");
            this.errorProviderPartitionOperation.SetError(this.textBoxAccessCode, resources.GetString("textBoxAccessCode.Error"));
            this.errorProviderPartitionOperation.SetIconAlignment(this.textBoxAccessCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxAccessCode.IconAlignment"))));
            this.errorProviderPartitionOperation.SetIconPadding(this.textBoxAccessCode, ((int)(resources.GetObject("textBoxAccessCode.IconPadding"))));
            this.textBoxAccessCode.Name = "textBoxAccessCode";
            this.textBoxAccessCode.UseSystemPasswordChar = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.errorProviderPartitionOperation.SetError(this.buttonOK, resources.GetString("buttonOK.Error"));
            this.errorProviderPartitionOperation.SetIconAlignment(this.buttonOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOK.IconAlignment"))));
            this.errorProviderPartitionOperation.SetIconPadding(this.buttonOK, ((int)(resources.GetObject("buttonOK.IconPadding"))));
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.errorProviderPartitionOperation.SetError(this.buttonCancel, resources.GetString("buttonCancel.Error"));
            this.errorProviderPartitionOperation.SetIconAlignment(this.buttonCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCancel.IconAlignment"))));
            this.errorProviderPartitionOperation.SetIconPadding(this.buttonCancel, ((int)(resources.GetObject("buttonCancel.IconPadding"))));
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // errorProviderPartitionOperation
            // 
            this.errorProviderPartitionOperation.ContainerControl = this;
            resources.ApplyResources(this.errorProviderPartitionOperation, "errorProviderPartitionOperation");
            // 
            // PartitionOperationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxAccessCode);
            this.Controls.Add(this.labelAccessCode);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PartitionOperationForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PartitionOperationForm_FormClosing);
            this.Load += new System.EventHandler(this.PartitionOperationForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPartitionOperation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonArmedWithCode;
        private System.Windows.Forms.RadioButton radioButtonNoEntryDelay;
        private System.Windows.Forms.RadioButton radioButtonArmedStay;
        private System.Windows.Forms.RadioButton radioButtonArmedAway;
        private System.Windows.Forms.Label labelAccessCode;
        private System.Windows.Forms.TextBox textBoxAccessCode;
        private System.Windows.Forms.RadioButton radioButtonDisarmedWithCode;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ErrorProvider errorProviderPartitionOperation;
    }
}
