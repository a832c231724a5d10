namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    partial class DESClientComponentEditControl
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
            SoftwareHouse.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UnregisterClientCallback(typeof(SoftwareHouse.CrossFire.Common.Core.ObjectChangedEventArgs), new System.EventHandler(ShowSegment));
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DESClientComponentEditControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.groupBoxDeviceType = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelDeviceType = new System.Windows.Forms.Label();
            this.comboBoxDeviceType = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.groupBoxTCPIPOptions = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelSecondaryIPUsing = new System.Windows.Forms.Label();
            this.labelPrimaryIPUsing = new System.Windows.Forms.Label();
            this.comboBoxSecondaryIP = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.comboBoxPrimaryIP = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.labelSecondaryIPEnd = new System.Windows.Forms.Label();
            this.labelSecondaryIPHeader = new System.Windows.Forms.Label();
            this.labelPrimaryIPEnd = new System.Windows.Forms.Label();
            this.labelPrimaryIPHeader = new System.Windows.Forms.Label();
            this.labelSecondaryIPAddressName = new System.Windows.Forms.Label();
            this.labelPrimaryIPAddressName = new System.Windows.Forms.Label();
            this.SegmentTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxSegmentConfiguration = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.checkBoxActive = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxReadOnly = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.labelTotalSegmentCount = new System.Windows.Forms.Label();
            this.buttonUpdateSegment = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
            this.buttonDownloadSegment = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
            this.checkBoxSegmentEnabled = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.comboBoxSegmentCount = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.dataGridViewSegment = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.segmentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.telmerioFloorNumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TriggersTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.StatusTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxDECStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewDECStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelOnlineStatus = new System.Windows.Forms.Label();
            this.textBoxOnlineStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.DESComponentDataConnector = new System.Windows.Forms.BindingSource(this.components);
            this.DESComponentErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.DESComponentHelpProvider = new System.Windows.Forms.HelpProvider();
            this.DESComponentToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TabControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            this.groupBoxDeviceType.SuspendLayout();
            this.groupBoxTCPIPOptions.SuspendLayout();
            this.SegmentTabPage.SuspendLayout();
            this.groupBoxSegmentConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSegment)).BeginInit();
            this.TriggersTabPage.SuspendLayout();
            this.StatusTabPage.SuspendLayout();
            this.groupBoxDECStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDECStatus)).BeginInit();
            this.groupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DESComponentDataConnector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DESComponentErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Controls.Add(this.GeneralPage);
            this.TabControl.Controls.Add(this.SegmentTabPage);
            this.TabControl.Controls.Add(this.TriggersTabPage);
            this.TabControl.Controls.Add(this.StatusTabPage);
            this.DESComponentErrorProvider.SetError(this.TabControl, resources.GetString("TabControl.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.TabControl, resources.GetString("TabControl.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.TabControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("TabControl.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.TabControl, resources.GetString("TabControl.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.TabControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TabControl.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.TabControl, ((int)(resources.GetObject("TabControl.IconPadding"))));
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.DESComponentHelpProvider.SetShowHelp(this.TabControl, ((bool)(resources.GetObject("TabControl.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.TabControl, resources.GetString("TabControl.ToolTip"));
            // 
            // GeneralPage
            // 
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Controls.Add(this.groupBoxDeviceType);
            this.GeneralPage.Controls.Add(this.groupBoxTCPIPOptions);
            this.DESComponentHelpProvider.SetHelpKeyword(this.GeneralPage, resources.GetString("GeneralPage.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.GeneralPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("GeneralPage.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.GeneralPage, resources.GetString("GeneralPage.HelpString"));
            this.GeneralPage.Name = "GeneralPage";
            this.DESComponentHelpProvider.SetShowHelp(this.GeneralPage, ((bool)(resources.GetObject("GeneralPage.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.GeneralPage, resources.GetString("GeneralPage.ToolTip"));
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxDeviceType
            // 
            resources.ApplyResources(this.groupBoxDeviceType, "groupBoxDeviceType");
            this.groupBoxDeviceType.Controls.Add(this.labelDeviceType);
            this.groupBoxDeviceType.Controls.Add(this.comboBoxDeviceType);
            this.DESComponentErrorProvider.SetError(this.groupBoxDeviceType, resources.GetString("groupBoxDeviceType.Error"));
            this.groupBoxDeviceType.ExtValue = ((long)(0));
            this.DESComponentHelpProvider.SetHelpKeyword(this.groupBoxDeviceType, resources.GetString("groupBoxDeviceType.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.groupBoxDeviceType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxDeviceType.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.groupBoxDeviceType, resources.GetString("groupBoxDeviceType.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.groupBoxDeviceType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxDeviceType.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.groupBoxDeviceType, ((int)(resources.GetObject("groupBoxDeviceType.IconPadding"))));
            this.groupBoxDeviceType.Name = "groupBoxDeviceType";
            this.DESComponentHelpProvider.SetShowHelp(this.groupBoxDeviceType, ((bool)(resources.GetObject("groupBoxDeviceType.ShowHelp"))));
            this.groupBoxDeviceType.TabStop = false;
            this.DESComponentToolTip.SetToolTip(this.groupBoxDeviceType, resources.GetString("groupBoxDeviceType.ToolTip"));
            // 
            // labelDeviceType
            // 
            resources.ApplyResources(this.labelDeviceType, "labelDeviceType");
            this.DESComponentErrorProvider.SetError(this.labelDeviceType, resources.GetString("labelDeviceType.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.labelDeviceType, resources.GetString("labelDeviceType.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.labelDeviceType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelDeviceType.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.labelDeviceType, resources.GetString("labelDeviceType.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.labelDeviceType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDeviceType.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.labelDeviceType, ((int)(resources.GetObject("labelDeviceType.IconPadding"))));
            this.labelDeviceType.Name = "labelDeviceType";
            this.DESComponentHelpProvider.SetShowHelp(this.labelDeviceType, ((bool)(resources.GetObject("labelDeviceType.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.labelDeviceType, resources.GetString("labelDeviceType.ToolTip"));
            // 
            // comboBoxDeviceType
            // 
            resources.ApplyResources(this.comboBoxDeviceType, "comboBoxDeviceType");
            this.comboBoxDeviceType.AutoSetDropDownWidth = true;
            this.comboBoxDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DESComponentErrorProvider.SetError(this.comboBoxDeviceType, resources.GetString("comboBoxDeviceType.Error"));
            this.comboBoxDeviceType.FormattingEnabled = true;
            this.DESComponentHelpProvider.SetHelpKeyword(this.comboBoxDeviceType, resources.GetString("comboBoxDeviceType.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.comboBoxDeviceType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("comboBoxDeviceType.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.comboBoxDeviceType, resources.GetString("comboBoxDeviceType.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.comboBoxDeviceType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxDeviceType.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.comboBoxDeviceType, ((int)(resources.GetObject("comboBoxDeviceType.IconPadding"))));
            this.comboBoxDeviceType.Name = "comboBoxDeviceType";
            this.DESComponentHelpProvider.SetShowHelp(this.comboBoxDeviceType, ((bool)(resources.GetObject("comboBoxDeviceType.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.comboBoxDeviceType, resources.GetString("comboBoxDeviceType.ToolTip"));
            this.comboBoxDeviceType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceType_SelectedIndexChanged);
            // 
            // groupBoxTCPIPOptions
            // 
            resources.ApplyResources(this.groupBoxTCPIPOptions, "groupBoxTCPIPOptions");
            this.groupBoxTCPIPOptions.Controls.Add(this.labelSecondaryIPUsing);
            this.groupBoxTCPIPOptions.Controls.Add(this.labelPrimaryIPUsing);
            this.groupBoxTCPIPOptions.Controls.Add(this.comboBoxSecondaryIP);
            this.groupBoxTCPIPOptions.Controls.Add(this.comboBoxPrimaryIP);
            this.groupBoxTCPIPOptions.Controls.Add(this.labelSecondaryIPEnd);
            this.groupBoxTCPIPOptions.Controls.Add(this.labelSecondaryIPHeader);
            this.groupBoxTCPIPOptions.Controls.Add(this.labelPrimaryIPEnd);
            this.groupBoxTCPIPOptions.Controls.Add(this.labelPrimaryIPHeader);
            this.groupBoxTCPIPOptions.Controls.Add(this.labelSecondaryIPAddressName);
            this.groupBoxTCPIPOptions.Controls.Add(this.labelPrimaryIPAddressName);
            this.DESComponentErrorProvider.SetError(this.groupBoxTCPIPOptions, resources.GetString("groupBoxTCPIPOptions.Error"));
            this.groupBoxTCPIPOptions.ExtValue = ((long)(0));
            this.DESComponentHelpProvider.SetHelpKeyword(this.groupBoxTCPIPOptions, resources.GetString("groupBoxTCPIPOptions.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.groupBoxTCPIPOptions, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxTCPIPOptions.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.groupBoxTCPIPOptions, resources.GetString("groupBoxTCPIPOptions.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.groupBoxTCPIPOptions, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxTCPIPOptions.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.groupBoxTCPIPOptions, ((int)(resources.GetObject("groupBoxTCPIPOptions.IconPadding"))));
            this.groupBoxTCPIPOptions.Name = "groupBoxTCPIPOptions";
            this.DESComponentHelpProvider.SetShowHelp(this.groupBoxTCPIPOptions, ((bool)(resources.GetObject("groupBoxTCPIPOptions.ShowHelp"))));
            this.groupBoxTCPIPOptions.TabStop = false;
            this.DESComponentToolTip.SetToolTip(this.groupBoxTCPIPOptions, resources.GetString("groupBoxTCPIPOptions.ToolTip"));
            // 
            // labelSecondaryIPUsing
            // 
            resources.ApplyResources(this.labelSecondaryIPUsing, "labelSecondaryIPUsing");
            this.DESComponentErrorProvider.SetError(this.labelSecondaryIPUsing, resources.GetString("labelSecondaryIPUsing.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.labelSecondaryIPUsing, resources.GetString("labelSecondaryIPUsing.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.labelSecondaryIPUsing, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelSecondaryIPUsing.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.labelSecondaryIPUsing, resources.GetString("labelSecondaryIPUsing.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.labelSecondaryIPUsing, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelSecondaryIPUsing.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.labelSecondaryIPUsing, ((int)(resources.GetObject("labelSecondaryIPUsing.IconPadding"))));
            this.labelSecondaryIPUsing.Name = "labelSecondaryIPUsing";
            this.DESComponentHelpProvider.SetShowHelp(this.labelSecondaryIPUsing, ((bool)(resources.GetObject("labelSecondaryIPUsing.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.labelSecondaryIPUsing, resources.GetString("labelSecondaryIPUsing.ToolTip"));
            // 
            // labelPrimaryIPUsing
            // 
            resources.ApplyResources(this.labelPrimaryIPUsing, "labelPrimaryIPUsing");
            this.DESComponentErrorProvider.SetError(this.labelPrimaryIPUsing, resources.GetString("labelPrimaryIPUsing.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.labelPrimaryIPUsing, resources.GetString("labelPrimaryIPUsing.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.labelPrimaryIPUsing, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelPrimaryIPUsing.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.labelPrimaryIPUsing, resources.GetString("labelPrimaryIPUsing.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.labelPrimaryIPUsing, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPrimaryIPUsing.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.labelPrimaryIPUsing, ((int)(resources.GetObject("labelPrimaryIPUsing.IconPadding"))));
            this.labelPrimaryIPUsing.Name = "labelPrimaryIPUsing";
            this.DESComponentHelpProvider.SetShowHelp(this.labelPrimaryIPUsing, ((bool)(resources.GetObject("labelPrimaryIPUsing.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.labelPrimaryIPUsing, resources.GetString("labelPrimaryIPUsing.ToolTip"));
            // 
            // comboBoxSecondaryIP
            // 
            resources.ApplyResources(this.comboBoxSecondaryIP, "comboBoxSecondaryIP");
            this.comboBoxSecondaryIP.AutoSetDropDownWidth = true;
            this.comboBoxSecondaryIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DESComponentErrorProvider.SetError(this.comboBoxSecondaryIP, resources.GetString("comboBoxSecondaryIP.Error"));
            this.comboBoxSecondaryIP.FormattingEnabled = true;
            this.DESComponentHelpProvider.SetHelpKeyword(this.comboBoxSecondaryIP, resources.GetString("comboBoxSecondaryIP.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.comboBoxSecondaryIP, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("comboBoxSecondaryIP.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.comboBoxSecondaryIP, resources.GetString("comboBoxSecondaryIP.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.comboBoxSecondaryIP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxSecondaryIP.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.comboBoxSecondaryIP, ((int)(resources.GetObject("comboBoxSecondaryIP.IconPadding"))));
            this.comboBoxSecondaryIP.Name = "comboBoxSecondaryIP";
            this.DESComponentHelpProvider.SetShowHelp(this.comboBoxSecondaryIP, ((bool)(resources.GetObject("comboBoxSecondaryIP.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.comboBoxSecondaryIP, resources.GetString("comboBoxSecondaryIP.ToolTip"));
            // 
            // comboBoxPrimaryIP
            // 
            resources.ApplyResources(this.comboBoxPrimaryIP, "comboBoxPrimaryIP");
            this.comboBoxPrimaryIP.AutoSetDropDownWidth = true;
            this.comboBoxPrimaryIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DESComponentErrorProvider.SetError(this.comboBoxPrimaryIP, resources.GetString("comboBoxPrimaryIP.Error"));
            this.comboBoxPrimaryIP.FormattingEnabled = true;
            this.DESComponentHelpProvider.SetHelpKeyword(this.comboBoxPrimaryIP, resources.GetString("comboBoxPrimaryIP.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.comboBoxPrimaryIP, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("comboBoxPrimaryIP.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.comboBoxPrimaryIP, resources.GetString("comboBoxPrimaryIP.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.comboBoxPrimaryIP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxPrimaryIP.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.comboBoxPrimaryIP, ((int)(resources.GetObject("comboBoxPrimaryIP.IconPadding"))));
            this.comboBoxPrimaryIP.Name = "comboBoxPrimaryIP";
            this.DESComponentHelpProvider.SetShowHelp(this.comboBoxPrimaryIP, ((bool)(resources.GetObject("comboBoxPrimaryIP.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.comboBoxPrimaryIP, resources.GetString("comboBoxPrimaryIP.ToolTip"));
            this.comboBoxPrimaryIP.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrimaryIP_SelectedIndexChanged);
            // 
            // labelSecondaryIPEnd
            // 
            resources.ApplyResources(this.labelSecondaryIPEnd, "labelSecondaryIPEnd");
            this.DESComponentErrorProvider.SetError(this.labelSecondaryIPEnd, resources.GetString("labelSecondaryIPEnd.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.labelSecondaryIPEnd, resources.GetString("labelSecondaryIPEnd.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.labelSecondaryIPEnd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelSecondaryIPEnd.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.labelSecondaryIPEnd, resources.GetString("labelSecondaryIPEnd.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.labelSecondaryIPEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelSecondaryIPEnd.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.labelSecondaryIPEnd, ((int)(resources.GetObject("labelSecondaryIPEnd.IconPadding"))));
            this.labelSecondaryIPEnd.Name = "labelSecondaryIPEnd";
            this.DESComponentHelpProvider.SetShowHelp(this.labelSecondaryIPEnd, ((bool)(resources.GetObject("labelSecondaryIPEnd.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.labelSecondaryIPEnd, resources.GetString("labelSecondaryIPEnd.ToolTip"));
            // 
            // labelSecondaryIPHeader
            // 
            resources.ApplyResources(this.labelSecondaryIPHeader, "labelSecondaryIPHeader");
            this.DESComponentErrorProvider.SetError(this.labelSecondaryIPHeader, resources.GetString("labelSecondaryIPHeader.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.labelSecondaryIPHeader, resources.GetString("labelSecondaryIPHeader.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.labelSecondaryIPHeader, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelSecondaryIPHeader.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.labelSecondaryIPHeader, resources.GetString("labelSecondaryIPHeader.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.labelSecondaryIPHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelSecondaryIPHeader.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.labelSecondaryIPHeader, ((int)(resources.GetObject("labelSecondaryIPHeader.IconPadding"))));
            this.labelSecondaryIPHeader.Name = "labelSecondaryIPHeader";
            this.DESComponentHelpProvider.SetShowHelp(this.labelSecondaryIPHeader, ((bool)(resources.GetObject("labelSecondaryIPHeader.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.labelSecondaryIPHeader, resources.GetString("labelSecondaryIPHeader.ToolTip"));
            // 
            // labelPrimaryIPEnd
            // 
            resources.ApplyResources(this.labelPrimaryIPEnd, "labelPrimaryIPEnd");
            this.DESComponentErrorProvider.SetError(this.labelPrimaryIPEnd, resources.GetString("labelPrimaryIPEnd.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.labelPrimaryIPEnd, resources.GetString("labelPrimaryIPEnd.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.labelPrimaryIPEnd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelPrimaryIPEnd.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.labelPrimaryIPEnd, resources.GetString("labelPrimaryIPEnd.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.labelPrimaryIPEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPrimaryIPEnd.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.labelPrimaryIPEnd, ((int)(resources.GetObject("labelPrimaryIPEnd.IconPadding"))));
            this.labelPrimaryIPEnd.Name = "labelPrimaryIPEnd";
            this.DESComponentHelpProvider.SetShowHelp(this.labelPrimaryIPEnd, ((bool)(resources.GetObject("labelPrimaryIPEnd.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.labelPrimaryIPEnd, resources.GetString("labelPrimaryIPEnd.ToolTip"));
            // 
            // labelPrimaryIPHeader
            // 
            resources.ApplyResources(this.labelPrimaryIPHeader, "labelPrimaryIPHeader");
            this.DESComponentErrorProvider.SetError(this.labelPrimaryIPHeader, resources.GetString("labelPrimaryIPHeader.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.labelPrimaryIPHeader, resources.GetString("labelPrimaryIPHeader.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.labelPrimaryIPHeader, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelPrimaryIPHeader.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.labelPrimaryIPHeader, resources.GetString("labelPrimaryIPHeader.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.labelPrimaryIPHeader, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPrimaryIPHeader.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.labelPrimaryIPHeader, ((int)(resources.GetObject("labelPrimaryIPHeader.IconPadding"))));
            this.labelPrimaryIPHeader.Name = "labelPrimaryIPHeader";
            this.DESComponentHelpProvider.SetShowHelp(this.labelPrimaryIPHeader, ((bool)(resources.GetObject("labelPrimaryIPHeader.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.labelPrimaryIPHeader, resources.GetString("labelPrimaryIPHeader.ToolTip"));
            // 
            // labelSecondaryIPAddressName
            // 
            resources.ApplyResources(this.labelSecondaryIPAddressName, "labelSecondaryIPAddressName");
            this.DESComponentErrorProvider.SetError(this.labelSecondaryIPAddressName, resources.GetString("labelSecondaryIPAddressName.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.labelSecondaryIPAddressName, resources.GetString("labelSecondaryIPAddressName.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.labelSecondaryIPAddressName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelSecondaryIPAddressName.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.labelSecondaryIPAddressName, resources.GetString("labelSecondaryIPAddressName.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.labelSecondaryIPAddressName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelSecondaryIPAddressName.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.labelSecondaryIPAddressName, ((int)(resources.GetObject("labelSecondaryIPAddressName.IconPadding"))));
            this.labelSecondaryIPAddressName.Name = "labelSecondaryIPAddressName";
            this.DESComponentHelpProvider.SetShowHelp(this.labelSecondaryIPAddressName, ((bool)(resources.GetObject("labelSecondaryIPAddressName.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.labelSecondaryIPAddressName, resources.GetString("labelSecondaryIPAddressName.ToolTip"));
            // 
            // labelPrimaryIPAddressName
            // 
            resources.ApplyResources(this.labelPrimaryIPAddressName, "labelPrimaryIPAddressName");
            this.DESComponentErrorProvider.SetError(this.labelPrimaryIPAddressName, resources.GetString("labelPrimaryIPAddressName.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.labelPrimaryIPAddressName, resources.GetString("labelPrimaryIPAddressName.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.labelPrimaryIPAddressName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelPrimaryIPAddressName.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.labelPrimaryIPAddressName, resources.GetString("labelPrimaryIPAddressName.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.labelPrimaryIPAddressName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPrimaryIPAddressName.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.labelPrimaryIPAddressName, ((int)(resources.GetObject("labelPrimaryIPAddressName.IconPadding"))));
            this.labelPrimaryIPAddressName.Name = "labelPrimaryIPAddressName";
            this.DESComponentHelpProvider.SetShowHelp(this.labelPrimaryIPAddressName, ((bool)(resources.GetObject("labelPrimaryIPAddressName.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.labelPrimaryIPAddressName, resources.GetString("labelPrimaryIPAddressName.ToolTip"));
            // 
            // SegmentTabPage
            // 
            resources.ApplyResources(this.SegmentTabPage, "SegmentTabPage");
            this.SegmentTabPage.Controls.Add(this.groupBoxSegmentConfiguration);
            this.DESComponentHelpProvider.SetHelpKeyword(this.SegmentTabPage, resources.GetString("SegmentTabPage.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.SegmentTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SegmentTabPage.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.SegmentTabPage, resources.GetString("SegmentTabPage.HelpString"));
            this.SegmentTabPage.Name = "SegmentTabPage";
            this.DESComponentHelpProvider.SetShowHelp(this.SegmentTabPage, ((bool)(resources.GetObject("SegmentTabPage.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.SegmentTabPage, resources.GetString("SegmentTabPage.ToolTip"));
            this.SegmentTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxSegmentConfiguration
            // 
            resources.ApplyResources(this.groupBoxSegmentConfiguration, "groupBoxSegmentConfiguration");
            this.groupBoxSegmentConfiguration.Controls.Add(this.checkBoxActive);
            this.groupBoxSegmentConfiguration.Controls.Add(this.checkBoxReadOnly);
            this.groupBoxSegmentConfiguration.Controls.Add(this.labelTotalSegmentCount);
            this.groupBoxSegmentConfiguration.Controls.Add(this.buttonUpdateSegment);
            this.groupBoxSegmentConfiguration.Controls.Add(this.buttonDownloadSegment);
            this.groupBoxSegmentConfiguration.Controls.Add(this.checkBoxSegmentEnabled);
            this.groupBoxSegmentConfiguration.Controls.Add(this.comboBoxSegmentCount);
            this.groupBoxSegmentConfiguration.Controls.Add(this.dataGridViewSegment);
            this.DESComponentErrorProvider.SetError(this.groupBoxSegmentConfiguration, resources.GetString("groupBoxSegmentConfiguration.Error"));
            this.groupBoxSegmentConfiguration.ExtValue = ((long)(0));
            this.DESComponentHelpProvider.SetHelpKeyword(this.groupBoxSegmentConfiguration, resources.GetString("groupBoxSegmentConfiguration.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.groupBoxSegmentConfiguration, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxSegmentConfiguration.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.groupBoxSegmentConfiguration, resources.GetString("groupBoxSegmentConfiguration.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.groupBoxSegmentConfiguration, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxSegmentConfiguration.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.groupBoxSegmentConfiguration, ((int)(resources.GetObject("groupBoxSegmentConfiguration.IconPadding"))));
            this.groupBoxSegmentConfiguration.Name = "groupBoxSegmentConfiguration";
            this.DESComponentHelpProvider.SetShowHelp(this.groupBoxSegmentConfiguration, ((bool)(resources.GetObject("groupBoxSegmentConfiguration.ShowHelp"))));
            this.groupBoxSegmentConfiguration.TabStop = false;
            this.DESComponentToolTip.SetToolTip(this.groupBoxSegmentConfiguration, resources.GetString("groupBoxSegmentConfiguration.ToolTip"));
            // 
            // checkBoxActive
            // 
            resources.ApplyResources(this.checkBoxActive, "checkBoxActive");
            this.DESComponentErrorProvider.SetError(this.checkBoxActive, resources.GetString("checkBoxActive.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.checkBoxActive, resources.GetString("checkBoxActive.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.checkBoxActive, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkBoxActive.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.checkBoxActive, resources.GetString("checkBoxActive.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.checkBoxActive, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxActive.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.checkBoxActive, ((int)(resources.GetObject("checkBoxActive.IconPadding"))));
            this.checkBoxActive.Name = "checkBoxActive";
            this.DESComponentHelpProvider.SetShowHelp(this.checkBoxActive, ((bool)(resources.GetObject("checkBoxActive.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.checkBoxActive, resources.GetString("checkBoxActive.ToolTip"));
            this.checkBoxActive.UseVisualStyleBackColor = true;
            // 
            // checkBoxReadOnly
            // 
            resources.ApplyResources(this.checkBoxReadOnly, "checkBoxReadOnly");
            this.DESComponentErrorProvider.SetError(this.checkBoxReadOnly, resources.GetString("checkBoxReadOnly.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.checkBoxReadOnly, resources.GetString("checkBoxReadOnly.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.checkBoxReadOnly, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkBoxReadOnly.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.checkBoxReadOnly, resources.GetString("checkBoxReadOnly.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.checkBoxReadOnly, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxReadOnly.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.checkBoxReadOnly, ((int)(resources.GetObject("checkBoxReadOnly.IconPadding"))));
            this.checkBoxReadOnly.Name = "checkBoxReadOnly";
            this.DESComponentHelpProvider.SetShowHelp(this.checkBoxReadOnly, ((bool)(resources.GetObject("checkBoxReadOnly.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.checkBoxReadOnly, resources.GetString("checkBoxReadOnly.ToolTip"));
            this.checkBoxReadOnly.UseVisualStyleBackColor = true;
            // 
            // labelTotalSegmentCount
            // 
            resources.ApplyResources(this.labelTotalSegmentCount, "labelTotalSegmentCount");
            this.DESComponentErrorProvider.SetError(this.labelTotalSegmentCount, resources.GetString("labelTotalSegmentCount.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.labelTotalSegmentCount, resources.GetString("labelTotalSegmentCount.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.labelTotalSegmentCount, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelTotalSegmentCount.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.labelTotalSegmentCount, resources.GetString("labelTotalSegmentCount.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.labelTotalSegmentCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelTotalSegmentCount.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.labelTotalSegmentCount, ((int)(resources.GetObject("labelTotalSegmentCount.IconPadding"))));
            this.labelTotalSegmentCount.Name = "labelTotalSegmentCount";
            this.DESComponentHelpProvider.SetShowHelp(this.labelTotalSegmentCount, ((bool)(resources.GetObject("labelTotalSegmentCount.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.labelTotalSegmentCount, resources.GetString("labelTotalSegmentCount.ToolTip"));
            // 
            // buttonUpdateSegment
            // 
            resources.ApplyResources(this.buttonUpdateSegment, "buttonUpdateSegment");
            this.DESComponentErrorProvider.SetError(this.buttonUpdateSegment, resources.GetString("buttonUpdateSegment.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.buttonUpdateSegment, resources.GetString("buttonUpdateSegment.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.buttonUpdateSegment, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonUpdateSegment.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.buttonUpdateSegment, resources.GetString("buttonUpdateSegment.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.buttonUpdateSegment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonUpdateSegment.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.buttonUpdateSegment, ((int)(resources.GetObject("buttonUpdateSegment.IconPadding"))));
            this.buttonUpdateSegment.Name = "buttonUpdateSegment";
            this.DESComponentHelpProvider.SetShowHelp(this.buttonUpdateSegment, ((bool)(resources.GetObject("buttonUpdateSegment.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.buttonUpdateSegment, resources.GetString("buttonUpdateSegment.ToolTip"));
            this.buttonUpdateSegment.UseVisualStyleBackColor = true;
            this.buttonUpdateSegment.Click += new System.EventHandler(this.buttonUpdateSegment_Click);
            // 
            // buttonDownloadSegment
            // 
            resources.ApplyResources(this.buttonDownloadSegment, "buttonDownloadSegment");
            this.DESComponentErrorProvider.SetError(this.buttonDownloadSegment, resources.GetString("buttonDownloadSegment.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.buttonDownloadSegment, resources.GetString("buttonDownloadSegment.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.buttonDownloadSegment, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonDownloadSegment.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.buttonDownloadSegment, resources.GetString("buttonDownloadSegment.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.buttonDownloadSegment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonDownloadSegment.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.buttonDownloadSegment, ((int)(resources.GetObject("buttonDownloadSegment.IconPadding"))));
            this.buttonDownloadSegment.Name = "buttonDownloadSegment";
            this.DESComponentHelpProvider.SetShowHelp(this.buttonDownloadSegment, ((bool)(resources.GetObject("buttonDownloadSegment.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.buttonDownloadSegment, resources.GetString("buttonDownloadSegment.ToolTip"));
            this.buttonDownloadSegment.UseVisualStyleBackColor = true;
            this.buttonDownloadSegment.Click += new System.EventHandler(this.buttonDownloadSegment_Click);
            // 
            // checkBoxSegmentEnabled
            // 
            resources.ApplyResources(this.checkBoxSegmentEnabled, "checkBoxSegmentEnabled");
            this.DESComponentErrorProvider.SetError(this.checkBoxSegmentEnabled, resources.GetString("checkBoxSegmentEnabled.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.checkBoxSegmentEnabled, resources.GetString("checkBoxSegmentEnabled.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.checkBoxSegmentEnabled, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkBoxSegmentEnabled.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.checkBoxSegmentEnabled, resources.GetString("checkBoxSegmentEnabled.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.checkBoxSegmentEnabled, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxSegmentEnabled.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.checkBoxSegmentEnabled, ((int)(resources.GetObject("checkBoxSegmentEnabled.IconPadding"))));
            this.checkBoxSegmentEnabled.Name = "checkBoxSegmentEnabled";
            this.DESComponentHelpProvider.SetShowHelp(this.checkBoxSegmentEnabled, ((bool)(resources.GetObject("checkBoxSegmentEnabled.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.checkBoxSegmentEnabled, resources.GetString("checkBoxSegmentEnabled.ToolTip"));
            this.checkBoxSegmentEnabled.UseVisualStyleBackColor = true;
            this.checkBoxSegmentEnabled.CheckedChanged += new System.EventHandler(this.checkBoxSegmentEnabled_CheckedChanged);
            // 
            // comboBoxSegmentCount
            // 
            resources.ApplyResources(this.comboBoxSegmentCount, "comboBoxSegmentCount");
            this.comboBoxSegmentCount.AutoSetDropDownWidth = true;
            this.comboBoxSegmentCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DESComponentErrorProvider.SetError(this.comboBoxSegmentCount, resources.GetString("comboBoxSegmentCount.Error"));
            this.comboBoxSegmentCount.FormattingEnabled = true;
            this.DESComponentHelpProvider.SetHelpKeyword(this.comboBoxSegmentCount, resources.GetString("comboBoxSegmentCount.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.comboBoxSegmentCount, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("comboBoxSegmentCount.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.comboBoxSegmentCount, resources.GetString("comboBoxSegmentCount.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.comboBoxSegmentCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxSegmentCount.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.comboBoxSegmentCount, ((int)(resources.GetObject("comboBoxSegmentCount.IconPadding"))));
            this.comboBoxSegmentCount.Name = "comboBoxSegmentCount";
            this.DESComponentHelpProvider.SetShowHelp(this.comboBoxSegmentCount, ((bool)(resources.GetObject("comboBoxSegmentCount.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.comboBoxSegmentCount, resources.GetString("comboBoxSegmentCount.ToolTip"));
            this.comboBoxSegmentCount.SelectedIndexChanged += new System.EventHandler(this.comboBoxSegmentCount_SelectedIndexChanged);
            // 
            // dataGridViewSegment
            // 
            resources.ApplyResources(this.dataGridViewSegment, "dataGridViewSegment");
            this.dataGridViewSegment.AllowUserToAddRows = false;
            this.dataGridViewSegment.AllowUserToDeleteRows = false;
            this.dataGridViewSegment.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSegment.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSegment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSegment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.segmentColumn,
            this.telmerioFloorNumColumn});
            this.dataGridViewSegment.ControlChanged = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSegment.DefaultCellStyle = dataGridViewCellStyle2;
            this.DESComponentErrorProvider.SetError(this.dataGridViewSegment, resources.GetString("dataGridViewSegment.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.dataGridViewSegment, resources.GetString("dataGridViewSegment.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.dataGridViewSegment, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dataGridViewSegment.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.dataGridViewSegment, resources.GetString("dataGridViewSegment.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.dataGridViewSegment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dataGridViewSegment.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.dataGridViewSegment, ((int)(resources.GetObject("dataGridViewSegment.IconPadding"))));
            this.dataGridViewSegment.Name = "dataGridViewSegment";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSegment.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DESComponentHelpProvider.SetShowHelp(this.dataGridViewSegment, ((bool)(resources.GetObject("dataGridViewSegment.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.dataGridViewSegment, resources.GetString("dataGridViewSegment.ToolTip"));
            // 
            // segmentColumn
            // 
            resources.ApplyResources(this.segmentColumn, "segmentColumn");
            this.segmentColumn.Name = "segmentColumn";
            // 
            // telmerioFloorNumColumn
            // 
            this.telmerioFloorNumColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.telmerioFloorNumColumn, "telmerioFloorNumColumn");
            this.telmerioFloorNumColumn.Name = "telmerioFloorNumColumn";
            // 
            // TriggersTabPage
            // 
            resources.ApplyResources(this.TriggersTabPage, "TriggersTabPage");
            this.TriggersTabPage.Controls.Add(this.groupBoxTriggers);
            this.DESComponentHelpProvider.SetHelpKeyword(this.TriggersTabPage, resources.GetString("TriggersTabPage.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.TriggersTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("TriggersTabPage.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.TriggersTabPage, resources.GetString("TriggersTabPage.HelpString"));
            this.TriggersTabPage.Name = "TriggersTabPage";
            this.DESComponentHelpProvider.SetShowHelp(this.TriggersTabPage, ((bool)(resources.GetObject("TriggersTabPage.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.TriggersTabPage, resources.GetString("TriggersTabPage.ToolTip"));
            this.TriggersTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.DESComponentErrorProvider.SetError(this.groupBoxTriggers, resources.GetString("groupBoxTriggers.Error"));
            this.groupBoxTriggers.ExtValue = ((long)(0));
            this.DESComponentHelpProvider.SetHelpKeyword(this.groupBoxTriggers, resources.GetString("groupBoxTriggers.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.groupBoxTriggers, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxTriggers.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.groupBoxTriggers, resources.GetString("groupBoxTriggers.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.groupBoxTriggers, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxTriggers.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.groupBoxTriggers, ((int)(resources.GetObject("groupBoxTriggers.IconPadding"))));
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.DESComponentHelpProvider.SetShowHelp(this.groupBoxTriggers, ((bool)(resources.GetObject("groupBoxTriggers.ShowHelp"))));
            this.groupBoxTriggers.TabStop = false;
            this.DESComponentToolTip.SetToolTip(this.groupBoxTriggers, resources.GetString("groupBoxTriggers.ToolTip"));
            // 
            // StatusTabPage
            // 
            resources.ApplyResources(this.StatusTabPage, "StatusTabPage");
            this.StatusTabPage.Controls.Add(this.groupBoxDECStatus);
            this.StatusTabPage.Controls.Add(this.groupBoxStatus);
            this.DESComponentHelpProvider.SetHelpKeyword(this.StatusTabPage, resources.GetString("StatusTabPage.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.StatusTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("StatusTabPage.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.StatusTabPage, resources.GetString("StatusTabPage.HelpString"));
            this.StatusTabPage.Name = "StatusTabPage";
            this.DESComponentHelpProvider.SetShowHelp(this.StatusTabPage, ((bool)(resources.GetObject("StatusTabPage.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.StatusTabPage, resources.GetString("StatusTabPage.ToolTip"));
            this.StatusTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxDECStatus
            // 
            resources.ApplyResources(this.groupBoxDECStatus, "groupBoxDECStatus");
            this.groupBoxDECStatus.Controls.Add(this.dataGridViewDECStatus);
            this.DESComponentErrorProvider.SetError(this.groupBoxDECStatus, resources.GetString("groupBoxDECStatus.Error"));
            this.groupBoxDECStatus.ExtValue = ((long)(0));
            this.DESComponentHelpProvider.SetHelpKeyword(this.groupBoxDECStatus, resources.GetString("groupBoxDECStatus.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.groupBoxDECStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxDECStatus.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.groupBoxDECStatus, resources.GetString("groupBoxDECStatus.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.groupBoxDECStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxDECStatus.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.groupBoxDECStatus, ((int)(resources.GetObject("groupBoxDECStatus.IconPadding"))));
            this.groupBoxDECStatus.Name = "groupBoxDECStatus";
            this.DESComponentHelpProvider.SetShowHelp(this.groupBoxDECStatus, ((bool)(resources.GetObject("groupBoxDECStatus.ShowHelp"))));
            this.groupBoxDECStatus.TabStop = false;
            this.DESComponentToolTip.SetToolTip(this.groupBoxDECStatus, resources.GetString("groupBoxDECStatus.ToolTip"));
            // 
            // dataGridViewDECStatus
            // 
            resources.ApplyResources(this.dataGridViewDECStatus, "dataGridViewDECStatus");
            this.dataGridViewDECStatus.AllowUserToAddRows = false;
            this.dataGridViewDECStatus.AllowUserToDeleteRows = false;
            this.dataGridViewDECStatus.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDECStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewDECStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDECStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.ipAddressColumn,
            this.statusColumn});
            this.dataGridViewDECStatus.ControlChanged = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDECStatus.DefaultCellStyle = dataGridViewCellStyle5;
            this.DESComponentErrorProvider.SetError(this.dataGridViewDECStatus, resources.GetString("dataGridViewDECStatus.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.dataGridViewDECStatus, resources.GetString("dataGridViewDECStatus.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.dataGridViewDECStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dataGridViewDECStatus.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.dataGridViewDECStatus, resources.GetString("dataGridViewDECStatus.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.dataGridViewDECStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dataGridViewDECStatus.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.dataGridViewDECStatus, ((int)(resources.GetObject("dataGridViewDECStatus.IconPadding"))));
            this.dataGridViewDECStatus.Name = "dataGridViewDECStatus";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDECStatus.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.DESComponentHelpProvider.SetShowHelp(this.dataGridViewDECStatus, ((bool)(resources.GetObject("dataGridViewDECStatus.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.dataGridViewDECStatus, resources.GetString("dataGridViewDECStatus.ToolTip"));
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.Name = "nameColumn";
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
            // groupBoxStatus
            // 
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.groupBoxStatus.Controls.Add(this.labelOnlineStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxOnlineStatus);
            this.DESComponentErrorProvider.SetError(this.groupBoxStatus, resources.GetString("groupBoxStatus.Error"));
            this.groupBoxStatus.ExtValue = ((long)(0));
            this.DESComponentHelpProvider.SetHelpKeyword(this.groupBoxStatus, resources.GetString("groupBoxStatus.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.groupBoxStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxStatus.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.groupBoxStatus, resources.GetString("groupBoxStatus.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.groupBoxStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxStatus.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.groupBoxStatus, ((int)(resources.GetObject("groupBoxStatus.IconPadding"))));
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.DESComponentHelpProvider.SetShowHelp(this.groupBoxStatus, ((bool)(resources.GetObject("groupBoxStatus.ShowHelp"))));
            this.groupBoxStatus.TabStop = false;
            this.DESComponentToolTip.SetToolTip(this.groupBoxStatus, resources.GetString("groupBoxStatus.ToolTip"));
            // 
            // labelOnlineStatus
            // 
            resources.ApplyResources(this.labelOnlineStatus, "labelOnlineStatus");
            this.DESComponentErrorProvider.SetError(this.labelOnlineStatus, resources.GetString("labelOnlineStatus.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.labelOnlineStatus, resources.GetString("labelOnlineStatus.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.labelOnlineStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelOnlineStatus.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.labelOnlineStatus, resources.GetString("labelOnlineStatus.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.labelOnlineStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOnlineStatus.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.labelOnlineStatus, ((int)(resources.GetObject("labelOnlineStatus.IconPadding"))));
            this.labelOnlineStatus.Name = "labelOnlineStatus";
            this.DESComponentHelpProvider.SetShowHelp(this.labelOnlineStatus, ((bool)(resources.GetObject("labelOnlineStatus.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.labelOnlineStatus, resources.GetString("labelOnlineStatus.ToolTip"));
            // 
            // textBoxOnlineStatus
            // 
            resources.ApplyResources(this.textBoxOnlineStatus, "textBoxOnlineStatus");
            this.textBoxOnlineStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DESComponentDataConnector, "OnlineStatus", true));
            this.DESComponentErrorProvider.SetError(this.textBoxOnlineStatus, resources.GetString("textBoxOnlineStatus.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this.textBoxOnlineStatus, resources.GetString("textBoxOnlineStatus.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this.textBoxOnlineStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBoxOnlineStatus.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this.textBoxOnlineStatus, resources.GetString("textBoxOnlineStatus.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this.textBoxOnlineStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxOnlineStatus.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this.textBoxOnlineStatus, ((int)(resources.GetObject("textBoxOnlineStatus.IconPadding"))));
            this.textBoxOnlineStatus.Name = "textBoxOnlineStatus";
            this.textBoxOnlineStatus.ReadOnly = true;
            this.DESComponentHelpProvider.SetShowHelp(this.textBoxOnlineStatus, ((bool)(resources.GetObject("textBoxOnlineStatus.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this.textBoxOnlineStatus, resources.GetString("textBoxOnlineStatus.ToolTip"));
            // 
            // DESComponentDataConnector
            // 
            this.DESComponentDataConnector.DataSource = typeof(CalmeLio.Common.PelnoLix.Objects.TelmerioDES);
            // 
            // DESComponentErrorProvider
            // 
            this.DESComponentErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.DESComponentErrorProvider, "DESComponentErrorProvider");
            // 
            // DESComponentHelpProvider
            // 
            resources.ApplyResources(this.DESComponentHelpProvider, "DESComponentHelpProvider");
            // 
            // DESClientComponentEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.TabControl);
            this.DESComponentErrorProvider.SetError(this, resources.GetString("$this.Error"));
            this.DESComponentHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.DESComponentHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.DESComponentHelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.DESComponentErrorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.DESComponentErrorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "DESClientComponentEditControl";
            this.DESComponentHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.DESComponentToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.TabControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.groupBoxDeviceType.ResumeLayout(false);
            this.groupBoxDeviceType.PerformLayout();
            this.groupBoxTCPIPOptions.ResumeLayout(false);
            this.groupBoxTCPIPOptions.PerformLayout();
            this.SegmentTabPage.ResumeLayout(false);
            this.groupBoxSegmentConfiguration.ResumeLayout(false);
            this.groupBoxSegmentConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSegment)).EndInit();
            this.TriggersTabPage.ResumeLayout(false);
            this.StatusTabPage.ResumeLayout(false);
            this.groupBoxDECStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDECStatus)).EndInit();
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DESComponentDataConnector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DESComponentErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider DESComponentErrorProvider;
        private System.Windows.Forms.HelpProvider DESComponentHelpProvider;
        private System.Windows.Forms.ToolTip DESComponentToolTip;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.BindingSource DESComponentDataConnector;
        private System.Windows.Forms.TabPage GeneralPage;
        private System.Windows.Forms.TabPage TriggersTabPage;
        private System.Windows.Forms.TabPage StatusTabPage;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTriggers;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxStatus;
        private System.Windows.Forms.Label labelOnlineStatus;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxOnlineStatus;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTCPIPOptions;
        private System.Windows.Forms.Label labelPrimaryIPAddressName;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDECStatus;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewDECStatus;
        private System.Windows.Forms.Label labelSecondaryIPAddressName;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDeviceType;
        private System.Windows.Forms.Label labelDeviceType;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxDeviceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ipAddressColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusColumn;
        private System.Windows.Forms.TabPage SegmentTabPage;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewSegment;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxSegmentConfiguration;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxSegmentCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn segmentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn telmerioFloorNumColumn;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxSegmentEnabled;
        private System.Windows.Forms.Label labelTotalSegmentCount;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button buttonUpdateSegment;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button buttonDownloadSegment;
        private System.Windows.Forms.Label labelPrimaryIPEnd;
        private System.Windows.Forms.Label labelPrimaryIPHeader;
        private System.Windows.Forms.Label labelSecondaryIPHeader;
        private System.Windows.Forms.Label labelSecondaryIPEnd;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxSecondaryIP;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxPrimaryIP;
        private System.Windows.Forms.Label labelSecondaryIPUsing;
        private System.Windows.Forms.Label labelPrimaryIPUsing;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxActive;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxReadOnly;
    }
}
