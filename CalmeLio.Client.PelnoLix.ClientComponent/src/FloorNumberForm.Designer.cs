namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    partial class FloorNumberForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloorNumberForm));
            this.buttonOK = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
            this.labelArriveFloorNumber = new System.Windows.Forms.Label();
            this.numericUpDownFloorNumber = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.labelElevatorDoorType = new System.Windows.Forms.Label();
            this.comboBoxElevatorDoorType = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFloorNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelArriveFloorNumber
            // 
            resources.ApplyResources(this.labelArriveFloorNumber, "labelArriveFloorNumber");
            this.labelArriveFloorNumber.Name = "labelArriveFloorNumber";
            // 
            // numericUpDownFloorNumber
            // 
            resources.ApplyResources(this.numericUpDownFloorNumber, "numericUpDownFloorNumber");
            this.numericUpDownFloorNumber.ControlChanged = true;
            this.numericUpDownFloorNumber.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDownFloorNumber.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
            this.numericUpDownFloorNumber.Name = "numericUpDownFloorNumber";
            this.numericUpDownFloorNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelElevatorDoorType
            // 
            resources.ApplyResources(this.labelElevatorDoorType, "labelElevatorDoorType");
            this.labelElevatorDoorType.Name = "labelElevatorDoorType";
            // 
            // comboBoxElevatorDoorType
            // 
            resources.ApplyResources(this.comboBoxElevatorDoorType, "comboBoxElevatorDoorType");
            this.comboBoxElevatorDoorType.AutoSetDropDownWidth = true;
            this.comboBoxElevatorDoorType.FormattingEnabled = true;
            this.comboBoxElevatorDoorType.Items.AddRange(new object[] {
            resources.GetString("comboBoxElevatorDoorType.Items"),
            resources.GetString("comboBoxElevatorDoorType.Items1")});
            this.comboBoxElevatorDoorType.Name = "comboBoxElevatorDoorType";
            // 
            // FloorNumberForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxElevatorDoorType);
            this.Controls.Add(this.labelElevatorDoorType);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelArriveFloorNumber);
            this.Controls.Add(this.numericUpDownFloorNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FloorNumberForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FloorNumberForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFloorNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button buttonOK;
        private System.Windows.Forms.Label labelArriveFloorNumber;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownFloorNumber;
        private System.Windows.Forms.Label labelElevatorDoorType;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxElevatorDoorType;
    }
}
