/*
 * Edits one DDS data object and the child objects in its Container: DES entries, default floor
 * rows and floor mappings. Setting DataObject binds the object to the binding source and fills
 * three grids, OnLoad then builds the trigger editor, configures grid columns and finds the parent
 * form's enabled check box. Saving runs the validators in a fixed order, each able to cancel, and
 * then copies grid cells back into the child objects. The default floor grid shows one page of 20
 * items at a time, driven by the shared page counters, and moving between pages asks to save edits
 * first. Add and remove buttons add new child objects to the Container, remove unsaved ones from
 * it and mark saved ones for deletion.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Text;

using SoftwareHouse.CrossFire.Common;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using SoftwareHouse.CrossFire.Client.ClientComponents.Controls;
using SoftwareHouse.CrossFire.Client.Actions;
using SoftwareHouse.CrossFire.Common.Actions;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using CalmeLio.Common.PelnoLix.Objects;

using CalmeLio.Client.PelnoLix.ClientComponent.Properties;

using Button = SoftwareHouse.NextGen.Common.SecurityObjects.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using TextBox = System.Windows.Forms.TextBox;

namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    /// <summary>
    /// The concrete implemenation of the ClientComponentEditControl class.
    /// An instance of this class is displayed by the auto generated ClientComponentEditForm. 
    /// </summary>
    public partial class DDSClientComponentEditControl : UserControl,
        IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Holds DataObject cast to ITelmerioDDS. Every fill, validate and save method reads its
        /// Container, ICDVersion or ObjectKey, so it must be set before any of them runs.
        /// </summary>
        private ITelmerioDDS _telmerioDDS;
        private Int32 pageSize;                     //Display rows per page
        private Int32 nMax;                         //Rows in all
        private Int32 pageCount;                    //Page count computed by pageSize and nMax
        private Int32 pageCurrent;                  //Current page number
        private Int32 nCurrent;                     //Current row in all rows
        /// <summary>
        /// Set to the item count in InitializeDefaultFloorPagination, raised once per row added by
        /// the add button and lowered once per row removed. LoadPageData never reads past this
        /// position.
        /// </summary>
        private Int32 nPosition;                    //Index position in all rows
        /// <summary>
        /// Filled only by InitializeDefaultFloorTab and read by LoadPageData. InitializeGeneralTab
        /// and InitializeTelmerioFloorMappingTab build local lists with the same name, and those
        /// hide this field.
        /// </summary>
        private List<Int32> partitionList;          //Global Privilege partitionID and Operator's partitionIDs
        /// <summary>
        /// Set true by the personnel add button and by CellEndEdit on columns 1 to 8. Page
        /// navigation checks it in ValidateDefaultFloorCellChanged, which clears it once the page
        /// is saved into the objects or nothing was edited.
        /// </summary>
        private bool defaultMappingIsEdit;
        /// <summary>
        /// Created once in LoadTriggers and added to the Triggers group box. The null check stops a
        /// second load from adding a second editor.
        /// </summary>
        private ActionControl triggers = null;
        private List<string> _triggerPropertyList;
        /// <summary>
        /// Found by name in OnLoad. Saving reads its Checked state, so OnLoad must have run and
        /// found the box before a save.
        /// </summary>
        private CheckBox enabledCheckBox;   //The enabled check box of the parent form (DDSEditForm)

        /// <summary>
        /// The constructor
        /// </summary>
        public DDSClientComponentEditControl()
            : base()
        {
            // Only builds the controls here. Grids are filled later, when the host sets
            // DataObject.
            InitializeComponent();
        }

        #region IClientComponentControlBuilder Members
        /// <summary>
        /// Gets the name of the help namespace. This is used to SHOW help and is also used by 
        /// the client to identify help files to register.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return Resources.HelpNameSpace;
            }
        }

        /// <summary>
        /// Gets the help keyword.
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                return Resources.DDSHelpNameKey;
            }
        }

        /// <summary>
        /// Gets or sets the data object.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                // Returns the cast field, not the value that was set, so the getter yields null
                // for an object that does not implement ITelmerioDDS.
                return _telmerioDDS;
            }
            set
            {
                // The value must implement ITelmerioDDS. Otherwise the field is null and the State
                // check below throws.
                _telmerioDDS = value as ITelmerioDDS;
                // The binding source gets the value as passed. The designer bindings for
                // AuditEnabled, MaxAuditCount, MaxDelayTime, ICDVersion and OnlineStatus read from
                // this source.
                DDSComponentDataSource.DataSource = value;

                // A new, not yet inserted DDS starts enabled and with auditing on, before any tab
                // is filled.
                if (_telmerioDDS.State == ObjectState.Insert)
                {
                    _telmerioDDS.Enabled = true;
                    _telmerioDDS.AuditEnabled = true;
                }

                // All three fills read _telmerioDDS.Container. The default floor fill also
                // rebuilds the partitionList field that LoadPageData uses for every later page
                // change.
                InitializeGeneralTab();
                InitializeDefaultFloorTab();
                InitializeTelmerioFloorMappingTab();
            }
        }

        /// <summary>
        /// Gets the component error provider.
        /// </summary>
        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get
            {
                return DDSComponentErrorProvider;
            }
        }

        /// <summary>
        /// Gets the component binding source.
        /// </summary>
        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get
            {
                return DDSComponentDataSource;
            }
        }

        /// <summary>
        /// Gets the component help provider.
        /// </summary>
        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get
            {
                return DDSComponentHelpProvider;
            }
        }

        /// <summary>
        /// Gets the component tool tip.
        /// </summary>
        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get
            {
                return DDSComponentToolTip;
            }
        }

        /// <summary>
        /// Gets an instance of the ClientComponentFormBehavior. This is used
        /// by the client component host form to set it's settings.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on each read. It turns partition selection on and
                // hides Save and New for the host form.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.PartitionEnabled = true;
                behavior.ShowSaveAndNew = false;
                return behavior;
            }
        }
        #endregion

        #region IClientComponentControlEvents Members
        /// <summary>
        /// Called when the cancel button is clicked.
        /// </summary>
        public void Canceled(object sender, System.EventArgs args)
        {
        }

        /// <summary>
        /// Called after the object has been commited to cache.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Called before the object is commited to cache. Use this to validate the objects.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Clears only the error provider. Row ErrorText values stay until a validator or an
            // edit handler resets them.
            DDSComponentErrorProvider.Clear();

            // An unchecked enabled box on the parent form asks for confirmation first, and
            // answering No cancels the save before any validation runs.
            if (!enabledCheckBox.Checked)
            {
                DialogResult dr = MessageBox.Show(this.ParentForm, Resources.MessageDisableDDSConfirm, Resources.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.No)
                {
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }

            // Blank rows are cleaned out first so that the duplicate and floor number checks do
            // not flag them. For example, a row with empty number cells would fail
            // ValidateFloorNumber.
            ValidateCleanBlankRows(sender, args);
            if (args.CancelArgs.Cancel) return;

            ValidateDuplicatedPersonnel(sender, args);
            if (args.CancelArgs.Cancel) return;

            ValidateFloorNumber(sender, args);
            if (args.CancelArgs.Cancel) return;

            // Duplicates are rejected before the completeness check below, because that check
            // clears the ErrorText on every floor mapping row.
            ValidateDuplicatedElevatorAndFloor(sender, args);
            if (args.CancelArgs.Cancel) return;

            ValidateAllElevatorFloorMapping(sender, args);
            if (args.CancelArgs.Cancel) return;

            // The audit time is copied from the two spinners before the grid saves, and it is
            // copied even if a grid save then cancels.
            SaveAuditConfiguration();

            // A false result cancels the save and SaveTelmerioFloorMapping does not run, so the
            // mapping objects keep their earlier values.
            if (!SaveDefaultFloor())
            {
                args.CancelArgs.Cancel = true;
                return;
            }
            if (!SaveTelmerioFloorMapping())
            {
                args.CancelArgs.Cancel = true;
            }
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            // The base call raises the Load event before triggers and columns are set up.
            base.OnLoad(e);
            // LoadTriggers hands this.DataObject to the trigger editor, so the host must set
            // DataObject before the control loads.
            LoadTriggers();
            LayoutControl();

            // Only the direct children of ParentForm are searched, and ParentForm must not be null
            // here. If no child is named "enabledCheckBox", the field stays null.
            foreach (Control c in this.ParentForm.Controls)
            {
                if (c.Name == "enabledCheckBox")
                {
                    enabledCheckBox = c as CheckBox;
                }
            }
        }

        #region Layout
        /// <summary>
        /// Layout
        /// </summary>
        private void LayoutControl()
        {
            //set the EditMode of the datagridview to be EditOnEnter
            dataGridViewDefaultFloorMapping.EditMode = DataGridViewEditMode.EditOnEnter;

            //Default Floor Tab
            this.partitionColumn.ObjectType = typeof(Partition);
            // The designer leaves ObjectType null on every selection column. The types are
            // assigned here, so the pickers only work after OnLoad.
            this.partitionColumn.DialogType = SelectionControlType.ListView;

            // Personnel cells in the default floor grid open a list-view picker of Personnel
            // objects.
            this.personnelColumn.ObjectType = typeof(Personnel);
            this.personnelColumn.DialogType = SelectionControlType.ListView;

            //Telmerio Floor Tab
            this.elevatorColumn.ObjectType = typeof(Elevator);
            // The elevator column is typed as Elevator, but its accept handler also takes a Group
            // key and then ticks the group check box in column 0.
            this.elevatorColumn.DialogType = SelectionControlType.ListView;

            this.ccureFloorColumn.ObjectType = typeof(Floor);
            this.ccureFloorColumn.DialogType = SelectionControlType.ListView;

            // The items are the enum names. FillDefaultFloorGrid writes DoorType.ToString() into
            // the cell, so loaded values match an item, and SaveDefaultFloor turns the text back
            // into the enum.
            this.doorTypeColumn.Items.Add(TelmerioDoorType.Front.ToString());
            this.doorTypeColumn.Items.Add(TelmerioDoorType.Rear.ToString());

            this.floorDoorTypeColumn.Items.Add(TelmerioDoorType.Front.ToString());
            this.floorDoorTypeColumn.Items.Add(TelmerioDoorType.Rear.ToString());

            // This grid's EditingControlShowing handler is attached here, while the default floor
            // grid's is attached in the designer code.
            dataGridViewFloorMapping.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewFloorMapping_EditingControlShowing);
 
        }

        /// <summary>
        /// Load triggers
        /// </summary>
        private void LoadTriggers()
        {
            // A reload does not build a second editor. It only resets the list of valid properties
            // below.
            if (triggers == null)
            {
                this.triggers = new ActionControl();
                this.triggers.Dock = DockStyle.Fill;
                this.triggers.ActionFilterType = ActionFilterTypes.AllActionTypes;
                this.triggers.EnablePropertyValueColumns = true;
                this.triggers.EnableScheduleColumn = true;
                this.triggers.Resettable = false;
                // The trigger editor is bound to the same DDS object that the tabs edit.
                this.triggers.DataObject = this.DataObject;
                this.triggers.AddActionConstraint(typeof(ActivateEvent), true, null, new object[] { }, false);
                this.groupBoxTriggers.Controls.Add(this.triggers);
            }
            // OnlineStatus is the only property offered, which is the same property the Status tab
            // shows.
            _triggerPropertyList = new List<string>();
            _triggerPropertyList.Add("OnlineStatus");
            triggers.ValidProperties = _triggerPropertyList;
        }

        #region GeneralTab
        /// <summary>
        /// Default floor tab
        /// </summary>
        private void InitializeDefaultFloorTab()
        {
            // Old rows are cleared first. Only OverflowException and FormatException are caught
            // here, and either one puts a message on the Default Floor tab.
            dataGridViewDefaultFloorMapping.Rows.Clear();
            try
            {
                //paginization
                DateTime timeBegin = DateTime.Now;
                Trace.WriteLine("Start Time: " + System.DateTime.Now.ToString());
                string privilegePartition = string.Empty;
                partitionList = new List<int>();
                // Each privilege ID of the current operator is resolved on the server one at a
                // time. IDs that resolve to no Privilege are skipped.
                ICollection privilegeIDs = ClientComponentsManager.TheCurrentOperator.DataServiceObject.PrivilegeCollection;
                ICollection partitionIDs = ClientComponentsManager.TheCurrentOperator.DataServiceObject.OperatorPartitions;

                foreach (Int32 privilegeID in privilegeIDs)
                {
                    Privilege myPrivilege = ClientServerConnection.Instance.FindObject(typeof(Privilege), privilegeID) as Privilege;
                    if (null != myPrivilege)
                    {
                        // Privileges with ObjectID 100 or 101 do not add their partition. Each
                        // partition ID is listed once. The same filter is repeated in
                        // InitializeGeneralTab and InitializeTelmerioFloorMappingTab.
                        if (100 != myPrivilege.ObjectID && 101 != myPrivilege.ObjectID && !partitionList.Contains(myPrivilege.PartitionID))
                        {
                            partitionList.Add(myPrivilege.PartitionID);
                            // This string is only written to the trace output.
                            privilegePartition = privilegePartition + myPrivilege.PartitionID.ToString() + " , ";
                        }
                    }
                }
                // The elapsed times below only go to Trace. They do not change the grid.
                DateTime findPrivilege = DateTime.Now;
                TimeSpan spanPrivilege = findPrivilege - timeBegin;
                Trace.WriteLine("Find Privilege Time: " + spanPrivilege.TotalMilliseconds.ToString());
                Trace.WriteLine("Floor mapping : Current user all partition are : " + privilegePartition);

                // Counts the default floor items in the Container and loads page 1. It depends on
                // partitionList having been rebuilt just above.
                InitializeDefaultFloorPagination();

                DateTime timeEnd = DateTime.Now;
                TimeSpan spanTotal = timeEnd - findPrivilege;
                Trace.WriteLine("load grid cost Time: " + spanTotal.TotalMilliseconds.ToString());

            }

            catch (OverflowException)
            {
                string message = string.Format(CultureInfo.CurrentCulture,
                    "");
                DDSComponentErrorProvider.SetError(DefaultFloorTabPage, message);
            }

            catch (FormatException)
            {
                string message = string.Format(CultureInfo.CurrentCulture,
                    "");
                DDSComponentErrorProvider.SetError(DefaultFloorTabPage, message);
            }
        }

        /// <summary>
        /// Fill Gride
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="defaultFloor"></param>
        private void FillDefaultFloorGrid(int iRow, TelmerioDefaultFloor defaultFloor)
        {
            (dataGridViewDefaultFloorMapping.Rows[iRow].Cells[0] as DataGridViewSelectionCell).Value = defaultFloor.PersonnelKey;
            // The cell indexes follow the designer column order: 0 personnel, 1 floor, 2 door
            // type, 3 VIP, 4 Vertigo, 5 split group, 6 CIM override, 7 TD20, 8 TD40. Reordering
            // the columns breaks every index in this class. The personnel cell is locked, so
            // changing a person means removing the row and adding it again.
            dataGridViewDefaultFloorMapping.Rows[iRow].Cells[0].ReadOnly = true;

            (dataGridViewDefaultFloorMapping.Rows[iRow].Cells[1] as DataGridViewTextBoxCell).Value = defaultFloor.DefaultFloor;

            (dataGridViewDefaultFloorMapping.Rows[iRow].Cells[2] as DataGridViewComboBoxCell).Value = defaultFloor.DoorType.ToString();

            // ICD version "1" locks the door type cell and greys it, selected state included. The
            // comparison is exact, with no trimming.
            if (_telmerioDDS.ICDVersion == "1")
            {
                dataGridViewDefaultFloorMapping.Rows[iRow].Cells[2].ReadOnly = true;
                dataGridViewDefaultFloorMapping.Rows[iRow].Cells[2].Style.BackColor = Color.Gray;
                dataGridViewDefaultFloorMapping.Rows[iRow].Cells[2].Style.SelectionBackColor = Color.Gray;
                dataGridViewDefaultFloorMapping.Rows[iRow].Cells[2].Style.SelectionForeColor = Color.Black;
            }

            (dataGridViewDefaultFloorMapping.Rows[iRow].Cells[3] as DataGridViewCheckBoxCell).Value = defaultFloor.VIP;

            (dataGridViewDefaultFloorMapping.Rows[iRow].Cells[4] as DataGridViewCheckBoxCell).Value = defaultFloor.Vertigo;

            (dataGridViewDefaultFloorMapping.Rows[iRow].Cells[5] as DataGridViewCheckBoxCell).Value = defaultFloor.SplitGroupOperation;

            (dataGridViewDefaultFloorMapping.Rows[iRow].Cells[6] as DataGridViewCheckBoxCell).Value = defaultFloor.CIMOverride;

            (dataGridViewDefaultFloorMapping.Rows[iRow].Cells[7] as DataGridViewCheckBoxCell).Value = defaultFloor.TD20;
            (dataGridViewDefaultFloorMapping.Rows[iRow].Cells[8] as DataGridViewCheckBoxCell).Value = defaultFloor.TD40;
        
        }

        /// <summary>
        /// General tab
        /// </summary>
        private void InitializeGeneralTab()
        {
            // The DES grid is for display only. It is rebuilt from the Container each time
            // DataObject is set.
            dataGridViewDES.Rows.Clear();

            try
            {
                string privilege_partition = string.Empty;
                // This local list shadows the partitionList field and is used only for the DES
                // filter below.
                List<int> partitionList = new List<int>();
                ICollection privilegeIDs = ClientComponentsManager.TheCurrentOperator.DataServiceObject.PrivilegeCollection;
                foreach (Int32 privilegeID in privilegeIDs)
                {
                    Privilege myPrivilege = ClientServerConnection.Instance.FindObject(typeof(Privilege), privilegeID) as Privilege;
                    if (null != myPrivilege)
                    {
                        if (100 != myPrivilege.ObjectID && 101 != myPrivilege.ObjectID && !partitionList.Contains(myPrivilege.PartitionID))
                        {
                            partitionList.Add(myPrivilege.PartitionID);
                            privilege_partition = privilege_partition + myPrivilege.PartitionID.ToString() + " , ";
                        }
                    }
                }
                Trace.WriteLine("DDS : Current user all partition are : " + privilege_partition);

                // Only TelmerioDES items are shown. A row is added when partition 1 is in the
                // operator's list or the DES's own partition is, and the row Tag keeps the DES
                // object.
                foreach (object item in _telmerioDDS.Container)
                {
                    if (item is TelmerioDES)
                    {
                        TelmerioDES telmerioDES = item as TelmerioDES;
                        if (partitionList.Contains(1) || partitionList.Contains(telmerioDES.PartitionID))
                        {
                            int iRow = dataGridViewDES.Rows.Add();
                            dataGridViewDES.Rows[iRow].Tag = telmerioDES;
                            FillDESGrid(iRow, telmerioDES);
                        }
                    }
                }

                // Version "1" disables the audit group and "2" enables it. Any other value leaves
                // the group as the designer built it, and a null ICDVersion throws into the catch
                // below, so the remaining steps are skipped.
                if (_telmerioDDS.ICDVersion.Trim() == "1")
                {
                    groupBoxAuditConfiguration.Enabled = false;
                }
                else if (_telmerioDDS.ICDVersion.Trim() == "2")
                {
                    groupBoxAuditConfiguration.Enabled = true;
                }

                // The audit check box can be edited only while the DDS reports Online or Offline.
                // Every other status disables it.
                if (_telmerioDDS.OnlineStatus == TelmerioDDSOnlineStatus.Offline || _telmerioDDS.OnlineStatus == TelmerioDDSOnlineStatus.Online)
                {
                    checkBoxAuditEnabled.Enabled = true;
                }
                else
                {
                    checkBoxAuditEnabled.Enabled = false;
                }

                // Expects "hour:minute". For example, "3:30" sets the spinners to 3 and 30, and a
                // value without a colon leaves them unchanged. "24:00" throws because the hour
                // spinner's Maximum is 23, and non-numeric parts throw in Convert. Both exceptions
                // are only traced.
                string[] tempArray = _telmerioDDS.AuditDeletedTime.Split(':');
                if (2 == tempArray.Length)
                {
                    numericUpDownHour.Value = Convert.ToDecimal(tempArray[0]);
                    numericUpDownMinute.Value = Convert.ToDecimal(tempArray[1]);
                }              
            }
            catch (Exception ee)
            {
                Trace.WriteLine(ee.ToString());
            }
        }

        /// <summary>
        /// Fill Gride
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="telmerioDES"></param>
        private void FillDESGrid(int iRow, TelmerioDES telmerioDES)
        {
            (dataGridViewDES.Rows[iRow].Cells[0] as DataGridViewTextBoxCell).Value = telmerioDES.Name;
            // All four DES cells are read-only, so nothing typed in this grid flows back into the
            // objects.
            dataGridViewDES.Rows[iRow].Cells[0].ReadOnly = true;

            (dataGridViewDES.Rows[iRow].Cells[1] as DataGridViewSelectionCell).Value = telmerioDES.PartitionKey;
            dataGridViewDES.Rows[iRow].Cells[1].ReadOnly = true;

            (dataGridViewDES.Rows[iRow].Cells[2] as DataGridViewTextBoxCell).Value = telmerioDES.PrimaryIPAddress;
            dataGridViewDES.Rows[iRow].Cells[2].ReadOnly = true;

            // A status outside Online, Offline and Unknown leaves the status cell empty.
            string onlineStatus = string.Empty;
            switch (telmerioDES.OnlineStatus)
            {
                case TelmerioOnlineStatus.Online:
                    onlineStatus = Resources.OnlineStatus;
                    break;
                case TelmerioOnlineStatus.Offline:
                    onlineStatus = Resources.OfflineStatus;
                    break;
                case TelmerioOnlineStatus.Unknown:
                    onlineStatus = Resources.UnknownStatus;
                    break;
                default:
                    break;
            }

            (dataGridViewDES.Rows[iRow].Cells[3] as DataGridViewTextBoxCell).Value = onlineStatus;
            dataGridViewDES.Rows[iRow].Cells[3].ReadOnly = true;
        }

        #endregion

        #region TelmerioFloorMappingTab
        private void InitializeTelmerioFloorMappingTab()
        {
            dataGridViewFloorMapping.Rows.Clear();

            try
            {
                //Give all the current operators privilege partition in a security group
                string privilege_partitionList = string.Empty;
                // A local list, filtered the same way as in InitializeDefaultFloorTab, that
                // decides which mappings this operator may see.
                List<int> partitionList = new List<int>();
                ICollection privilegeIDs = ClientComponentsManager.TheCurrentOperator.DataServiceObject.PrivilegeCollection;
                foreach (Int32 privilegeID in privilegeIDs)
                {
                    Privilege myPrivilege = ClientServerConnection.Instance.FindObject(typeof(Privilege), privilegeID) as Privilege;
                    if (null != myPrivilege)
                    {
                        if (100 != myPrivilege.ObjectID && 101 != myPrivilege.ObjectID && !partitionList.Contains(myPrivilege.PartitionID))
                        {
                            partitionList.Add(myPrivilege.PartitionID);
                            privilege_partitionList = privilege_partitionList + myPrivilege.PartitionID.ToString() + " , ";
                        }
                    }
                }
                Trace.WriteLine("Floor mapping : Current user all partition are : " + privilege_partitionList);

                //Elevator exclude elevator group
                string elevatorWhere = "Template = ?";
                // Loads all non-template elevators in a single page (PageSize Int32.MaxValue) with
                // only Name and PartitionID, so each mapping row can be resolved from the
                // dictionary without a server call per row.
                CollectionCriteria elevatorWhereCriteria = new CollectionCriteria(typeof(Elevator).FullName, elevatorWhere, new object[] {false});
                elevatorWhereCriteria.PageSize = Int32.MaxValue;
                elevatorWhereCriteria.PageNumber = 1;
                elevatorWhereCriteria.Properties = new string[] { "Name", "PartitionID" };

                elevatorWhereCriteria.RemoteProxyOption = RemoteProxyOption.Remote;
                ObservableDSOCollection elevatorCollection = ClientServerConnection.Instance.FindObservableCollection(elevatorWhereCriteria, false) as ObservableDSOCollection;
                Dictionary<ObjectIdentifier, CoreDSO> elevatorPair = new Dictionary<ObjectIdentifier, CoreDSO>();
                if (null != elevatorCollection)
                {
                    foreach (CoreDSO elevatorTemp in elevatorCollection)
                    {
                        // Dictionary.Add throws on a repeated identifier. The outer catch then
                        // traces it, and the grid stays empty because it was already cleared.
                        elevatorPair.Add(elevatorTemp.ObjectIdentifier, elevatorTemp);
                    }
                }

                string groupWhere = "Template = ?";
                // Groups are loaded the same way but only for their names. The partition of a
                // group is read through FindObject further down.
                CollectionCriteria groupWhereCriteria = new CollectionCriteria(typeof(Group).FullName, groupWhere, new object[] { false });
                groupWhereCriteria.PageSize = Int32.MaxValue;
                groupWhereCriteria.PageNumber = 1;
                groupWhereCriteria.Properties = new string[] { "Name" };

                groupWhereCriteria.RemoteProxyOption = RemoteProxyOption.Remote;
                ObservableDSOCollection groupCollection = ClientServerConnection.Instance.FindObservableCollection(groupWhereCriteria, false) as ObservableDSOCollection;
                Dictionary<ObjectIdentifier, CoreDSO> groupPair = new Dictionary<ObjectIdentifier, CoreDSO>();
                if (null != groupCollection)
                {
                    foreach (CoreDSO groupTemp in groupCollection)
                    {
                        groupPair.Add(groupTemp.ObjectIdentifier, groupTemp);
                    }
                }

                string floorWhere = "Template = ?";
                // Floor names are cached here for FillTelmerioFloorMappingGrid. Floor partitions
                // are not checked.
                CollectionCriteria floorWhereCriteria = new CollectionCriteria(typeof(Floor).FullName, floorWhere, new object[] { false });
                floorWhereCriteria.PageSize = Int32.MaxValue;
                floorWhereCriteria.PageNumber = 1;
                floorWhereCriteria.Properties = new string[] { "Name" };

                floorWhereCriteria.RemoteProxyOption = RemoteProxyOption.Remote;
                ObservableDSOCollection floorCollection = ClientServerConnection.Instance.FindObservableCollection(floorWhereCriteria, false) as ObservableDSOCollection;
                Dictionary<ObjectIdentifier, CoreDSO> floorPair = new Dictionary<ObjectIdentifier, CoreDSO>();
                if (null != floorCollection)
                {
                    foreach (CoreDSO floorTemp in floorCollection)
                    {
                        floorPair.Add(floorTemp.ObjectIdentifier, floorTemp);
                    }
                }

                foreach (object item in _telmerioDDS.Container)
                {
                    if (item is TelmerioFloorMapping)
                    {
                        TelmerioFloorMapping telmerioFloorMapping = item as TelmerioFloorMapping;
                        Int32 elevatorID = telmerioFloorMapping.ElevatorID;
                        Int32 elevatorGroupID = telmerioFloorMapping.ElevatorGroupID;
                        // A mapping targets either an elevator or a group, and Int32.MinValue
                        // marks the unset ID. Mappings with both IDs set, or with neither, are not
                        // shown.
                        if (elevatorID != Int32.MinValue && elevatorGroupID == Int32.MinValue)
                        {
                            CoreDSO elevator = null;
                            if (elevatorPair.ContainsKey(telmerioFloorMapping.ElevatorKey.ObjectIdentifier))
                            {
                                elevator = elevatorPair[telmerioFloorMapping.ElevatorKey.ObjectIdentifier];
                            }

                            // An elevator mapping is shown only if the elevator is in the
                            // non-template cache, the floor ID is set, and partition 1 or the
                            // elevator's PartitionID is in the list.
                            if (null != elevator && !telmerioFloorMapping.FloorID.Equals(Int32.MinValue) &&
                                (partitionList.Contains(1) || partitionList.Contains((Int32)elevator["PartitionID"])))
                            {
                                int iRow = dataGridViewFloorMapping.Rows.Add();
                                dataGridViewFloorMapping.Rows[iRow].Tag = telmerioFloorMapping;
                                FillTelmerioFloorMappingGrid(iRow, telmerioFloorMapping, elevatorPair, groupPair, floorPair);
                            }
                        }
                        else if (elevatorID == Int32.MinValue && elevatorGroupID != Int32.MinValue)
                        {
                            // Group mappings fetch the Group object one at a time to read its
                            // PartitionID. The name still comes from the groupPair cache during
                            // the fill.
                            Group group = ClientServerConnection.Instance.FindObject(telmerioFloorMapping.ElevatorGroupKey) as Group;
                            if (null != group && !telmerioFloorMapping.FloorID.Equals(Int32.MinValue))
                            {
                                if ((partitionList.Contains(1) || partitionList.Contains(group.PartitionID)))
                                {
                                    int iRow = dataGridViewFloorMapping.Rows.Add();
                                    dataGridViewFloorMapping.Rows[iRow].Tag = telmerioFloorMapping;
                                    FillTelmerioFloorMappingGrid(iRow, telmerioFloorMapping, elevatorPair, groupPair, floorPair);
                                }
                            }
                        
                        }
                    }
                }
            }
            catch(Exception ee)
            {
                Trace.WriteLine(ee.ToString());
            }
        }

        /// <summary>
        /// Fill Gride
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="TelmerioFloorMapping"></param>
        /// <param name="evl"></param>
        /// <param name="group"></param>
        /// <param name="floor"></param>
        private void FillTelmerioFloorMappingGrid(int iRow, TelmerioFloorMapping TelmerioFloorMapping, 
            Dictionary<ObjectIdentifier, CoreDSO> evl, Dictionary<ObjectIdentifier, CoreDSO> group, Dictionary<ObjectIdentifier, CoreDSO> floor)
        {
            ObjectKey elevatorCoreDSO; 
            Int32 elevatorID = TelmerioFloorMapping.ElevatorID;
            Int32 elevatorGroupID = TelmerioFloorMapping.ElevatorGroupID;
            // Chooses how column 1 is filled: 1 for an elevator, 2 for a group. The default branch
            // repeats the elevator case.
            int elevatorType = 1;//1 for elevator, 2 for elevator group

            if (elevatorID != Int32.MinValue && elevatorGroupID == Int32.MinValue)
            {
                elevatorType = 1;
            }
            else if (elevatorID == Int32.MinValue && elevatorGroupID != Int32.MinValue)
            {
                elevatorType = 2;
            }

            DataGridViewSelectionCell elevatorCell = dataGridViewFloorMapping.Rows[iRow].Cells[1] as DataGridViewSelectionCell;

            switch (elevatorType)
            {
                case 1:
                    // Column 0 is the group check box. SaveTelmerioFloorMapping and
                    // ValidateAllElevatorFloorMapping read it to tell group rows from elevator
                    // rows.
                    dataGridViewFloorMapping.Rows[iRow].Cells[0].Value = false; 

                    // The key goes into the cell Tag and the name into its Value. The save and the
                    // validators read only the Tag to get the ID.
                    elevatorCoreDSO = new ObjectKey(typeof(Elevator), elevatorID);
                    elevatorCell.DialogType = SelectionControlType.None;
                    // The dictionary indexers assume the key is cached. A missing name throws
                    // KeyNotFoundException, which the caller's catch traces, and that ends the
                    // whole fill.
                    elevatorCell.Value = evl[elevatorCoreDSO.ObjectIdentifier]["Name"].ToString();
                    dataGridViewFloorMapping.Rows[iRow].Cells[1].Tag = elevatorCoreDSO;
                    break;
                case 2:
                    dataGridViewFloorMapping.Rows[iRow].Cells[0].Value = true; 

                    elevatorCoreDSO = new ObjectKey(typeof(Group), elevatorGroupID);
                    elevatorCell.DialogType = SelectionControlType.None;
                    elevatorCell.Value = group[elevatorCoreDSO.ObjectIdentifier]["Name"].ToString();
                    dataGridViewFloorMapping.Rows[iRow].Cells[1].Tag = elevatorCoreDSO;
                    break;

                default:
                    dataGridViewFloorMapping.Rows[iRow].Cells[0].Value = false; 

                    elevatorCoreDSO = new ObjectKey(typeof(Elevator), elevatorID);
                    elevatorCell.DialogType = SelectionControlType.None; 
                    elevatorCell.Value = evl[elevatorCoreDSO.ObjectIdentifier]["Name"].ToString();
                    dataGridViewFloorMapping.Rows[iRow].Cells[1].Tag = elevatorCoreDSO;
                    break;
            }

            // Loaded mappings are fully read-only, cells 0 to 4. Rows added by the add button keep
            // editable cells.
            dataGridViewFloorMapping.Rows[iRow].Cells[0].ReadOnly = true; 
            dataGridViewFloorMapping.Rows[iRow].Cells[1].ReadOnly = true;

            Int32 floorID = TelmerioFloorMapping.FloorID;
            ObjectKey floorKey = new ObjectKey(typeof(Floor), floorID);

            DataGridViewSelectionCell floorCell = dataGridViewFloorMapping.Rows[iRow].Cells[2] as DataGridViewSelectionCell;
            floorCell.DialogType = SelectionControlType.None;
            // The floor name comes from the non-template floor cache built by the caller.
            floorCell.Value = floor[floorKey.ObjectIdentifier]["Name"].ToString();
            floorCell.Tag = floorKey;
            dataGridViewFloorMapping.Rows[iRow].Cells[2].ReadOnly = true;

            (dataGridViewFloorMapping.Rows[iRow].Cells[3] as DataGridViewTextBoxCell).Value = TelmerioFloorMapping.TelmerioFloorNumber;
            dataGridViewFloorMapping.Rows[iRow].Cells[3].ReadOnly = true;
            (dataGridViewFloorMapping.Rows[iRow].Cells[4] as DataGridViewComboBoxCell).Value = TelmerioFloorMapping.DoorType.ToString();
             dataGridViewFloorMapping.Rows[iRow].Cells[4].ReadOnly = true;

            //ICD version 1 door type should be blank and unmodify
            if (_telmerioDDS.ICDVersion == "1" && dataGridViewFloorMapping.Rows[iRow].Cells[4].Value.ToString() ==
                TelmerioDoorType.Rear.ToString())
            {
                // For ICD version "1", loaded rows with a Rear door are greyed across the whole
                // row through the row style.
                dataGridViewFloorMapping.Rows[iRow].DefaultCellStyle.BackColor = Color.Gray;
                dataGridViewFloorMapping.Rows[iRow].DefaultCellStyle.SelectionBackColor = Color.Gray;
                dataGridViewFloorMapping.Rows[iRow].DefaultCellStyle.SelectionForeColor = Color.Black;
            }
        }
        #endregion
        #endregion

        #region SaveValidate
        /// <summary>
        /// Save Audit Configuration
        /// </summary>
        private void SaveAuditConfiguration()
        {
            string auditDeletedTime;
            // The two decimals are joined without zero padding. For example, 7 and 5 give "7:5",
            // which InitializeGeneralTab splits and parses back.
            auditDeletedTime = numericUpDownHour.Value + ":" + numericUpDownMinute.Value;
            _telmerioDDS.AuditDeletedTime = auditDeletedTime;
        }

        /// <summary>
        /// Save defaultFloor object
        /// </summary>
        private bool SaveDefaultFloor()
        {
            // Only rows currently in the grid are written back, which on the default floor grid
            // means the current page plus any rows added to it.
            foreach (DataGridViewRow row in dataGridViewDefaultFloorMapping.Rows)
            {
                // A direct cast, so every row here must carry a TelmerioDefaultFloor Tag, as the
                // fill and add paths give it.
                TelmerioDefaultFloor defaultFloorDSO = (TelmerioDefaultFloor)row.Tag;

                try
                {
                    // The cell value must be a ListViewItem with text and an ObjectKey Tag.
                    // Otherwise the row gets an error, the tab is shown, and false stops the whole
                    // save at this row.
                    ListViewItem personnelItem = (row.Cells[0] as DataGridViewSelectionCell).Value as ListViewItem;
                    if ((null == personnelItem) || (string.IsNullOrEmpty(personnelItem.Text)))
                    {
                        row.ErrorText = Resources.SaveDefaultFloorError;
                        TabControl.SelectedTab = DefaultFloorTabPage;
                        return false;
                    }
                    ObjectKey personnelObjectKey = personnelItem.Tag as ObjectKey;
                    if (null == personnelObjectKey)
                    {
                        row.ErrorText = Resources.SaveDefaultFloorError;
                        TabControl.SelectedTab = DefaultFloorTabPage;
                        return false;
                    }
                    // A group key stops the save with false, without a row error.
                    if (personnelObjectKey.ClassType == typeof(Group))
                    {
                        return false;
                    }

                    // Each ID is the first value of an ObjectIdentifier, for the DDS and for the
                    // chosen person alike.
                    defaultFloorDSO.DDSID = (int)((object[])((ObjectIdentifier)_telmerioDDS.ObjectKey).Values)[0];
                    defaultFloorDSO.PersonnelID = (int)((object[])((ObjectIdentifier)personnelObjectKey).Values)[0];
                    // Only DataServiceException is caught in this loop. A cell that does not parse
                    // throws out of the method, so ValidateFloorNumber must run first.
                    defaultFloorDSO.DefaultFloor = Int32.Parse((row.Cells[1] as DataGridViewTextBoxCell).Value.ToString());
                    // The text "Front" maps to Front. Any other text, including an empty one, maps
                    // to Rear.
                    if (row.Cells[2].Value.ToString() == TelmerioDoorType.Front.ToString())
                    {
                        defaultFloorDSO.DoorType = TelmerioDoorType.Front;
                    }
                    else
                    {
                        defaultFloorDSO.DoorType = TelmerioDoorType.Rear;
                    }
                    // Each check box cell is unboxed straight to bool.
                    defaultFloorDSO.VIP = (bool)row.Cells[3].Value;
                    defaultFloorDSO.Vertigo = (bool)row.Cells[4].Value;
                    defaultFloorDSO.SplitGroupOperation = (bool)row.Cells[5].Value;
                    defaultFloorDSO.CIMOverride = (bool)row.Cells[6].Value;
                    defaultFloorDSO.TD20 = (bool)row.Cells[7].Value;
                    defaultFloorDSO.TD40 = (bool)row.Cells[8].Value;
                }
                catch (DataServiceException)
                {
                    row.ErrorText = Resources.SaveDefaultFloorError;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Save telmerioFloorMapping object
        /// </summary>
        private bool SaveTelmerioFloorMapping()
        {
            // Every floor mapping row is written back. The first failing row returns false and
            // stops the loop.
            foreach (DataGridViewRow row in dataGridViewFloorMapping.Rows)
            {
                TelmerioFloorMapping TelmerioFloorMappingDSO = (TelmerioFloorMapping)row.Tag;
                try
                {
                    // Cell 0 decides which ID is written. The other ID is set to null, so each
                    // mapping ends up with exactly one target.
                    bool isElevatorGroup = (bool)row.Cells[0].Value;

                    ListViewItem elevatorItem = (row.Cells[1] as DataGridViewSelectionCell).Value as ListViewItem;
                    if ((null == elevatorItem) || (string.IsNullOrEmpty(elevatorItem.Text)))
                    {
                        row.ErrorText = Resources.SaveTelmerioFloorMappingError;
                        TabControl.SelectedTab = TelmerioFloorTabPage;
                        return false;
                    }
                    // The elevator or group key is read from the cell Tag, which the fill or
                    // elevatorSelection_AcceptHandler sets. The ListViewItem is checked only for
                    // presence and text.
                    ObjectKey elevatorObjectKey = row.Cells[1].Tag as ObjectKey;
                    if (null == elevatorObjectKey)
                    {
                        row.ErrorText = Resources.SaveTelmerioFloorMappingError;
                        TabControl.SelectedTab = TelmerioFloorTabPage;
                        return false;
                    }

                    ListViewItem floorItem = (row.Cells[2] as DataGridViewSelectionCell).Value as ListViewItem;
                    if ((null == elevatorItem) || (string.IsNullOrEmpty(elevatorItem.Text)))
                    {
                        row.ErrorText = Resources.SaveTelmerioFloorMappingError;
                        TabControl.SelectedTab = TelmerioFloorTabPage;
                        return false;
                    }
                    // The floor key also comes from the cell Tag, set by the fill,
                    // floorSelection_AcceptHandler or the column 3 branch of CellBeginEdit.
                    ObjectKey floorObjectKey = row.Cells[2].Tag as ObjectKey;
                    if (null == floorObjectKey)
                    {
                        row.ErrorText = Resources.SaveTelmerioFloorMappingError;
                        TabControl.SelectedTab = TelmerioFloorTabPage;
                        return false;
                    }

                    if (!isElevatorGroup)
                    {
                        // Example: a row with cell 0 false and an elevator key for ID 12 sets
                        // ElevatorID 12 and sets ElevatorGroupID to null.
                        TelmerioFloorMappingDSO.ElevatorID = (int)((object[])((ObjectIdentifier)elevatorObjectKey).Values)[0];
                        TelmerioFloorMappingDSO.SetNull("ElevatorGroupID");
                    }
                    else
                    {
                        TelmerioFloorMappingDSO.ElevatorGroupID = (int)((object[])((ObjectIdentifier)elevatorObjectKey).Values)[0];
                        TelmerioFloorMappingDSO.SetNull("ElevatorID");
                    }
                    // DDSID is always rewritten from the DDS key, so new rows get the owning DDS
                    // no matter what was set at creation.
                    TelmerioFloorMappingDSO.DDSID = (int)((object[])((ObjectIdentifier)_telmerioDDS.ObjectKey).Values)[0];
                    TelmerioFloorMappingDSO.FloorID = (int)((object[])((ObjectIdentifier)floorObjectKey).Values)[0];
                    TelmerioFloorMappingDSO.TelmerioFloorNumber = Int32.Parse((row.Cells[3] as DataGridViewTextBoxCell).Value.ToString());
                    // A door type cell without a value fails the row. This can only happen on rows
                    // added while the ICD version is not "1".
                    if (null == row.Cells[4].Value)
                    {
                        row.ErrorText = Resources.SaveTelmerioFloorMappingError;
                        TabControl.SelectedTab = TelmerioFloorTabPage;
                        return false;
                    }
                    if (row.Cells[4].Value.ToString() == TelmerioDoorType.Front.ToString())
                    {
                        TelmerioFloorMappingDSO.DoorType = TelmerioDoorType.Front;
                    }
                    else
                    {
                        TelmerioFloorMappingDSO.DoorType = TelmerioDoorType.Rear;
                    }
                }
                catch (DataServiceException)
                {
                    row.ErrorText = Resources.SaveTelmerioFloorMappingError;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Check duplicate CCure personnel
        /// </summary>
        private void ValidateDuplicatedPersonnel(object sender, SaveObjectEventArgs args)
        {
            // Every row is compared with every other row. Both rows of a duplicate pair are
            // flagged, because each one is row2 once. For example, rows A and B with the same
            // person flag B on A's pass and A on B's pass.
            DataGridViewRowCollection rowCollection = dataGridViewDefaultFloorMapping.Rows;

            foreach (DataGridViewRow row in rowCollection)
            {
                ListViewItem item = (row.Cells[0] as DataGridViewSelectionCell).Value as ListViewItem;

                if (item != null)
                {
                    foreach (DataGridViewRow row2 in rowCollection)
                    {
                        if (!row2.Equals(row))
                        {
                            ListViewItem item2 = (row2.Cells[0] as DataGridViewSelectionCell).Value as ListViewItem;

                            if (item2 != null)
                            {
                                // People are matched by their item Tags through Equals. Rows whose
                                // cell has no ListViewItem are skipped on both sides.
                                if (item2.Tag.Equals(item.Tag))
                                {
                                    TabControl.SelectedTab = DefaultFloorTabPage;
                                    row2.ErrorText = Resources.DuplicateDefaultFloorPersonnel;
                                    args.CancelArgs.Cancel = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// validate floor number
        /// </summary>
        private void ValidateFloorNumber(object sender, SaveObjectEventArgs args)
        {
            DataGridViewRowCollection defaultFloorRowCollection = dataGridViewDefaultFloorMapping.Rows;
            // Accepted values run from -127 to 127. For example, "128", "-128", "12a" and an empty
            // cell all fail. Every bad row is flagged, and the last flagged grid decides which tab
            // is shown.
            int iFloorNumber=-1;
            foreach (DataGridViewRow row in defaultFloorRowCollection)
            {
                if (row.Cells[1].Value == null || false == 
                    int.TryParse(row.Cells[1].Value.ToString(), out iFloorNumber) || iFloorNumber >= 128 || iFloorNumber <= -128)
                {
                    TabControl.SelectedTab = DefaultFloorTabPage;
                    row.ErrorText = Resources.InvalidDefaultFloorNumber;
                    args.CancelArgs.Cancel = true;
                }
            }

            // The floor mapping grid follows the same rule, on column 3.
            DataGridViewRowCollection telmerioFloorRowCollection = dataGridViewFloorMapping.Rows;
            foreach (DataGridViewRow row in telmerioFloorRowCollection)
            {
                if (row.Cells[3].Value == null || false == 
                    int.TryParse(row.Cells[3].Value.ToString(), out iFloorNumber) || iFloorNumber >= 128 || iFloorNumber <= -128 )
                {
                    TabControl.SelectedTab = TelmerioFloorTabPage;
                    row.ErrorText = Resources.InvalidTelmerioFloorNumber;
                    args.CancelArgs.Cancel = true;
                }
            }
        }

        /// <summary>
        /// dataGridViewFloorNumberMapping may be delete from allow personnel selection
        /// </summary>
        private void ValidateCleanBlankRows(object sender, SaveObjectEventArgs args)
        {
            // With both grids empty there is nothing to check. If only the default floor grid is
            // empty, its loop below does nothing.
            if (dataGridViewDefaultFloorMapping.Rows.Count == 0 && dataGridViewFloorMapping.Rows.Count == 0)
            {
                return;
            }
            DataGridViewRowCollection defaultFloorRowCollection = dataGridViewDefaultFloorMapping.Rows;
            // Loops over an ArrayList copy because rows are removed inside the loop, and removing
            // from the live collection during foreach would throw.
            foreach (DataGridViewRow row in new ArrayList(defaultFloorRowCollection))
            {
                //a blank row, delete from container, delete local and not a deleted grid data
                if (row.Cells[0].Value == null &&
                    row.Cells[1].Value == null &&
                    row.Cells[2].Value == null)
                {
                    // A row with personnel, floor and door type all empty is dropped from both the
                    // Container and the grid, so an unfinished new object is not saved.
                    _telmerioDDS.Container.Remove(row.Tag as TelmerioDefaultFloor);
                    dataGridViewDefaultFloorMapping.Rows.Remove(row);
                    continue;
                }

                // A partly filled row cancels the save with the unfinished-item message. The row
                // stays, so the user can finish it.
                if (row.Cells[0].Value == null ||
                    row.Cells[1].Value == null ||
                    row.Cells[2].Value == null ||
                    string.IsNullOrEmpty(row.Cells[0].Value.ToString()))
                {
                    TabControl.SelectedTab = DefaultFloorTabPage;
                    row.ErrorText = Resources.UnfinishedItem;
                    args.CancelArgs.Cancel = true;
                }
            }

            // Rows just removed above do not affect this count, which only covers the floor
            // mapping grid.
            if (dataGridViewFloorMapping.Rows.Count == 0)
            {
                return;
            }
            DataGridViewRowCollection telmerioFloorRowCollection = dataGridViewFloorMapping.Rows;
            // Blank floor mapping rows are judged by elevator, floor and number (cells 1 to 3).
            // Cell 0 is always set, and cell 4 may be pre-filled for ICD version "1".
            foreach (DataGridViewRow row in new ArrayList(telmerioFloorRowCollection))
            {
                //a blank row, delete from container, delete local and not a deleted grid data
                if (row.Cells[1].Value == null &&
                    row.Cells[2].Value == null &&
                    row.Cells[3].Value == null)
                {
                    _telmerioDDS.Container.Remove(row.Tag as TelmerioFloorMapping);
                    dataGridViewFloorMapping.Rows.Remove(row);
                    continue;
                }

                if (row.Cells[1].Value == null ||
                    row.Cells[2].Value == null ||
                    row.Cells[3].Value == null ||
                    string.IsNullOrEmpty(row.Cells[1].Value.ToString()) ||
                    string.IsNullOrEmpty(row.Cells[2].Value.ToString()))
                {
                    TabControl.SelectedTab = TelmerioFloorTabPage;
                    row.ErrorText = Resources.UnfinishedItem;
                    args.CancelArgs.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Check duplicate elevator and floor
        /// </summary>
        private void ValidateDuplicatedElevatorAndFloor(object sender, SaveObjectEventArgs args)
        {
            // Each row is checked only against the rows before it, so only the later row of a pair
            // gets the error.
            DataGridViewRowCollection rowCollection = dataGridViewFloorMapping.Rows;

            List<FloorMappingData> dataList = new List<FloorMappingData>();

            foreach (DataGridViewRow row in rowCollection)
            {
                // Convert turns a null cell into false, 0 or an empty string instead of throwing.
                bool isGroup = Convert.ToBoolean(row.Cells[0].Value);
                ObjectKey eleOK = row.Cells[1].Tag as ObjectKey;
                ObjectKey floorOK = row.Cells[2].Tag as ObjectKey;
                string doorType = Convert.ToString(row.Cells[4].Value);
                int floorNumber = Convert.ToInt32(row.Cells[3].Value);

                // Rows without an elevator key, a floor key or a door type take no part in the
                // check and are not added to the list.
                if (null != eleOK && null != floorOK && string.Empty != doorType)
                {
                    foreach (FloorMappingData data in dataList)
                    {
                        // Two rules apply. The same elevator key with the same floor key is a
                        // duplicate. So is the same elevator key with the same Telmerio floor
                        // number and door type, for example two floors of elevator E both numbered
                        // 3 with Front doors.
                        if (data.ElevatorOK.Equals(eleOK) && data.FloorOK.Equals(floorOK))
                        {
                            TabControl.SelectedTab = TelmerioFloorTabPage;
                            row.ErrorText = Resources.DuplicatedElevatorAndFloor;
                            args.CancelArgs.Cancel = true;
                        }

                        if (data.ElevatorOK.Equals(eleOK) && data.FloorNumber == floorNumber && data.DoorType == doorType)
                        {
                            TabControl.SelectedTab = TelmerioFloorTabPage;
                            row.ErrorText = Resources.DuplicateElevatorAndFloorNumber;
                            args.CancelArgs.Cancel = true;
                        }
                    }
                    // A row is remembered only after it has been compared, so it never matches
                    // itself.
                    dataList.Add(new FloorMappingData(isGroup, eleOK,floorOK, doorType, floorNumber));
                }
            }
        }

        /// <summary>
        /// Validate all elevator should be mapping a floor
        /// </summary>
        private void ValidateAllElevatorFloorMapping(object sender, SaveObjectEventArgs args)
        {
            DataGridViewRowCollection rowCollection = dataGridViewFloorMapping.Rows;

            //2. find cCure button in Gui
            string buttonWhere = "Template = ?";
            // Loads all non-template Button objects with only ElevatorID and FloorID. They give
            // the floors each elevator can reach.
            CollectionCriteria buttonWhereCriteria = new CollectionCriteria(typeof(Button).FullName, buttonWhere, new object[] { false });
            buttonWhereCriteria.PageSize = Int32.MaxValue;
            buttonWhereCriteria.PageNumber = 1;
            buttonWhereCriteria.Properties = new string[] { "ElevatorID", "FloorID" };

            buttonWhereCriteria.RemoteProxyOption = RemoteProxyOption.Remote;
            ObservableDSOCollection buttonCollection = ClientServerConnection.Instance.FindObservableCollection(buttonWhereCriteria, false) as ObservableDSOCollection;

            Dictionary<int, List<int>> elevatorFloorPair = new Dictionary<int, List<int>>();
            // Builds elevator ID to distinct floor IDs. For example, buttons (5,10), (5,11),
            // (5,10) give elevator 5 the floors [10, 11].
            foreach (CoreDSO button in buttonCollection)
            {
                if (!elevatorFloorPair.ContainsKey((int)button["ElevatorID"]))
                {
                    elevatorFloorPair.Add((int)button["ElevatorID"], new List<int>());
                }
                if (!elevatorFloorPair[(int)button["ElevatorID"]].Contains((int)button["FloorID"]))
                {
                    elevatorFloorPair[(int)button["ElevatorID"]].Add((int)button["FloorID"]);
                }
            }

            //3. search edit from GUI for elevator/egroup to floor mapping relationship
            Dictionary<ObjectKey, List<int>> mappingPair = new Dictionary<ObjectKey, List<int>>();
            // Builds the same kind of map from the grid, keyed by the elevator or group ObjectKey
            // in the cell Tag. Rows missing either key are skipped.
            foreach (DataGridViewRow row in rowCollection)
            {
                ObjectKey elevatorKey = row.Cells[1].Tag as ObjectKey;
                if (null == elevatorKey || null == (row.Cells[2].Tag as ObjectKey))
                {
                    continue;
                }
                int floorID = Convert.ToInt32(((object[])((ObjectIdentifier)(row.Cells[2].Tag as ObjectKey)).Values)[0]);
                
                if (!mappingPair.ContainsKey(elevatorKey)) 
                { 
                    mappingPair.Add(elevatorKey, new List<int>()); 
                }
                if (!mappingPair[elevatorKey].Contains(floorID)) 
                { 
                    mappingPair[elevatorKey].Add(floorID); 
                }
            }

            //4. compare the relationship 
            foreach (DataGridViewRow row in rowCollection)
            {
                // Clears every row's error first, so earlier messages on this grid do not stay.
                row.ErrorText = string.Empty;
                // Only elevator rows are compared. Group rows are skipped.
                bool isEg = (bool)row.Cells[0].Value;

                if (!isEg)
                {
                    List<int> cCureMapping = new List<int>();
                    List<int> gridMapping = new List<int>();

                    ObjectKey elevatorKey = row.Cells[1].Tag as ObjectKey;
                    if (null == elevatorKey)
                    {
                        continue;
                    }
                    // The elevator ID is the first key value, the same ID the button map uses as
                    // its key.
                    int elevatorID = Convert.ToInt32(((object[])elevatorKey.Values)[0]);

                    if (elevatorFloorPair.ContainsKey(elevatorID))
                    {
                        cCureMapping = elevatorFloorPair[elevatorID];
                    }
                    if (mappingPair.ContainsKey(elevatorKey))
                    {
                        gridMapping = mappingPair[elevatorKey];
                    }

                    // Only the counts are compared, not the floor IDs. For example, buttons reach
                    // floors {10, 11, 12} and the grid maps {10, 11}, so 3 is not 2 and every row
                    // of that elevator is flagged. An elevator with no buttons gives count 0 and
                    // always fails.
                    if (cCureMapping.Count != gridMapping.Count)
                    {
                        TabControl.SelectedTab = TelmerioFloorTabPage;
                        row.ErrorText = Resources.NotAllFloorMapped;
                        args.CancelArgs.Cancel = true;
                    }
                }
            }
        }
        #endregion

        #region DefaultFloorMapping ButtonsClick

        /// <summary>
        /// toolStripButtonAdd click
        /// </summary>
        private void toolStripButtonAddDefaultFloor_Click(object sender, EventArgs e)
        {
            // Opens a multi-select Personnel picker without groups. It is limited to people who
            // have no live default floor entry yet.
            int ccurePersoneltID = 0;
            SelectionControl selectionControl = new SelectionControl();
            selectionControl.ObjectsEnabled = true;
            selectionControl.GroupsEnabled = false;
            selectionControl.EnableGroupToolbar = true; 
            selectionControl.EnableGroupButton = false;  
            selectionControl.EnableObjectsButton = false;
            selectionControl.MultiSelect = true;
            selectionControl.WhereClause = GetPersonnelWhereClause();
            selectionControl.SetCollectionArgs(null);
            DialogResult result = selectionControl.DoSelectionControl(typeof(Personnel));

            if (result == DialogResult.OK)
            {
                for (int i = 0; i < selectionControl.SelectedCount; i++)
                {
                    ListViewItem item = selectionControl[i];
                    ObjectKey itemObjectKey = item.Tag as ObjectKey;

                    // The person ID is the first value of the selected item's key.
                    ccurePersoneltID = (int)((object[])((ObjectIdentifier)itemObjectKey).Values)[0];

                    object[] arguments = new object[] { ccurePersoneltID };
                    bool alreadyListed = false;
                    // Rows in the grid are also checked, so a person already listed there is not
                    // added a second time.
                    foreach (DataGridViewRow row in dataGridViewDefaultFloorMapping.Rows)
                    {
                        if (null != row.Tag)
                        {
                            TelmerioDefaultFloor tempRow = row.Tag as TelmerioDefaultFloor;
                            if (tempRow.PersonnelID == ccurePersoneltID)
                            {
                                alreadyListed = true;
                                break;
                            }
                        }
                    }

                    if (false == alreadyListed)
                    {
                        Personnel reloadPersonnel = null;
                        try
                        {
                            // The person is reloaded to get the name and partition copied into the
                            // new entry.
                            reloadPersonnel = (Personnel)ClientServerConnection.Instance.FindObject(typeof(Personnel), "ObjectID = ?", arguments);
                            
                            TelmerioDefaultFloor newDSO = ClientServerConnection.Instance.CreateObject(typeof(TelmerioDefaultFloor)) as TelmerioDefaultFloor;
                            int iRow = dataGridViewDefaultFloorMapping.Rows.Add();

                            // DDSID starts at 1 here. SaveDefaultFloor overwrites it with the
                            // owning DDS's ID for every row in the grid.
                            newDSO.DDSID = 1;
                            newDSO.PersonnelID = reloadPersonnel.ObjectID;
                            newDSO.PersonnelName = reloadPersonnel.Name;
                            newDSO.DefaultFloor = 1;
                            newDSO.DoorType = TelmerioDoorType.Front;
                            newDSO.PartitionID = reloadPersonnel.PartitionID;
                            newDSO.MarkForDeletion = false;

                            dataGridViewDefaultFloorMapping.Rows[iRow].Tag = newDSO;
                            FillDefaultFloorGrid(iRow, newDSO);

                            // Adding to the Container makes the entry part of the save. It also
                            // drops the person from the next GetPersonnelWhereClause result.
                            _telmerioDDS.Container.Add(newDSO);

                            // Only nPosition moves here, which lets LoadPageData's end row reach
                            // past nMax and include added items.
                            nPosition++;

                        }
                        catch (DataServiceException ee)
                        {
                            Trace.WriteLine(ee.ToString());
                        }
                    }
                }
                // Set whenever the dialog returns OK, even if every chosen person was already
                // listed, so the next page change asks to save.
                defaultMappingIsEdit = true;
            }
        }

        /// <summary>
        /// Builds an OR list of non-template person IDs that have no unmarked default floor entry.
        /// For example, people 5, 7 and 9 with 7 already mapped give "ObjectID = 5 Or ObjectID =
        /// 9".
        /// </summary>
        private string GetPersonnelWhereClause()
        {
            //1. if container has the collection, mark deleted dont return
            List<int> personnelIDList = new List<int>();
            foreach (object item in _telmerioDDS.Container)
            {
                if (item is TelmerioDefaultFloor)
                {
                    TelmerioDefaultFloor telmerioDefaultFloorDSO = item as TelmerioDefaultFloor;
                    // Entries marked for deletion do not count, so a removed person can be chosen
                    // again.
                    if (!telmerioDefaultFloorDSO.MarkForDeletion)
                    {
                        int personnelId = telmerioDefaultFloorDSO.PersonnelID;
                        personnelIDList.Add(personnelId);
                    }
                }
            }

            //2. find cCure personnel from IDC
            CollectionCriteria CCurePersonnelWhereCriteria = new CollectionCriteria();
            CCurePersonnelWhereCriteria.TypeFullName = typeof(Personnel).FullName;
            CCurePersonnelWhereCriteria.WhereClause = "template = ?";
            CCurePersonnelWhereCriteria.Arguments = new object[] { 0 };
            CCurePersonnelWhereCriteria.PageSize = Int32.MaxValue;
            CCurePersonnelWhereCriteria.PageNumber = 1;
            CCurePersonnelWhereCriteria.Properties = new string[] { "ObjectID" };
            CCurePersonnelWhereCriteria.RemoteProxyOption = RemoteProxyOption.Remote;

            ObservableDSOCollection CCurePersonnelCollection = ClientServerConnection.Instance.FindObservableCollection(CCurePersonnelWhereCriteria, false) as ObservableDSOCollection;
            StringBuilder sb = new StringBuilder();

            int myPersonnelID;
            // Each free person adds one equality term. With many people this string grows with the
            // number of records.
            foreach (CoreDSO dso in CCurePersonnelCollection)
            {
                myPersonnelID = (int)dso["ObjectID"];
                if (!personnelIDList.Contains(myPersonnelID))
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(" Or ");
                    }
                    sb.AppendFormat("ObjectID = {0}", myPersonnelID);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// toolStripButtonRemove click
        /// </summary>
        private void toolStripButtonRemoveDefaultFloor_Click(object sender, EventArgs e)
        {
            // Clears the group box error before removing rows.
            DDSComponentErrorProvider.SetError(groupBoxDefaultFloorMapping, null);
            // With nothing selected, a warning is shown and the loop below does nothing.
            if (dataGridViewDefaultFloorMapping.SelectedRows.Count == 0)
            {
                MessageBox.Show(this.ParentForm, Resources.MessageSelectRowWarning, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            foreach (DataGridViewRow row in dataGridViewDefaultFloorMapping.SelectedRows)
            {
                TelmerioDefaultFloor telmerioDefaultFloorDSO = row.Tag as TelmerioDefaultFloor;

                if (null != telmerioDefaultFloorDSO)
                {
                    // A saved entry is only marked for deletion, so the commit can remove it, and
                    // LoadPageData and GetPersonnelWhereClause skip it. An entry still in Insert
                    // state is simply taken out of the Container.
                    if ((row.Tag != null) && (telmerioDefaultFloorDSO.State != ObjectState.Insert))
                    {
                        telmerioDefaultFloorDSO.MarkForDeletion = true;
                    }
                    else
                    {
                        _telmerioDDS.Container.Remove(telmerioDefaultFloorDSO);
                    }
                }
                dataGridViewDefaultFloorMapping.Rows.Remove(row);

                // nPosition drops once per removed grid row, matching the rise in the add path.
                nPosition--;
            }
        }

        /// <summary>
        /// toolStripButtonAdd click
        /// </summary>
        private void toolStripButtonAddTelmerioFloor_Click(object sender, EventArgs e)
        {
            // Creates an empty mapping with no target and adds it to the grid. Column 0 stays
            // false and locked until the elevator picker sets it.
            ITelmerioFloorMapping telmerioFloorMapping = ClientServerConnection.Instance.CreateObject(typeof(TelmerioFloorMapping)) as TelmerioFloorMapping;
            int row = dataGridViewFloorMapping.Rows.Add();
            dataGridViewFloorMapping.Rows[row].Tag = telmerioFloorMapping;
            (dataGridViewFloorMapping.Rows[row].Cells[0] as DataGridViewCheckBoxCell).Value = false;
            dataGridViewFloorMapping.Rows[row].Cells[0].ReadOnly = true;
            
            //ICD version 1 door type should be blank and unmodify
            if (_telmerioDDS.ICDVersion == "1")
            {
                // With ICD version "1" the door is forced to Front and locked. Rows with other
                // versions start with no door type, which the save then rejects until one is
                // chosen.
                dataGridViewFloorMapping.Rows[row].Cells[4].Value = TelmerioDoorType.Front.ToString();
                dataGridViewFloorMapping.Rows[row].Cells[4].ReadOnly = true;
                dataGridViewFloorMapping.Rows[row].Cells[4].Style.BackColor = Color.Gray;
                dataGridViewFloorMapping.Rows[row].Cells[4].Style.SelectionBackColor = Color.Gray;
                dataGridViewFloorMapping.Rows[row].Cells[4].Style.SelectionForeColor = Color.Black;
            }
            // The object joins the Container right away. Removing the row, or blank-row cleanup,
            // takes it out again.
            _telmerioDDS.Container.Add(telmerioFloorMapping);
        }

        /// <summary>
        /// toolStripButtonRemove click
        /// </summary>
        private void toolStripButtonRemoveTelmerioFloor_Click(object sender, EventArgs e)
        {
            DDSComponentErrorProvider.SetError(groupBoxTelmerioFloorMapping, null);
            if (dataGridViewFloorMapping.SelectedRows.Count == 0)
            {
                MessageBox.Show(this.ParentForm, Resources.MessageSelectRowWarning, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            foreach (DataGridViewRow row in dataGridViewFloorMapping.SelectedRows)
            {
                TelmerioFloorMapping TelmerioFloorMappingDSO = row.Tag as TelmerioFloorMapping;

                // Same rule as for default floors: saved mappings are marked for deletion and new
                // ones leave the Container.
                if ((row.Tag != null) && (TelmerioFloorMappingDSO.State != ObjectState.Insert))
                {
                    TelmerioFloorMappingDSO.MarkForDeletion = true;
                }
                else
                {
                    _telmerioDDS.Container.Remove(TelmerioFloorMappingDSO);
                }
                dataGridViewFloorMapping.Rows.Remove(row);
            }
        }
        #endregion

        #region Grid CellBeginEdit/EndEdit
        /// <summary>
        /// Constrain personnel list
        /// </summary>
        private void dataGridViewDefaultFloorMapping_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Builds "ObjectID <> a AND ObjectID <> b" from the people in the grid, using at most
            // Count - 1 IDs. For example, three rows holding 4, 6 and 8 give length 2 and the
            // clause "ObjectID <> 4 AND ObjectID <> 6".
            if (e.ColumnIndex == 0)
            {
                // constrain personnel list
                string where = string.Empty;
                DataGridViewRowCollection rowCollection = dataGridViewDefaultFloorMapping.Rows;

                int length = rowCollection.Count - 1;
                foreach (DataGridViewRow row in rowCollection)
                {
                    if (length > 0)
                    {
                        ListViewItem item = (row.Cells[0] as DataGridViewSelectionCell).Value as ListViewItem;
                        if (item != null)
                        {
                            // The item Tag is cast directly to ObjectKey, and its first value is
                            // taken as the person ID.
                            int ccurePersonnelID = Convert.ToInt32(((object[])((ObjectKey)item.Tag).Values)[0]);
                            where = where + "ObjectID <> " + ccurePersonnelID;
                            length--;

                            if (length > 0)
                            {
                                where += " AND ";
                            }
                        }
                    }
                }
                // The clause is set on the column, so it applies to the picker that this edit
                // opens.
                personnelColumn.WhereClause = where;
            }
        }

        /// <summary>
        /// Set gridview has changed if some body has change the cell content
        /// </summary>
        private void dataGridViewDefaultFloorMapping_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any column except personnel (0) marks the page as edited. Personnel changes go
            // through the accept handler instead.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5 ||
                e.ColumnIndex == 6 || e.ColumnIndex == 7 || e.ColumnIndex == 8)
            {
                defaultMappingIsEdit = true;
            }
        }

        /// <summary>
        /// FloorMapping cell begin to modify
        /// </summary>
        private void dataGridViewFloorMapping_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Clears the old errors as soon as a floor mapping cell starts editing.
                DDSComponentErrorProvider.SetError(groupBoxTelmerioFloorMapping, null);
                dataGridViewFloorMapping.CurrentRow.ErrorText = string.Empty;

                // When the floor cell (2) is edited, the elevator item in cell 1 supplies the
                // elevator key. Its Buttons give the floors the picker may offer, for example
                // buttons on floors 10 and 12 give "ObjectID = 10 OR ObjectID = 12".
                if (e.ColumnIndex == 2)
                {
                    string floorWhere = string.Empty;
                    ListViewItem elevatorItem = (dataGridViewFloorMapping.CurrentRow.Cells[dataGridViewFloorMapping.CurrentCell.ColumnIndex - 1] as DataGridViewSelectionCell).Value as ListViewItem;
                    // Copies the elevator item's Tag into the cell Tag that the save and the
                    // validators read.
                    dataGridViewFloorMapping.CurrentRow.Cells[dataGridViewFloorMapping.CurrentCell.ColumnIndex - 1].Tag = elevatorItem.Tag;
                    if (elevatorItem != null)
                    {
                        int elevatorId = Convert.ToInt32(((object[])(dataGridViewFloorMapping.CurrentRow.Cells[dataGridViewFloorMapping.CurrentCell.ColumnIndex - 1].Tag as ObjectKey).Values)[0]);
                        ICollection<DataServiceObject> buttonCollection = ClientServerConnection.Instance.FindCollection(typeof(Button), "ElevatorID = ?", new object[] { elevatorId }) as IDataServiceCollection;

                        int rowCounter = buttonCollection.Count;
                        foreach (DataServiceObject button in buttonCollection)
                        {
                            floorWhere = floorWhere + "ObjectID = " + (button as Button).FloorID.ToString();
                            rowCounter--;

                            if (rowCounter > 0)
                            {
                                floorWhere += " OR ";
                            }
                        }
                    }
                    // The floor column keeps this clause until the next floor edit.
                    ccureFloorColumn.WhereClause = floorWhere;
                }
                else if (e.ColumnIndex == 3)
                {
                    // When the number cell (3) is edited, the floor item in cell 2 has its Tag
                    // copied into that cell's Tag, which the save reads as the floor key.
                    ListViewItem elevatorItem = (dataGridViewFloorMapping.CurrentRow.Cells[dataGridViewFloorMapping.CurrentCell.ColumnIndex - 1] as DataGridViewSelectionCell).Value as ListViewItem;
                    dataGridViewFloorMapping.CurrentRow.Cells[dataGridViewFloorMapping.CurrentCell.ColumnIndex - 1].Tag = elevatorItem.Tag;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region DefaultFloorMapping EditingControlShowing

        /// <summary>
        /// If the current column is personnel column, bind corresponding handler,
        /// if not,remove the corresponding handler and clear error row message.
        /// </summary>
        private void dataGridViewDefaultFloorMapping_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Starting any edit clears this row's error text.
            this.dataGridViewDefaultFloorMapping.CurrentRow.ErrorText = string.Empty;
            if (!(e.Control is SelectionControl))
            {
                return;
            }
            SelectionControl selectionControl = e.Control as SelectionControl;
            if (null != selectionControl)
            {
                // Removing the handler before adding it keeps repeated edits from adding it more
                // than once, because delegates to the same method on the same object compare
                // equal.
                selectionControl.AcceptHandler -= new EventHandler(personnelSelection_AcceptHandler);
            }
            // Only the personnel column (0) gets the accept handler.
            if (this.dataGridViewDefaultFloorMapping.CurrentCell.ColumnIndex == 0)
            {
                selectionControl.EnableObjectsButton = true;
                selectionControl.EnableGroupButton = false;
                selectionControl.AcceptHandler += new EventHandler(personnelSelection_AcceptHandler);
            }
        }

        /// <summary>
        /// Save the ObjectKey of SelectionControl's value
        /// </summary>
        private void personnelSelection_AcceptHandler(object sender, EventArgs e)
        {
            SelectionControl selectionControl;
            if (sender is SelectionControl)
            {
                // The handler can be raised by the SelectionControl itself or by its inner
                // System.Windows.Forms TextBox, whose Parent is the control.
                selectionControl = sender as SelectionControl;
            }
            else
            {
                selectionControl = (sender as TextBox).Parent as SelectionControl;
            }
            ObjectKey key = selectionControl.Value as ObjectKey;
            if (key != null)
            {
                // Keeps the chosen key in the current cell's Tag. A null selection leaves the old
                // Tag in place.
                this.dataGridViewDefaultFloorMapping.CurrentCell.Tag = key;
            }
        }
        #endregion

        #region TelmerioFloorMapping EditingControlShowing

        /// <summary>
        /// If the current column is elevator or floor column, bind corresponding handler,
        /// if not,remove the corresponding handler and clear error row message.
        /// </summary>
        private void dataGridViewFloorMapping_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Starting any edit clears this row's error text.
            this.dataGridViewFloorMapping.CurrentRow.ErrorText = string.Empty;
            if (!(e.Control is SelectionControl))
            {
                return;
            }
            SelectionControl selectionControl = e.Control as SelectionControl;
            if (null != selectionControl)
            {
                selectionControl.ObjectsEnabled = true;
                selectionControl.GroupsEnabled = false;
                // Both handlers are removed first, so a reused editing control runs only the
                // handler for the current column.
                selectionControl.AcceptHandler -= new EventHandler(floorSelection_AcceptHandler);
                selectionControl.AcceptHandler -= new EventHandler(elevatorSelection_AcceptHandler);
                // The elevator column (1) allows both elevators and groups and gets the elevator
                // handler.
                if (this.dataGridViewFloorMapping.CurrentCell.ColumnIndex == 1)
                {
                    selectionControl.EnableObjectsButton = true;
                    selectionControl.EnableGroupButton = true;
                    selectionControl.AcceptHandler += new EventHandler(elevatorSelection_AcceptHandler);
                }
            }
            // The floor column (2) allows single floors only and gets the floor handler.
            if (this.dataGridViewFloorMapping.CurrentCell.ColumnIndex == 2)
            {
                selectionControl.EnableObjectsButton = true;
                selectionControl.EnableGroupButton = false;
                selectionControl.AcceptHandler += new EventHandler(floorSelection_AcceptHandler);
            }
        }

        /// <summary>
        /// Handler for elevetor selection handler
        /// </summary>
        private void elevatorSelection_AcceptHandler(object sender, EventArgs e)
        {
            SelectionControl selectionControl;
            if (sender is SelectionControl)
            {
                selectionControl = sender as SelectionControl;
            }
            else
            {
                selectionControl = (sender as TextBox).Parent as SelectionControl;
            }
            ObjectKey key = selectionControl.Value as ObjectKey;
            if (key != null)
            {
                // A Group key ticks column 0, any other key clears it. SaveTelmerioFloorMapping
                // then writes ElevatorGroupID or ElevatorID to match.
                if (key.ClassType.Equals(typeof(Group)))
                {
                    this.dataGridViewFloorMapping.CurrentRow.Cells[dataGridViewFloorMapping.CurrentCell.ColumnIndex - 1].Value = true;
                }
                else
                {
                    this.dataGridViewFloorMapping.CurrentRow.Cells[dataGridViewFloorMapping.CurrentCell.ColumnIndex - 1].Value = false;
                }
            }
            // The Tag is replaced even when no key was chosen, which clears the previous key.
            this.dataGridViewFloorMapping.CurrentCell.Tag = key;
       }

        /// <summary>
        /// Handler for floor selection handler
        /// </summary>
        private void floorSelection_AcceptHandler(object sender, EventArgs e)
        {
            SelectionControl selectionControl;
            if (sender is SelectionControl)
            {
                selectionControl = sender as SelectionControl;
            }
            else
            {
                selectionControl = (sender as TextBox).Parent as SelectionControl;
            }
            ObjectKey key = selectionControl.Value as ObjectKey;
            if (key != null)
            {
               // A null selection leaves the previous floor key in place.
               this.dataGridViewFloorMapping.CurrentCell.Tag = key;
            }
        }
        #endregion

        private void numericUpDownHour_ValueChanged(object sender, EventArgs e)
        {
            // Negative values are reset to 0. That assignment raises ValueChanged again with 0,
            // which passes the check. The upper limit of 23 comes from the designer.
            if(numericUpDownHour.Value < 0)
            {
                numericUpDownHour.Value = 0;
            }

            return;
        }

        private void numericUpDownMinute_ValueChanged(object sender, EventArgs e)
        {
            // Same clamp for minutes. The upper limit of 59 comes from the designer.
            if (numericUpDownMinute.Value < 0)
            {
                numericUpDownMinute.Value = 0;
            }

            return;
        }

        #region ISupportedCommonTabs Members

        public ICommonTab[] CommonTabs
        {
            get 
            {
                // A new array holding a single StateImagesPage is built on each read.
                ICommonTab[] commonTabArray =
                    new ICommonTab[]{
                        new StateImagesPage()
                };
                return commonTabArray;
            }
        }

        public System.Windows.Forms.TabControl CrossfireControlTabControl
        {
            get 
            {
                // Hands the designer's TabControl to the host so it can add the common tabs.
                return TabControl;
            }
        }

        #endregion

        #region Default Floor Mapping CRUD
        /// <summary>
        /// Load page data
        /// </summary>
        private void LoadPageData()
        {
            // Picks the half-open range [startRow, endRow) within the live default floor items.
            // For example, with 45 items and 20 per page, page 1 is 0 to 20, and the last page is
            // 40 to 45 when nPosition equals nMax. After two rows are added, nPosition is 47, so
            // the last page ends at 47.
            Int32 startRow = 0;
            Int32 endRow = 0;
            if (pageCurrent == pageCount)
            {
                if (nPosition != nMax)
                {
                    endRow = nPosition;
                }
                else
                {
                    endRow = nMax;
                }
            }
            else
            {
                endRow = pageSize * pageCurrent;
            }
            // startRow comes from nCurrent, which each navigation handler resets before calling
            // here.
            startRow = nCurrent;
            if (endRow > nPosition)
            {
                endRow = nPosition;
            }

            this.toolStripLabelPageCount.Text = pageCount.ToString();
            // Setting the page text raises toolStripTextBoxPageNumber_TextChanged when the number
            // changes. That handler loads the same page again before this call goes on.
            this.toolStripTextBoxPageNumber.Text = pageCurrent.ToString();

            // Items marked for deletion are left out, so their positions shift the ranges of later
            // pages.
            List<TelmerioDefaultFloor> tempValidDSO = new List<TelmerioDefaultFloor>();
            foreach (object item in _telmerioDDS.Container)
            {
                if (item is TelmerioDefaultFloor)
                {
                    TelmerioDefaultFloor tempDSO = item as TelmerioDefaultFloor;
                    if (!tempDSO.MarkForDeletion)
                    {
                        tempValidDSO.Add(tempDSO);
                    }
                }
            }

            List<TelmerioDefaultFloor> displayDSO = new List<TelmerioDefaultFloor>();
            for (int i = startRow; i < endRow; i++)
            {
                displayDSO.Add(tempValidDSO[i]);
                // nCurrent moves past every item taken, so it ends at endRow.
                nCurrent++;
            }

            // The old page's rows are dropped here. Unsaved cell edits are lost unless
            // ValidateDefaultFloorCellChanged has already copied them into the objects.
            dataGridViewDefaultFloorMapping.Rows.Clear();
            
            foreach (TelmerioDefaultFloor item in displayDSO)
            {
                // Items with an unset floor, and items outside the operator's partitions, are
                // skipped but still use a slot. A page can therefore show fewer than 20 rows.
                if (!item.DefaultFloor.Equals(Int32.MinValue))
                {
                    if (partitionList.Contains(1) || partitionList.Contains(item.PartitionID))
                    {
                        Int32 iRow = dataGridViewDefaultFloorMapping.Rows.Add();
                        dataGridViewDefaultFloorMapping.Rows[iRow].Tag = item;
                        FillDefaultFloorGrid(iRow, item);
                    }
                }
            }
        }

        /// <summary>
        /// Pagination Initialize
        /// </summary>
        private void InitializeDefaultFloorPagination()
        {
            // Fixes the page size at 20 rows.
            pageSize = 20;

            foreach (object item in _telmerioDDS.Container)
            {
                if (item is TelmerioDefaultFloor)
                {
                    // Counts every TelmerioDefaultFloor in the Container, including ones marked
                    // for deletion.
                    nMax++;
                    nPosition++;
                }
            }
            // With no items, no page is loaded and the page labels are left untouched.
            if (nMax == 0)
            {
                return;
            }

            // Rounds up: 45 items give 45 / 20 = 2 with remainder 5, so 3 pages.
            pageCount = nMax / pageSize;
            if (nMax % pageSize > 0) pageCount++;
            pageCurrent = 1;
            nCurrent = 0;

            LoadPageData();

            // Page 1 has no previous page. The Next button keeps its current state.
            toolStripButtonPrevious.Enabled = false;
        }

        /// <summary>
        /// Previous page's event
        /// </summary>
        private void toolStripButtonPrevious_Click(object sender, EventArgs e)
        {
            // With no items or only one page there is nowhere to move.
            if (nMax == 0 || pageCount == 1)
            {
                return;
            }

            // Unsaved edits on the current page must be saved into the objects, or the move is
            // called off.
            if (!ValidateDefaultFloorCellChanged(sender))
            {
                return;
            }

            toolStripButtonNext.Enabled = true;
            pageCurrent--;
            // The page start is pageSize times (page - 1). For example, page 2 starts at item 20.
            nCurrent = pageSize * (pageCurrent - 1);
            if (pageCurrent == 1)
            {
                toolStripButtonPrevious.Enabled = false;
            }
            else
            {
                toolStripButtonPrevious.Enabled = true;
            }

            LoadPageData();
        }

        /// <summary>
        /// Next page's event
        /// </summary>
        private void toolStripButtonNext_Click(object sender, EventArgs e)
        {
            // With no items or only one page there is nowhere to move.
            if (nMax == 0 || pageCount == 1)
            {
                return;
            }

            if (!ValidateDefaultFloorCellChanged(sender))
            {
                return;
            }

            toolStripButtonPrevious.Enabled = true;
            pageCurrent++;
            // Example: moving from page 1 to page 2 sets nCurrent to 20.
            nCurrent = pageSize * (pageCurrent - 1);
            if (pageCurrent == pageCount)
            {
                toolStripButtonNext.Enabled = false;
            }
            else
            {
                toolStripButtonNext.Enabled = true;
            }

            LoadPageData();
        }

        /// <summary>
        /// First page's event
        /// </summary>
        private void toolStripButtonStart_Click(object sender, EventArgs e)
        {
            // Nothing to do when there are no items or page 1 is already shown.
            if (nMax == 0 || pageCurrent == 1)
            {
                return;
            }

            if (!ValidateDefaultFloorCellChanged(sender))
            {
                return;
            }

            pageCurrent = 1;
            nCurrent = 0;
            LoadPageData();
            toolStripButtonNext.Enabled = true;
            toolStripButtonPrevious.Enabled = false;
        }

        /// <summary>
        /// Last page's event
        /// </summary>
        private void toolStripButtonEnd_Click(object sender, EventArgs e)
        {
            // Nothing to do when there are no items or the last page is already shown.
            if (nMax == 0 || pageCurrent == pageCount)
            {
                return;
            }
            
            if (!ValidateDefaultFloorCellChanged(sender))
            {
                return;
            }

            pageCurrent = pageCount;
            // Example: with 3 pages, the last page starts at item 40.
            nCurrent = pageSize * (pageCurrent - 1);
            LoadPageData();
            toolStripButtonNext.Enabled = false;
            toolStripButtonPrevious.Enabled = true;
        }

        /// <summary>
        /// Skip assigned page
        /// </summary>
        private void toolStripTextBoxPageNumber_TextChanged(object sender, EventArgs e)
        {
            Int32 assignPage = 0;
            // Runs both for typing and for the text set in LoadPageData. Text that is not a
            // number, or a page outside 1 to pageCount, is ignored.
            if (Int32.TryParse(this.toolStripTextBoxPageNumber.Text, out assignPage))
            {
                if (assignPage < 1 || assignPage > pageCount)
                {
                    return;
                }

                if (!ValidateDefaultFloorCellChanged(sender))
                {
                    return;
                }

                pageCurrent = assignPage;
                // Example: typing "3" sets nCurrent to 40 before the page loads.
                nCurrent = pageSize * (pageCurrent - 1);

                if (pageCurrent == 1)
                {
                    toolStripButtonPrevious.Enabled = false;
                }
                else
                {
                    toolStripButtonPrevious.Enabled = true;
                }

                if (pageCurrent == pageCount)
                {
                    toolStripButtonNext.Enabled = false;
                }
                else
                {
                    toolStripButtonNext.Enabled = true;
                }
                LoadPageData();
            }
        }

        /// <summary>
        /// Validate personnel Cell changed
        /// </summary>
        /// <param name="sender"></param>
        private bool ValidateDefaultFloorCellChanged(object sender)
        {
            // With no edits the flag is cleared and navigation goes ahead. With edits, OK runs the
            // default floor validators and writes this page into the objects, while Cancel keeps
            // the user on the page.
            if (true == defaultMappingIsEdit)
            {
                DialogResult messageBoxResult = MessageBox.Show(this.ParentForm, Resources.MessageSaveChange, Resources.MessageCaptionChangeLost, 
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (messageBoxResult == DialogResult.OK)
                {
                    // A local args object, so a failed check here only blocks navigation and does
                    // not cancel a form save.
                    SaveObjectEventArgs args = new SaveObjectEventArgs(SaveOption.VerifyCredentialsFieldsAndCloseForm);

                    ValidateCleanBlankRows(sender, args);
                    if (args.CancelArgs.Cancel) 
                        return false;

                    ValidateDuplicatedPersonnel(sender, args);
                    if (args.CancelArgs.Cancel) 
                        return false;

                    ValidateFloorNumber(sender, args);
                    if (args.CancelArgs.Cancel)
                        return false;

                    // Copies this page's cells into the objects. Nothing is committed to the
                    // server here.
                    if (!SaveDefaultFloor())
                    {
                        args.CancelArgs.Cancel = true;
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            // Reached only when nothing was edited or the page was saved into the objects. Cancel
            // and failed checks keep the flag set.
            defaultMappingIsEdit = false;
            return true;
        }
        #endregion

        private void btReinitializeAllAllowedFloor_Click(object sender, EventArgs e)
        {
            // Sends a ReinitializeAllAllowedFloorOperation for this DDS through the client
            // interface engine's "Notify" request.
            ReinitializeAllAllowedFloorOperation myOperation = new ReinitializeAllAllowedFloorOperation(typeof(TelmerioDDS));
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(
                "SoftwareHouse.CrossFire.Common.ClientInterfaceLayer.IClientInterfaceEngine",
                "Notify", _telmerioDDS,  myOperation, true);
            // Only a result that carries an exception counts as failure. A null result shows the
            // success message.
            if (result != null && result.Exception != null)
            {
                MessageBox.Show(this.ParentForm, Resources.MessageOperateFailed, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(this.ParentForm, Resources.MessageOperateSuccessfully, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


    }
}
