namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    partial class DECClientComponentEditControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DECClientComponentEditControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.groupBoxLocation = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelElevator = new System.Windows.Forms.Label();
            this.selectionControlReader = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.DECComponentDataSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelReader = new System.Windows.Forms.Label();
            this.groupBoxTCPIPOptions = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.comboBoxDECIPEnd = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.labelIPAddressHeader = new System.Windows.Forms.Label();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.groupBoxOperationalModes = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.radioButtonOperationMode4 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperationMode3 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperationMode2 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperationMode1 = new System.Windows.Forms.RadioButton();
            this.AllowedFloorsTabPage = new System.Windows.Forms.TabPage();
            this.lbl_UseButtonToConfigAllowedFloor = new System.Windows.Forms.Label();
            this.groupBoxAllowedRearFloors = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownRearEnd = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.numericUpDownRearStart = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.buttonAddRearFloor = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
            this.toolStripAllowedRearFloors = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddRearFloor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveRearFloor = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewAllowedRearFloors = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.AllowedRearFloorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxFrontFloors = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownFrontEnd = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.numericUpDownFrontStart = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.toolStripAllowedFrontFloors = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddAllowedFloor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveAllowedFloor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewAllowedFrontFloors = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.allowedFloorNumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonAddFrontFloor = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
            this.TriggerTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.StatusTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelOnlineStatus = new System.Windows.Forms.Label();
            this.textBoxOnlineStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.DECComponentErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.DECComponentHelpProvider = new System.Windows.Forms.HelpProvider();
            this.DECComponentToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TabControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            this.groupBoxLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DECComponentDataSource)).BeginInit();
            this.groupBoxTCPIPOptions.SuspendLayout();
            this.groupBoxOperationalModes.SuspendLayout();
            this.AllowedFloorsTabPage.SuspendLayout();
            this.groupBoxAllowedRearFloors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRearEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRearStart)).BeginInit();
            this.toolStripAllowedRearFloors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAllowedRearFloors)).BeginInit();
            this.groupBoxFrontFloors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrontEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrontStart)).BeginInit();
            this.toolStripAllowedFrontFloors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAllowedFrontFloors)).BeginInit();
            this.TriggerTabPage.SuspendLayout();
            this.StatusTabPage.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DECComponentErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Controls.Add(this.GeneralPage);
            this.TabControl.Controls.Add(this.AllowedFloorsTabPage);
            this.TabControl.Controls.Add(this.TriggerTabPage);
            this.TabControl.Controls.Add(this.StatusTabPage);
            this.DECComponentErrorProvider.SetError(this.TabControl, resources.GetString("TabControl.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.TabControl, resources.GetString("TabControl.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.TabControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("TabControl.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.TabControl, resources.GetString("TabControl.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.TabControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TabControl.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.TabControl, ((int)(resources.GetObject("TabControl.IconPadding"))));
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.DECComponentHelpProvider.SetShowHelp(this.TabControl, ((bool)(resources.GetObject("TabControl.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.TabControl, resources.GetString("TabControl.ToolTip"));
            // 
            // GeneralPage
            // 
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Controls.Add(this.groupBoxLocation);
            this.GeneralPage.Controls.Add(this.groupBoxTCPIPOptions);
            this.GeneralPage.Controls.Add(this.groupBoxOperationalModes);
            this.DECComponentHelpProvider.SetHelpKeyword(this.GeneralPage, resources.GetString("GeneralPage.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.GeneralPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("GeneralPage.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.GeneralPage, resources.GetString("GeneralPage.HelpString"));
            this.GeneralPage.Name = "GeneralPage";
            this.DECComponentHelpProvider.SetShowHelp(this.GeneralPage, ((bool)(resources.GetObject("GeneralPage.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.GeneralPage, resources.GetString("GeneralPage.ToolTip"));
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxLocation
            // 
            resources.ApplyResources(this.groupBoxLocation, "groupBoxLocation");
            this.groupBoxLocation.Controls.Add(this.labelElevator);
            this.groupBoxLocation.Controls.Add(this.selectionControlReader);
            this.groupBoxLocation.Controls.Add(this.labelReader);
            this.DECComponentErrorProvider.SetError(this.groupBoxLocation, resources.GetString("groupBoxLocation.Error"));
            this.groupBoxLocation.ExtValue = ((long)(0));
            this.DECComponentHelpProvider.SetHelpKeyword(this.groupBoxLocation, resources.GetString("groupBoxLocation.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.groupBoxLocation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxLocation.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.groupBoxLocation, resources.GetString("groupBoxLocation.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.groupBoxLocation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxLocation.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.groupBoxLocation, ((int)(resources.GetObject("groupBoxLocation.IconPadding"))));
            this.groupBoxLocation.Name = "groupBoxLocation";
            this.DECComponentHelpProvider.SetShowHelp(this.groupBoxLocation, ((bool)(resources.GetObject("groupBoxLocation.ShowHelp"))));
            this.groupBoxLocation.TabStop = false;
            this.DECComponentToolTip.SetToolTip(this.groupBoxLocation, resources.GetString("groupBoxLocation.ToolTip"));
            // 
            // labelElevator
            // 
            resources.ApplyResources(this.labelElevator, "labelElevator");
            this.DECComponentErrorProvider.SetError(this.labelElevator, resources.GetString("labelElevator.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.labelElevator, resources.GetString("labelElevator.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.labelElevator, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelElevator.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.labelElevator, resources.GetString("labelElevator.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.labelElevator, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelElevator.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.labelElevator, ((int)(resources.GetObject("labelElevator.IconPadding"))));
            this.labelElevator.Name = "labelElevator";
            this.DECComponentHelpProvider.SetShowHelp(this.labelElevator, ((bool)(resources.GetObject("labelElevator.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.labelElevator, resources.GetString("labelElevator.ToolTip"));
            // 
            // selectionControlReader
            // 
            resources.ApplyResources(this.selectionControlReader, "selectionControlReader");
            this.selectionControlReader.ClientComp = null;
            this.selectionControlReader.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.DECComponentDataSource, "ReaderKey", true));
            this.DECComponentErrorProvider.SetError(this.selectionControlReader, resources.GetString("selectionControlReader.Error"));
            this.selectionControlReader.GlobalOnlyOverride = false;
            this.DECComponentHelpProvider.SetHelpKeyword(this.selectionControlReader, resources.GetString("selectionControlReader.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.selectionControlReader, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("selectionControlReader.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.selectionControlReader, resources.GetString("selectionControlReader.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.selectionControlReader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selectionControlReader.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.selectionControlReader, ((int)(resources.GetObject("selectionControlReader.IconPadding"))));
            this.selectionControlReader.Name = "selectionControlReader";
            this.selectionControlReader.ReadOnly = false;
            this.selectionControlReader.SelectionColumns = null;
            this.DECComponentHelpProvider.SetShowHelp(this.selectionControlReader, ((bool)(resources.GetObject("selectionControlReader.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.selectionControlReader, resources.GetString("selectionControlReader.ToolTip"));
            this.selectionControlReader.ValidPropertyList = new string[0];
            this.selectionControlReader.AcceptHandler += new System.EventHandler(this.selectionControlReader_AcceptHandler);
            this.selectionControlReader.SelectionPressedHandler += new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl.SelectionControlPressed(this.selectionControlReader_SelectionPressedHandler);
            // 
            // labelReader
            // 
            resources.ApplyResources(this.labelReader, "labelReader");
            this.DECComponentErrorProvider.SetError(this.labelReader, resources.GetString("labelReader.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.labelReader, resources.GetString("labelReader.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.labelReader, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelReader.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.labelReader, resources.GetString("labelReader.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.labelReader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelReader.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.labelReader, ((int)(resources.GetObject("labelReader.IconPadding"))));
            this.labelReader.Name = "labelReader";
            this.DECComponentHelpProvider.SetShowHelp(this.labelReader, ((bool)(resources.GetObject("labelReader.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.labelReader, resources.GetString("labelReader.ToolTip"));
            // 
            // groupBoxTCPIPOptions
            // 
            resources.ApplyResources(this.groupBoxTCPIPOptions, "groupBoxTCPIPOptions");
            this.groupBoxTCPIPOptions.Controls.Add(this.comboBoxDECIPEnd);
            this.groupBoxTCPIPOptions.Controls.Add(this.labelIPAddressHeader);
            this.groupBoxTCPIPOptions.Controls.Add(this.labelIPAddress);
            this.DECComponentErrorProvider.SetError(this.groupBoxTCPIPOptions, resources.GetString("groupBoxTCPIPOptions.Error"));
            this.groupBoxTCPIPOptions.ExtValue = ((long)(0));
            this.DECComponentHelpProvider.SetHelpKeyword(this.groupBoxTCPIPOptions, resources.GetString("groupBoxTCPIPOptions.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.groupBoxTCPIPOptions, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxTCPIPOptions.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.groupBoxTCPIPOptions, resources.GetString("groupBoxTCPIPOptions.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.groupBoxTCPIPOptions, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxTCPIPOptions.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.groupBoxTCPIPOptions, ((int)(resources.GetObject("groupBoxTCPIPOptions.IconPadding"))));
            this.groupBoxTCPIPOptions.Name = "groupBoxTCPIPOptions";
            this.DECComponentHelpProvider.SetShowHelp(this.groupBoxTCPIPOptions, ((bool)(resources.GetObject("groupBoxTCPIPOptions.ShowHelp"))));
            this.groupBoxTCPIPOptions.TabStop = false;
            this.DECComponentToolTip.SetToolTip(this.groupBoxTCPIPOptions, resources.GetString("groupBoxTCPIPOptions.ToolTip"));
            // 
            // comboBoxDECIPEnd
            // 
            resources.ApplyResources(this.comboBoxDECIPEnd, "comboBoxDECIPEnd");
            this.comboBoxDECIPEnd.AutoSetDropDownWidth = true;
            this.comboBoxDECIPEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DECComponentErrorProvider.SetError(this.comboBoxDECIPEnd, resources.GetString("comboBoxDECIPEnd.Error"));
            this.comboBoxDECIPEnd.FormattingEnabled = true;
            this.DECComponentHelpProvider.SetHelpKeyword(this.comboBoxDECIPEnd, resources.GetString("comboBoxDECIPEnd.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.comboBoxDECIPEnd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("comboBoxDECIPEnd.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.comboBoxDECIPEnd, resources.GetString("comboBoxDECIPEnd.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.comboBoxDECIPEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxDECIPEnd.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.comboBoxDECIPEnd, ((int)(resources.GetObject("comboBoxDECIPEnd.IconPadding"))));
            this.comboBoxDECIPEnd.Name = "comboBoxDECIPEnd";
            this.DECComponentHelpProvider.SetShowHelp(this.comboBoxDECIPEnd, ((bool)(resources.GetObject("comboBoxDECIPEnd.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.comboBoxDECIPEnd, resources.GetString("comboBoxDECIPEnd.ToolTip"));
            // 
            // labelIPAddressHeader
            // 
            resources.ApplyResources(this.labelIPAddressHeader, "labelIPAddressHeader");
            this.DECComponentErrorProvider.SetError(this.labelIPAddressHeader, resources.GetString("labelIPAddressHeader.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.labelIPAddressHeader, resources.GetString("labelIPAddressHeader.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.labelIPAddressHeader, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelIPAddressHeader.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.labelIPAddressHeader, resources.GetString("labelIPAddressHeader.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.labelIPAddressHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelIPAddressHeader.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.labelIPAddressHeader, ((int)(resources.GetObject("labelIPAddressHeader.IconPadding"))));
            this.labelIPAddressHeader.Name = "labelIPAddressHeader";
            this.DECComponentHelpProvider.SetShowHelp(this.labelIPAddressHeader, ((bool)(resources.GetObject("labelIPAddressHeader.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.labelIPAddressHeader, resources.GetString("labelIPAddressHeader.ToolTip"));
            // 
            // labelIPAddress
            // 
            resources.ApplyResources(this.labelIPAddress, "labelIPAddress");
            this.DECComponentErrorProvider.SetError(this.labelIPAddress, resources.GetString("labelIPAddress.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.labelIPAddress, resources.GetString("labelIPAddress.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.labelIPAddress, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelIPAddress.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.labelIPAddress, resources.GetString("labelIPAddress.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.labelIPAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelIPAddress.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.labelIPAddress, ((int)(resources.GetObject("labelIPAddress.IconPadding"))));
            this.labelIPAddress.Name = "labelIPAddress";
            this.DECComponentHelpProvider.SetShowHelp(this.labelIPAddress, ((bool)(resources.GetObject("labelIPAddress.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.labelIPAddress, resources.GetString("labelIPAddress.ToolTip"));
            // 
            // groupBoxOperationalModes
            // 
            resources.ApplyResources(this.groupBoxOperationalModes, "groupBoxOperationalModes");
            this.groupBoxOperationalModes.Controls.Add(this.radioButtonOperationMode4);
            this.groupBoxOperationalModes.Controls.Add(this.radioButtonOperationMode3);
            this.groupBoxOperationalModes.Controls.Add(this.radioButtonOperationMode2);
            this.groupBoxOperationalModes.Controls.Add(this.radioButtonOperationMode1);
            this.DECComponentErrorProvider.SetError(this.groupBoxOperationalModes, resources.GetString("groupBoxOperationalModes.Error"));
            this.groupBoxOperationalModes.ExtValue = ((long)(0));
            this.DECComponentHelpProvider.SetHelpKeyword(this.groupBoxOperationalModes, resources.GetString("groupBoxOperationalModes.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.groupBoxOperationalModes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxOperationalModes.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.groupBoxOperationalModes, resources.GetString("groupBoxOperationalModes.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.groupBoxOperationalModes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxOperationalModes.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.groupBoxOperationalModes, ((int)(resources.GetObject("groupBoxOperationalModes.IconPadding"))));
            this.groupBoxOperationalModes.Name = "groupBoxOperationalModes";
            this.DECComponentHelpProvider.SetShowHelp(this.groupBoxOperationalModes, ((bool)(resources.GetObject("groupBoxOperationalModes.ShowHelp"))));
            this.groupBoxOperationalModes.TabStop = false;
            this.DECComponentToolTip.SetToolTip(this.groupBoxOperationalModes, resources.GetString("groupBoxOperationalModes.ToolTip"));
            // 
            // radioButtonOperationMode4
            // 
            resources.ApplyResources(this.radioButtonOperationMode4, "radioButtonOperationMode4");
            this.DECComponentErrorProvider.SetError(this.radioButtonOperationMode4, resources.GetString("radioButtonOperationMode4.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.radioButtonOperationMode4, resources.GetString("radioButtonOperationMode4.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.radioButtonOperationMode4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("radioButtonOperationMode4.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.radioButtonOperationMode4, resources.GetString("radioButtonOperationMode4.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.radioButtonOperationMode4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonOperationMode4.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.radioButtonOperationMode4, ((int)(resources.GetObject("radioButtonOperationMode4.IconPadding"))));
            this.radioButtonOperationMode4.Name = "radioButtonOperationMode4";
            this.DECComponentHelpProvider.SetShowHelp(this.radioButtonOperationMode4, ((bool)(resources.GetObject("radioButtonOperationMode4.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.radioButtonOperationMode4, resources.GetString("radioButtonOperationMode4.ToolTip"));
            this.radioButtonOperationMode4.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperationMode3
            // 
            resources.ApplyResources(this.radioButtonOperationMode3, "radioButtonOperationMode3");
            this.DECComponentErrorProvider.SetError(this.radioButtonOperationMode3, resources.GetString("radioButtonOperationMode3.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.radioButtonOperationMode3, resources.GetString("radioButtonOperationMode3.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.radioButtonOperationMode3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("radioButtonOperationMode3.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.radioButtonOperationMode3, resources.GetString("radioButtonOperationMode3.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.radioButtonOperationMode3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonOperationMode3.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.radioButtonOperationMode3, ((int)(resources.GetObject("radioButtonOperationMode3.IconPadding"))));
            this.radioButtonOperationMode3.Name = "radioButtonOperationMode3";
            this.DECComponentHelpProvider.SetShowHelp(this.radioButtonOperationMode3, ((bool)(resources.GetObject("radioButtonOperationMode3.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.radioButtonOperationMode3, resources.GetString("radioButtonOperationMode3.ToolTip"));
            this.radioButtonOperationMode3.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperationMode2
            // 
            resources.ApplyResources(this.radioButtonOperationMode2, "radioButtonOperationMode2");
            this.DECComponentErrorProvider.SetError(this.radioButtonOperationMode2, resources.GetString("radioButtonOperationMode2.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.radioButtonOperationMode2, resources.GetString("radioButtonOperationMode2.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.radioButtonOperationMode2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("radioButtonOperationMode2.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.radioButtonOperationMode2, resources.GetString("radioButtonOperationMode2.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.radioButtonOperationMode2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonOperationMode2.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.radioButtonOperationMode2, ((int)(resources.GetObject("radioButtonOperationMode2.IconPadding"))));
            this.radioButtonOperationMode2.Name = "radioButtonOperationMode2";
            this.DECComponentHelpProvider.SetShowHelp(this.radioButtonOperationMode2, ((bool)(resources.GetObject("radioButtonOperationMode2.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.radioButtonOperationMode2, resources.GetString("radioButtonOperationMode2.ToolTip"));
            this.radioButtonOperationMode2.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperationMode1
            // 
            resources.ApplyResources(this.radioButtonOperationMode1, "radioButtonOperationMode1");
            this.radioButtonOperationMode1.Checked = true;
            this.DECComponentErrorProvider.SetError(this.radioButtonOperationMode1, resources.GetString("radioButtonOperationMode1.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.radioButtonOperationMode1, resources.GetString("radioButtonOperationMode1.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.radioButtonOperationMode1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("radioButtonOperationMode1.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.radioButtonOperationMode1, resources.GetString("radioButtonOperationMode1.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.radioButtonOperationMode1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonOperationMode1.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.radioButtonOperationMode1, ((int)(resources.GetObject("radioButtonOperationMode1.IconPadding"))));
            this.radioButtonOperationMode1.Name = "radioButtonOperationMode1";
            this.DECComponentHelpProvider.SetShowHelp(this.radioButtonOperationMode1, ((bool)(resources.GetObject("radioButtonOperationMode1.ShowHelp"))));
            this.radioButtonOperationMode1.TabStop = true;
            this.DECComponentToolTip.SetToolTip(this.radioButtonOperationMode1, resources.GetString("radioButtonOperationMode1.ToolTip"));
            this.radioButtonOperationMode1.UseVisualStyleBackColor = true;
            // 
            // AllowedFloorsTabPage
            // 
            resources.ApplyResources(this.AllowedFloorsTabPage, "AllowedFloorsTabPage");
            this.AllowedFloorsTabPage.Controls.Add(this.lbl_UseButtonToConfigAllowedFloor);
            this.AllowedFloorsTabPage.Controls.Add(this.groupBoxAllowedRearFloors);
            this.AllowedFloorsTabPage.Controls.Add(this.groupBoxFrontFloors);
            this.DECComponentHelpProvider.SetHelpKeyword(this.AllowedFloorsTabPage, resources.GetString("AllowedFloorsTabPage.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.AllowedFloorsTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("AllowedFloorsTabPage.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.AllowedFloorsTabPage, resources.GetString("AllowedFloorsTabPage.HelpString"));
            this.AllowedFloorsTabPage.Name = "AllowedFloorsTabPage";
            this.DECComponentHelpProvider.SetShowHelp(this.AllowedFloorsTabPage, ((bool)(resources.GetObject("AllowedFloorsTabPage.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.AllowedFloorsTabPage, resources.GetString("AllowedFloorsTabPage.ToolTip"));
            this.AllowedFloorsTabPage.UseVisualStyleBackColor = true;
            // 
            // lbl_UseButtonToConfigAllowedFloor
            // 
            resources.ApplyResources(this.lbl_UseButtonToConfigAllowedFloor, "lbl_UseButtonToConfigAllowedFloor");
            this.DECComponentErrorProvider.SetError(this.lbl_UseButtonToConfigAllowedFloor, resources.GetString("lbl_UseButtonToConfigAllowedFloor.Error"));
            this.lbl_UseButtonToConfigAllowedFloor.ForeColor = System.Drawing.Color.Blue;
            this.DECComponentHelpProvider.SetHelpKeyword(this.lbl_UseButtonToConfigAllowedFloor, resources.GetString("lbl_UseButtonToConfigAllowedFloor.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.lbl_UseButtonToConfigAllowedFloor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lbl_UseButtonToConfigAllowedFloor.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.lbl_UseButtonToConfigAllowedFloor, resources.GetString("lbl_UseButtonToConfigAllowedFloor.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.lbl_UseButtonToConfigAllowedFloor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lbl_UseButtonToConfigAllowedFloor.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.lbl_UseButtonToConfigAllowedFloor, ((int)(resources.GetObject("lbl_UseButtonToConfigAllowedFloor.IconPadding"))));
            this.lbl_UseButtonToConfigAllowedFloor.Name = "lbl_UseButtonToConfigAllowedFloor";
            this.DECComponentHelpProvider.SetShowHelp(this.lbl_UseButtonToConfigAllowedFloor, ((bool)(resources.GetObject("lbl_UseButtonToConfigAllowedFloor.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.lbl_UseButtonToConfigAllowedFloor, resources.GetString("lbl_UseButtonToConfigAllowedFloor.ToolTip"));
            // 
            // groupBoxAllowedRearFloors
            // 
            resources.ApplyResources(this.groupBoxAllowedRearFloors, "groupBoxAllowedRearFloors");
            this.groupBoxAllowedRearFloors.Controls.Add(this.label2);
            this.groupBoxAllowedRearFloors.Controls.Add(this.numericUpDownRearEnd);
            this.groupBoxAllowedRearFloors.Controls.Add(this.numericUpDownRearStart);
            this.groupBoxAllowedRearFloors.Controls.Add(this.buttonAddRearFloor);
            this.groupBoxAllowedRearFloors.Controls.Add(this.toolStripAllowedRearFloors);
            this.groupBoxAllowedRearFloors.Controls.Add(this.dataGridViewAllowedRearFloors);
            this.DECComponentErrorProvider.SetError(this.groupBoxAllowedRearFloors, resources.GetString("groupBoxAllowedRearFloors.Error"));
            this.groupBoxAllowedRearFloors.ExtValue = ((long)(0));
            this.DECComponentHelpProvider.SetHelpKeyword(this.groupBoxAllowedRearFloors, resources.GetString("groupBoxAllowedRearFloors.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.groupBoxAllowedRearFloors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxAllowedRearFloors.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.groupBoxAllowedRearFloors, resources.GetString("groupBoxAllowedRearFloors.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.groupBoxAllowedRearFloors, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxAllowedRearFloors.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.groupBoxAllowedRearFloors, ((int)(resources.GetObject("groupBoxAllowedRearFloors.IconPadding"))));
            this.groupBoxAllowedRearFloors.Name = "groupBoxAllowedRearFloors";
            this.DECComponentHelpProvider.SetShowHelp(this.groupBoxAllowedRearFloors, ((bool)(resources.GetObject("groupBoxAllowedRearFloors.ShowHelp"))));
            this.groupBoxAllowedRearFloors.TabStop = false;
            this.DECComponentToolTip.SetToolTip(this.groupBoxAllowedRearFloors, resources.GetString("groupBoxAllowedRearFloors.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.DECComponentErrorProvider.SetError(this.label2, resources.GetString("label2.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.label2, resources.GetString("label2.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.label2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label2.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.label2, resources.GetString("label2.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            this.DECComponentHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // numericUpDownRearEnd
            // 
            resources.ApplyResources(this.numericUpDownRearEnd, "numericUpDownRearEnd");
            this.numericUpDownRearEnd.ControlChanged = true;
            this.DECComponentErrorProvider.SetError(this.numericUpDownRearEnd, resources.GetString("numericUpDownRearEnd.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.numericUpDownRearEnd, resources.GetString("numericUpDownRearEnd.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.numericUpDownRearEnd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownRearEnd.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.numericUpDownRearEnd, resources.GetString("numericUpDownRearEnd.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.numericUpDownRearEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numericUpDownRearEnd.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.numericUpDownRearEnd, ((int)(resources.GetObject("numericUpDownRearEnd.IconPadding"))));
            this.numericUpDownRearEnd.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDownRearEnd.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
            this.numericUpDownRearEnd.Name = "numericUpDownRearEnd";
            this.DECComponentHelpProvider.SetShowHelp(this.numericUpDownRearEnd, ((bool)(resources.GetObject("numericUpDownRearEnd.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.numericUpDownRearEnd, resources.GetString("numericUpDownRearEnd.ToolTip"));
            // 
            // numericUpDownRearStart
            // 
            resources.ApplyResources(this.numericUpDownRearStart, "numericUpDownRearStart");
            this.numericUpDownRearStart.ControlChanged = true;
            this.DECComponentErrorProvider.SetError(this.numericUpDownRearStart, resources.GetString("numericUpDownRearStart.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.numericUpDownRearStart, resources.GetString("numericUpDownRearStart.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.numericUpDownRearStart, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownRearStart.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.numericUpDownRearStart, resources.GetString("numericUpDownRearStart.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.numericUpDownRearStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numericUpDownRearStart.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.numericUpDownRearStart, ((int)(resources.GetObject("numericUpDownRearStart.IconPadding"))));
            this.numericUpDownRearStart.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDownRearStart.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
            this.numericUpDownRearStart.Name = "numericUpDownRearStart";
            this.DECComponentHelpProvider.SetShowHelp(this.numericUpDownRearStart, ((bool)(resources.GetObject("numericUpDownRearStart.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.numericUpDownRearStart, resources.GetString("numericUpDownRearStart.ToolTip"));
            // 
            // buttonAddRearFloor
            // 
            resources.ApplyResources(this.buttonAddRearFloor, "buttonAddRearFloor");
            this.DECComponentErrorProvider.SetError(this.buttonAddRearFloor, resources.GetString("buttonAddRearFloor.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.buttonAddRearFloor, resources.GetString("buttonAddRearFloor.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.buttonAddRearFloor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonAddRearFloor.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.buttonAddRearFloor, resources.GetString("buttonAddRearFloor.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.buttonAddRearFloor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonAddRearFloor.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.buttonAddRearFloor, ((int)(resources.GetObject("buttonAddRearFloor.IconPadding"))));
            this.buttonAddRearFloor.Name = "buttonAddRearFloor";
            this.DECComponentHelpProvider.SetShowHelp(this.buttonAddRearFloor, ((bool)(resources.GetObject("buttonAddRearFloor.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.buttonAddRearFloor, resources.GetString("buttonAddRearFloor.ToolTip"));
            this.buttonAddRearFloor.UseVisualStyleBackColor = true;
            this.buttonAddRearFloor.Click += new System.EventHandler(this.buttonAddRearFloor_Click);
            // 
            // toolStripAllowedRearFloors
            // 
            resources.ApplyResources(this.toolStripAllowedRearFloors, "toolStripAllowedRearFloors");
            this.DECComponentErrorProvider.SetError(this.toolStripAllowedRearFloors, resources.GetString("toolStripAllowedRearFloors.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.toolStripAllowedRearFloors, resources.GetString("toolStripAllowedRearFloors.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.toolStripAllowedRearFloors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStripAllowedRearFloors.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.toolStripAllowedRearFloors, resources.GetString("toolStripAllowedRearFloors.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.toolStripAllowedRearFloors, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("toolStripAllowedRearFloors.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.toolStripAllowedRearFloors, ((int)(resources.GetObject("toolStripAllowedRearFloors.IconPadding"))));
            this.toolStripAllowedRearFloors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddRearFloor,
            this.toolStripButtonRemoveRearFloor});
            this.toolStripAllowedRearFloors.Name = "toolStripAllowedRearFloors";
            this.DECComponentHelpProvider.SetShowHelp(this.toolStripAllowedRearFloors, ((bool)(resources.GetObject("toolStripAllowedRearFloors.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.toolStripAllowedRearFloors, resources.GetString("toolStripAllowedRearFloors.ToolTip"));
            // 
            // toolStripButtonAddRearFloor
            // 
            resources.ApplyResources(this.toolStripButtonAddRearFloor, "toolStripButtonAddRearFloor");
            this.toolStripButtonAddRearFloor.Image = global::CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.Add_ico;
            this.toolStripButtonAddRearFloor.Name = "toolStripButtonAddRearFloor";
            this.toolStripButtonAddRearFloor.Click += new System.EventHandler(this.toolStripButtonAddRearFloor_Click);
            // 
            // toolStripButtonRemoveRearFloor
            // 
            resources.ApplyResources(this.toolStripButtonRemoveRearFloor, "toolStripButtonRemoveRearFloor");
            this.toolStripButtonRemoveRearFloor.Image = global::CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.Remove_ico;
            this.toolStripButtonRemoveRearFloor.Name = "toolStripButtonRemoveRearFloor";
            this.toolStripButtonRemoveRearFloor.Click += new System.EventHandler(this.toolStripButtonRemoveRearFloor_Click);
            // 
            // dataGridViewAllowedRearFloors
            // 
            resources.ApplyResources(this.dataGridViewAllowedRearFloors, "dataGridViewAllowedRearFloors");
            this.dataGridViewAllowedRearFloors.AllowUserToAddRows = false;
            this.dataGridViewAllowedRearFloors.AllowUserToDeleteRows = false;
            this.dataGridViewAllowedRearFloors.AllowUserToResizeRows = false;
            this.dataGridViewAllowedRearFloors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAllowedRearFloors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AllowedRearFloorColumn});
            this.dataGridViewAllowedRearFloors.ControlChanged = true;
            this.DECComponentErrorProvider.SetError(this.dataGridViewAllowedRearFloors, resources.GetString("dataGridViewAllowedRearFloors.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.dataGridViewAllowedRearFloors, resources.GetString("dataGridViewAllowedRearFloors.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.dataGridViewAllowedRearFloors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dataGridViewAllowedRearFloors.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.dataGridViewAllowedRearFloors, resources.GetString("dataGridViewAllowedRearFloors.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.dataGridViewAllowedRearFloors, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dataGridViewAllowedRearFloors.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.dataGridViewAllowedRearFloors, ((int)(resources.GetObject("dataGridViewAllowedRearFloors.IconPadding"))));
            this.dataGridViewAllowedRearFloors.Name = "dataGridViewAllowedRearFloors";
            this.DECComponentHelpProvider.SetShowHelp(this.dataGridViewAllowedRearFloors, ((bool)(resources.GetObject("dataGridViewAllowedRearFloors.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.dataGridViewAllowedRearFloors, resources.GetString("dataGridViewAllowedRearFloors.ToolTip"));
            // 
            // AllowedRearFloorColumn
            // 
            this.AllowedRearFloorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.AllowedRearFloorColumn.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.AllowedRearFloorColumn, "AllowedRearFloorColumn");
            this.AllowedRearFloorColumn.MaxInputLength = 4;
            this.AllowedRearFloorColumn.Name = "AllowedRearFloorColumn";
            // 
            // groupBoxFrontFloors
            // 
            resources.ApplyResources(this.groupBoxFrontFloors, "groupBoxFrontFloors");
            this.groupBoxFrontFloors.Controls.Add(this.label1);
            this.groupBoxFrontFloors.Controls.Add(this.numericUpDownFrontEnd);
            this.groupBoxFrontFloors.Controls.Add(this.numericUpDownFrontStart);
            this.groupBoxFrontFloors.Controls.Add(this.toolStripAllowedFrontFloors);
            this.groupBoxFrontFloors.Controls.Add(this.dataGridViewAllowedFrontFloors);
            this.groupBoxFrontFloors.Controls.Add(this.buttonAddFrontFloor);
            this.DECComponentErrorProvider.SetError(this.groupBoxFrontFloors, resources.GetString("groupBoxFrontFloors.Error"));
            this.groupBoxFrontFloors.ExtValue = ((long)(0));
            this.DECComponentHelpProvider.SetHelpKeyword(this.groupBoxFrontFloors, resources.GetString("groupBoxFrontFloors.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.groupBoxFrontFloors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxFrontFloors.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.groupBoxFrontFloors, resources.GetString("groupBoxFrontFloors.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.groupBoxFrontFloors, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxFrontFloors.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.groupBoxFrontFloors, ((int)(resources.GetObject("groupBoxFrontFloors.IconPadding"))));
            this.groupBoxFrontFloors.Name = "groupBoxFrontFloors";
            this.DECComponentHelpProvider.SetShowHelp(this.groupBoxFrontFloors, ((bool)(resources.GetObject("groupBoxFrontFloors.ShowHelp"))));
            this.groupBoxFrontFloors.TabStop = false;
            this.DECComponentToolTip.SetToolTip(this.groupBoxFrontFloors, resources.GetString("groupBoxFrontFloors.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.DECComponentErrorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.DECComponentHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // numericUpDownFrontEnd
            // 
            resources.ApplyResources(this.numericUpDownFrontEnd, "numericUpDownFrontEnd");
            this.numericUpDownFrontEnd.ControlChanged = true;
            this.DECComponentErrorProvider.SetError(this.numericUpDownFrontEnd, resources.GetString("numericUpDownFrontEnd.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.numericUpDownFrontEnd, resources.GetString("numericUpDownFrontEnd.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.numericUpDownFrontEnd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownFrontEnd.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.numericUpDownFrontEnd, resources.GetString("numericUpDownFrontEnd.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.numericUpDownFrontEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numericUpDownFrontEnd.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.numericUpDownFrontEnd, ((int)(resources.GetObject("numericUpDownFrontEnd.IconPadding"))));
            this.numericUpDownFrontEnd.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDownFrontEnd.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
            this.numericUpDownFrontEnd.Name = "numericUpDownFrontEnd";
            this.DECComponentHelpProvider.SetShowHelp(this.numericUpDownFrontEnd, ((bool)(resources.GetObject("numericUpDownFrontEnd.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.numericUpDownFrontEnd, resources.GetString("numericUpDownFrontEnd.ToolTip"));
            // 
            // numericUpDownFrontStart
            // 
            resources.ApplyResources(this.numericUpDownFrontStart, "numericUpDownFrontStart");
            this.numericUpDownFrontStart.ControlChanged = true;
            this.DECComponentErrorProvider.SetError(this.numericUpDownFrontStart, resources.GetString("numericUpDownFrontStart.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.numericUpDownFrontStart, resources.GetString("numericUpDownFrontStart.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.numericUpDownFrontStart, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownFrontStart.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.numericUpDownFrontStart, resources.GetString("numericUpDownFrontStart.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.numericUpDownFrontStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numericUpDownFrontStart.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.numericUpDownFrontStart, ((int)(resources.GetObject("numericUpDownFrontStart.IconPadding"))));
            this.numericUpDownFrontStart.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDownFrontStart.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
            this.numericUpDownFrontStart.Name = "numericUpDownFrontStart";
            this.DECComponentHelpProvider.SetShowHelp(this.numericUpDownFrontStart, ((bool)(resources.GetObject("numericUpDownFrontStart.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.numericUpDownFrontStart, resources.GetString("numericUpDownFrontStart.ToolTip"));
            // 
            // toolStripAllowedFrontFloors
            // 
            resources.ApplyResources(this.toolStripAllowedFrontFloors, "toolStripAllowedFrontFloors");
            this.DECComponentErrorProvider.SetError(this.toolStripAllowedFrontFloors, resources.GetString("toolStripAllowedFrontFloors.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.toolStripAllowedFrontFloors, resources.GetString("toolStripAllowedFrontFloors.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.toolStripAllowedFrontFloors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStripAllowedFrontFloors.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.toolStripAllowedFrontFloors, resources.GetString("toolStripAllowedFrontFloors.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.toolStripAllowedFrontFloors, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("toolStripAllowedFrontFloors.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.toolStripAllowedFrontFloors, ((int)(resources.GetObject("toolStripAllowedFrontFloors.IconPadding"))));
            this.toolStripAllowedFrontFloors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddAllowedFloor,
            this.toolStripButtonRemoveAllowedFloor,
            this.toolStripButton1});
            this.toolStripAllowedFrontFloors.Name = "toolStripAllowedFrontFloors";
            this.DECComponentHelpProvider.SetShowHelp(this.toolStripAllowedFrontFloors, ((bool)(resources.GetObject("toolStripAllowedFrontFloors.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.toolStripAllowedFrontFloors, resources.GetString("toolStripAllowedFrontFloors.ToolTip"));
            // 
            // toolStripButtonAddAllowedFloor
            // 
            resources.ApplyResources(this.toolStripButtonAddAllowedFloor, "toolStripButtonAddAllowedFloor");
            this.toolStripButtonAddAllowedFloor.Image = global::CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.Add_ico;
            this.toolStripButtonAddAllowedFloor.Name = "toolStripButtonAddAllowedFloor";
            this.toolStripButtonAddAllowedFloor.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonRemoveAllowedFloor
            // 
            resources.ApplyResources(this.toolStripButtonRemoveAllowedFloor, "toolStripButtonRemoveAllowedFloor");
            this.toolStripButtonRemoveAllowedFloor.Image = global::CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.Remove_ico;
            this.toolStripButtonRemoveAllowedFloor.Name = "toolStripButtonRemoveAllowedFloor";
            this.toolStripButtonRemoveAllowedFloor.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // dataGridViewAllowedFrontFloors
            // 
            resources.ApplyResources(this.dataGridViewAllowedFrontFloors, "dataGridViewAllowedFrontFloors");
            this.dataGridViewAllowedFrontFloors.AllowUserToAddRows = false;
            this.dataGridViewAllowedFrontFloors.AllowUserToDeleteRows = false;
            this.dataGridViewAllowedFrontFloors.AllowUserToResizeRows = false;
            this.dataGridViewAllowedFrontFloors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAllowedFrontFloors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.allowedFloorNumColumn});
            this.dataGridViewAllowedFrontFloors.ControlChanged = true;
            this.dataGridViewAllowedFrontFloors.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.DECComponentErrorProvider.SetError(this.dataGridViewAllowedFrontFloors, resources.GetString("dataGridViewAllowedFrontFloors.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.dataGridViewAllowedFrontFloors, resources.GetString("dataGridViewAllowedFrontFloors.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.dataGridViewAllowedFrontFloors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dataGridViewAllowedFrontFloors.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.dataGridViewAllowedFrontFloors, resources.GetString("dataGridViewAllowedFrontFloors.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.dataGridViewAllowedFrontFloors, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dataGridViewAllowedFrontFloors.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.dataGridViewAllowedFrontFloors, ((int)(resources.GetObject("dataGridViewAllowedFrontFloors.IconPadding"))));
            this.dataGridViewAllowedFrontFloors.Name = "dataGridViewAllowedFrontFloors";
            this.DECComponentHelpProvider.SetShowHelp(this.dataGridViewAllowedFrontFloors, ((bool)(resources.GetObject("dataGridViewAllowedFrontFloors.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.dataGridViewAllowedFrontFloors, resources.GetString("dataGridViewAllowedFrontFloors.ToolTip"));
            // 
            // allowedFloorNumColumn
            // 
            this.allowedFloorNumColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.allowedFloorNumColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.allowedFloorNumColumn.FillWeight = 200F;
            resources.ApplyResources(this.allowedFloorNumColumn, "allowedFloorNumColumn");
            this.allowedFloorNumColumn.MaxInputLength = 4;
            this.allowedFloorNumColumn.Name = "allowedFloorNumColumn";
            // 
            // buttonAddFrontFloor
            // 
            resources.ApplyResources(this.buttonAddFrontFloor, "buttonAddFrontFloor");
            this.DECComponentErrorProvider.SetError(this.buttonAddFrontFloor, resources.GetString("buttonAddFrontFloor.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.buttonAddFrontFloor, resources.GetString("buttonAddFrontFloor.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.buttonAddFrontFloor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonAddFrontFloor.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.buttonAddFrontFloor, resources.GetString("buttonAddFrontFloor.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.buttonAddFrontFloor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonAddFrontFloor.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.buttonAddFrontFloor, ((int)(resources.GetObject("buttonAddFrontFloor.IconPadding"))));
            this.buttonAddFrontFloor.Name = "buttonAddFrontFloor";
            this.DECComponentHelpProvider.SetShowHelp(this.buttonAddFrontFloor, ((bool)(resources.GetObject("buttonAddFrontFloor.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.buttonAddFrontFloor, resources.GetString("buttonAddFrontFloor.ToolTip"));
            this.buttonAddFrontFloor.UseVisualStyleBackColor = true;
            this.buttonAddFrontFloor.Click += new System.EventHandler(this.buttonAddFrontFloor_Click);
            // 
            // TriggerTabPage
            // 
            resources.ApplyResources(this.TriggerTabPage, "TriggerTabPage");
            this.TriggerTabPage.Controls.Add(this.groupBoxTriggers);
            this.DECComponentHelpProvider.SetHelpKeyword(this.TriggerTabPage, resources.GetString("TriggerTabPage.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.TriggerTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("TriggerTabPage.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.TriggerTabPage, resources.GetString("TriggerTabPage.HelpString"));
            this.TriggerTabPage.Name = "TriggerTabPage";
            this.DECComponentHelpProvider.SetShowHelp(this.TriggerTabPage, ((bool)(resources.GetObject("TriggerTabPage.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.TriggerTabPage, resources.GetString("TriggerTabPage.ToolTip"));
            this.TriggerTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.DECComponentErrorProvider.SetError(this.groupBoxTriggers, resources.GetString("groupBoxTriggers.Error"));
            this.groupBoxTriggers.ExtValue = ((long)(0));
            this.DECComponentHelpProvider.SetHelpKeyword(this.groupBoxTriggers, resources.GetString("groupBoxTriggers.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.groupBoxTriggers, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxTriggers.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.groupBoxTriggers, resources.GetString("groupBoxTriggers.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.groupBoxTriggers, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxTriggers.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.groupBoxTriggers, ((int)(resources.GetObject("groupBoxTriggers.IconPadding"))));
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.DECComponentHelpProvider.SetShowHelp(this.groupBoxTriggers, ((bool)(resources.GetObject("groupBoxTriggers.ShowHelp"))));
            this.groupBoxTriggers.TabStop = false;
            this.DECComponentToolTip.SetToolTip(this.groupBoxTriggers, resources.GetString("groupBoxTriggers.ToolTip"));
            // 
            // StatusTabPage
            // 
            resources.ApplyResources(this.StatusTabPage, "StatusTabPage");
            this.StatusTabPage.Controls.Add(this.groupBoxStatus);
            this.DECComponentHelpProvider.SetHelpKeyword(this.StatusTabPage, resources.GetString("StatusTabPage.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.StatusTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("StatusTabPage.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.StatusTabPage, resources.GetString("StatusTabPage.HelpString"));
            this.StatusTabPage.Name = "StatusTabPage";
            this.DECComponentHelpProvider.SetShowHelp(this.StatusTabPage, ((bool)(resources.GetObject("StatusTabPage.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.StatusTabPage, resources.GetString("StatusTabPage.ToolTip"));
            this.StatusTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxStatus
            // 
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.groupBoxStatus.Controls.Add(this.labelOnlineStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxOnlineStatus);
            this.DECComponentErrorProvider.SetError(this.groupBoxStatus, resources.GetString("groupBoxStatus.Error"));
            this.groupBoxStatus.ExtValue = ((long)(0));
            this.DECComponentHelpProvider.SetHelpKeyword(this.groupBoxStatus, resources.GetString("groupBoxStatus.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.groupBoxStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxStatus.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.groupBoxStatus, resources.GetString("groupBoxStatus.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.groupBoxStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxStatus.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.groupBoxStatus, ((int)(resources.GetObject("groupBoxStatus.IconPadding"))));
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.DECComponentHelpProvider.SetShowHelp(this.groupBoxStatus, ((bool)(resources.GetObject("groupBoxStatus.ShowHelp"))));
            this.groupBoxStatus.TabStop = false;
            this.DECComponentToolTip.SetToolTip(this.groupBoxStatus, resources.GetString("groupBoxStatus.ToolTip"));
            // 
            // labelOnlineStatus
            // 
            resources.ApplyResources(this.labelOnlineStatus, "labelOnlineStatus");
            this.DECComponentErrorProvider.SetError(this.labelOnlineStatus, resources.GetString("labelOnlineStatus.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.labelOnlineStatus, resources.GetString("labelOnlineStatus.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.labelOnlineStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelOnlineStatus.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.labelOnlineStatus, resources.GetString("labelOnlineStatus.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.labelOnlineStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOnlineStatus.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.labelOnlineStatus, ((int)(resources.GetObject("labelOnlineStatus.IconPadding"))));
            this.labelOnlineStatus.Name = "labelOnlineStatus";
            this.DECComponentHelpProvider.SetShowHelp(this.labelOnlineStatus, ((bool)(resources.GetObject("labelOnlineStatus.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.labelOnlineStatus, resources.GetString("labelOnlineStatus.ToolTip"));
            // 
            // textBoxOnlineStatus
            // 
            resources.ApplyResources(this.textBoxOnlineStatus, "textBoxOnlineStatus");
            this.textBoxOnlineStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DECComponentDataSource, "OnlineStatus", true));
            this.DECComponentErrorProvider.SetError(this.textBoxOnlineStatus, resources.GetString("textBoxOnlineStatus.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this.textBoxOnlineStatus, resources.GetString("textBoxOnlineStatus.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this.textBoxOnlineStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBoxOnlineStatus.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this.textBoxOnlineStatus, resources.GetString("textBoxOnlineStatus.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this.textBoxOnlineStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxOnlineStatus.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this.textBoxOnlineStatus, ((int)(resources.GetObject("textBoxOnlineStatus.IconPadding"))));
            this.textBoxOnlineStatus.Name = "textBoxOnlineStatus";
            this.textBoxOnlineStatus.ReadOnly = true;
            this.DECComponentHelpProvider.SetShowHelp(this.textBoxOnlineStatus, ((bool)(resources.GetObject("textBoxOnlineStatus.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this.textBoxOnlineStatus, resources.GetString("textBoxOnlineStatus.ToolTip"));
            // 
            // DECComponentErrorProvider
            // 
            this.DECComponentErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.DECComponentErrorProvider, "DECComponentErrorProvider");
            // 
            // DECComponentHelpProvider
            // 
            resources.ApplyResources(this.DECComponentHelpProvider, "DECComponentHelpProvider");
            // 
            // DECClientComponentEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.TabControl);
            this.DECComponentErrorProvider.SetError(this, resources.GetString("$this.Error"));
            this.DECComponentHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.DECComponentHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.DECComponentHelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.DECComponentErrorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.DECComponentErrorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "DECClientComponentEditControl";
            this.DECComponentHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.DECComponentToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.TabControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.groupBoxLocation.ResumeLayout(false);
            this.groupBoxLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DECComponentDataSource)).EndInit();
            this.groupBoxTCPIPOptions.ResumeLayout(false);
            this.groupBoxTCPIPOptions.PerformLayout();
            this.groupBoxOperationalModes.ResumeLayout(false);
            this.groupBoxOperationalModes.PerformLayout();
            this.AllowedFloorsTabPage.ResumeLayout(false);
            this.AllowedFloorsTabPage.PerformLayout();
            this.groupBoxAllowedRearFloors.ResumeLayout(false);
            this.groupBoxAllowedRearFloors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRearEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRearStart)).EndInit();
            this.toolStripAllowedRearFloors.ResumeLayout(false);
            this.toolStripAllowedRearFloors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAllowedRearFloors)).EndInit();
            this.groupBoxFrontFloors.ResumeLayout(false);
            this.groupBoxFrontFloors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrontEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrontStart)).EndInit();
            this.toolStripAllowedFrontFloors.ResumeLayout(false);
            this.toolStripAllowedFrontFloors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAllowedFrontFloors)).EndInit();
            this.TriggerTabPage.ResumeLayout(false);
            this.StatusTabPage.ResumeLayout(false);
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DECComponentErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider DECComponentErrorProvider;
        private System.Windows.Forms.HelpProvider DECComponentHelpProvider;
        private System.Windows.Forms.ToolTip DECComponentToolTip;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.BindingSource DECComponentDataSource;
        private System.Windows.Forms.TabPage GeneralPage;
        private System.Windows.Forms.Label labelIPAddress;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTCPIPOptions;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxOperationalModes;
        private System.Windows.Forms.TabPage AllowedFloorsTabPage;
        private System.Windows.Forms.TabPage TriggerTabPage;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTriggers;
        private System.Windows.Forms.TabPage StatusTabPage;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxStatus;
        private System.Windows.Forms.Label labelOnlineStatus;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxOnlineStatus;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxLocation;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlReader;
        private System.Windows.Forms.Label labelReader;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxFrontFloors;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewAllowedFrontFloors;
        private System.Windows.Forms.ToolStrip toolStripAllowedFrontFloors;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddAllowedFloor;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveAllowedFloor;
        private System.Windows.Forms.RadioButton radioButtonOperationMode1;
        private System.Windows.Forms.RadioButton radioButtonOperationMode2;
        private System.Windows.Forms.RadioButton radioButtonOperationMode4;
        private System.Windows.Forms.RadioButton radioButtonOperationMode3;
        private System.Windows.Forms.Label labelIPAddressHeader;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxDECIPEnd;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxAllowedRearFloors;
        private System.Windows.Forms.ToolStrip toolStripAllowedRearFloors;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddRearFloor;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveRearFloor;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewAllowedRearFloors;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllowedRearFloorColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn allowedFloorNumColumn;
        private System.Windows.Forms.Label labelElevator;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button buttonAddRearFloor;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button buttonAddFrontFloor;
        private System.Windows.Forms.Label label2;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownRearEnd;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownRearStart;
        private System.Windows.Forms.Label label1;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownFrontEnd;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownFrontStart;
        private System.Windows.Forms.Label lbl_UseButtonToConfigAllowedFloor;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}
