/*
 * Edits one partition object inside the host framework's form. Setting DataObject stores the
 * partition, binds it to the BindingSource, fills the General tab with free partition numbers and
 * the panel name, and fills the Zone tab with the zone mappings held in the partition's Container.
 * When the control loads, the Triggers tab gets an ActionControl, and controls on the parent form
 * are looked up by name so later steps can use them. Saving checks that the name is unique and
 * that the partition number is unique within its panel, then copies the UI values back into the
 * partition. DataObject must be set before the control loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.Actions;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using CalmeLio.Common.RENBELIX.Objects;
using CalmeLio.Client.RENBELIX.ClientComponent;
using SoftwareHouse.CrossFire.Client.Actions;
using CheckBox = System.Windows.Forms.CheckBox;
using TextBox = System.Windows.Forms.TextBox;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    public partial class PartitionClientComponentEditControl : UserControl, IClientComponentControlBuilder,
        IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Created once, in OnLoad, and hosted inside groupBoxTriggers; it edits trigger actions
        /// for the current partition.
        /// </summary>
        private ActionControl triggers;
        /// <summary>
        /// The partition properties offered to the trigger editor; OnLoad rebuilds this list on
        /// every load.
        /// </summary>
        private List<string> _triggerPropertyList;
        /// <summary>
        /// Set only by the DataObject setter; it is null when the value passed in does not
        /// implement IDSCPartition.
        /// </summary>
        private IDSCPartition _renbelixPartition;
        /// <summary>
        /// Found by name among the parent form's top-level controls in OnLoad; it stays null if no
        /// such control exists.
        /// </summary>
        private CheckBox enabledCheckBox;
        /// <summary>
        /// Found by name on the parent form in OnLoad; ValidateDuplicateName attaches its error
        /// icon to this box.
        /// </summary>
        private TextBox nameTextBox;
        /// <summary>
        /// Looked up on the parent form by the Load handler; Saving reads its Checked state.
        /// </summary>
        private CheckBox maintenanceModeCheckBox;

        #region Constructor 
        /// <summary>
        /// InitializeComponent builds the tabs and binds each status text box's LiveData to the
        /// matching partition property through PartitionComponentDataConnector.
        /// </summary>
        public PartitionClientComponentEditControl()
        {
            InitializeComponent();
            textBoxReadyStatus.LiveData = true;
            textBoxArmedStatus.LiveData = true;
            textBoxAlarmStatus.LiveData = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so PartitionClientComponentEditControl_Load runs
            // before the code below.
            base.OnLoad(e);

            // The null check keeps a second ActionControl from being added if the control loads
            // more than once.
            if (triggers == null)
            {
                triggers = new ActionControl();
                triggers.Dock = DockStyle.Fill;
                triggers.ActionFilterType = ActionFilterTypes.All;
                triggers.EnablePropertyValueColumns = true;
                triggers.EnableScheduleColumn = true;
                triggers.Resettable = false;
                // The trigger editor takes whatever DataObject holds at this moment, so the
                // partition must already have been set.
                triggers.DataObject = this.DataObject;
                // Limits the actions the trigger editor offers by adding a constraint for the
                // ActivateEvent action type.
                triggers.AddActionConstraint(typeof(SoftwareHouse.CrossFire.Client.Actions.ActivateEvent), true, null, new object[0], false);
                groupBoxTriggers.Controls.Add(triggers);
            }


            _triggerPropertyList = new List<string>();
            _triggerPropertyList.Add("ReadyStatus");
            _triggerPropertyList.Add("ArmedStatus");
            _triggerPropertyList.Add("AlarmStatus");

            // Trigger conditions can only be built on these three status properties, which are the
            // same ones shown live on the Status tab.
            triggers.ValidProperties = _triggerPropertyList;

            // This loop checks only the parent form's direct children; a control with a matching
            // name that sits inside a container on that form is not found.
            foreach (Control c in ParentForm.Controls)
            {
                if (c.Name == "enabledCheckBox")
                {
                    enabledCheckBox = c as CheckBox;
                    if (enabledCheckBox != null)
                    {
                        enabledCheckBox.Enabled = true;
                    }
                }

                if (c.Name == "nameTextBox")
                {
                    nameTextBox = c as TextBox;
                }
            }
            // A template partition shows a stop message as soon as the control loads; Saving
            // repeats this check and cancels the save.
            if (_renbelixPartition != null)
            {
                if (_renbelixPartition.Template && ParentForm != null)
                {
                    MessageBox.Show(ParentForm, Properties.Resources.MessageTemplateUnavailableError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }

        }
        #endregion

        #region Properties
        #region IClientComponentControlBuilder
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is returned on each read. Save-and-New is hidden, and both
                // maintenance mode and partition editing are turned on.
                return new ClientComponentFormBehavior() { ShowSaveAndNew = false, ShowMaintenanceMode = true, PartitionEnabled = true };
            }
        }

        public BindingSource ComponentBindingSource
        {
            get
            {
                return PartitionComponentDataConnector;
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return PartitionComponentErrorProvider;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return PartitionComponentHelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return PartitionComponentToolTip;
            }
        }

        public IDataServiceObject DataObject
        {
            get
            {
                return _renbelixPartition;
            }
            set
            {
                // Binds first, then fills both tabs; both initializers read _renbelixPartition.
                _renbelixPartition = value as CalmeLio.Common.RENBELIX.Objects.IDSCPartition;
                // The BindingSource gets the raw value even when the cast above produced null, so
                // the status bindings still follow it.
                this.PartitionComponentDataConnector.DataSource = value;

                InitializeGeneralTab();
                InitializeZoneMappingTab();
            }
        }

        public string HelpKeyWord
        {
            get
            {
                return CalmeLio.Client.RENBELIX.ClientComponent.Properties.Resources.PartitionHelpKeyWord;
            }
        }

        public string HelpNameSpace
        {
            get
            {
                return Properties.Resources.HelpNameSpace;
            }
        }


        #endregion

        #region IClientComponentControlEvents

        public void Canceled(object sender, EventArgs args)
        {

        }

        #region Saved event

        public void Saved(object sender, SaveObjectEventArgs args)
        {
            //NOTE: nothing available
        }

        #endregion

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            this.PartitionComponentErrorProvider.Clear();
            // The maintenance mode value is copied before any validation runs, so it is set on the
            // object even when the save is cancelled later.
            this._renbelixPartition.MaintenanceMode = maintenanceModeCheckBox.Checked;
            if (_renbelixPartition != null)
            {
                // For a template the save is cancelled and the parent form is closed, so none of
                // the steps below run.
                if (_renbelixPartition.Template)
                {
                    MessageBox.Show(ParentForm, Properties.Resources.MessageTemplateUnavailableError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    args.CancelArgs.Cancel = true;
                    this.ParentForm.Close();
                    return;
                }
            }

            // Each validator sets CancelArgs.Cancel and an error icon when it fails, so the checks
            // after each call stop at the first failure.
            ValidateDuplicateName(sender, args);

            if (args.CancelArgs.Cancel)
            {
                return;
            }

            ValidatePartitionNumber(sender, args);

            if (args.CancelArgs.Cancel)
            {
                return;
            }

            // ValidatePartitionNumber has already rejected empty text, so the combo holds one of
            // the numbers 1 to 8. For a saved partition the combo is disabled and shows the stored
            // number, so this writes back the same value.
            _renbelixPartition.PartitionNumber = Convert.ToInt32(comboBoxPartitionNumber.Text);
            _renbelixPartition.SendMonitoringStation = checkBoxSendStation.Checked;

            // Only a partition that has never been saved gets the default use status; an existing
            // partition keeps its stored value.
            if (_renbelixPartition.State == ObjectState.New)
            {
                //set default value for new created partition
                _renbelixPartition.UseStatus = RENBELIXPartitionUseStatus.NotUsed;
            }
        }

        /// <summary>
        /// Gets the common tabs.
        /// </summary>
        /// <value>The common tabs.</value>
        public ICommonTab[] CommonTabs
        {
            get
            {
                // Each read builds a new array with a single StateImagesPage tab.
                ICommonTab[] tabs = { new StateImagesPage() };

                return tabs;
            }
        }

        /// <summary>
        /// Gets the crossfire control tab control.
        /// </summary>
        public TabControl CrossfireControlTabControl
        {
            get
            {
                // Returns the designer's tab control so the host framework can add its common tabs
                // to it.
                return this.TabControl;
            }
        }


        #endregion
        #endregion

        #region General

        private void InitializeGeneralTab()
        {
            // Clearing first lets the list be rebuilt each time a partition is assigned.
            comboBoxPartitionNumber.Items.Clear();
            //first below 9 all can be found by adding sequence
            for (int i = 1; i < 9; i++)
            {
                comboBoxPartitionNumber.Items.Add(i);
            }

            // A new partition can choose only numbers not yet used on its panel. For example, if
            // the panel already has partitions 1 and 3, the list keeps 2 and 4 to 8, and 2 is
            // selected.
            if (_renbelixPartition.State == ObjectState.New)
            {
                string whereClause = "PanelID = ?";
                object[] args = { _renbelixPartition.PanelID };

                // Loads every partition on the same panel, passing the panel ID as a query
                // parameter.
                IDataServiceCollection allPartitions = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPartition), whereClause, args) as IDataServiceCollection;
                if (allPartitions != null)
                {
                    RENBELIXPartition partitionTObeAdded = this._renbelixPartition as RENBELIXPartition;

                    //then remove all existed partition number
                    foreach (DataServiceObject dsObj in allPartitions)
                    {
                        RENBELIXPartition existPartition = dsObj as RENBELIXPartition;
                        // The partition being edited is skipped by ObjectID, so its own number is
                        // not removed from the list. Items were added as boxed ints, so Remove
                        // matches them by value.
                        if (existPartition != null && partitionTObeAdded.ObjectID != existPartition.ObjectID)
                        {
                            int existPartitionNumber = existPartition.PartitionNumber;
                            comboBoxPartitionNumber.Items.Remove(existPartitionNumber);
                        }
                    }

                    allPartitions.Dispose();

                    // When all eight numbers are taken, nothing is selected. The combo text then
                    // stays empty, and ValidatePartitionNumber rejects the save.
                    if (comboBoxPartitionNumber.Items.Count > 0)
                        comboBoxPartitionNumber.SelectedIndex = 0;
                }

                // New partitions default to sending to the monitoring station.
                checkBoxSendStation.Checked = true;
            }
            else
            {
                // An existing partition's number is shown but cannot be changed.
                comboBoxPartitionNumber.Enabled = false;
                comboBoxPartitionNumber.Text = this._renbelixPartition.PartitionNumber.ToString();
                checkBoxSendStation.Checked = this._renbelixPartition.SendMonitoringStation;
            }

            // Looks up the owning panel by PanelID so its name can be shown; if no panel is found,
            // the text box is left unchanged.
            RENBELIXPanel panel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), this._renbelixPartition.PanelID) as RENBELIXPanel;
            if (panel != null)
            {
                textBoxPartitionAssignTo.Text = panel.Name;
            }
        }
        #endregion

        #region ZoneMapping
        private void InitializeZoneMappingTab()
        {
            // Only RENBELIXPartitionZoneMapping children of the Container become rows. Each row's
            // Tag holds its mapping, and the add and remove handlers rely on that Tag.
            foreach (object childObj in this._renbelixPartition.Container)
            {
                if (childObj is RENBELIXPartitionZoneMapping)
                {
                    RENBELIXPartitionZoneMapping mapping = childObj as RENBELIXPartitionZoneMapping;

                    // Rows are appended, not replaced. This works because the grid starts empty
                    // and the user cannot add rows directly.
                    int index = dataGridViewZoneMapping.Rows.Add();
                    dataGridViewZoneMapping.Rows[index].Tag = mapping;
                    FillZoneMappingGrid(index, mapping);
                }
            }
        }

        private void FillZoneMappingGrid(int iRow, RENBELIXPartitionZoneMapping mapping)
        {
            object[] arr = new object[1];
            arr[0] = mapping.RENBELIXZoneID;

            // If the referenced zone cannot be found, the method returns and the row stays blank,
            // but its Tag still holds the mapping.
            RENBELIXZone zone = ClientServerConnection.Instance.FindObject(typeof(RENBELIXZone), "ObjectID = ?", arr) as RENBELIXZone;
            if (zone == null)
                return;

            //change the name
            (this.dataGridViewZoneMapping.Rows[iRow].Cells[0] as DataGridViewTextBoxCell).Value = zone.Name;
            this.dataGridViewZoneMapping.Rows[iRow].Cells[0].ReadOnly = true;

            (this.dataGridViewZoneMapping.Rows[iRow].Cells[1] as DataGridViewTextBoxCell).Value = zone.ZoneNumber;
            this.dataGridViewZoneMapping.Rows[iRow].Cells[1].ReadOnly = true;

            (this.dataGridViewZoneMapping.Rows[iRow].Cells[2] as DataGridViewTextBoxCell).Value = ClientHelper.GetZoneStatus(zone.ZoneStatus);
            this.dataGridViewZoneMapping.Rows[iRow].Cells[2].ReadOnly = true;
        }

        /// <summary>
        /// Builds the filter for the zone picker so it offers only zones on this panel that are not
        /// already mapped. For example, with PanelID 5 and live mappings to zones 12 and 17, the
        /// result is "PanelID = 5 AND ObjectID &lt;&gt; 12 AND ObjectID &lt;&gt; 17".
        /// </summary>
        private string GetZoneWhereClause()
        {
            string whereClause = ("PanelID = " + this._renbelixPartition.PanelID.ToString());
            List<RENBELIXPartitionZoneMapping> alreadyMappingList = new List<RENBELIXPartitionZoneMapping>();
            foreach (object childObj in this._renbelixPartition.Container)
            {
                if (childObj is RENBELIXPartitionZoneMapping)
                {
                    RENBELIXPartitionZoneMapping mapping = childObj as RENBELIXPartitionZoneMapping;
                    // Mappings flagged for deletion are left out, so their zones can be picked
                    // again.
                    if (!mapping.MarkForDeletion)
                        alreadyMappingList.Add(mapping);
                }
            }
            int alreadyMappingCount = alreadyMappingList.Count;
            if (alreadyMappingCount > 0)
            {
                whereClause += (" AND ");
                foreach (RENBELIXPartitionZoneMapping mapping in alreadyMappingList)
                {
                    if (mapping != null)
                    {
                        int renbelixZoneID = mapping.RENBELIXZoneID;
                        whereClause = (whereClause + ("ObjectID <> " + renbelixZoneID.ToString()));
                        // The countdown adds " AND " only between terms, so the clause never ends
                        // with a dangling AND.
                        alreadyMappingCount--;
                        if (alreadyMappingCount > 0)
                        {
                            whereClause += (" AND ");
                        }
                    }
                }
            }
            return whereClause;
        }

        private void toolStripButtonAddZone_Click(object sender, EventArgs e)
        {
            SelectionControl zoneSelection = new SelectionControl();
            zoneSelection.ObjectsEnabled = true;
            zoneSelection.GroupsEnabled = false;
            zoneSelection.EnableGroupToolbar = true;
            zoneSelection.EnableGroupButton = false;
            zoneSelection.EnableObjectsButton = false;
            zoneSelection.MultiSelect = true;
            zoneSelection.WhereClause = this.GetZoneWhereClause();
            // SetCollectionArgs is passed null because the WhereClause above contains its values
            // inline rather than as parameters.
            zoneSelection.SetCollectionArgs(null);

            if (zoneSelection.DoSelectionControl(typeof(RENBELIXZone)) == DialogResult.OK)
            {
                for (int i = 0; i < zoneSelection.SelectedCount; i++)
                {
                    //only need RENBELIXZone
                    ListViewItem newZone = zoneSelection[i];
                    ObjectKey key = newZone.Tag as ObjectKey;
                    // The zone's ObjectID is taken as the first value of the selected item's
                    // ObjectKey.
                    int zoneObjectID = (int)(key.Values as Array).GetValue(0);

                    object[] args = { zoneObjectID } ;

                    bool isExisted = false;

                    // A zone already shown in the grid is skipped, so picking the same zone twice
                    // creates only one mapping.
                    foreach (DataGridViewRow gridRow in dataGridViewZoneMapping.Rows)
                    {
                        if (gridRow.Tag != null)
                        {
                            RENBELIXPartitionZoneMapping mapping = gridRow.Tag as RENBELIXPartitionZoneMapping;
                            if (mapping.RENBELIXZoneID == zoneObjectID)
                            {
                                isExisted = true;
                                break;
                            }
                        }
                    }

                    if (!isExisted)
                    {
                        RENBELIXZone zone = null;
                        try
                        {
                            zone = (RENBELIXZone)ClientServerConnection.Instance.FindObject(typeof(RENBELIXZone), "ObjectID = ?", args);

                            // The new mapping copies the partition and zone identity fields, is
                            // tagged onto a fresh grid row, and is added to the partition's
                            // Container.
                            RENBELIXPartitionZoneMapping zoneMapping = ClientServerConnection.Instance.CreateObject(typeof(RENBELIXPartitionZoneMapping)) as RENBELIXPartitionZoneMapping;

                            int index = dataGridViewZoneMapping.Rows.Add();

                            zoneMapping.PanelID = this._renbelixPartition.PanelID;
                            zoneMapping.RENBELIXPartitionID = this._renbelixPartition.ObjectID;
                            zoneMapping.RENBELIXPartitionNumber = this._renbelixPartition.PartitionNumber;
                            zoneMapping.RENBELIXPartitionName = this._renbelixPartition.Name;
                            zoneMapping.RENBELIXZoneID = zone.ObjectID;
                            zoneMapping.RENBELIXZoneName = zone.Name;
                            zoneMapping.RENBELIXZoneNumber = zone.ZoneNumber;
                            zoneMapping.MarkForDeletion = false;
                            dataGridViewZoneMapping.Rows[index].Tag = zoneMapping;

                            FillZoneMappingGrid(index, zoneMapping);

                            this._renbelixPartition.Container.Add(zoneMapping);
                        }
                        catch (DataServiceException ex)
                        {
                            Trace.WriteLine(ex.ToString());
                        }
                    }
                }
            }
        }

        private void toolStripButtonRemoveZone_Click(object sender, EventArgs e)
        {
            //reset error message
            this.ComponentErrorProvider.SetError(this.groupBox1, null);

            DataGridViewSelectedRowCollection selectedRows = this.dataGridViewZoneMapping.SelectedRows;
            foreach (DataGridViewRow gridRow in selectedRows)
            {
                RENBELIXPartitionZoneMapping mapping = gridRow.Tag as RENBELIXPartitionZoneMapping;

                if (mapping != null)
                {
                    if (gridRow.Tag != null)
                    {
                        // A saved mapping stays in the Container but is flagged, which also hides
                        // it from GetZoneWhereClause. A mapping still in the New state is taken
                        // out of the Container entirely.
                        if (mapping.State != ObjectState.New)
                        {
                            mapping.MarkForDeletion = true;
                        }
                        else
                        {
                            _renbelixPartition.Container.Remove(mapping);
                        }
                    }
                }
                // The grid row is removed whether or not its Tag held a mapping.
                dataGridViewZoneMapping.Rows.Remove(gridRow);
            }
        }


        private void dataGridViewZoneMapping_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            this.dataGridViewZoneMapping.CurrentRow.ErrorText = string.Empty;
            if (e.Control is SelectionControl)
            {
                SelectionControl selectionControl = (SelectionControl)e.Control;
                if (selectionControl != null)
                {
                    // Removing the handler before adding it means repeated edits of the same
                    // editing control leave only one subscription.
                    selectionControl.AcceptHandler -= new EventHandler(zoneSelection_AcceptHandler);
                }

                // Only the zone name column, index 0, gets the object picker and the accept
                // handler.
                if (this.dataGridViewZoneMapping.CurrentCell.ColumnIndex == 0)
                {
                    selectionControl.EnableObjectsButton = true;
                    selectionControl.EnableGroupButton = false;
                    selectionControl.AcceptHandler += new EventHandler(zoneSelection_AcceptHandler);
                }
            }
        }

        private void zoneSelection_AcceptHandler(object sender, EventArgs e)
        {
            SelectionControl selectionControl;
            // The accept event can come either from the SelectionControl itself or from the text
            // box inside it; in the second case the control is reached through the text box's
            // Parent.
            if (sender is SelectionControl)
            {
                selectionControl = sender as SelectionControl;
            }
            else
            {
                selectionControl = (sender as TextBox).Parent as SelectionControl;
            }
            ObjectKey value = (selectionControl.Value as ObjectKey);

            if (value != null)
            {
                // Stores the chosen ObjectKey on the current cell's Tag; if the selection has no
                // key, the Tag is left as it was.
                dataGridViewZoneMapping.CurrentCell.Tag = value;
            }
        }

        #endregion






        #region Helper Methods

        private void ValidateDuplicateName(object sender, SaveObjectEventArgs args)
        {
            object[] objectArray = new object[] { this._renbelixPartition.Name };
            // Searches all partitions with the same name, across every panel. A match with a
            // different ObjectID means the name is taken, and the error icon goes on the parent
            // form's name box.
            IDataServiceCollection partitions = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPartition), "Name = ?", objectArray) as IDataServiceCollection;
            if (partitions != null && partitions.Count > 0)
            {
                foreach (RENBELIXPartition partition in partitions)
                {
                    if (partition.ObjectID != ((IObject)this._renbelixPartition).ObjectID)
                    {
                        ComponentErrorProvider.SetError(this.nameTextBox, Properties.Resources.MessageRENBELIXPartitionNameExisted);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
        }

        private void ValidatePartitionNumber(object sender, SaveObjectEventArgs args)
        {
            // Empty text happens when a new partition had no free number to select; this case uses
            // the count-limit message.
            if (comboBoxPartitionNumber.Text.Trim() == string.Empty)
            {
                ComponentErrorProvider.SetError(this.comboBoxPartitionNumber, Properties.Resources.MessageRENBELIXPartitionCountMaxLimited);
                args.CancelArgs.Cancel = true;
                return;
            }

            int partitionNumber = int.Parse(comboBoxPartitionNumber.Text);
            object[] objectArray = new object[] { this._renbelixPartition.PanelID, partitionNumber };
            // Partition numbers only need to be unique within one panel. The partition being
            // edited is excluded by ObjectID, so re-saving an existing partition passes.
            IDataServiceCollection partitions = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPartition), "PanelID = ? and PartitionNumber = ?", objectArray) as IDataServiceCollection;
            if (partitions != null && partitions.Count > 0)
            {
                foreach (RENBELIXPartition partition in partitions)
                {
                    if (partition.ObjectID != ((IObject)this._renbelixPartition).ObjectID)
                    {
                        ComponentErrorProvider.SetError(this.comboBoxPartitionNumber, Properties.Resources.MessageRENBELIXPartitionIsUsed);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
        }

        #endregion

        #region General Activity (Maintenance Mode)

        private void PartitionClientComponentEditControl_Load(object sender, EventArgs e)
        {
            // Gets the client component registered for the partition's class type; its type name
            // is used as the key for the permission checks.
            IClientComponent component = ClientComponentsManager.GetComponent(_renbelixPartition.ClassType);
            string clientComponentType = (component.GetType()).ToString();

            // The maintenance mode checkbox is enabled only when the operator may both switch
            // maintenance mode on and switch it off for this partition.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(clientComponentType, MaintenanceModeOnExecutor.MenuID, _renbelixPartition.ObjectKey) &&
                ClientComponentsManager.TheCurrentOperator.CanDo(clientComponentType, MaintenanceModeOffExecutor.MenuID, _renbelixPartition.ObjectKey))
            {
                // The checkbox is found by name among the parent form's controls. It is enabled,
                // given the tooltip, and set from the partition's stored maintenance mode.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;

                if (maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    ComponentToolTip.SetToolTip(maintenanceModeCheckBox, Properties.Resources.MaintenanceModeToolTipText);
                    maintenanceModeCheckBox.Checked = _renbelixPartition.MaintenanceMode;
                }
            }
            else
            {
                // Without both permissions the checkbox is still looked up and stored, then
                // disabled through MaintenanceModeUtilities.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;

                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
            }
        }
        #endregion
    }
}
