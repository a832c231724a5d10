namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    partial class DDSClientComponentEditControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DDSClientComponentEditControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.btReinitializeAllAllowedFloor = new System.Windows.Forms.Button();
            this.groupBoxAuditConfiguration = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelAuditDeletedTimeTip = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelAuditDeletedTime = new System.Windows.Forms.Label();
            this.numericUpDownMinute = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.numericUpDownHour = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.checkBoxAuditEnabled = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.DDSComponentDataSource = new System.Windows.Forms.BindingSource(this.components);
            this.numericUpDownMaxAuditCount = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.labelMaxAuditCount = new System.Windows.Forms.Label();
            this.groupBoxDelayTime = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelDelayTime = new System.Windows.Forms.Label();
            this.numericUpDownMaxDelayTime = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.groupBoxICDVersion = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelICDVersion = new System.Windows.Forms.Label();
            this.textBoxICDVersion = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.groupBoxDES = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewDES = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.partitionColumn = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.ipAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefaultFloorTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxDefaultFloorMapping = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripDefaultFloor = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddDefaultFloor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveDefaultFloor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEnd = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxPageNumber = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabelSlash = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelPageCount = new System.Windows.Forms.ToolStripLabel();
            this.dataGridViewDefaultFloorMapping = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.TelmerioFloorTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxTelmerioFloorMapping = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripTelmerioFloorMapping = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddTelmerioFloor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveTelmerioFloor = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewFloorMapping = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.TriggersTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.StatusTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelOnlineStatus = new System.Windows.Forms.Label();
            this.textBoxOnlineStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.DDSComponentErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.DDSComponentHelpProvider = new System.Windows.Forms.HelpProvider();
            this.DDSComponentToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.personnelColumn = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.defaultFloorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.doorTypeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.vipColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.vertigoColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.splitGroupOperationColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CIMOverrideColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnTD20 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnTD40 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.elevatorGroupColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.elevatorColumn = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.ccureFloorColumn = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.telmerioFloorNumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.floorDoorTypeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.TabControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            this.groupBoxAuditConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DDSComponentDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxAuditCount)).BeginInit();
            this.groupBoxDelayTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxDelayTime)).BeginInit();
            this.groupBoxICDVersion.SuspendLayout();
            this.groupBoxDES.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDES)).BeginInit();
            this.DefaultFloorTabPage.SuspendLayout();
            this.groupBoxDefaultFloorMapping.SuspendLayout();
            this.toolStripDefaultFloor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDefaultFloorMapping)).BeginInit();
            this.TelmerioFloorTabPage.SuspendLayout();
            this.groupBoxTelmerioFloorMapping.SuspendLayout();
            this.toolStripTelmerioFloorMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFloorMapping)).BeginInit();
            this.TriggersTabPage.SuspendLayout();
            this.StatusTabPage.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DDSComponentErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.GeneralPage);
            this.TabControl.Controls.Add(this.DefaultFloorTabPage);
            this.TabControl.Controls.Add(this.TelmerioFloorTabPage);
            this.TabControl.Controls.Add(this.TriggersTabPage);
            this.TabControl.Controls.Add(this.StatusTabPage);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.DDSComponentHelpProvider.SetShowHelp(this.TabControl, ((bool)(resources.GetObject("TabControl.ShowHelp"))));
            // 
            // GeneralPage
            // 
            this.GeneralPage.Controls.Add(this.btReinitializeAllAllowedFloor);
            this.GeneralPage.Controls.Add(this.groupBoxAuditConfiguration);
            this.GeneralPage.Controls.Add(this.groupBoxDelayTime);
            this.GeneralPage.Controls.Add(this.groupBoxICDVersion);
            this.GeneralPage.Controls.Add(this.groupBoxDES);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.DDSComponentHelpProvider.SetShowHelp(this.GeneralPage, ((bool)(resources.GetObject("GeneralPage.ShowHelp"))));
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // btReinitializeAllAllowedFloor
            // 
            resources.ApplyResources(this.btReinitializeAllAllowedFloor, "btReinitializeAllAllowedFloor");
            this.btReinitializeAllAllowedFloor.Name = "btReinitializeAllAllowedFloor";
            this.DDSComponentHelpProvider.SetShowHelp(this.btReinitializeAllAllowedFloor, ((bool)(resources.GetObject("btReinitializeAllAllowedFloor.ShowHelp"))));
            this.DDSComponentToolTip.SetToolTip(this.btReinitializeAllAllowedFloor, resources.GetString("btReinitializeAllAllowedFloor.ToolTip"));
            this.btReinitializeAllAllowedFloor.UseVisualStyleBackColor = true;
            this.btReinitializeAllAllowedFloor.Click += new System.EventHandler(this.btReinitializeAllAllowedFloor_Click);
            // 
            // groupBoxAuditConfiguration
            // 
            this.groupBoxAuditConfiguration.Controls.Add(this.labelAuditDeletedTimeTip);
            this.groupBoxAuditConfiguration.Controls.Add(this.label2);
            this.groupBoxAuditConfiguration.Controls.Add(this.labelAuditDeletedTime);
            this.groupBoxAuditConfiguration.Controls.Add(this.numericUpDownMinute);
            this.groupBoxAuditConfiguration.Controls.Add(this.numericUpDownHour);
            this.groupBoxAuditConfiguration.Controls.Add(this.checkBoxAuditEnabled);
            this.groupBoxAuditConfiguration.Controls.Add(this.numericUpDownMaxAuditCount);
            this.groupBoxAuditConfiguration.Controls.Add(this.labelMaxAuditCount);
            this.groupBoxAuditConfiguration.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxAuditConfiguration, "groupBoxAuditConfiguration");
            this.groupBoxAuditConfiguration.Name = "groupBoxAuditConfiguration";
            this.DDSComponentHelpProvider.SetShowHelp(this.groupBoxAuditConfiguration, ((bool)(resources.GetObject("groupBoxAuditConfiguration.ShowHelp"))));
            this.groupBoxAuditConfiguration.TabStop = false;
            // 
            // labelAuditDeletedTimeTip
            // 
            resources.ApplyResources(this.labelAuditDeletedTimeTip, "labelAuditDeletedTimeTip");
            this.labelAuditDeletedTimeTip.Name = "labelAuditDeletedTimeTip";
            this.DDSComponentHelpProvider.SetShowHelp(this.labelAuditDeletedTimeTip, ((bool)(resources.GetObject("labelAuditDeletedTimeTip.ShowHelp"))));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.DDSComponentHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // labelAuditDeletedTime
            // 
            resources.ApplyResources(this.labelAuditDeletedTime, "labelAuditDeletedTime");
            this.labelAuditDeletedTime.Name = "labelAuditDeletedTime";
            this.DDSComponentHelpProvider.SetShowHelp(this.labelAuditDeletedTime, ((bool)(resources.GetObject("labelAuditDeletedTime.ShowHelp"))));
            // 
            // numericUpDownMinute
            // 
            this.numericUpDownMinute.ControlChanged = true;
            resources.ApplyResources(this.numericUpDownMinute, "numericUpDownMinute");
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
            this.DDSComponentHelpProvider.SetShowHelp(this.numericUpDownMinute, ((bool)(resources.GetObject("numericUpDownMinute.ShowHelp"))));
            this.DDSComponentToolTip.SetToolTip(this.numericUpDownMinute, resources.GetString("numericUpDownMinute.ToolTip"));
            this.numericUpDownMinute.ValueChanged += new System.EventHandler(this.numericUpDownMinute_ValueChanged);
            // 
            // numericUpDownHour
            // 
            this.numericUpDownHour.ControlChanged = true;
            resources.ApplyResources(this.numericUpDownHour, "numericUpDownHour");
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
            this.DDSComponentHelpProvider.SetShowHelp(this.numericUpDownHour, ((bool)(resources.GetObject("numericUpDownHour.ShowHelp"))));
            this.DDSComponentToolTip.SetToolTip(this.numericUpDownHour, resources.GetString("numericUpDownHour.ToolTip"));
            this.numericUpDownHour.ValueChanged += new System.EventHandler(this.numericUpDownHour_ValueChanged);
            // 
            // checkBoxAuditEnabled
            // 
            resources.ApplyResources(this.checkBoxAuditEnabled, "checkBoxAuditEnabled");
            this.checkBoxAuditEnabled.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.DDSComponentDataSource, "AuditEnabled", true));
            this.checkBoxAuditEnabled.Name = "checkBoxAuditEnabled";
            this.DDSComponentHelpProvider.SetShowHelp(this.checkBoxAuditEnabled, ((bool)(resources.GetObject("checkBoxAuditEnabled.ShowHelp"))));
            this.checkBoxAuditEnabled.UseVisualStyleBackColor = true;
            // 
            // numericUpDownMaxAuditCount
            // 
            this.numericUpDownMaxAuditCount.ControlChanged = true;
            this.numericUpDownMaxAuditCount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.DDSComponentDataSource, "MaxAuditCount", true));
            resources.ApplyResources(this.numericUpDownMaxAuditCount, "numericUpDownMaxAuditCount");
            this.numericUpDownMaxAuditCount.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownMaxAuditCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaxAuditCount.Name = "numericUpDownMaxAuditCount";
            this.DDSComponentHelpProvider.SetShowHelp(this.numericUpDownMaxAuditCount, ((bool)(resources.GetObject("numericUpDownMaxAuditCount.ShowHelp"))));
            this.DDSComponentToolTip.SetToolTip(this.numericUpDownMaxAuditCount, resources.GetString("numericUpDownMaxAuditCount.ToolTip"));
            this.numericUpDownMaxAuditCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelMaxAuditCount
            // 
            resources.ApplyResources(this.labelMaxAuditCount, "labelMaxAuditCount");
            this.labelMaxAuditCount.Name = "labelMaxAuditCount";
            this.DDSComponentHelpProvider.SetShowHelp(this.labelMaxAuditCount, ((bool)(resources.GetObject("labelMaxAuditCount.ShowHelp"))));
            // 
            // groupBoxDelayTime
            // 
            this.groupBoxDelayTime.Controls.Add(this.labelDelayTime);
            this.groupBoxDelayTime.Controls.Add(this.numericUpDownMaxDelayTime);
            this.groupBoxDelayTime.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxDelayTime, "groupBoxDelayTime");
            this.groupBoxDelayTime.Name = "groupBoxDelayTime";
            this.DDSComponentHelpProvider.SetShowHelp(this.groupBoxDelayTime, ((bool)(resources.GetObject("groupBoxDelayTime.ShowHelp"))));
            this.groupBoxDelayTime.TabStop = false;
            // 
            // labelDelayTime
            // 
            resources.ApplyResources(this.labelDelayTime, "labelDelayTime");
            this.labelDelayTime.Name = "labelDelayTime";
            this.DDSComponentHelpProvider.SetShowHelp(this.labelDelayTime, ((bool)(resources.GetObject("labelDelayTime.ShowHelp"))));
            // 
            // numericUpDownMaxDelayTime
            // 
            this.numericUpDownMaxDelayTime.ControlChanged = true;
            this.numericUpDownMaxDelayTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.DDSComponentDataSource, "MaxDelayTime", true));
            resources.ApplyResources(this.numericUpDownMaxDelayTime, "numericUpDownMaxDelayTime");
            this.numericUpDownMaxDelayTime.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownMaxDelayTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaxDelayTime.Name = "numericUpDownMaxDelayTime";
            this.DDSComponentHelpProvider.SetShowHelp(this.numericUpDownMaxDelayTime, ((bool)(resources.GetObject("numericUpDownMaxDelayTime.ShowHelp"))));
            this.DDSComponentToolTip.SetToolTip(this.numericUpDownMaxDelayTime, resources.GetString("numericUpDownMaxDelayTime.ToolTip"));
            this.numericUpDownMaxDelayTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBoxICDVersion
            // 
            this.groupBoxICDVersion.Controls.Add(this.labelICDVersion);
            this.groupBoxICDVersion.Controls.Add(this.textBoxICDVersion);
            this.groupBoxICDVersion.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxICDVersion, "groupBoxICDVersion");
            this.groupBoxICDVersion.Name = "groupBoxICDVersion";
            this.DDSComponentHelpProvider.SetShowHelp(this.groupBoxICDVersion, ((bool)(resources.GetObject("groupBoxICDVersion.ShowHelp"))));
            this.groupBoxICDVersion.TabStop = false;
            // 
            // labelICDVersion
            // 
            resources.ApplyResources(this.labelICDVersion, "labelICDVersion");
            this.labelICDVersion.Name = "labelICDVersion";
            this.DDSComponentHelpProvider.SetShowHelp(this.labelICDVersion, ((bool)(resources.GetObject("labelICDVersion.ShowHelp"))));
            // 
            // textBoxICDVersion
            // 
            this.textBoxICDVersion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DDSComponentDataSource, "ICDVersion", true));
            resources.ApplyResources(this.textBoxICDVersion, "textBoxICDVersion");
            this.textBoxICDVersion.Name = "textBoxICDVersion";
            this.textBoxICDVersion.ReadOnly = true;
            this.DDSComponentHelpProvider.SetShowHelp(this.textBoxICDVersion, ((bool)(resources.GetObject("textBoxICDVersion.ShowHelp"))));
            // 
            // groupBoxDES
            // 
            this.groupBoxDES.Controls.Add(this.dataGridViewDES);
            this.groupBoxDES.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxDES, "groupBoxDES");
            this.groupBoxDES.Name = "groupBoxDES";
            this.DDSComponentHelpProvider.SetShowHelp(this.groupBoxDES, ((bool)(resources.GetObject("groupBoxDES.ShowHelp"))));
            this.groupBoxDES.TabStop = false;
            // 
            // dataGridViewDES
            // 
            this.dataGridViewDES.AllowUserToAddRows = false;
            this.dataGridViewDES.AllowUserToDeleteRows = false;
            this.dataGridViewDES.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDES.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDES.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDES.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.partitionColumn,
            this.ipAddressColumn,
            this.statusColumn});
            this.dataGridViewDES.ControlChanged = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDES.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewDES, "dataGridViewDES");
            this.dataGridViewDES.Name = "dataGridViewDES";
            this.DDSComponentHelpProvider.SetShowHelp(this.dataGridViewDES, ((bool)(resources.GetObject("dataGridViewDES.ShowHelp"))));
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.Name = "nameColumn";
            // 
            // partitionColumn
            // 
            this.partitionColumn.DialogType = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.ListView;
            this.partitionColumn.EnableGroupButton = true;
            this.partitionColumn.EnableNewButton = false;
            this.partitionColumn.GlobalOnlyOverride = false;
            resources.ApplyResources(this.partitionColumn, "partitionColumn");
            this.partitionColumn.IsTemplate = false;
            this.partitionColumn.LocalOnly = false;
            this.partitionColumn.Name = "partitionColumn";
            this.partitionColumn.NoFilter = false;
            this.partitionColumn.ObjectType = null;
            this.partitionColumn.SelectionColumns = null;
            this.partitionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.partitionColumn.WhereArgs = null;
            this.partitionColumn.WhereClause = "";
            // 
            // ipAddressColumn
            // 
            resources.ApplyResources(this.ipAddressColumn, "ipAddressColumn");
            this.ipAddressColumn.Name = "ipAddressColumn";
            // 
            // statusColumn
            // 
            this.statusColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.statusColumn, "statusColumn");
            this.statusColumn.Name = "statusColumn";
            // 
            // DefaultFloorTabPage
            // 
            this.DefaultFloorTabPage.Controls.Add(this.groupBoxDefaultFloorMapping);
            resources.ApplyResources(this.DefaultFloorTabPage, "DefaultFloorTabPage");
            this.DefaultFloorTabPage.Name = "DefaultFloorTabPage";
            this.DDSComponentHelpProvider.SetShowHelp(this.DefaultFloorTabPage, ((bool)(resources.GetObject("DefaultFloorTabPage.ShowHelp"))));
            this.DefaultFloorTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxDefaultFloorMapping
            // 
            this.groupBoxDefaultFloorMapping.Controls.Add(this.toolStripDefaultFloor);
            this.groupBoxDefaultFloorMapping.Controls.Add(this.dataGridViewDefaultFloorMapping);
            this.groupBoxDefaultFloorMapping.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxDefaultFloorMapping, "groupBoxDefaultFloorMapping");
            this.groupBoxDefaultFloorMapping.Name = "groupBoxDefaultFloorMapping";
            this.DDSComponentHelpProvider.SetShowHelp(this.groupBoxDefaultFloorMapping, ((bool)(resources.GetObject("groupBoxDefaultFloorMapping.ShowHelp"))));
            this.groupBoxDefaultFloorMapping.TabStop = false;
            // 
            // toolStripDefaultFloor
            // 
            this.toolStripDefaultFloor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddDefaultFloor,
            this.toolStripButtonRemoveDefaultFloor,
            this.toolStripSeparator1,
            this.toolStripButtonStart,
            this.toolStripButtonPrevious,
            this.toolStripButtonNext,
            this.toolStripButtonEnd,
            this.toolStripTextBoxPageNumber,
            this.toolStripLabelSlash,
            this.toolStripLabelPageCount});
            resources.ApplyResources(this.toolStripDefaultFloor, "toolStripDefaultFloor");
            this.toolStripDefaultFloor.Name = "toolStripDefaultFloor";
            this.DDSComponentHelpProvider.SetShowHelp(this.toolStripDefaultFloor, ((bool)(resources.GetObject("toolStripDefaultFloor.ShowHelp"))));
            // 
            // toolStripButtonAddDefaultFloor
            // 
            this.toolStripButtonAddDefaultFloor.Image = global::CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.Add_ico;
            resources.ApplyResources(this.toolStripButtonAddDefaultFloor, "toolStripButtonAddDefaultFloor");
            this.toolStripButtonAddDefaultFloor.Name = "toolStripButtonAddDefaultFloor";
            this.toolStripButtonAddDefaultFloor.Click += new System.EventHandler(this.toolStripButtonAddDefaultFloor_Click);
            // 
            // toolStripButtonRemoveDefaultFloor
            // 
            this.toolStripButtonRemoveDefaultFloor.Image = global::CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.Remove_ico;
            resources.ApplyResources(this.toolStripButtonRemoveDefaultFloor, "toolStripButtonRemoveDefaultFloor");
            this.toolStripButtonRemoveDefaultFloor.Name = "toolStripButtonRemoveDefaultFloor";
            this.toolStripButtonRemoveDefaultFloor.Click += new System.EventHandler(this.toolStripButtonRemoveDefaultFloor_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonStart
            // 
            this.toolStripButtonStart.Image = global::CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.first_over;
            resources.ApplyResources(this.toolStripButtonStart, "toolStripButtonStart");
            this.toolStripButtonStart.Name = "toolStripButtonStart";
            this.toolStripButtonStart.Click += new System.EventHandler(this.toolStripButtonStart_Click);
            // 
            // toolStripButtonPrevious
            // 
            this.toolStripButtonPrevious.Image = global::CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.prev;
            resources.ApplyResources(this.toolStripButtonPrevious, "toolStripButtonPrevious");
            this.toolStripButtonPrevious.Name = "toolStripButtonPrevious";
            this.toolStripButtonPrevious.Click += new System.EventHandler(this.toolStripButtonPrevious_Click);
            // 
            // toolStripButtonNext
            // 
            this.toolStripButtonNext.Image = global::CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.next;
            resources.ApplyResources(this.toolStripButtonNext, "toolStripButtonNext");
            this.toolStripButtonNext.Name = "toolStripButtonNext";
            this.toolStripButtonNext.Click += new System.EventHandler(this.toolStripButtonNext_Click);
            // 
            // toolStripButtonEnd
            // 
            this.toolStripButtonEnd.Image = global::CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.last_over;
            resources.ApplyResources(this.toolStripButtonEnd, "toolStripButtonEnd");
            this.toolStripButtonEnd.Name = "toolStripButtonEnd";
            this.toolStripButtonEnd.Click += new System.EventHandler(this.toolStripButtonEnd_Click);
            // 
            // toolStripTextBoxPageNumber
            // 
            this.toolStripTextBoxPageNumber.Name = "toolStripTextBoxPageNumber";
            resources.ApplyResources(this.toolStripTextBoxPageNumber, "toolStripTextBoxPageNumber");
            this.toolStripTextBoxPageNumber.TextChanged += new System.EventHandler(this.toolStripTextBoxPageNumber_TextChanged);
            // 
            // toolStripLabelSlash
            // 
            this.toolStripLabelSlash.Name = "toolStripLabelSlash";
            resources.ApplyResources(this.toolStripLabelSlash, "toolStripLabelSlash");
            // 
            // toolStripLabelPageCount
            // 
            this.toolStripLabelPageCount.Name = "toolStripLabelPageCount";
            resources.ApplyResources(this.toolStripLabelPageCount, "toolStripLabelPageCount");
            // 
            // dataGridViewDefaultFloorMapping
            // 
            this.dataGridViewDefaultFloorMapping.AllowUserToAddRows = false;
            this.dataGridViewDefaultFloorMapping.AllowUserToDeleteRows = false;
            this.dataGridViewDefaultFloorMapping.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDefaultFloorMapping.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewDefaultFloorMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDefaultFloorMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.personnelColumn,
            this.defaultFloorColumn,
            this.doorTypeColumn,
            this.vipColumn,
            this.vertigoColumn,
            this.splitGroupOperationColumn,
            this.CIMOverrideColumn,
            this.columnTD20,
            this.columnTD40});
            this.dataGridViewDefaultFloorMapping.ControlChanged = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDefaultFloorMapping.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewDefaultFloorMapping.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            resources.ApplyResources(this.dataGridViewDefaultFloorMapping, "dataGridViewDefaultFloorMapping");
            this.dataGridViewDefaultFloorMapping.Name = "dataGridViewDefaultFloorMapping";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDefaultFloorMapping.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.DDSComponentHelpProvider.SetShowHelp(this.dataGridViewDefaultFloorMapping, ((bool)(resources.GetObject("dataGridViewDefaultFloorMapping.ShowHelp"))));
            this.dataGridViewDefaultFloorMapping.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewDefaultFloorMapping_CellBeginEdit);
            this.dataGridViewDefaultFloorMapping.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDefaultFloorMapping_CellEndEdit);
            this.dataGridViewDefaultFloorMapping.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewDefaultFloorMapping_EditingControlShowing);
            // 
            // TelmerioFloorTabPage
            // 
            this.TelmerioFloorTabPage.Controls.Add(this.groupBoxTelmerioFloorMapping);
            resources.ApplyResources(this.TelmerioFloorTabPage, "TelmerioFloorTabPage");
            this.TelmerioFloorTabPage.Name = "TelmerioFloorTabPage";
            this.DDSComponentHelpProvider.SetShowHelp(this.TelmerioFloorTabPage, ((bool)(resources.GetObject("TelmerioFloorTabPage.ShowHelp"))));
            this.TelmerioFloorTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxTelmerioFloorMapping
            // 
            this.groupBoxTelmerioFloorMapping.Controls.Add(this.toolStripTelmerioFloorMapping);
            this.groupBoxTelmerioFloorMapping.Controls.Add(this.dataGridViewFloorMapping);
            this.groupBoxTelmerioFloorMapping.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxTelmerioFloorMapping, "groupBoxTelmerioFloorMapping");
            this.groupBoxTelmerioFloorMapping.Name = "groupBoxTelmerioFloorMapping";
            this.DDSComponentHelpProvider.SetShowHelp(this.groupBoxTelmerioFloorMapping, ((bool)(resources.GetObject("groupBoxTelmerioFloorMapping.ShowHelp"))));
            this.groupBoxTelmerioFloorMapping.TabStop = false;
            // 
            // toolStripTelmerioFloorMapping
            // 
            this.toolStripTelmerioFloorMapping.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddTelmerioFloor,
            this.toolStripButtonRemoveTelmerioFloor});
            resources.ApplyResources(this.toolStripTelmerioFloorMapping, "toolStripTelmerioFloorMapping");
            this.toolStripTelmerioFloorMapping.Name = "toolStripTelmerioFloorMapping";
            this.DDSComponentHelpProvider.SetShowHelp(this.toolStripTelmerioFloorMapping, ((bool)(resources.GetObject("toolStripTelmerioFloorMapping.ShowHelp"))));
            // 
            // toolStripButtonAddTelmerioFloor
            // 
            this.toolStripButtonAddTelmerioFloor.Image = global::CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.Add_ico;
            resources.ApplyResources(this.toolStripButtonAddTelmerioFloor, "toolStripButtonAddTelmerioFloor");
            this.toolStripButtonAddTelmerioFloor.Name = "toolStripButtonAddTelmerioFloor";
            this.toolStripButtonAddTelmerioFloor.Click += new System.EventHandler(this.toolStripButtonAddTelmerioFloor_Click);
            // 
            // toolStripButtonRemoveTelmerioFloor
            // 
            this.toolStripButtonRemoveTelmerioFloor.Image = global::CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.Remove_ico;
            resources.ApplyResources(this.toolStripButtonRemoveTelmerioFloor, "toolStripButtonRemoveTelmerioFloor");
            this.toolStripButtonRemoveTelmerioFloor.Name = "toolStripButtonRemoveTelmerioFloor";
            this.toolStripButtonRemoveTelmerioFloor.Click += new System.EventHandler(this.toolStripButtonRemoveTelmerioFloor_Click);
            // 
            // dataGridViewFloorMapping
            // 
            this.dataGridViewFloorMapping.AllowUserToAddRows = false;
            this.dataGridViewFloorMapping.AllowUserToDeleteRows = false;
            this.dataGridViewFloorMapping.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFloorMapping.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewFloorMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFloorMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.elevatorGroupColumn,
            this.elevatorColumn,
            this.ccureFloorColumn,
            this.telmerioFloorNumColumn,
            this.floorDoorTypeColumn});
            this.dataGridViewFloorMapping.ControlChanged = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFloorMapping.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewFloorMapping.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            resources.ApplyResources(this.dataGridViewFloorMapping, "dataGridViewFloorMapping");
            this.dataGridViewFloorMapping.Name = "dataGridViewFloorMapping";
            this.DDSComponentHelpProvider.SetShowHelp(this.dataGridViewFloorMapping, ((bool)(resources.GetObject("dataGridViewFloorMapping.ShowHelp"))));
            this.dataGridViewFloorMapping.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewFloorMapping_CellBeginEdit);
            // 
            // TriggersTabPage
            // 
            this.TriggersTabPage.Controls.Add(this.groupBoxTriggers);
            resources.ApplyResources(this.TriggersTabPage, "TriggersTabPage");
            this.TriggersTabPage.Name = "TriggersTabPage";
            this.DDSComponentHelpProvider.SetShowHelp(this.TriggersTabPage, ((bool)(resources.GetObject("TriggersTabPage.ShowHelp"))));
            this.TriggersTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            this.groupBoxTriggers.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.DDSComponentHelpProvider.SetShowHelp(this.groupBoxTriggers, ((bool)(resources.GetObject("groupBoxTriggers.ShowHelp"))));
            this.groupBoxTriggers.TabStop = false;
            // 
            // StatusTabPage
            // 
            this.StatusTabPage.Controls.Add(this.groupBoxStatus);
            resources.ApplyResources(this.StatusTabPage, "StatusTabPage");
            this.StatusTabPage.Name = "StatusTabPage";
            this.DDSComponentHelpProvider.SetShowHelp(this.StatusTabPage, ((bool)(resources.GetObject("StatusTabPage.ShowHelp"))));
            this.StatusTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.labelOnlineStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxOnlineStatus);
            this.groupBoxStatus.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.DDSComponentHelpProvider.SetShowHelp(this.groupBoxStatus, ((bool)(resources.GetObject("groupBoxStatus.ShowHelp"))));
            this.groupBoxStatus.TabStop = false;
            // 
            // labelOnlineStatus
            // 
            resources.ApplyResources(this.labelOnlineStatus, "labelOnlineStatus");
            this.labelOnlineStatus.Name = "labelOnlineStatus";
            this.DDSComponentHelpProvider.SetShowHelp(this.labelOnlineStatus, ((bool)(resources.GetObject("labelOnlineStatus.ShowHelp"))));
            // 
            // textBoxOnlineStatus
            // 
            this.textBoxOnlineStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DDSComponentDataSource, "OnlineStatus", true));
            resources.ApplyResources(this.textBoxOnlineStatus, "textBoxOnlineStatus");
            this.textBoxOnlineStatus.Name = "textBoxOnlineStatus";
            this.textBoxOnlineStatus.ReadOnly = true;
            this.DDSComponentHelpProvider.SetShowHelp(this.textBoxOnlineStatus, ((bool)(resources.GetObject("textBoxOnlineStatus.ShowHelp"))));
            // 
            // DDSComponentErrorProvider
            // 
            this.DDSComponentErrorProvider.ContainerControl = this;
            // 
            // personnelColumn
            // 
            this.personnelColumn.DialogType = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.ListView;
            this.personnelColumn.EnableGroupButton = true;
            this.personnelColumn.EnableNewButton = false;
            this.personnelColumn.GlobalOnlyOverride = false;
            resources.ApplyResources(this.personnelColumn, "personnelColumn");
            this.personnelColumn.IsTemplate = false;
            this.personnelColumn.LocalOnly = false;
            this.personnelColumn.Name = "personnelColumn";
            this.personnelColumn.NoFilter = false;
            this.personnelColumn.ObjectType = null;
            this.personnelColumn.SelectionColumns = null;
            this.personnelColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.personnelColumn.WhereArgs = null;
            this.personnelColumn.WhereClause = "";
            // 
            // defaultFloorColumn
            // 
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = null;
            this.defaultFloorColumn.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.defaultFloorColumn, "defaultFloorColumn");
            this.defaultFloorColumn.MaxInputLength = 4;
            this.defaultFloorColumn.Name = "defaultFloorColumn";
            this.defaultFloorColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // doorTypeColumn
            // 
            resources.ApplyResources(this.doorTypeColumn, "doorTypeColumn");
            this.doorTypeColumn.Name = "doorTypeColumn";
            // 
            // vipColumn
            // 
            resources.ApplyResources(this.vipColumn, "vipColumn");
            this.vipColumn.Name = "vipColumn";
            this.vipColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.vipColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // vertigoColumn
            // 
            resources.ApplyResources(this.vertigoColumn, "vertigoColumn");
            this.vertigoColumn.Name = "vertigoColumn";
            this.vertigoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.vertigoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // splitGroupOperationColumn
            // 
            resources.ApplyResources(this.splitGroupOperationColumn, "splitGroupOperationColumn");
            this.splitGroupOperationColumn.Name = "splitGroupOperationColumn";
            this.splitGroupOperationColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.splitGroupOperationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // CIMOverrideColumn
            // 
            resources.ApplyResources(this.CIMOverrideColumn, "CIMOverrideColumn");
            this.CIMOverrideColumn.Name = "CIMOverrideColumn";
            this.CIMOverrideColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CIMOverrideColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // columnTD20
            // 
            resources.ApplyResources(this.columnTD20, "columnTD20");
            this.columnTD20.Name = "columnTD20";
            // 
            // columnTD40
            // 
            resources.ApplyResources(this.columnTD40, "columnTD40");
            this.columnTD40.Name = "columnTD40";
            // 
            // elevatorGroupColumn
            // 
            resources.ApplyResources(this.elevatorGroupColumn, "elevatorGroupColumn");
            this.elevatorGroupColumn.Name = "elevatorGroupColumn";
            // 
            // elevatorColumn
            // 
            this.elevatorColumn.DialogType = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.ListView;
            this.elevatorColumn.EnableGroupButton = true;
            this.elevatorColumn.EnableNewButton = false;
            this.elevatorColumn.GlobalOnlyOverride = false;
            resources.ApplyResources(this.elevatorColumn, "elevatorColumn");
            this.elevatorColumn.IsTemplate = false;
            this.elevatorColumn.LocalOnly = false;
            this.elevatorColumn.Name = "elevatorColumn";
            this.elevatorColumn.NoFilter = false;
            this.elevatorColumn.ObjectType = null;
            this.elevatorColumn.SelectionColumns = null;
            this.elevatorColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.elevatorColumn.WhereArgs = null;
            this.elevatorColumn.WhereClause = "";
            // 
            // ccureFloorColumn
            // 
            this.ccureFloorColumn.DialogType = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.ListView;
            this.ccureFloorColumn.EnableGroupButton = true;
            this.ccureFloorColumn.EnableNewButton = false;
            this.ccureFloorColumn.GlobalOnlyOverride = false;
            resources.ApplyResources(this.ccureFloorColumn, "ccureFloorColumn");
            this.ccureFloorColumn.IsTemplate = false;
            this.ccureFloorColumn.LocalOnly = false;
            this.ccureFloorColumn.Name = "ccureFloorColumn";
            this.ccureFloorColumn.NoFilter = false;
            this.ccureFloorColumn.ObjectType = null;
            this.ccureFloorColumn.SelectionColumns = null;
            this.ccureFloorColumn.WhereArgs = new object[0];
            this.ccureFloorColumn.WhereClause = "";
            // 
            // telmerioFloorNumColumn
            // 
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = null;
            this.telmerioFloorNumColumn.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.telmerioFloorNumColumn, "telmerioFloorNumColumn");
            this.telmerioFloorNumColumn.MaxInputLength = 4;
            this.telmerioFloorNumColumn.Name = "telmerioFloorNumColumn";
            this.telmerioFloorNumColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // floorDoorTypeColumn
            // 
            resources.ApplyResources(this.floorDoorTypeColumn, "floorDoorTypeColumn");
            this.floorDoorTypeColumn.Name = "floorDoorTypeColumn";
            // 
            // DDSClientComponentEditControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.TabControl);
            this.Name = "DDSClientComponentEditControl";
            this.DDSComponentHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this.TabControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.groupBoxAuditConfiguration.ResumeLayout(false);
            this.groupBoxAuditConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DDSComponentDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxAuditCount)).EndInit();
            this.groupBoxDelayTime.ResumeLayout(false);
            this.groupBoxDelayTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxDelayTime)).EndInit();
            this.groupBoxICDVersion.ResumeLayout(false);
            this.groupBoxICDVersion.PerformLayout();
            this.groupBoxDES.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDES)).EndInit();
            this.DefaultFloorTabPage.ResumeLayout(false);
            this.groupBoxDefaultFloorMapping.ResumeLayout(false);
            this.groupBoxDefaultFloorMapping.PerformLayout();
            this.toolStripDefaultFloor.ResumeLayout(false);
            this.toolStripDefaultFloor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDefaultFloorMapping)).EndInit();
            this.TelmerioFloorTabPage.ResumeLayout(false);
            this.groupBoxTelmerioFloorMapping.ResumeLayout(false);
            this.groupBoxTelmerioFloorMapping.PerformLayout();
            this.toolStripTelmerioFloorMapping.ResumeLayout(false);
            this.toolStripTelmerioFloorMapping.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFloorMapping)).EndInit();
            this.TriggersTabPage.ResumeLayout(false);
            this.StatusTabPage.ResumeLayout(false);
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DDSComponentErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider DDSComponentErrorProvider;
        private System.Windows.Forms.HelpProvider DDSComponentHelpProvider;
        private System.Windows.Forms.ToolTip DDSComponentToolTip;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.BindingSource DDSComponentDataSource;
        private System.Windows.Forms.TabPage GeneralPage;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDES;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewDES;
        private System.Windows.Forms.TabPage DefaultFloorTabPage;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDefaultFloorMapping;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewDefaultFloorMapping;
        private System.Windows.Forms.ToolStrip toolStripDefaultFloor;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddDefaultFloor;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveDefaultFloor;
        private System.Windows.Forms.TabPage TelmerioFloorTabPage;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTelmerioFloorMapping;
        private System.Windows.Forms.ToolStrip toolStripTelmerioFloorMapping;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddTelmerioFloor;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveTelmerioFloor;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewFloorMapping;
        private System.Windows.Forms.Label labelICDVersion;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxICDVersion;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxICDVersion;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDelayTime;
        private System.Windows.Forms.Label labelDelayTime;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMaxDelayTime;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxAuditEnabled;
        private System.Windows.Forms.TabPage TriggersTabPage;
        private System.Windows.Forms.TabPage StatusTabPage;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTriggers;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxStatus;
        private System.Windows.Forms.Label labelOnlineStatus;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxOnlineStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn partitionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ipAddressColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusColumn;
        private System.Windows.Forms.Label labelMaxAuditCount;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMaxAuditCount;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrevious;
        private System.Windows.Forms.ToolStripButton toolStripButtonNext;
        private System.Windows.Forms.ToolStripButton toolStripButtonStart;
        private System.Windows.Forms.ToolStripButton toolStripButtonEnd;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxPageNumber;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSlash;
        private System.Windows.Forms.ToolStripLabel toolStripLabelPageCount;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxAuditConfiguration;
        private System.Windows.Forms.Label labelAuditDeletedTime;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMinute;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownHour;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelAuditDeletedTimeTip;
        private System.Windows.Forms.Button btReinitializeAllAllowedFloor;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn personnelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn defaultFloorColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn doorTypeColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn vipColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn vertigoColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn splitGroupOperationColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CIMOverrideColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnTD20;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnTD40;
        private System.Windows.Forms.DataGridViewCheckBoxColumn elevatorGroupColumn;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn elevatorColumn;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn ccureFloorColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn telmerioFloorNumColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn floorDoorTypeColumn;
    }
}
