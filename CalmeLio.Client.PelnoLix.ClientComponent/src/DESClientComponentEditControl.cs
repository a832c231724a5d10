/*
 * Edits one TelmerioDES device inside a host form. Setting DataObject binds the object and fills
 * the General, Segment and Status tabs. OnLoad then adds the trigger grid, finds the host's name
 * and enabled controls, and subscribes to server changes of SegmentOperation. Each IP address is
 * built from a header label, a chosen third octet and an end label, and octets held by other
 * devices returned by a server query are taken out of the list. Saving runs its checks in a fixed
 * order and stops after the first one that cancels, then writes grid rows into the TelmerioSegment
 * held in each row's Tag. The segment buttons send edits to the server or ask it for a download,
 * and a Downloaded notice reaches ShowSegment, which hands it to UpdateSegmentTab on the control's
 * thread to rebuild the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using CalmeLio.Common.PelnoLix.Objects;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Shared.settings;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    /// <summary>
    /// Signature used by ShowSegment to pass UpdateSegmentTab through Invoke with the changed
    /// device.
    /// </summary>
    public delegate void UpdateSegmentViewDelegate(TelmerioDES telmerioDES);
    public partial class DESClientComponentEditControl : UserControl, IClientComponentControlBuilder, ISupportedCommonTabs, IClientComponentControlEvents
    {
        #region Constructors
        public DESClientComponentEditControl()
        {
            // The designer controls must exist before the header labels are overwritten below;
            // when the setting is missing or empty, the resource text applied in
            // InitializeComponent stays.
            InitializeComponent();
            // The device network's first two octets (appSetting PelnoLixDeviceNetwork, as the driver reads it).
            string network = System.Configuration.ConfigurationManager.AppSettings["PelnoLixDeviceNetwork"];
            if (!string.IsNullOrEmpty(network))
                labelPrimaryIPHeader.Text = labelSecondaryIPHeader.Text = network;
        }
        #endregion

        #region Public Members
        public string HelpNameSpace
        {
            get
            {
                return Properties.Resources.HelpNameSpace;
            }
        }

        public string HelpKeyWord
        {
            get
            {
                return Properties.Resources.DESHelpNameKey;
            }
        }

        /// <summary>
        /// Must be set before the control loads, because OnLoad hands it to the trigger control and
        /// reads its ObjectKey.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _telmerioDES;
            }
            set
            {
                // When one object replaces another, the new object takes over the old one's DDSID
                // and FolderID; on the first assignment nothing is copied.
                if (_telmerioDES != null)
                {
                    (value as CalmeLio.Common.PelnoLix.Objects.ITelmerioDES).DDSID = _telmerioDES.DDSID;
                    (value as CalmeLio.Common.PelnoLix.Objects.ITelmerioDES).FolderID = _telmerioDES.FolderID;
                }
                _telmerioDES = value as ITelmerioDES;
                DESComponentDataConnector.DataSource = value;

                _telmerioDES.Enabled = true;   // we should always enable DES by default
                // On a first assignment the device-type combo has no text yet, so this call
                // matches neither branch. The octet lists are filled when InitializeGeneralTab
                // sets the combo's Text, which raises comboBoxDeviceType_SelectedIndexChanged.
                InitializeIPAddress();
                InitializeGeneralTab();
                InitializeSegmentTab();
                InitializeStatusTab();
            }
       }

        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return DESComponentErrorProvider;
            }
        }

        public BindingSource ComponentBindingSource
        {
            get
            {
                return DESComponentDataConnector;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return DESComponentHelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return DESComponentToolTip;
            }
        }

        /// <summary>
        /// Builds a new behavior object on every read, so changes a caller makes to the returned
        /// instance are not kept.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.PartitionEnabled = true;
                return behavior;
            }
        }

        /// <summary>
        /// Template objects get an error box here, and Saving refuses them again.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (_telmerioDES != null && _telmerioDES.Template && this.ParentForm != null)
            {
                System.Windows.Forms.MessageBox.Show(this.ParentForm, Properties.Resources.MessageTemplateUnavailableError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The trigger control is built only once per control instance; later loads reuse the
            // same ActionControl.
            if (triggers == null)
            {
                triggers = new ActionControl();
                triggers.Dock = DockStyle.Fill;
                triggers.ActionFilterType = SoftwareHouse.CrossFire.Common.Actions.ActionFilterTypes.All;
                triggers.EnablePropertyValueColumns = true;
                triggers.EnableScheduleColumn = true;
                triggers.Resettable = false;
                triggers.DataObject = DataObject;
                triggers.AddActionConstraint(typeof(SoftwareHouse.CrossFire.Client.Actions.ActivateEvent), true, null, new object[] { }, false);
                groupBoxTriggers.Controls.Add(triggers);
            }

            // Rebuilt on every load; OnlineStatus is the only property offered to triggers.
            _triggerPropertyList = new List<string>();
            _triggerPropertyList.Add("OnlineStatus");
            triggers.ValidProperties = _triggerPropertyList;

            // Host controls are matched by name. If no control is named nameTextBox, that field
            // stays null, and ValidateDuplicateName later sets its name error on null.
            foreach (Control c in this.ParentForm.Controls)
            {
                if (c.Name == "enabledCheckBox")
                {
                    enabledCheckBox = c as System.Windows.Forms.CheckBox;
                    if (enabledCheckBox != null)
                    {
                        enabledCheckBox.Visible = false;
                    }
                }
                if (c.Name == "nameTextBox")
                {
                    nameTextBox = c as System.Windows.Forms.TextBox;
                }
            }
            // Subscribes ShowSegment to SegmentOperation changes on this object's key; Dispose
            // unregisters the same handler for ObjectChangedEventArgs.
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), _telmerioDES.ObjectKey, new EventHandler(ShowSegment), NotificationReturn.ReturnState, new string[] { "SegmentOperation" });
        }

        #endregion

        #region ISupportedCommonTabs Members

        /// <summary>
        /// Each read creates a new array holding one new StateImagesPage.
        /// </summary>
        public ICommonTab[] CommonTabs
        {
            get
            {
                return new ICommonTab[] { new StateImagesPage() };
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Trigger action control
        /// </summary>
        private ActionControl triggers;
        /// <summary>
        /// Holds the property names given to the trigger control; OnLoad replaces it each time.
        /// </summary>
        private List<string> _triggerPropertyList;

        /// <summary>
        /// The edited object, shared by every tab initializer, validator and handler below; it is
        /// null until DataObject is first set.
        /// </summary>
        private ITelmerioDES _telmerioDES;

        /// <summary>
        /// Host form's enabled box, found by name in OnLoad and hidden there.
        /// </summary>
        private System.Windows.Forms.CheckBox enabledCheckBox;
        /// <summary>
        /// Host form's name box, found by name in OnLoad; duplicate-name errors are shown on it.
        /// </summary>
        private System.Windows.Forms.TextBox nameTextBox;

        #endregion

        #region IClientComponentControlEvents Members


        /// <summary>
        /// Returns the designer-built tab control holding the General, Segment, Triggers and Status
        /// pages.
        /// </summary>
        public TabControl CrossfireControlTabControl
        {
            get
            {
                return TabControl;
            } 
        }

        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// After a copy-save, the segment tab is reset to an empty, disabled state with a count of
        /// 0.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
            if (args.SaveOption == SaveOption.Copy)
            {
                // Unchecking raises checkBoxSegmentEnabled_CheckedChanged, which disables the
                // count combo and the grid.
                checkBoxSegmentEnabled.Checked = false;
                comboBoxSegmentCount.Items.Clear();
                // Refills the same 0 to 6 choices that InitializeSegmentTab offers.
                for (int i = 0; i < 7; i++ )
                {
                    comboBoxSegmentCount.Items.Add(i);
                }
                comboBoxSegmentCount.SelectedIndex = 0;
                dataGridViewSegment.Rows.Clear();
                SetSegmentControlStatus();
            }
        }

        /// <summary>
        /// Each failing check cancels and returns, in this order: template, partition, a free
        /// octet, a chosen octet, name and address uniqueness, device count, then segment rows.
        /// Segment edits are written and DDSID is set only after all of them pass.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Clears icons left by an earlier failed save, so only this pass's errors show.
            DESComponentErrorProvider.Clear();

            if (_telmerioDES != null && _telmerioDES.Template)
            {
                System.Windows.Forms.MessageBox.Show(this.ParentForm, Properties.Resources.MessageTemplateUnavailableError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                args.CancelArgs.Cancel = true;
                // Closes the host form after cancelling, so editing a template ends here.
                this.ParentForm.Close();
                return;
            }

            // Validate Partition            
            List<int> currentOperatorPartitionIds = new List<int>();
            // Collects the current operator's distinct partition IDs; the object's PartitionID
            // must be one of them.
            foreach (Partition partition in ClientComponentsManager.TheCurrentOperator.DataServiceObject.OperatorPartitions)
            {
                if (!currentOperatorPartitionIds.Contains(partition.ObjectID))
                    currentOperatorPartitionIds.Add(partition.ObjectID);
            }

            if (!currentOperatorPartitionIds.Contains(_telmerioDES.PartitionID))
            {

                System.Windows.Forms.MessageBox.Show(this.ParentForm, Properties.Resources.MessageInvalidPartition, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                args.CancelArgs.Cancel = true;
                return;
            }

            // An empty list means InitializeIPAddress removed every octet because other devices
            // returned by its query hold them all.
            if (comboBoxPrimaryIP.Items.Count == 0)
            {
                DESComponentErrorProvider.SetError(comboBoxPrimaryIP, Properties.Resources.DESDERNumberOverLimit);
                args.CancelArgs.Cancel = true;
                return;
            }

            if (comboBoxPrimaryIP.Text == string.Empty)
            {
                DESComponentErrorProvider.SetError(comboBoxPrimaryIP, Properties.Resources.InputPrimaryIPAddress);
                args.CancelArgs.Cancel = true;
                return;
            }

            // Address = header label + chosen third octet + end label; the header text comes from
            // PelnoLixDeviceNetwork when that setting is present.
            _telmerioDES.PrimaryIPAddress = labelPrimaryIPHeader.Text + comboBoxPrimaryIP.Text + labelPrimaryIPEnd.Text;
            // Type comes from the combo's text. "DES" stores 0 and also builds the secondary
            // address, whose end label InitializeIPAddress set to .251; any other text stores 1
            // and leaves SecondIPAddress as it was.
            if (comboBoxDeviceType.Text == "DES")
            {
                _telmerioDES.DESType = 0;
                _telmerioDES.SecondIPAddress = labelSecondaryIPHeader.Text + comboBoxSecondaryIP.Text + labelSecondaryIPEnd.Text;                
            }
            else
            {
                _telmerioDES.DESType = 1;
            }

            // The address uniqueness check reads PrimaryIPAddress, so it must run after the
            // address is built above.
            ValidateDuplicateName(sender, args);
            if (args.CancelArgs.Cancel)
            {
                return;
            }

            // Reads the DESType set just above.
            ValidateDESDERNumber(sender, args);
            if (args.CancelArgs.Cancel)
            {
                return;
            }

            ValidateSegmentTelmerioFloor(sender, args);
            if (args.CancelArgs.Cancel)
            {
                return;
            }

            // Its bool result is not checked; a DataServiceException inside it shows on the row
            // without cancelling the save.
            SaveSegmentTelmerioFloor();

            // DDSID 1 is the same ID that SetSegmentControlStatus uses to look up the TelmerioDDS.
            _telmerioDES.DDSID = 1;
        }

        #endregion

        /// <summary>
        /// Fill field value.
        /// </summary>
        private void InitializeGeneralTab()
        {
            // Setting Text below selects one of these items and raises
            // comboBoxDeviceType_SelectedIndexChanged, which fills the octet lists.
            comboBoxDeviceType.Items.AddRange(new object[] {"DES", "DER"});           
            // A new object may pick its type; a saved object has the combo locked to its stored
            // DESType.
            if (_telmerioDES.State == ObjectState.New)
            {
                comboBoxDeviceType.Enabled = true;
                comboBoxDeviceType.Text = "DES";
                labelPrimaryIPUsing.Visible = false;
                labelSecondaryIPUsing.Visible = false;
            }
            else
            {
                comboBoxDeviceType.Enabled = false;
                if (_telmerioDES.DESType == 0)
                {
                    comboBoxDeviceType.Text = "DES";
                }
                else
                {
                    comboBoxDeviceType.Text = "DER";
                    // A DER has one address, so the secondary address fields are hidden and the
                    // primary label takes the plain address title.
                    labelPrimaryIPAddressName.Text = Properties.Resources.IPAddress;
                    labelSecondaryIPAddressName.Visible = false;
                    labelSecondaryIPHeader.Visible = false;
                    labelSecondaryIPEnd.Visible = false;
                    comboBoxSecondaryIP.Visible = false;
                }
                if (_telmerioDES.PrimaryIPAddress.Trim() != string.Empty)
                {
                    // Only the third dotted part goes back into the combo: an address splitting
                    // into four parts a.b.3.c shows 3. Any other shape leaves the combo as
                    // InitializeIPAddress set it.
                    string[] IPAddress = _telmerioDES.PrimaryIPAddress.Split('.');
                    if (IPAddress.Length == 4)
                    {
                        comboBoxPrimaryIP.Text = IPAddress[2];
                    }
                }
                if (_telmerioDES.SecondIPAddress.Trim() != string.Empty)
                {
                    string[] IPAddress = _telmerioDES.SecondIPAddress.Split('.');
                    if (IPAddress.Length == 4)
                    {
                        comboBoxSecondaryIP.Text = IPAddress[2];
                    }
                }
                // The "using" labels mark which configured address equals CurrentIPAddress; when
                // it matches neither, both labels keep their earlier visibility.
                if (string.IsNullOrEmpty(_telmerioDES.CurrentIPAddress))
                {
                    labelPrimaryIPUsing.Visible = false;
                    labelSecondaryIPUsing.Visible = false;
                }
                else if (_telmerioDES.CurrentIPAddress == _telmerioDES.PrimaryIPAddress)
                {
                    labelPrimaryIPUsing.Visible = true;
                    labelSecondaryIPUsing.Visible = false;
                }
                else if (_telmerioDES.CurrentIPAddress == _telmerioDES.SecondIPAddress)
                {
                    labelPrimaryIPUsing.Visible = false;
                    labelSecondaryIPUsing.Visible = true;
                }
            }
            // The primary octet can be changed only while the device is not Online.
            if (_telmerioDES.OnlineStatus == TelmerioOnlineStatus.Online)
            {
                comboBoxPrimaryIP.Enabled = false;
            }
            else
            {
                comboBoxPrimaryIP.Enabled = true;
            }                        
        }

        /// <summary>
        /// Rebuilds the octet choices for the type shown in the device-type combo; any text other
        /// than DES or DER leaves everything unchanged.
        /// </summary>
        private void InitializeIPAddress()
        {
            if (comboBoxDeviceType.Text.Trim() == "DER")
            {
                comboBoxPrimaryIP.Items.Clear();
                // DER offers the third octets 10 and 20 as strings, so the removal below compares
                // strings.
                comboBoxPrimaryIP.Items.AddRange(new object[] { "10", "20" });
                // Other DER devices (DESType 1) come from the server; the edited object is skipped
                // by ObjectID, so its own octet stays selectable.
                IDataServiceCollection telmerioDESList = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDES), "DESType = ?", new object[] { 1 }) as IDataServiceCollection;
                if (telmerioDESList != null)
                {
                    TelmerioDES self = _telmerioDES as TelmerioDES;
                    foreach (TelmerioDES des in telmerioDESList)
                    {
                        if (des != null && self.ObjectID != des.ObjectID)
                        {
                            string[] IPAddress = des.PrimaryIPAddress.Split('.');
                            // Removes the other device's third dotted part: if another DER's third
                            // part is 20, "20" is removed and "10" is left.
                            comboBoxPrimaryIP.Items.Remove(IPAddress[2]);
                        }
                    }
                    telmerioDESList.Dispose();
                }
                if (comboBoxPrimaryIP.Items.Count != 0)
                {
                    // Selecting index 0 raises comboBoxPrimaryIP_SelectedIndexChanged, which sets
                    // the secondary combo and locks it.
                    comboBoxPrimaryIP.SelectedIndex = 0;
                }
                // This end label is hidden for DER, and Saving builds a secondary address only for
                // DES.
                labelSecondaryIPEnd.Text = ".250";
                labelPrimaryIPAddressName.Text = Properties.Resources.IPAddress;
                labelSecondaryIPAddressName.Visible = false;
                labelSecondaryIPHeader.Visible = false;
                labelSecondaryIPEnd.Visible = false;
                comboBoxSecondaryIP.Visible = false;
            }
            else if (comboBoxDeviceType.Text.Trim() == "DES")
            {
                comboBoxPrimaryIP.Items.Clear();
                comboBoxSecondaryIP.Items.Clear();
                // DES offers the ints 1 to 8 in both combos, so the removal below parses the other
                // device's third part to int; parsed values outside 1 to 8 remove nothing.
                for (int i = 1; i <= 8; i++)
                {
                    comboBoxPrimaryIP.Items.Add(i);
                    comboBoxSecondaryIP.Items.Add(i);
                }
                IDataServiceCollection telmerioDESList = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDES), "", null, null, default(CollectionOptions)) as IDataServiceCollection;
                if (telmerioDESList != null)
                {
                    TelmerioDES self = _telmerioDES as TelmerioDES;
                    foreach (TelmerioDES des in telmerioDESList)
                    {
                        if (des != null && self.ObjectID != des.ObjectID)
                        {
                            string[] IPAddress = des.PrimaryIPAddress.Split('.');
                            int thirdOctet = int.Parse(IPAddress[2]);
                            comboBoxPrimaryIP.Items.Remove(thirdOctet);
                        }
                    }
                    telmerioDESList.Dispose();
                }
                if (comboBoxPrimaryIP.Items.Count != 0)
                {
                    comboBoxPrimaryIP.SelectedIndex = 0;
                }
                // Every DES secondary address ends in .251, with the third octet taken from the
                // secondary combo.
                labelSecondaryIPEnd.Text = ".251";
                labelPrimaryIPAddressName.Text = Properties.Resources.PrimaryIPAddress;
                labelSecondaryIPAddressName.Visible = true;
                labelSecondaryIPHeader.Visible = true;
                labelSecondaryIPEnd.Visible = true;
                comboBoxSecondaryIP.Visible = true;
            }
        }

        /// <summary>
        /// Fill field value in segment tab
        /// </summary>
        private void InitializeSegmentTab()
        {
            // Setting Checked raises checkBoxSegmentEnabled_CheckedChanged, which enables or
            // disables the count combo and grid to match.
            checkBoxSegmentEnabled.Checked = _telmerioDES.SegmentEnabled;

            comboBoxSegmentCount.Items.Clear();
            for (int i = 0; i < 7; i++)
            {
                comboBoxSegmentCount.Items.Add(i);
            }
            // On a first assignment the grid is still empty, so any count handler this raises
            // changes nothing.
            comboBoxSegmentCount.SelectedIndex = 0;

            // Add Segment List
            dataGridViewSegment.Rows.Clear();
            // Segments are read from the object's container, and each row's Tag holds its segment.
            // SaveSegmentTelmerioFloor writes edits back through that Tag.
            foreach (Object item in _telmerioDES.Container)
            {
                if (item is TelmerioSegment)
                {
                    TelmerioSegment telmerioSegment = item as TelmerioSegment;
                    int iRow = dataGridViewSegment.Rows.Add();
                    dataGridViewSegment.Rows[iRow].Tag = telmerioSegment;
                    FillTelmerioSegmentGrid(iRow, telmerioSegment);
                }
            }

            comboBoxSegmentCount.Enabled = _telmerioDES.SegmentEnabled;
            // Setting the stored count can raise the count handler, which adds or marks rows until
            // the grid matches: 2 loaded segments and a stored count of 3 add a row numbered 3.
            comboBoxSegmentCount.Text = _telmerioDES.TotalSegmentCount.ToString();
            checkBoxReadOnly.Checked = _telmerioDES.SegmentReadOnly;
            checkBoxActive.Checked = _telmerioDES.SegmentActive;
            // Runs last so ICD version, device type and online state can override the enabling
            // done above.
            SetSegmentControlStatus();                  
        }

        /// <summary>
        /// Enabling depends on the ICD version of TelmerioDDS 1, the device type and the online
        /// state. If that object is missing or the version is neither "1" nor "2", no control
        /// changes.
        /// </summary>
        private void SetSegmentControlStatus()
        {
            TelmerioDDS dds = ClientServerConnection.Instance.FindObject(typeof(TelmerioDDS), 1) as TelmerioDDS;
            if (dds != null)
            {
                // Version 1 has no segment support, so every segment control is disabled and the
                // flag is unchecked.
                if (dds.ICDVersion.Trim() == "1")
                {
                    checkBoxSegmentEnabled.Enabled = false;
                    checkBoxSegmentEnabled.Checked = false;
                    comboBoxSegmentCount.Enabled = false;
                    dataGridViewSegment.Enabled = false;
                    buttonDownloadSegment.Enabled = false;
                    buttonUpdateSegment.Enabled = false;
                }
                else if(dds.ICDVersion.Trim() == "2")
                {
                    if (comboBoxDeviceType.Text.Trim() == "DER")
                    {
                        checkBoxSegmentEnabled.Enabled = false;
                        checkBoxSegmentEnabled.Checked = false;
                        comboBoxSegmentCount.Enabled = false;
                        dataGridViewSegment.Enabled = false;
                        buttonDownloadSegment.Enabled = false;
                        buttonUpdateSegment.Enabled = false;
                    }
                    else if (_telmerioDES.State == ObjectState.New || _telmerioDES.OnlineStatus != TelmerioOnlineStatus.Online)
                    {
                        checkBoxSegmentEnabled.Enabled = true;
                        dataGridViewSegment.Enabled = true;
                        buttonDownloadSegment.Enabled = false;
                        buttonUpdateSegment.Enabled = false;
                    }                    
                    else
                    {
                        checkBoxSegmentEnabled.Enabled = true;
                        dataGridViewSegment.Enabled = true;
                        buttonDownloadSegment.Enabled = true;
                        buttonUpdateSegment.Enabled = true;
                    }
                }
            }            
        }

        /// <summary>
        /// Fill field value in status tab.
        /// </summary>
        private void InitializeStatusTab()
        {
            // Cleared first so a repeated DataObject assignment does not duplicate rows.
            dataGridViewDECStatus.Rows.Clear();
            try
            {
                foreach (Object item in _telmerioDES.Container)
                {
                    if (item is TelmerioDEC)
                    {
                        TelmerioDEC telmerioDEC = item as TelmerioDEC;
                        int iRow = dataGridViewDECStatus.Rows.Add();
                        dataGridViewDECStatus.Rows[iRow].Tag = telmerioDEC;
                        FillTelmerioDECStatusGrid(iRow, telmerioDEC);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception while reading the container is only traced; rows already added
                // stay.
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Columns are name, IP address and online status, all read-only.
        /// </summary>
        private void FillTelmerioDECStatusGrid(int iRow, TelmerioDEC telmerioDEC)
        {
            (dataGridViewDECStatus.Rows[iRow].Cells[0] as DataGridViewTextBoxCell).Value = telmerioDEC.Name;
            dataGridViewDECStatus.Rows[iRow].Cells[0].ReadOnly = true;
            (dataGridViewDECStatus.Rows[iRow].Cells[1] as DataGridViewTextBoxCell).Value = telmerioDEC.IPAddress;
            dataGridViewDECStatus.Rows[iRow].Cells[1].ReadOnly = true;
            (dataGridViewDECStatus.Rows[iRow].Cells[2] as DataGridViewTextBoxCell).Value = telmerioDEC.OnlineStatus;
            dataGridViewDECStatus.Rows[iRow].Cells[2].ReadOnly = true;
        }

        /// <summary>
        /// Column 0 holds the segment number and is locked; column 1 holds the floor list as
        /// editable text.
        /// </summary>
        private void FillTelmerioSegmentGrid(int iRow, TelmerioSegment telmerioSegment)
        {
            (dataGridViewSegment.Rows[iRow].Cells[0] as DataGridViewTextBoxCell).Value = telmerioSegment.SegmentNumber;
            dataGridViewSegment.Rows[iRow].Cells[0].ReadOnly = true;
            (dataGridViewSegment.Rows[iRow].Cells[1] as DataGridViewTextBoxCell).Value = telmerioSegment.TelmerioFloorList;
        }

        /// <summary>
        /// The name must be unique within its partition, and PrimaryIPAddress unique among the
        /// TelmerioDES objects the query returns. A match on the object's own ObjectID is ignored,
        /// so re-saving an unchanged object passes.
        /// </summary>
        private void ValidateDuplicateName(object sender, SaveObjectEventArgs args)
        {
            object[] Parameter;
            IDataServiceCollection telmerioDESList;

            #region check duplicate name
            Parameter = new object[] { _telmerioDES.Name, _telmerioDES.PartitionID };
            telmerioDESList = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDES), "Name = ? and PartitionID = ?", Parameter) as IDataServiceCollection;
            if (telmerioDESList != null && telmerioDESList.Count > 0)
            {
                foreach (TelmerioDES telmerioDES in telmerioDESList)
                {
                    if (telmerioDES.ObjectID != _telmerioDES.ObjectID)
                    {
                        DESComponentErrorProvider.SetError(nameTextBox, Properties.Resources.NameExisted);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
            #endregion

            #region check duplicate IPAddress
            Parameter = new object[] { _telmerioDES.PrimaryIPAddress };
            telmerioDESList = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDES), "PrimaryIPAddress = ?", Parameter, null, default(CollectionOptions)) as IDataServiceCollection;
            if (telmerioDESList != null && telmerioDESList.Count > 0)
            {
                foreach (TelmerioDES telmerioDES in telmerioDESList)
                {
                    if (telmerioDES.ObjectID != _telmerioDES.ObjectID)
                    {
                        DESComponentErrorProvider.SetError(comboBoxPrimaryIP, Properties.Resources.IPAddressExisted);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Counts come from the server before this save, so they leave out a new object and include
        /// a saved one. A new DES is refused when 8 already exist (8 &gt; 7), and a saved DES when
        /// the count exceeds 8; DER is capped at 2 the same way.
        /// </summary>
        private void ValidateDESDERNumber(object sender, SaveObjectEventArgs args)
        {
            object[] Parameter;
            IDataServiceCollection telmerioDEVList;
            if (_telmerioDES.DESType == 0)
            {
                Parameter = new object[] { _telmerioDES.DESType };
                telmerioDEVList = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDES), "DESType = ?", Parameter) as IDataServiceCollection;
                // New
                if (_telmerioDES.State == ObjectState.New)
                {
                    if (telmerioDEVList != null && telmerioDEVList.Count > 7)
                    {
                        DESComponentErrorProvider.SetError(comboBoxDeviceType, Properties.Resources.DESLimitedInDDS);
                        args.CancelArgs.Cancel = true;
                    }
                }
                else
                {
                    if (telmerioDEVList != null && telmerioDEVList.Count > 8)
                    {
                        DESComponentErrorProvider.SetError(comboBoxDeviceType, Properties.Resources.DESLimitedInDDS);
                        args.CancelArgs.Cancel = true;
                    }
                }
            }
            if (_telmerioDES.DESType == 1)
            {
                Parameter = new object[] { _telmerioDES.DESType };
                telmerioDEVList = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDES), "DESType = ?", Parameter) as IDataServiceCollection;
                // New
                if (_telmerioDES.State == ObjectState.New)
                {
                    if (telmerioDEVList != null && telmerioDEVList.Count > 1)
                    {
                        DESComponentErrorProvider.SetError(comboBoxDeviceType, Properties.Resources.DERLimitedInDDS);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
                else
                {
                    if (telmerioDEVList != null && telmerioDEVList.Count > 2)
                    {
                        DESComponentErrorProvider.SetError(comboBoxDeviceType, Properties.Resources.DERLimitedInDDS);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Compares every pair of rows. A duplicate number marks the inner row and cancels but
        /// keeps scanning; an empty floor cell or a bad floor entry stops at that row.
        /// </summary>
        private void ValidateSegmentTelmerioFloor(object sender, SaveObjectEventArgs args)
        {
            DataGridViewRowCollection rows = dataGridViewSegment.Rows;
            foreach (DataGridViewRow rowOuter in rows)
            {
                foreach (DataGridViewRow rowInner in rows)
                {
                    // Cell 0 holds the segment number, which every row-creating path here fills.
                    if (!rowInner.Equals(rowOuter) && (rowInner.Cells[0] as DataGridViewTextBoxCell).Value.Equals((rowOuter.Cells[0] as DataGridViewTextBoxCell).Value))
                    {
                        TabControl.SelectedTab = SegmentTabPage;
                        rowInner.ErrorText = Properties.Resources.DuplicatedSegment;
                        args.CancelArgs.Cancel = true;
                    }
                }
                if (rowOuter.Cells[1].Value == null)
                {
                    TabControl.SelectedTab = SegmentTabPage;
                    rowOuter.ErrorText = Properties.Resources.TelmerioFloorEmpty;
                    args.CancelArgs.Cancel = true;
                    return;
                }
                string telmerioFloorString = rowOuter.Cells[1].Value.ToString();
                // The floor list is comma-separated integers, each from -127 to 127. "1,5,-3"
                // passes; "1,200" fails on 200 and "1,,2" fails on the empty entry.
                string[] telmerioFloors = telmerioFloorString.Split(',');
                for (int j = 0; j < telmerioFloors.Length; j++)
                {
                    int telmerioFloorInt = 0;
                    if (!int.TryParse(telmerioFloors[j], out telmerioFloorInt) || telmerioFloorInt >= 128 || telmerioFloorInt <= -128)
                    {
                        // Unlike the two checks above, a format error does not switch to the
                        // Segment tab.
                        rowOuter.ErrorText = Properties.Resources.InvalidTelmerioFloorFormat;
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the segment flag and count first, even with no rows, then each row's number and
        /// floor text into the TelmerioSegment in its Tag. Returns false for an empty grid or on a
        /// DataServiceException.
        /// </summary>
        private bool SaveSegmentTelmerioFloor()
        {
            _telmerioDES.SegmentEnabled = checkBoxSegmentEnabled.Checked;
            // The combo holds 0 to 6 as a drop-down list, so its text parses once an item is
            // selected.
            _telmerioDES.TotalSegmentCount = int.Parse(comboBoxSegmentCount.Text);

            if (dataGridViewSegment.Rows.Count == 0)
            {
                return false;
            }

            foreach (DataGridViewRow row in dataGridViewSegment.Rows)
            {
                TelmerioSegment telmerioSegment = (TelmerioSegment)row.Tag;
                try
                {
                    telmerioSegment.SegmentNumber = Convert.ToInt32(row.Cells[0].Value);
                    telmerioSegment.TelmerioFloorList = (row.Cells[1] as DataGridViewTextBoxCell).Value.ToString();
                }
                catch (DataServiceException)
                {
                    row.ErrorText = Properties.Resources.SaveSegmentError;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// SetSegmentControlStatus may still disable the grid afterwards when the ICD version or
        /// device type rules it out.
        /// </summary>
        private void checkBoxSegmentEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSegmentEnabled.Checked)
            {
                comboBoxSegmentCount.Enabled = true;
                dataGridViewSegment.Enabled = true;                
            }
            else
            {
                comboBoxSegmentCount.Enabled = false;
                dataGridViewSegment.Enabled = false;
            }
        }

        /// <summary>
        /// Brings the grid and the object's container to the chosen count.
        /// </summary>
        private void comboBoxSegmentCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSegmentCount = int.Parse(comboBoxSegmentCount.Text);
            // A new object with an empty grid gets rows numbered 1 to N.
            if(_telmerioDES.State == ObjectState.New && dataGridViewSegment.Rows.Count == 0)
            {
                for (int i = 0; i < iSegmentCount; i++)
                {
                    // Each created segment is tied to its row through Tag and added to the DES
                    // container.
                    ITelmerioSegment telmerioSegment = ClientServerConnection.Instance.CreateObject(typeof(TelmerioSegment)) as TelmerioSegment;
                    int iRow = dataGridViewSegment.Rows.Add();
                    dataGridViewSegment.Rows[iRow].Tag = telmerioSegment;
                    dataGridViewSegment.Rows[iRow].Cells[0].Value = (i + 1);
                    dataGridViewSegment.Rows[iRow].Cells[0].ReadOnly = true;
                    _telmerioDES.Container.Add(telmerioSegment);
                }
            }
            else
            {
                int iCurrentCount = dataGridViewSegment.Rows.Count;
                if (iSegmentCount > iCurrentCount)
                {
                    // With 2 rows and a count of 5, rows numbered 3, 4 and 5 are added.
                    for (int i = 0; i < iSegmentCount - iCurrentCount; i++)
                    {
                        ITelmerioSegment telmerioSegment = ClientServerConnection.Instance.CreateObject(typeof(TelmerioSegment)) as TelmerioSegment;
                        int iRow = dataGridViewSegment.Rows.Add();
                        dataGridViewSegment.Rows[iRow].Tag = telmerioSegment;
                        dataGridViewSegment.Rows[iRow].Cells[0].Value = (iCurrentCount + i + 1);
                        dataGridViewSegment.Rows[iRow].Cells[0].ReadOnly = true;
                        _telmerioDES.Container.Add(telmerioSegment);
                    }
                }
                else
                {
                    // Shrinking removes rows from the end. Each removed segment is set
                    // MarkForDeletion and kept in the container instead of being dropped: 5 rows
                    // and a count of 2 remove rows 5, 4 and 3.
                    int iDeleteCount = iCurrentCount - iSegmentCount;
                    for (int i = 0; i < iDeleteCount; i++)
                    {
                        TelmerioSegment telmerioSegment = dataGridViewSegment.Rows[dataGridViewSegment.Rows.Count - 1].Tag as TelmerioSegment;
                        telmerioSegment.MarkForDeletion = true;
                        _telmerioDES.Container.Add(telmerioSegment);
                        dataGridViewSegment.Rows.Remove(dataGridViewSegment.Rows[dataGridViewSegment.Rows.Count - 1]);
                    }
                }                
            }            
        }

        /// <summary>
        /// Switching type rebuilds both octet lists, clears error icons and re-applies segment
        /// enabling for the new type.
        /// </summary>
        private void comboBoxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxPrimaryIP.Items.Clear();
            comboBoxSecondaryIP.Items.Clear();
            DESComponentErrorProvider.Clear();
            InitializeIPAddress();
            SetSegmentControlStatus();
        }

        /// <summary>
        /// The secondary octet follows the primary, and the combo is disabled afterwards. DER takes
        /// the other of 10 and 20; DES mirrors the primary, so primary 3 gives secondary 3, saved
        /// with the .251 end.
        /// </summary>
        private void comboBoxPrimaryIP_SelectedIndexChanged(object sender, EventArgs e)
        {            
            if (comboBoxDeviceType.Text.Trim() == "DER")
            {
                if (comboBoxPrimaryIP.Text.Trim() == "10")
                {
                    comboBoxSecondaryIP.Text = "20";
                }
                if (comboBoxPrimaryIP.Text.Trim() == "20")
                {
                    comboBoxSecondaryIP.Text = "10";
                }
            }
            else
            {
                comboBoxSecondaryIP.Text = comboBoxPrimaryIP.Text;
            }
            comboBoxSecondaryIP.Enabled = false;
        }

        /// <summary>
        /// Asks the server for the device's segments by setting SegmentOperation to Request. The
        /// result arrives later through ShowSegment once the value becomes Downloaded.
        /// </summary>
        private void buttonDownloadSegment_Click(object sender, EventArgs e)
        {
            try
            {
                ServerResult theResult = ClientServerConnection.Instance.UpdateObject(_telmerioDES.ObjectKey, new string[] { "SegmentOperation" }, new Object[] { SegmentOperation.Request });
                if (theResult.Fault != null)
                {
                    Trace.WriteLine(theResult.Fault);
                    // Rethrown only to reach the catch below, which traces it; the user sees no
                    // message.
                    throw new ServerComponentException("Data access Error: " + theResult.Fault.Message);
                }
                else if (theResult.Exception != null)
                {
                    Trace.WriteLine(theResult.Exception.Message);
                    throw new ServerComponentException("Data access Error: " + theResult.Exception.Message, theResult.Exception);
                }
                
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Persists the whole DES as the current operator, then sets SegmentOperation to Update.
        /// Each step runs only if the one before it succeeded.
        /// </summary>
        private void buttonUpdateSegment_Click(object sender, EventArgs e)
        {
            try
            {
                // Counts 5 and 6 are offered by the combo but refused here with a warning.
                if (int.Parse(comboBoxSegmentCount.Text) > 4)
                {
                    System.Windows.Forms.MessageBox.Show(this.ParentForm, Properties.Resources.UpdateSegmentFailed, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Check segment floor first, and then add or modify the segment.
                SaveObjectEventArgs args = new SaveObjectEventArgs(SaveOption.None);
                // A throwaway SaveObjectEventArgs lets the save-time row check run outside a save.
                ValidateSegmentTelmerioFloor(sender, args);
                if (args.CancelArgs.Cancel)
                {
                    return;
                }
                SaveSegmentTelmerioFloor();
                ServerResult theResult = ClientServerConnection.Instance.PersistObject(_telmerioDES, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                if (theResult.Fault != null)
                {
                    Trace.WriteLine(theResult.Fault);
                    throw new ServerComponentException("Data access Error: " + theResult.Fault.Message);
                }
                else if (theResult.Exception != null)
                {
                    Trace.WriteLine(theResult.Exception.Message);
                    throw new ServerComponentException("Data access Error: " + theResult.Exception.Message, theResult.Exception);
                }
                // Runs only after PersistObject returned no fault and no exception.
                theResult = ClientServerConnection.Instance.UpdateObject(_telmerioDES.ObjectKey, new string[] { "SegmentOperation" }, new Object[] { SegmentOperation.Update });
                if (theResult.Fault != null)
                {
                    Trace.WriteLine(theResult.Fault);
                    throw new ServerComponentException("Data access Error: " + theResult.Fault.Message);
                }
                else if (theResult.Exception != null)
                {
                    Trace.WriteLine(theResult.Exception.Message);
                    throw new ServerComponentException("Data access Error: " + theResult.Exception.Message, theResult.Exception);
                }               
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Server callback registered in OnLoad; sender is the changed object and e carries its
        /// changed properties.
        /// </summary>
        private void ShowSegment(object sender, EventArgs e)
        {
            ObjectChangedEventArgs args = e as ObjectChangedEventArgs;
            // A sender that is not a TelmerioDES is ignored.
            TelmerioDES telmerioDES = sender as TelmerioDES;

            if(telmerioDES != null)
            {
                // Only a SegmentOperation change to Downloaded reloads the grid. The callback may
                // arrive off the UI thread, so the reload is sent through Invoke, and skipped once
                // the control is disposed.
                for (int i = 0; i < args.ChangedProperties.Length; i++)
                {
                    SoftwareHouse.CrossFire.Common.Core.PropertyChangedEventArgs property = args.ChangedProperties.GetValue(i) as SoftwareHouse.CrossFire.Common.Core.PropertyChangedEventArgs;
                    if (property.Property == "SegmentOperation" && (SegmentOperation)property.NewValue == SegmentOperation.Downloaded)
                    {
                        UpdateSegmentViewDelegate theDelegate = UpdateSegmentTab;
                        if (!this.IsDisposed)
                        {
                            this.Invoke(theDelegate, new object[] { telmerioDES });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the segment tab from the server's current segments for this device and adds
        /// them to the edited object's container, then confirms success to the user.
        /// </summary>
        void UpdateSegmentTab(TelmerioDES telmerioDES)
        {
            
            // Rows from the earlier container content are dropped; the DESID query supplies the
            // replacement set.
            dataGridViewSegment.Rows.Clear();
            object[] Parameter = { telmerioDES.ObjectID };
            IDataServiceCollection theCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioSegment), "DESID = ?", Parameter) as IDataServiceCollection;

            int theCount = theCollection.Count;
            foreach (TelmerioSegment telmerioSegment in theCollection)
            {
                int iRow = dataGridViewSegment.Rows.Add();
                dataGridViewSegment.Rows[iRow].Tag = telmerioSegment;
                FillTelmerioSegmentGrid(iRow, telmerioSegment);
                _telmerioDES.Container.Add(telmerioSegment);
            }
            theCollection.Dispose();

            // These assignments raise the same handlers as user edits, so the count handler can
            // add or mark rows when the stored count differs from the fetched rows.
            checkBoxSegmentEnabled.Checked = telmerioDES.SegmentEnabled;
            comboBoxSegmentCount.Enabled = telmerioDES.SegmentEnabled;
            checkBoxReadOnly.Checked = telmerioDES.SegmentReadOnly;
            checkBoxActive.Checked = telmerioDES.SegmentActive;
            comboBoxSegmentCount.Text = telmerioDES.TotalSegmentCount.ToString();

            // Shown after the grid and settings are rebuilt.
            System.Windows.Forms.MessageBox.Show(this.ParentForm, Properties.Resources.MessageOperateSuccessfully, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }   
    }
}
