namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    partial class PartitionClientComponentEditControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartitionClientComponentEditControl));
            this.PartitionComponentHelpProvider = new System.Windows.Forms.HelpProvider();
            this.groupBoxZone = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewZoneMapping = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ColumnZoneName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnZoneNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnZoneStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBoxPartitionNumber = new System.Windows.Forms.ComboBox();
            this.textBoxPartitionAssignTo = new System.Windows.Forms.TextBox();
            this.checkBoxSendStation = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxControllerInfo = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageZone = new System.Windows.Forms.TabPage();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new System.Windows.Forms.GroupBox();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelUse = new System.Windows.Forms.Label();
            this.textBoxUseStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.PartitionComponentDataConnector = new System.Windows.Forms.BindingSource(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxAlarmStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxArmedStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxReadyStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.PartitionComponentToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.PartitionComponentErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZoneMapping)).BeginInit();
            this.TabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxControllerInfo.SuspendLayout();
            this.tabPageZone.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PartitionComponentDataConnector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PartitionComponentErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxZone
            // 
            this.groupBoxZone.Controls.Add(this.dataGridViewZoneMapping);
            this.groupBoxZone.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxZone, "groupBoxZone");
            this.groupBoxZone.Name = "groupBoxZone";
            this.PartitionComponentHelpProvider.SetShowHelp(this.groupBoxZone, ((bool)(resources.GetObject("groupBoxZone.ShowHelp"))));
            this.groupBoxZone.TabStop = false;
            // 
            // dataGridViewZoneMapping
            // 
            this.dataGridViewZoneMapping.AllowUserToAddRows = false;
            this.dataGridViewZoneMapping.AllowUserToDeleteRows = false;
            this.dataGridViewZoneMapping.AllowUserToResizeRows = false;
            this.dataGridViewZoneMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewZoneMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnZoneName,
            this.ColumnZoneNumber,
            this.ColumnZoneStatus});
            this.dataGridViewZoneMapping.ControlChanged = true;
            this.dataGridViewZoneMapping.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            resources.ApplyResources(this.dataGridViewZoneMapping, "dataGridViewZoneMapping");
            this.dataGridViewZoneMapping.Name = "dataGridViewZoneMapping";
            this.PartitionComponentHelpProvider.SetShowHelp(this.dataGridViewZoneMapping, ((bool)(resources.GetObject("dataGridViewZoneMapping.ShowHelp"))));
            this.dataGridViewZoneMapping.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewZoneMapping_EditingControlShowing);
            // 
            // ColumnZoneName
            // 
            resources.ApplyResources(this.ColumnZoneName, "ColumnZoneName");
            this.ColumnZoneName.Name = "ColumnZoneName";
            // 
            // ColumnZoneNumber
            // 
            resources.ApplyResources(this.ColumnZoneNumber, "ColumnZoneNumber");
            this.ColumnZoneNumber.Name = "ColumnZoneNumber";
            // 
            // ColumnZoneStatus
            // 
            resources.ApplyResources(this.ColumnZoneStatus, "ColumnZoneStatus");
            this.ColumnZoneStatus.Name = "ColumnZoneStatus";
            // 
            // comboBoxPartitionNumber
            // 
            this.comboBoxPartitionNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPartitionNumber.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPartitionNumber, "comboBoxPartitionNumber");
            this.comboBoxPartitionNumber.Name = "comboBoxPartitionNumber";
            this.PartitionComponentHelpProvider.SetShowHelp(this.comboBoxPartitionNumber, ((bool)(resources.GetObject("comboBoxPartitionNumber.ShowHelp"))));
            this.PartitionComponentToolTip.SetToolTip(this.comboBoxPartitionNumber, resources.GetString("comboBoxPartitionNumber.ToolTip"));
            // 
            // textBoxPartitionAssignTo
            // 
            resources.ApplyResources(this.textBoxPartitionAssignTo, "textBoxPartitionAssignTo");
            this.textBoxPartitionAssignTo.Name = "textBoxPartitionAssignTo";
            this.textBoxPartitionAssignTo.ReadOnly = true;
            this.PartitionComponentHelpProvider.SetShowHelp(this.textBoxPartitionAssignTo, ((bool)(resources.GetObject("textBoxPartitionAssignTo.ShowHelp"))));
            this.PartitionComponentToolTip.SetToolTip(this.textBoxPartitionAssignTo, resources.GetString("textBoxPartitionAssignTo.ToolTip"));
            // 
            // checkBoxSendStation
            // 
            resources.ApplyResources(this.checkBoxSendStation, "checkBoxSendStation");
            this.checkBoxSendStation.Name = "checkBoxSendStation";
            this.PartitionComponentHelpProvider.SetShowHelp(this.checkBoxSendStation, ((bool)(resources.GetObject("checkBoxSendStation.ShowHelp"))));
            this.PartitionComponentToolTip.SetToolTip(this.checkBoxSendStation, resources.GetString("checkBoxSendStation.ToolTip"));
            this.checkBoxSendStation.UseVisualStyleBackColor = true;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.tabPageGeneral);
            this.TabControl.Controls.Add(this.tabPageZone);
            this.TabControl.Controls.Add(this.tabPageTriggers);
            this.TabControl.Controls.Add(this.tabPageStatus);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.PartitionComponentHelpProvider.SetShowHelp(this.TabControl, ((bool)(resources.GetObject("TabControl.ShowHelp"))));
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBox1);
            this.tabPageGeneral.Controls.Add(this.groupBoxControllerInfo);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.PartitionComponentHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxSendStation);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.PartitionComponentHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // groupBoxControllerInfo
            // 
            this.groupBoxControllerInfo.Controls.Add(this.comboBoxPartitionNumber);
            this.groupBoxControllerInfo.Controls.Add(this.textBoxPartitionAssignTo);
            this.groupBoxControllerInfo.Controls.Add(this.label2);
            this.groupBoxControllerInfo.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxControllerInfo, "groupBoxControllerInfo");
            this.groupBoxControllerInfo.Name = "groupBoxControllerInfo";
            this.PartitionComponentHelpProvider.SetShowHelp(this.groupBoxControllerInfo, ((bool)(resources.GetObject("groupBoxControllerInfo.ShowHelp"))));
            this.groupBoxControllerInfo.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.PartitionComponentHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.PartitionComponentHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // tabPageZone
            // 
            this.tabPageZone.Controls.Add(this.groupBoxZone);
            resources.ApplyResources(this.tabPageZone, "tabPageZone");
            this.tabPageZone.Name = "tabPageZone";
            this.PartitionComponentHelpProvider.SetShowHelp(this.tabPageZone, ((bool)(resources.GetObject("tabPageZone.ShowHelp"))));
            this.tabPageZone.UseVisualStyleBackColor = true;
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.PartitionComponentHelpProvider.SetShowHelp(this.tabPageTriggers, ((bool)(resources.GetObject("tabPageTriggers.ShowHelp"))));
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.PartitionComponentHelpProvider.SetShowHelp(this.groupBoxTriggers, ((bool)(resources.GetObject("groupBoxTriggers.ShowHelp"))));
            this.groupBoxTriggers.TabStop = false;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.PartitionComponentHelpProvider.SetShowHelp(this.tabPageStatus, ((bool)(resources.GetObject("tabPageStatus.ShowHelp"))));
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelUse);
            this.groupBox2.Controls.Add(this.textBoxUseStatus);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBoxAlarmStatus);
            this.groupBox2.Controls.Add(this.textBoxArmedStatus);
            this.groupBox2.Controls.Add(this.textBoxReadyStatus);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.PartitionComponentHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // labelUse
            // 
            resources.ApplyResources(this.labelUse, "labelUse");
            this.labelUse.Name = "labelUse";
            this.PartitionComponentHelpProvider.SetShowHelp(this.labelUse, ((bool)(resources.GetObject("labelUse.ShowHelp"))));
            // 
            // textBoxUseStatus
            // 
            this.textBoxUseStatus.CausesValidation = false;
            this.textBoxUseStatus.DataBindings.Add(new System.Windows.Forms.Binding("LiveData", this.PartitionComponentDataConnector, "UseStatus", true));
            this.textBoxUseStatus.LiveData = true;
            resources.ApplyResources(this.textBoxUseStatus, "textBoxUseStatus");
            this.textBoxUseStatus.Name = "textBoxUseStatus";
            this.textBoxUseStatus.ReadOnly = true;
            this.PartitionComponentHelpProvider.SetShowHelp(this.textBoxUseStatus, ((bool)(resources.GetObject("textBoxUseStatus.ShowHelp"))));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.PartitionComponentHelpProvider.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.PartitionComponentHelpProvider.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.PartitionComponentHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // textBoxAlarmStatus
            // 
            this.textBoxAlarmStatus.CausesValidation = false;
            this.textBoxAlarmStatus.DataBindings.Add(new System.Windows.Forms.Binding("LiveData", this.PartitionComponentDataConnector, "AlarmStatus", true));
            this.textBoxAlarmStatus.LiveData = true;
            resources.ApplyResources(this.textBoxAlarmStatus, "textBoxAlarmStatus");
            this.textBoxAlarmStatus.Name = "textBoxAlarmStatus";
            this.textBoxAlarmStatus.ReadOnly = true;
            this.PartitionComponentHelpProvider.SetShowHelp(this.textBoxAlarmStatus, ((bool)(resources.GetObject("textBoxAlarmStatus.ShowHelp"))));
            // 
            // textBoxArmedStatus
            // 
            this.textBoxArmedStatus.CausesValidation = false;
            this.textBoxArmedStatus.DataBindings.Add(new System.Windows.Forms.Binding("LiveData", this.PartitionComponentDataConnector, "ArmedStatus", true));
            this.textBoxArmedStatus.LiveData = true;
            resources.ApplyResources(this.textBoxArmedStatus, "textBoxArmedStatus");
            this.textBoxArmedStatus.Name = "textBoxArmedStatus";
            this.textBoxArmedStatus.ReadOnly = true;
            this.PartitionComponentHelpProvider.SetShowHelp(this.textBoxArmedStatus, ((bool)(resources.GetObject("textBoxArmedStatus.ShowHelp"))));
            // 
            // textBoxReadyStatus
            // 
            this.textBoxReadyStatus.CausesValidation = false;
            this.textBoxReadyStatus.DataBindings.Add(new System.Windows.Forms.Binding("LiveData", this.PartitionComponentDataConnector, "ReadyStatus", true));
            this.textBoxReadyStatus.LiveData = true;
            resources.ApplyResources(this.textBoxReadyStatus, "textBoxReadyStatus");
            this.textBoxReadyStatus.Name = "textBoxReadyStatus";
            this.textBoxReadyStatus.ReadOnly = true;
            this.PartitionComponentHelpProvider.SetShowHelp(this.textBoxReadyStatus, ((bool)(resources.GetObject("textBoxReadyStatus.ShowHelp"))));
            // 
            // PartitionComponentErrorProvider
            // 
            this.PartitionComponentErrorProvider.ContainerControl = this;
            // 
            // PartitionClientComponentEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabControl);
            this.Name = "PartitionClientComponentEditControl";
            this.PartitionComponentHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.PartitionClientComponentEditControl_Load);
            this.groupBoxZone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZoneMapping)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxControllerInfo.ResumeLayout(false);
            this.groupBoxControllerInfo.PerformLayout();
            this.tabPageZone.ResumeLayout(false);
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PartitionComponentDataConnector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PartitionComponentErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.HelpProvider PartitionComponentHelpProvider;
        private System.Windows.Forms.ToolTip PartitionComponentToolTip;
        private System.Windows.Forms.BindingSource PartitionComponentDataConnector;
        private System.Windows.Forms.ErrorProvider PartitionComponentErrorProvider;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupBoxControllerInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxPartitionAssignTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tabPageStatus;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TabPage tabPageTriggers;
        private System.Windows.Forms.GroupBox groupBoxTriggers;
        private System.Windows.Forms.ComboBox comboBoxPartitionNumber;
        private System.Windows.Forms.TabPage tabPageZone;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxZone;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewZoneMapping;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnZoneName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnZoneNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnZoneStatus;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxAlarmStatus;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxArmedStatus;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxReadyStatus;
        private System.Windows.Forms.Label labelUse;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxUseStatus;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxSendStation;
    }
}
