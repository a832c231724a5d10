using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.Core;
using CalmeLio.Common.PelnoLix.Objects;
using SoftwareHouse.CrossFire.Common.Actions;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using ActionControl = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl;
using SelectionControl = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl;

namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    public partial class DECClientComponentEditControl : UserControl, IClientComponentControlBuilder, ISupportedCommonTabs, IClientComponentControlEvents
    {
        #region Privates

        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl triggers;
        private List<string> _triggerPropertyList;
        private ITelmerioDEC _otisdec;
        private CheckBox enabledCheckBox;
        private System.Windows.Forms.TextBox nameTextBox;

        #endregion

        #region Constructor for the Client Control

        public DECClientComponentEditControl()
        {
            InitializeComponent();
        }
        #endregion

        #region IClientComponentControlBuilder Members

        public string HelpNameSpace // Do not Touch
        {
            get { return Properties.Resources.HelpNameSpace; }
        }

        public string HelpKeyWord // May update the HelpNameKey from Resource file with your own help file
        {
            get { return Properties.Resources.DECHelpNameKey; }
        }

        public IDataServiceObject DataObject
        {
            get { return _otisdec; }
            set
            {
                // For a new DEC, set the ParentID same as previous object.
                if (_otisdec != null)
                {
                    (value as ITelmerioDEC).ParentID = _otisdec.ParentID;
                }
                _otisdec = value as ITelmerioDEC;
                DECComponentDataSource.DataSource = value;
                // Forced on every assignment. OnLoad hides the enabled checkbox, so the user can
                // never turn this off here.
                _otisdec.Enabled = true; // default to enabled

                // Check if the reader is removed
                Reader reader = ClientServerConnection.Instance.FindObject(typeof(Reader), _otisdec.ReaderID) as Reader;
                // A reader that no longer exists is replaced by 0, the value the rest of this
                // control treats as no reader.
                if (reader == null)
                {
                    // If reader does not available, then set it to 0                    
                    _otisdec.ReaderID = 0;
                }

                // Both tabs read _otisdec, so they are rebuilt only after the new object is in
                // place.
                InitializeGeneralTab();
                InitializeAllowedFloorTab();
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return DECComponentErrorProvider; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return DECComponentDataSource; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return DECComponentHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return DECComponentToolTip; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on every read.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.PartitionEnabled = true;
                return behavior;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);

                // Display error message when editing template
                if (_otisdec != null && _otisdec.Template)
                {
                    if (this.ParentForm != null)
                    {
                        MessageBox.Show(this.ParentForm, Properties.Resources.MessageTemplateUnavailableError,
                            Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                LoadTriggers();
                LayoutControl();

                // get the references of the name and enabled checkboxes
                foreach (Control c in ParentForm.Controls)
                {
                    if (c.Name == "enabledCheckBox")
                    {
                        enabledCheckBox = c as CheckBox;
                        if (enabledCheckBox != null)
                            enabledCheckBox.Visible = false; // always hide the checkbox
                    }
                    if (c.Name == "nameTextBox")
                    {
                        nameTextBox = c as System.Windows.Forms.TextBox;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        #endregion

        /// <summary>
        /// Add empty row to allowed floors
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            // The floor is added to the container at once with no number. ValidateFloorNumber
            // rejects the empty cell until a number is typed.
            ITelmerioAllowedFloor allowedFloor = ClientServerConnection.Instance.CreateObject(typeof(TelmerioAllowedFloor)) as TelmerioAllowedFloor;
            int iRowNum = dataGridViewAllowedFrontFloors.Rows.Add();
            dataGridViewAllowedFrontFloors.Rows[iRowNum].Tag = allowedFloor;
            allowedFloor.DoorType = TelmerioDoorType.Front;
            _otisdec.Container.Add(allowedFloor);
        }

        /// <summary>
        /// Remove the selected allowed floor.
        /// If the object is new, than simple remove directly
        /// Else mark the object to be deleted.
        /// </summary>
        private void toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            if (dataGridViewAllowedFrontFloors.RowCount == 0)
            {
                return;
            }
            // No return here: with nothing selected the loop below simply does nothing.
            if (dataGridViewAllowedFrontFloors.SelectedRows.Count == 0)
            {
                MessageBox.Show(this.ParentForm, Properties.Resources.MessageSelectRowWarning,
                    Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            DECComponentErrorProvider.SetError(groupBoxFrontFloors, null);
            foreach (DataGridViewRow row in dataGridViewAllowedFrontFloors.SelectedRows)
            {
                TelmerioAllowedFloor allowedFloor = row.Tag as TelmerioAllowedFloor;
                // A stored floor must stay in the container, marked so that the save deletes it.
                // Only a floor that was never saved is removed outright.
                if (row.Tag != null && allowedFloor.State != ObjectState.New)
                {
                    allowedFloor.MarkForDeletion = true;
                }
                else
                {
                    _otisdec.Container.Remove(allowedFloor);
                }
                dataGridViewAllowedFrontFloors.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Add empty row to allowed floors
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonAddRearFloor_Click(object sender, EventArgs e)
        {
            ITelmerioAllowedFloor allowedFloor = ClientServerConnection.Instance.CreateObject(typeof(TelmerioAllowedFloor)) as TelmerioAllowedFloor;
            int iRowNum = dataGridViewAllowedRearFloors.Rows.Add();
            dataGridViewAllowedRearFloors.Rows[iRowNum].Tag = allowedFloor;
            allowedFloor.DoorType = TelmerioDoorType.Rear;
            _otisdec.Container.Add(allowedFloor);
        }

        /// <summary>
        /// Remove the selected allowed floor.
        /// If the object is new, than simple remove directly
        /// Else mark the object to be deleted.
        /// </summary>
        private void toolStripButtonRemoveRearFloor_Click(object sender, EventArgs e)
        {
            if (dataGridViewAllowedRearFloors.RowCount == 0)
            {
                return;
            }
            if (dataGridViewAllowedRearFloors.SelectedRows.Count == 0)
            {
                MessageBox.Show(this.ParentForm, Properties.Resources.MessageSelectRowWarning,
                    Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            DECComponentErrorProvider.SetError(groupBoxFrontFloors, null);
            foreach (DataGridViewRow row in dataGridViewAllowedRearFloors.SelectedRows)
            {
                TelmerioAllowedFloor allowedFloor = row.Tag as TelmerioAllowedFloor;
                if (row.Tag != null && allowedFloor.State != ObjectState.New)
                {
                    allowedFloor.MarkForDeletion = true;
                }
                else
                {
                    _otisdec.Container.Remove(allowedFloor);
                }
                dataGridViewAllowedRearFloors.Rows.Remove(row);
            }
        }

        #region Common Tab Helper

        /// <summary>
        /// Filter the reader selection control with:
        /// 1. Available reader from the particular elevator..
        /// 
        /// Because of limitation of the selection control, the value entered is not
        /// validated by the session in the save. Hence nee to handle here, and
        /// the value will return to “0” value.
        /// 3. Filter out the reader already used
        ///  
        /// </summary>
        /// <returns></returns>
        private bool selectionControlReader_SelectionPressedHandler()
        {
            // Filter only available to the Elevator
            // "PartitionID = PARENT_ElevatorPartitionID"

            string whereClause = string.Empty;
            int myParent = _otisdec.ParentID;
            // The partition stays 1 when the parent DES is not found.
            int parentPartitionID = 1;
            TelmerioDES des = ClientServerConnection.Instance.FindObject(typeof(TelmerioDES), myParent) as TelmerioDES;
            if (des != null)
            {
                parentPartitionID = des.PartitionID;
            }

            // Get all elevators connected to this specific DES, don't allow parents that don't have elevators connected to them
            IDataServiceCollection elevatorCollection = ClientServerConnection.Instance.FindCollection(typeof(Elevator), "PartitionID = ?", new object[] { parentPartitionID }) as IDataServiceCollection;
            int count = elevatorCollection.Count;

            if (count > 0)
            {
                whereClause += "( ";
                foreach (IDataServiceObject elevator in elevatorCollection)
                {
                    // Builds "( ObjectID = 5 OR ObjectID = 9) " for elevators whose ReaderIDs are
                    // 5 and 9. The count is decremented so that no " OR " follows the last term.
                    whereClause += "ObjectID = " + ((elevator as Elevator).ReaderID).ToString();
                    count--;
                    if (count > 0)
                    {
                        whereClause += " OR ";
                    }
                }
                whereClause += ") ";
            }
            else
            {
                // There is no elevator available based on partition so no readers should be displayed
                whereClause = "ObjectID = 0";
            }

            // Filter Readers already used
            IDataServiceCollection telmerioDECCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDEC), "", null) as IDataServiceCollection;

            count = telmerioDECCollection.Count;
            if (count > 0)
            {
                // Appends " AND ( ObjectID <> 5 AND ObjectID <> 7 ) " for DECs holding readers 5
                // and 7. This keeps those readers out of the list. The query at 298 has no filter,
                // so the reader of the DEC being edited is excluded as well once it is saved.
                whereClause += " AND ( ";
                foreach (IDataServiceObject otisdec in telmerioDECCollection)
                {
                    whereClause += "ObjectID <> " +
                        ((otisdec as TelmerioDEC).ReaderID).ToString();
                    count--;
                    if (count > 0)
                    {
                        whereClause += " AND ";
                    }
                }
                whereClause += " ) ";
            }

            selectionControlReader.WhereClause = whereClause;
            return true;
        }

        /// <summary>
        /// Shows the elevator name when the reader selection control is selected
        /// </summary>
        /// <param name="sender">parent button (in this case a SelectionControl object), but if delete button is pressed, it is a TextBox</param>
        /// <param name="e"></param>
        private void selectionControlReader_AcceptHandler(object sender, EventArgs e)
        {
            SelectionControl selectionControl;

            if (sender is SelectionControl)
            {
                selectionControl = sender as SelectionControl;
            }
            else
            {
                // When the delete button is pressed, the sender is the selection control's hidden
                // TextBox, whose parent is the SelectionControl.
                System.Windows.Forms.TextBox hiddenTextBox = sender as System.Windows.Forms.TextBox;
                selectionControl = hiddenTextBox.Parent as SelectionControl;
            }

            ObjectKey objectKey = selectionControl.Value as ObjectKey;

            // A key value of 0 means no reader, so the elevator label is hidden.
            if (objectKey != null && Convert.ToInt32(objectKey.Values[0]) != 0)
            {
                // Determine the Elevator name
                Elevator elevator = ClientServerConnection.Instance.FindObject(typeof(Elevator), "ReaderID = ?", new object[] { objectKey.Values[0] }) as Elevator;
                if (elevator != null)
                {
                    labelElevator.Visible = true;
                    labelElevator.Text = String.Format("{0} {1}", Properties.Resources.ElevatorLabel, elevator.Name);
                }
            }
            else
            {
                labelElevator.Visible = false;
            }
        }
        #endregion

        #region ClientCommon tabs

        /// <summary>
        /// Used by CrossFire to determine what common tabs to display.
        /// </summary>
        /// <seealso cref="ISupportedCommonTabs"/>
        public ICommonTab[] CommonTabs
        {
            get
            {
                // StateImagesPage is the only common tab added.
                ICommonTab[] tabs = new ICommonTab[1] {
             new StateImagesPage()
          };
                return tabs;
            }
        }

        #endregion

        // Used by the CrossFire Client to retrieve the TabControl. It then appends the tabs returned from the CommonTabs Property to this TabControl.
        public TabControl CrossfireControlTabControl
        {
            get
            {
                // Returns the designer TabControl, and the framework appends the tabs from
                // CommonTabs to it.
                return this.TabControl;
            }
        }

        #region Event handlers for IClientControl


        /// <summary>
        /// Event handler that gets fired when the parent form is canceled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void Canceled(object sender, System.EventArgs args)
        {
        }

        /// <summary>
        /// Event handler that gets fired when the parent form is saved.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void Saved(object sender, SoftwareHouse.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
            // Indicate that save for IsEdit field for every edit
            if (_otisdec.State != ObjectState.New)
            {
                // Runs after the save itself. For an existing DEC it overwrites the IsEdit false
                // written at 478 with "True" on the server; a new DEC keeps the true set at 474.
                ClientServerConnection.Instance.UpdateObject(_otisdec.ObjectKey, new string[] { "IsEdit" }, new object[] { "True" });
            }
        }

        /// <summary>
        /// Event handler that gets fired when the parent form is saving.
        /// This would be a good place to validate the object(s) on the form, e.g. Device Names unique, no blanks when blanks 
        /// not permitted etc. If validation fails then one or more of the member CancelEventArgsuments should be set and
        /// an appropriate message given in the "Message" property.
        /// </summary>
        /// <see cref="SoftwareHouse.CrossFire.Client.Core.IClientComponentControlEvents"/>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void Saving(object sender, SoftwareHouse.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
            // clear any previous error messages
            DECComponentErrorProvider.Clear();

            // Display error message before save object because field "Template" is in read-only mode.
            if (_otisdec != null && _otisdec.Template)
            {
                MessageBox.Show(this.ParentForm, Properties.Resources.MessageTemplateUnavailableError,
                    Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A template can never be saved: the save is cancelled and the whole edit form
                // closes.
                args.CancelArgs.Cancel = true;
                ParentForm.Close();
                return;
            }

            // This check does not return. The name and address check below still runs and can add
            // its own error before the early return.
            if (comboBoxDECIPEnd.Text.Trim() == string.Empty)
            {
                DECComponentErrorProvider.SetError(comboBoxDECIPEnd, Properties.Resources.IPAddressEmpty);
                args.CancelArgs.Cancel = true;
            }

            // The radio buttons share one group box, so exactly one is checked and exactly one
            // mode is written.
            if (radioButtonOperationMode1.Checked)
                _otisdec.OperationMode = 1;
            if (radioButtonOperationMode2.Checked)
                _otisdec.OperationMode = 2;
            if (radioButtonOperationMode3.Checked)
                _otisdec.OperationMode = 3;
            if (radioButtonOperationMode4.Checked)
                _otisdec.OperationMode = 4;

            // The address is the parent DES prefix plus the chosen ending: a header of "a.b.c."
            // and an ending of "25" give "a.b.c.25". It must be set before ValidateDuplicateName,
            // because the address check there queries _otisdec.IPAddress.
            _otisdec.IPAddress = labelIPAddressHeader.Text + comboBoxDECIPEnd.Text;

            ValidateDuplicateName(sender, args);
            if (args.CancelArgs.Cancel)
                return;

            // Order matters: ValidateDuplicatedAllowedFloor calls Value.ToString() on every cell.
            // That only holds once this check has returned without cancelling, which proves every
            // cell is non-null.
            ValidateFloorNumber(sender, args);
            if (args.CancelArgs.Cancel)
                return;

            ValidateDuplicatedAllowedFloor(sender, args);
            if (args.CancelArgs.Cancel)
                return;

            ValidateReaderUsed(sender, args);
            if (args.CancelArgs.Cancel)
                return;

            // Runs only after every check has passed, so the grid values are known to be integers
            // from -127 to 127 when they are parsed.
            SaveAllowedFloor();
            // Set IsEdit flag depending on whether the DEC is new
            if (_otisdec.State == ObjectState.New)
            {
                _otisdec.IsEdit = true;
            }
            else
            {
                _otisdec.IsEdit = false;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Change the layout of DataGridView
        /// </summary>
        private void LayoutControl()
        {
            //Set the DataGridView to edit a control if this control set to single click
            //Else tools,such as ceri. Paste, Cut and SELECTIONCONTROL( READER ID ), Will not work
            dataGridViewAllowedFrontFloors.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridViewAllowedRearFloors.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// Load the Triggers
        /// </summary>
        private void LoadTriggers()
        {
            // The ActionControl is created only once, so a repeated OnLoad does not add a second
            // one to groupBoxTriggers. The property list below is rebuilt on every call.
            if (triggers == null)
            {
                //set device output actions for door control.  Pulse output,just like Access CE Dec
                triggers = new ActionControl();
                triggers.Dock = DockStyle.Fill;
                // The flags are combined with ^. This equals | only while every flag is a distinct
                // bit; two overlapping flags would cancel each other out.
                triggers.ActionFilterType = ActionFilterTypes.DeviceOutput ^ ActionFilterTypes.DeviceStorage
                    ^ ActionFilterTypes.Scheduling ^ ActionFilterTypes.AccessPoint
                    ^ ActionFilterTypes.DigitalMonitor ^ ActionFilterTypes.GroupOperation
                    ^ ActionFilterTypes.HardwarePort ^ ActionFilterTypes.MobileStation
                    ^ ActionFilterTypes.Monitoring ^ ActionFilterTypes.MonitorPoint;
                triggers.EnablePropertyValueColumns = true;
                triggers.EnableScheduleColumn = true;
                triggers.Resettable = false; // can't set this to true, because ClearAll Button will clear the Engineering Mode value
                // DataObject must already be set by the framework, because OnLoad runs this after
                // the DataObject setter.
                triggers.DataObject = DataObject;
                triggers.AddActionConstraint(typeof(SoftwareHouse.CrossFire.Client.Actions.ActivateEvent), true, null, new object[0], false);
                groupBoxTriggers.Controls.Add(triggers);
            }
            ///add OnlineStatus event constraint
            _triggerPropertyList = new List<string>();
            _triggerPropertyList.Add("OnlineStatus");
            triggers.ValidProperties = _triggerPropertyList;
        }

        /// <summary>
        /// Initialize the general Tab
        /// </summary>
        private void InitializeGeneralTab()
        {
            comboBoxDECIPEnd.Items.Clear();
            // Fill the available IP address endings
            for (int i = 1; i < 241; i++)
                comboBoxDECIPEnd.Items.Add(i);

            // Filter out IP Address of DEC under same DES
            string whereClause = "ParentID = ?";
            IDataServiceCollection telmerioDECCollection = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDEC), whereClause, new object[] { _otisdec.ParentID }) as IDataServiceCollection;
            if (telmerioDECCollection != null)
            {
                TelmerioDEC currentDEC = _otisdec as TelmerioDEC;
                foreach (DataServiceObject oDEC in telmerioDECCollection)
                {
                    TelmerioDEC tmpDEC = (TelmerioDEC)oDEC;
                    // The DEC being edited is skipped so that its own ending stays in the list and
                    // can be reselected at 585.
                    if (tmpDEC != null && currentDEC.ObjectID != tmpDEC.ObjectID)
                    {
                        string[] tmpIP = tmpDEC.IPAddress.Split('.');
                        // Parsed to int because the combo items are boxed ints, and Items.Remove
                        // matches by Equals; a string "25" would not remove the item 25. Assumes
                        // every sibling address has at least four dot-separated parts.
                        int ipNumber = Int32.Parse(tmpIP[3]);
                        comboBoxDECIPEnd.Items.Remove(ipNumber);
                    }
                }

                telmerioDECCollection.Dispose();
            }

            comboBoxDECIPEnd.SelectedIndex = 0;
            selectionControlReader.Value = new ObjectKey(typeof(Reader), 0);

            TelmerioDES des = ClientServerConnection.Instance.FindObject(typeof(TelmerioDES), _otisdec.ParentID) as TelmerioDES;
            if (des != null)
            {
                String desIP = des.PrimaryIPAddress;
                // Keeps everything up to and including the last dot of the DES primary address, so
                // "a.b.c.10" becomes "a.b.c.". Saving appends the chosen ending to this text.
                labelIPAddressHeader.Text = desIP.Remove(desIP.LastIndexOf('.') + 1);
            }

            // A new DEC starts with the lowest free ending and mode 1.
            if (_otisdec.State == ObjectState.New)
            {
                comboBoxDECIPEnd.SelectedIndex = 0;
                radioButtonOperationMode1.Checked = true;
                comboBoxDECIPEnd.Enabled = true;
            }
            else
            {
                // Any mode value other than 1, 2 or 3 is shown as mode 4.
                if (_otisdec.OperationMode == 1)
                    radioButtonOperationMode1.Checked = true;
                else if (_otisdec.OperationMode == 2)
                    radioButtonOperationMode2.Checked = true;
                else if (_otisdec.OperationMode == 3)
                    radioButtonOperationMode3.Checked = true;
                else
                    radioButtonOperationMode4.Checked = true;

                if (_otisdec.IPAddress.Trim() != string.Empty)
                {
                    string[] strIP = _otisdec.IPAddress.Split('.');
                    // The ending is shown only for a four-part address. Setting Text on the
                    // drop-down list selects the matching item.
                    if (strIP.Length == 4)
                    {
                        comboBoxDECIPEnd.Text = strIP[3];
                    }
                }
                // The address ending cannot be changed while the DEC is connected.
                if (_otisdec.OnlineStatus == TelmerioOnlineStatus.Online)
                {
                    comboBoxDECIPEnd.Enabled = false;
                }
            }

            ShowElevatorName();
        }

        private void ShowElevatorName()
        {
            string whereClause = "ReaderID = ?";

            // Display elevator associated with this DEC            
            if (_otisdec.ReaderID == 0) return;

            // Determine the Elevator name     
            Elevator elevator = ClientServerConnection.Instance.FindObject(typeof(Elevator), whereClause, new object[] { _otisdec.ReaderID }) as Elevator;
            if (elevator != null)
            {
                labelElevator.Visible = true;
                labelElevator.Text = String.Format("{0} {1}", Properties.Resources.ElevatorLabel, elevator.Name);
            }
        }

        /// <summary>
        /// Initialize the allowed floor tab
        /// </summary>
        private void InitializeAllowedFloorTab()
        {
            // Allowed for a devic to have the "Floor1" so set NumericAllowedFloorMin = 1
            numericUpDownFrontStart.Value = 1;
            numericUpDownFrontEnd.Value = 1;

            numericUpDownRearStart.Value = 1;
            numericUpDownRearEnd.Value = 1;

            // The grids are cleared first so that reassigning DataObject does not duplicate rows.
            dataGridViewAllowedFrontFloors.Rows.Clear();
            dataGridViewAllowedRearFloors.Rows.Clear();
            // Fills the gridview
            foreach (IDataServiceObject oAllowedFloor in _otisdec.Container)
            {
                if (oAllowedFloor is TelmerioAllowedFloor)
                {
                    TelmerioAllowedFloor allowedFloor = oAllowedFloor as TelmerioAllowedFloor;
                    // A floor of Int32.MinValue is treated as unset, and such floors get no row.
                    if (!allowedFloor.AllowedFloor.Equals(Int32.MinValue))
                    {
                        if (allowedFloor.DoorType == TelmerioDoorType.Front)
                        {
                            int iRowNum = dataGridViewAllowedFrontFloors.Rows.Add();
                            dataGridViewAllowedFrontFloors.Rows[iRowNum].Tag = allowedFloor;
                            FillAllowedFrontFloorGrid(iRowNum, allowedFloor);
                        }
                        else
                        {
                            int iRowNum = dataGridViewAllowedRearFloors.Rows.Add();
                            dataGridViewAllowedRearFloors.Rows[iRowNum].Tag = allowedFloor;
                            FillAllowedRearFloorGrid(iRowNum, allowedFloor);
                        }
                    }

                }
            }

            // Rear floors are only available from ICD version 2
            TelmerioDES des = ClientServerConnection.Instance.FindObject(typeof(TelmerioDES), _otisdec.ParentID) as TelmerioDES;
            if (des != null)
            {
                TelmerioDDS dds = ClientServerConnection.Instance.FindObject(typeof(TelmerioDDS), des.DDSID) as TelmerioDDS;
                if (dds != null)
                {
                    // ICD version "1" disables the rear group and clears only its grid rows. Any
                    // other version, or a missing DES or DDS, leaves the enabled state as
                    // designed.
                    if (dds.ICDVersion.Trim() == "1")
                    {
                        groupBoxAllowedRearFloors.Enabled = false;
                        dataGridViewAllowedRearFloors.Rows.Clear();
                    }
                    else if (dds.ICDVersion.Trim() == "2")
                    {
                        groupBoxFrontFloors.Enabled = true;
                        groupBoxAllowedRearFloors.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fill the allowed floor grid
        /// </summary>        
        /// <param name="iRow">Row to be filled</param>
        /// <param name="allowedFloor">The source of the grid</param>
        private void FillAllowedFrontFloorGrid(int iRow, TelmerioAllowedFloor allowedFloor)
        {
            ((DataGridViewTextBoxCell)this.dataGridViewAllowedFrontFloors.Rows[iRow].Cells[0]).Value = allowedFloor.AllowedFloor;
            // Loaded floors are read-only, so a stored floor can only be removed, not renumbered.
            // Rows added by the toolbar stay editable.
            this.dataGridViewAllowedFrontFloors.Rows[iRow].Cells[0].ReadOnly = true;
        }

        private void FillAllowedRearFloorGrid(int iRow, TelmerioAllowedFloor allowedFloor)
        {
            ((DataGridViewTextBoxCell)this.dataGridViewAllowedRearFloors.Rows[iRow].Cells[0]).Value = allowedFloor.AllowedFloor;
            this.dataGridViewAllowedRearFloors.Rows[iRow].Cells[0].ReadOnly = true;
        }

        /// <summary>
        /// Save the Allowed floor grid into the object
        /// </summary>
        private bool SaveAllowedFloor()
        {
            foreach (DataGridViewRow row in this.dataGridViewAllowedFrontFloors.Rows)
            {
                TelmerioAllowedFloor allowedFloor = (TelmerioAllowedFloor)row.Tag;
                {
                    try
                    {
                        // The catch only covers DataServiceException from the property setter. A
                        // cell that does not parse relies on ValidateFloorNumber having rejected
                        // it first.
                        allowedFloor.AllowedFloor = int.Parse(((DataGridViewTextBoxCell)row.Cells[0]).Value.ToString());
                        allowedFloor.DoorType = TelmerioDoorType.Front;
                    }
                    catch (DataServiceException)
                    {
                        row.ErrorText = Properties.Resources.SaveAllowedFloorError;
                        // Stops at the first failing row, so later rows keep their previous
                        // values.
                        return false;
                    }
                }
            }

            foreach (DataGridViewRow row in this.dataGridViewAllowedRearFloors.Rows)
            {
                TelmerioAllowedFloor allowedFloor = (TelmerioAllowedFloor)row.Tag;
                {
                    try
                    {
                        allowedFloor.AllowedFloor = int.Parse(((DataGridViewTextBoxCell)row.Cells[0]).Value.ToString());
                        allowedFloor.DoorType = TelmerioDoorType.Rear;
                    }
                    catch (DataServiceException)
                    {
                        row.ErrorText = Properties.Resources.SaveAllowedFloorError;
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Check that the selected reader is not already used by another DEC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateReaderUsed(object sender, SaveObjectEventArgs args)
        {
            string whereClause = "ReaderID = ?";
            // The key's first value must be a boxed int, or this cast throws.
            int readerID = (int)((ObjectKey)this.selectionControlReader.Value).Values[0];
            // A reader ID of 0 means no reader is linked, so there is nothing to check.
            if (readerID == 0)
                return;
            IDataServiceCollection telmerioDECCollection =
                ClientServerConnection.Instance.FindCollection(typeof(TelmerioDEC), whereClause, new object[] { readerID }) as IDataServiceCollection;
            // A new DEC is not yet stored, so any existing DEC with this reader means the reader
            // is taken.
            if (_otisdec.State == ObjectState.New)  // This dec is new
            {
                // If reader associated with this DEC is found "more" than once, cancel the save
                if (telmerioDECCollection != null && telmerioDECCollection.Count > 0)
                {
                    DECComponentErrorProvider.SetError(selectionControlReader, Properties.Resources.ReaderUsed);
                    args.CancelArgs.Cancel = true;

                }
            }
            else
            {
                // An existing DEC's reader must still exist as a Reader object, or the save is
                // cancelled.
                Reader primaryReader = ClientServerConnection.Instance.FindObject(typeof(Reader), readerID) as Reader;
                if (primaryReader == null)
                {
                    DECComponentErrorProvider.SetError(selectionControlReader, Properties.Resources.ReaderInvalid);
                    args.CancelArgs.Cancel = true;
                }
                else if (!String.IsNullOrEmpty(selectionControlReader.Text))
                {
                    // A saved DEC can match its own stored record, so one match is tolerated.
                    // The limit is more than one whether or not the control shows text.
                    if (telmerioDECCollection != null && telmerioDECCollection.Count > 1)
                    {
                        DECComponentErrorProvider.SetError(selectionControlReader, Properties.Resources.ReaderUsed);
                        args.CancelArgs.Cancel = true;
                    }
                }
                else if (telmerioDECCollection != null && telmerioDECCollection.Count > 1)
                {
                    DECComponentErrorProvider.SetError(selectionControlReader, Properties.Resources.ReaderUsed);
                    args.CancelArgs.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Make sure the floors > -128 and <  128
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateFloorNumber(object sender, SaveObjectEventArgs args)
        {
            DataGridViewRowCollection rows = this.dataGridViewAllowedFrontFloors.Rows;
            Int32 iFloorNumber = -1;
            foreach (DataGridViewRow row in rows)
            {
                // Accepts -127 to 127, the same range the start and end boxes allow. The null test
                // comes first so that ToString is never called on a null value. There is no early
                // return, so every bad row is marked.
                if (row.Cells[0].Value == null || !Int32.TryParse(row.Cells[0].Value.ToString(), out iFloorNumber) ||
                    iFloorNumber >= 128 || iFloorNumber <= -128)
                {
                    // Select the Allowed Floors tab, if there's an error with any floor number 
                    TabControl.SelectedTab = AllowedFloorsTabPage;
                    row.ErrorText = Properties.Resources.InvalidAllowedFloorNumber;
                    args.CancelArgs.Cancel = true;
                }
            }

            rows = this.dataGridViewAllowedRearFloors.Rows;
            foreach (DataGridViewRow row in rows)
            {
                if (row.Cells[0].Value == null || !Int32.TryParse(row.Cells[0].Value.ToString(), out iFloorNumber) ||
                    iFloorNumber >= 128 || iFloorNumber <= -128)
                {
                    // Select the Allowed Floors tab, if there's an error with any floor number 
                    TabControl.SelectedTab = AllowedFloorsTabPage;
                    row.ErrorText = Properties.Resources.InvalidAllowedFloorNumber;
                    args.CancelArgs.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Used to see if there exits duplicate allow floors
        /// 1. Value of textbox in the Allowed Floors list must always be unique.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateDuplicatedAllowedFloor(object sender, SaveObjectEventArgs args)
        {
            DataGridViewRowCollection rows = this.dataGridViewAllowedFrontFloors.Rows;
            foreach (DataGridViewRow row in rows)
            {
                foreach (DataGridViewRow tmpRow in rows)
                {
                    // Cell text is compared pairwise. Each pair is visited in both orders, so both
                    // rows of a duplicate pair get the error.
                    if (!tmpRow.Equals(row) && ((DataGridViewTextBoxCell)tmpRow.Cells[0]).Value.ToString() == ((DataGridViewTextBoxCell)row.Cells[0]).Value.ToString())
                    {
                        // Select the Allowed Floors tab, if there's an error with any floor number 
                        TabControl.SelectedTab = AllowedFloorsTabPage;
                        tmpRow.ErrorText = Properties.Resources.DuplicateAllowedFloor;
                        args.CancelArgs.Cancel = true;
                    }
                }
            }

            rows = this.dataGridViewAllowedRearFloors.Rows;
            foreach (DataGridViewRow row in rows)
            {
                foreach (DataGridViewRow tmpRow in rows)
                {
                    if (!tmpRow.Equals(row) && ((DataGridViewTextBoxCell)tmpRow.Cells[0]).Value.ToString() == ((DataGridViewTextBoxCell)row.Cells[0]).Value.ToString())
                    {
                        // Select the Allowed Floors tab, if there's an error with any floor number 
                        TabControl.SelectedTab = AllowedFloorsTabPage;
                        tmpRow.ErrorText = Properties.Resources.DuplicateAllowedFloor;
                        args.CancelArgs.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Checks for duplicate name as well as IP Address
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidateDuplicateName(object sender, SaveObjectEventArgs args)
        {
            // Must check within the context of the parent too.
            IDataServiceCollection telmerioDec = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDEC), "Name = ? and ParentID = ?", new object[] { _otisdec.Name, _otisdec.ParentID }) as IDataServiceCollection;
            if (telmerioDec != null && telmerioDec.Count > 0)
            {
                // find out what the other panel is, make sure not this one that has already been saved.
                foreach (DataServiceObject obj in telmerioDec)
                {
                    TelmerioDEC dec = (TelmerioDEC)obj;
                    // The DEC's own stored record has the same ObjectID and does not count as a
                    // duplicate.
                    if (dec.ObjectID != _otisdec.ObjectID) // there is a duplicate out there
                    {
                        DECComponentErrorProvider.SetError(nameTextBox, Properties.Resources.NameExisted);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }

            // Check for duplicate IP Address
            IDataServiceCollection allDECs = ClientServerConnection.Instance.FindCollection(typeof(TelmerioDEC), "IPAddress = ?", new object[] { _otisdec.IPAddress }) as IDataServiceCollection;
            if (allDECs != null && allDECs.Count > 0)
            {
                // find out what the other panel is, make sure not this one that has already been saved.
                foreach (DataServiceObject obj in allDECs)
                {
                    TelmerioDEC tmp = (TelmerioDEC)obj;
                    if (tmp.ObjectID != _otisdec.ObjectID) // there is a duplicate out there
                    {
                        DECComponentErrorProvider.SetError(comboBoxDECIPEnd, Properties.Resources.IPAddressExisted);
                        args.CancelArgs.Cancel = true;
                    }
                }
            }

        }

        #endregion Private methods

        #region Add floors

        private void buttonAddFrontFloor_Click(object sender, EventArgs e)
        {
            int fromFloor = Convert.ToInt32(numericUpDownFrontStart.Value);
            int toFloor = Convert.ToInt32(numericUpDownFrontEnd.Value);

            if (fromFloor < toFloor)
            {
                // Clear first, so the new floors replace the list
                ClearFrontAllowedFloor();

                // The range is inclusive: from 3 to 6 gives a quantity of 3, the loop runs for i =
                // 0..3, and rows 3, 4, 5 and 6 are added.
                int quantity = toFloor - fromFloor;
                for (int i = 0; i <= quantity; i++)
                {
                    ITelmerioAllowedFloor allowedFloor = ClientServerConnection.Instance.CreateObject(typeof(TelmerioAllowedFloor)) as TelmerioAllowedFloor;
                    int iRowNum = dataGridViewAllowedFrontFloors.Rows.Add();
                    dataGridViewAllowedFrontFloors.Rows[iRowNum].Tag = allowedFloor;
                    dataGridViewAllowedFrontFloors.Rows[iRowNum].Cells[0].Value = fromFloor;
                    allowedFloor.DoorType = TelmerioDoorType.Front;
                    allowedFloor.AllowedFloor = fromFloor;
                    _otisdec.Container.Add(allowedFloor);
                    fromFloor++;
                }

            }
            else if (fromFloor == toFloor)
            {
                // Clear first, so the new floors replace the list
                ClearFrontAllowedFloor();

                ITelmerioAllowedFloor allowedFloor = ClientServerConnection.Instance.CreateObject(typeof(TelmerioAllowedFloor)) as TelmerioAllowedFloor;
                int iRowNum = dataGridViewAllowedFrontFloors.Rows.Add();
                dataGridViewAllowedFrontFloors.Rows[iRowNum].Tag = allowedFloor;
                dataGridViewAllowedFrontFloors.Rows[iRowNum].Cells[0].Value = toFloor;
                allowedFloor.DoorType = TelmerioDoorType.Front;
                allowedFloor.AllowedFloor = toFloor;
                _otisdec.Container.Add(allowedFloor);
            }
            else
            {
                // When the start is above the end, the grid is left untouched. This error stays
                // shown until Saving clears the provider.
                DECComponentErrorProvider.SetError(numericUpDownFrontEnd, Properties.Resources.AddAllowedFloorFormatError);
            }
        }

        private void ClearFrontAllowedFloor()
        {
            // Tags are read before the rows are cleared below. Stored floors are only marked so
            // that the save deletes them; unsaved ones are simply dropped from the container.
            foreach (DataGridViewRow row in dataGridViewAllowedFrontFloors.Rows)
            {
                TelmerioAllowedFloor allowedFloor = row.Tag as TelmerioAllowedFloor;
                if (row.Tag != null && allowedFloor.State != ObjectState.New)
                {
                    allowedFloor.MarkForDeletion = true;
                }
                else
                {
                    _otisdec.Container.Remove(allowedFloor);
                }
            }
            dataGridViewAllowedFrontFloors.Rows.Clear();
        }

        private void buttonAddRearFloor_Click(object sender, EventArgs e)
        {
            int fromFloor = Convert.ToInt32(numericUpDownRearStart.Value);
            int toFloor = Convert.ToInt32(numericUpDownRearEnd.Value);

            if (fromFloor < toFloor)
            {
                // Clear first, so the new floors replace the list
                ClearRearAllowedFloor();

                // Inclusive as on the front side: from -2 to 1 adds -2, -1, 0 and 1.
                int quantity = toFloor - fromFloor;
                for (int i = 0; i <= quantity; i++)
                {
                    ITelmerioAllowedFloor allowedFloor = ClientServerConnection.Instance.CreateObject(typeof(TelmerioAllowedFloor)) as TelmerioAllowedFloor;
                    int iRowNum = dataGridViewAllowedRearFloors.Rows.Add();
                    dataGridViewAllowedRearFloors.Rows[iRowNum].Tag = allowedFloor;
                    dataGridViewAllowedRearFloors.Rows[iRowNum].Cells[0].Value = fromFloor;
                    allowedFloor.DoorType = TelmerioDoorType.Rear;
                    allowedFloor.AllowedFloor = fromFloor;
                    _otisdec.Container.Add(allowedFloor);
                    fromFloor++;
                }

            }
            else if (fromFloor == toFloor)
            {
                // Clear first, so the new floors replace the list
                ClearRearAllowedFloor();

                ITelmerioAllowedFloor allowedFloor = ClientServerConnection.Instance.CreateObject(typeof(TelmerioAllowedFloor)) as TelmerioAllowedFloor;
                int iRowNum = dataGridViewAllowedRearFloors.Rows.Add();
                dataGridViewAllowedRearFloors.Rows[iRowNum].Tag = allowedFloor;
                dataGridViewAllowedRearFloors.Rows[iRowNum].Cells[0].Value = toFloor;
                allowedFloor.DoorType = TelmerioDoorType.Rear;
                allowedFloor.AllowedFloor = toFloor;
                _otisdec.Container.Add(allowedFloor);
            }
            else
            {
                DECComponentErrorProvider.SetError(numericUpDownRearEnd, Properties.Resources.AddAllowedFloorFormatError);
            }

        }

        private void ClearRearAllowedFloor()
        {
            // Same rule as ClearFrontAllowedFloor: stored floors are marked for deletion and new
            // ones are removed from the container before the rows go.
            foreach (DataGridViewRow row in dataGridViewAllowedRearFloors.Rows)
            {
                TelmerioAllowedFloor allowedFloor = row.Tag as TelmerioAllowedFloor;
                if (row.Tag != null && allowedFloor.State != ObjectState.New)
                {
                    allowedFloor.MarkForDeletion = true;
                }
                else
                {
                    _otisdec.Container.Remove(allowedFloor);
                }
            }
            dataGridViewAllowedRearFloors.Rows.Clear();
        }
        #endregion
    }
}
