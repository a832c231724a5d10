/*
 * Provides the edit page for one zone object inside a host client component form. Setting
 * DataObject stores the zone, points the binding source at it so the read-only status boxes show
 * its live values, fills the zone-number list and panel name, and lists the zone's partition
 * mappings in a grid. When the control loads, the Load handler sets up the host form's maintenance
 * checkbox first; OnLoad then builds the trigger editor, limits it to four status properties, and
 * finds the host form's name and enabled controls by Name. Saving checks the name and zone number
 * against the server, stopping at the first failure, and then copies the edited values onto the
 * zone. _renbelixZone is the state that nearly every method reads, so it has to be set before
 * loading or saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common.Security;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;
using SoftwareHouse.CrossFire.Client.Actions;
using SoftwareHouse.CrossFire.Common.Actions;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    /// <summary>
    /// Edit page for one RENBELIX zone, hosted in a client component form that supplies the name,
    /// enabled and maintenance-mode controls.
    /// </summary>
    public class PanelZoneClientComponentEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// The trigger editor is created on the first OnLoad and placed in groupBoxTriggers. It is
        /// null until then, which is what OnLoad tests to avoid building it twice.
        /// </summary>
        private ActionControl triggers;
        /// <summary>
        /// This list is rebuilt on every load and handed to the trigger editor as its allowed
        /// properties.
        /// </summary>
        private List<string> _triggerPropertyList;
        /// <summary>
        /// Holds the zone being edited. It is null when DataObject was given an object that does
        /// not implement IDSCZone, and the DataObject getter returns this field rather than the raw
        /// value.
        /// </summary>
        private IDSCZone _renbelixZone;
        /// <summary>
        /// Belongs to the host form and is found in OnLoad. ValidateDuplicateName attaches its
        /// error icon to this control.
        /// </summary>
        private System.Windows.Forms.TextBox nameTextBox;
        /// <summary>
        /// Belongs to the host form and is found in OnLoad. This control only switches it on and
        /// never reads its Checked state.
        /// </summary>
        private System.Windows.Forms.CheckBox enabledCheckBox;
        /// <summary>
        /// Belongs to the host form and is fetched in the Load handler. Saving copies its Checked
        /// state onto the zone.
        /// </summary>
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;

        /// <summary>
        /// The designer container owns the binding source, tooltip and error provider, so disposing
        /// it releases all three.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider ZoneComponentHelpProvider;
        private System.Windows.Forms.ToolTip ZoneComponentToolTip;
        /// <summary>
        /// Its DataSource is the zone. The status text boxes bind their LiveData property to it by
        /// property name.
        /// </summary>
        private System.Windows.Forms.BindingSource ZoneComponentDataConnector;
        /// <summary>
        /// Saving clears this provider and the validators report through it, via
        /// ComponentErrorProvider.
        /// </summary>
        private System.Windows.Forms.ErrorProvider ZoneComponentErrorProvider;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupBoxControllerInfo;
        private System.Windows.Forms.TextBox textBoxZoneAssignTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tabPageStatus;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TabPage tabPageTriggers;
        private System.Windows.Forms.GroupBox groupBoxTriggers;
        /// <summary>
        /// Uses DropDownList style, and its items are boxed ints. InitializeZoneNumber fills it and
        /// InitializeGeneralTab may remove entries from it.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxRENBELIXZoneNumber;
        private System.Windows.Forms.TabPage tabPagePartition;
        private System.Windows.Forms.GroupBox groupBoxPartition;
        /// <summary>
        /// Read-only grid of partitions. Each row's Tag holds the mapping object it came from.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewPartition;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPartitionName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPartitionNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPartitionStatus;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxFaultStatus;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxTamperStatus;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxAlarmStatus;
        private System.Windows.Forms.Label label7;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxOpenStatus;
        private System.Windows.Forms.Label labelUse;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxUseStatus;
        /// <summary>
        /// Mirrors the zone's SendToMonitorStation. It is loaded in InitializeGeneralTab and
        /// written back in Saving.
        /// </summary>
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxSendStation;

        public PanelZoneClientComponentEditControl()
        {
            this.InitializeComponent();

            textBoxAlarmStatus.LiveData = true;
            textBoxFaultStatus.LiveData = true;
            textBoxTamperStatus.LiveData = true;
            textBoxOpenStatus.LiveData = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            // This raises Load, so PanelZoneClientComponentEditControl_Load runs before the
            // trigger setup below.
            base.OnLoad(e);

            // Built once, so a repeated load does not add a second ActionControl to the group box.
            if (triggers == null)
            {
                triggers = new ActionControl();
                triggers.Dock = DockStyle.Fill;
                triggers.ActionFilterType = ActionFilterTypes.AdministredActions | ActionFilterTypes.Trigger | ActionFilterTypes.Task | ActionFilterTypes.ContextSensitivity;
                triggers.EnablePropertyValueColumns = true;
                triggers.EnableScheduleColumn = true;
                triggers.Resettable = false;
                // DataObject must already be set when the control loads, since the trigger list is
                // bound to it here.
                triggers.DataObject = DataObject;
                
                triggers.AddActionConstraint(typeof(SoftwareHouse.CrossFire.Client.Actions.ActivateEvent), true, null);

                // Dock Fill makes the trigger editor take up the whole group box on the triggers
                // tab.
                groupBoxTriggers.Controls.Add(triggers);
            }

            // Only these four status properties can drive triggers; the names match the properties
            // bound on the status tab. Use status is shown there but not offered here.
            _triggerPropertyList = new List<string>();
            _triggerPropertyList.Add("AlarmStatus");
            _triggerPropertyList.Add("TamperStatus");
            _triggerPropertyList.Add("FaultStatus");
            _triggerPropertyList.Add("OpenStatus");

            // This is assigned on every load, so a repeated load replaces the list the editor was
            // given before.
            triggers.ValidProperties = _triggerPropertyList;

            // The name and enabled controls belong to the host form and are found by Name. A field
            // stays null if no control matches.
            foreach (Control ctrl in ParentForm.Controls)
            {
                // Only the form's direct children are searched. A control with this name nested
                // inside a panel or group box would not be found.
                if (ctrl.Name == "enabledCheckBox")
                {
                    enabledCheckBox = ctrl as System.Windows.Forms.CheckBox;
                    if (enabledCheckBox != null)
                    {
                        enabledCheckBox.Enabled = true;
                    }
                }
                if (ctrl.Name == "nameTextBox")
                {
                    // If a control with this name is not a TextBox, the as cast leaves the field
                    // null.
                    nameTextBox = ctrl as System.Windows.Forms.TextBox;
                }
            }

            // Templates are refused when the form opens as well as on save.
            if ((_renbelixZone != null) && _renbelixZone.Template && (ParentForm != null))
            {
                // Only a message is shown here. The form stays open, unlike in Saving.
                MessageBox.Show(ParentForm,
                    Properties.Resources.MessageTemplateUnavailableError,
                    Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        
        #region IClientComponentControlBuilder
        /// <summary>
        /// Each read returns a new behavior object.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get 
            {
                // Hides Save and New and turns on the host form's maintenance-mode and partition
                // support.
                return new ClientComponentFormBehavior { ShowSaveAndNew = false, ShowMaintenanceMode = true, PartitionEnabled = true};
            }
        }

        public BindingSource ComponentBindingSource
        {
            get { return ZoneComponentDataConnector; }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return ZoneComponentErrorProvider; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return ZoneComponentHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return ZoneComponentToolTip; }
        }

        /// <summary>
        /// The setter binds and fills both tabs at once, so the value must implement IDSCZone;
        /// those methods read _renbelixZone directly.
        /// </summary>
        public IDataServiceObject DataObject
        {
            // Returns the IDSCZone view of the object, so a value that failed the cast reads back
            // as null.
            get { return _renbelixZone; }
            set
            {
                _renbelixZone = value as IDSCZone;
                // Rebinding here is what refreshes the status boxes, because their LiveData
                // bindings go through this binding source.
                ZoneComponentDataConnector.DataSource = value;
                // Both tab fillers query the server, so every assignment to DataObject reloads the
                // zone-number list, panel name and partition grid.
                InitializeGeneralTab();
                InitializePartitionTab();
            }
        }

        public string HelpKeyWord
        {
            get { return Properties.Resources.ZoneHelpKeyWord; }
        }

        public string HelpNameSpace
        {
            get { return Properties.Resources.HelpNameSpace; }
        }
        #endregion

        #region IClientComponentControlEvents
        /// <summary>
        /// No action is needed on cancel, because nothing is written to the zone until Saving.
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Saving has already done all the work, so nothing is left for after the save.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Order matters. Errors from the previous attempt are cleared first. The maintenance flag
        /// is copied before any check, so a cancelled save still leaves it on the object. Each
        /// check then returns at the first failure, so only one error is shown.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Without this, an error icon from a rejected earlier attempt would stay next to a
            // field that is now valid.
            ZoneComponentErrorProvider.Clear();
            _renbelixZone.MaintenanceMode = maintenanceModeCheckBox.Checked;

            // The name is checked before the number, so when both are invalid only the name error
            // appears.
            ValidateDuplicateName(sender, args);
            if (args.CancelArgs.Cancel) return;

            ValidateZoneNumber(sender, args);
            if (args.CancelArgs.Cancel) return;

            // Templates cannot be saved from here: the save is cancelled and the host form closed.
            // This runs after the field checks, so a template with a duplicate name shows that
            // error instead.
            if (_renbelixZone != null && _renbelixZone.Template)
            {
                MessageBox.Show(ParentForm,
                    Properties.Resources.MessageTemplateUnavailableError,
                    Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                args.CancelArgs.Cancel = true;
                ParentForm.Close();
                return;
            }

            // The text is non-empty here because ValidateZoneNumber cancels otherwise. The
            // DropDownList style limits it to the listed numbers.
            _renbelixZone.ZoneNumber = Convert.ToInt32(comboBoxRENBELIXZoneNumber.Text);
            // The monitor-station flag is taken from the checkbox only after every check has
            // passed.
            _renbelixZone.SendToMonitorStation = checkBoxSendStation.Checked;
            // The controller type is always set to the panel type, whatever value it had before.
            _renbelixZone.ControllerClassType = typeof(RENBELIXPanel);
        }
        #endregion

        #region ISupportedCommonTabs
        public ICommonTab[] CommonTabs
        {
            get 
            {
                // Each read builds a new array holding a single state-images page.
                return new ICommonTab[1]{new StateImagesPage()};
            }
        }

        public TabControl CrossfireControlTabControl
        {
            // Returns the designer-built tab control that holds the general, partition, triggers
            // and status pages.
            get { return TabControl; }
        }
        #endregion


        #region Initialize UI
        /// <summary>
        /// Runs in this order: reset the 1 to 64 list, then either filter it for a new zone or lock
        /// it for an existing one, and finally look up the owning panel's name.
        /// </summary>
        private void InitializeGeneralTab()
        {
            // This has to come first, because the removals below assume the full list, and
            // resetting also undoes removals from an earlier DataObject assignment.
            InitializeZoneNumber();

            // For a new zone, numbers held by other zones on the same panel are removed and the
            // lowest free one is preselected. Example: with zones 1, 2 and 5 in use, the list
            // starts 3, 4, 6 and 3 is selected. With all 64 taken, the list is empty, nothing is
            // selected, and ValidateZoneNumber later rejects the empty text.
            if (_renbelixZone.State == ObjectState.Create)
            {
                String whereClause = "PanelID = ?";
                object[] whereParams = new object[1] { _renbelixZone.PanelID };
                // Fetches every zone on the same panel, including the one being edited once it
                // exists on the server.
                IDataServiceCollection panelZones = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXZone), whereClause, whereParams) as IDataServiceCollection;
                if (panelZones != null)
                {
                    RENBELIXZone currentZone = _renbelixZone as RENBELIXZone;
                    foreach (RENBELIXZone panelZone in panelZones)
                    {
                        // The zone being edited is skipped by ObjectID, so its own number stays
                        // available.
                        if (panelZone != null && currentZone.ObjectID != panelZone.ObjectID)
                        {
                            int zoneNumber = panelZone.ZoneNumber;
                            // Remove finds the item by value equality of the boxed int. A number
                            // that is not in the list leaves it unchanged.
                            comboBoxRENBELIXZoneNumber.Items.Remove(zoneNumber);
                        }
                    }
                    // The collection is released only after the loop has finished using it.
                    panelZones.Dispose();
                    if (comboBoxRENBELIXZoneNumber.Items.Count > 0)
                    {
                        // Items were added in ascending order and removals keep that order, so
                        // index 0 is always the lowest free number.
                        comboBoxRENBELIXZoneNumber.SelectedIndex = 0;
                    }
                }
                // New zones default to sending to the monitoring station.
                checkBoxSendStation.Checked = true;
            }
            else
            {
                // An existing zone keeps its number; only new zones may choose one.
                comboBoxRENBELIXZoneNumber.Enabled = false;
                checkBoxSendStation.Checked = _renbelixZone.SendToMonitorStation;
                // Setting Text selects the list item whose displayed text matches the stored
                // number.
                comboBoxRENBELIXZoneNumber.Text = _renbelixZone.ZoneNumber.ToString();
            }

            // Looks up the panel by the zone's PanelID. Nothing is changed if the result is not a
            // RENBELIXPanel.
            RENBELIXPanel panel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), _renbelixZone.PanelID) as RENBELIXPanel;
            if (panel != null)
            {
                // Shows the owning panel's name; the box stays empty if the panel is not found.
                textBoxZoneAssignTo.Text = panel.Name;
            }
        }

        /// <summary>
        /// The list is cleared first, so repeated calls do not stack up duplicate numbers.
        /// </summary>
        private void InitializeZoneNumber()
        {
            comboBoxRENBELIXZoneNumber.Items.Clear();
            // Offers zone numbers 1 to 64 inclusive.
            for (int i = 1; i < 65; i++)
            {
                comboBoxRENBELIXZoneNumber.Items.Add(i);
            }
        }

        private void InitializePartitionTab()
        {
            String whereClause = "RENBELIXZoneID = ?";
            object[] whereParams = new object[1] { _renbelixZone.ObjectID };
            // Fetches every mapping that refers to this zone by its ObjectID. The panel filter
            // below narrows the result further.
            IDataServiceCollection mappings = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPartitionZoneMapping), whereClause, whereParams) as IDataServiceCollection;
            if (mappings != null)
            {
                // The grid is cleared only when the query returns a collection. When it returns
                // null, rows from an earlier fill stay in place.
                dataGridViewPartition.Rows.Clear();
                foreach (RENBELIXPartitionZoneMapping mapping in mappings)
                {
                    // Only mappings on this zone's own panel are listed.
                    if (_renbelixZone.PanelID == mapping.PanelID)
                    {                        
                        // The row is added before the partition lookup. A mapping whose partition
                        // is not found therefore leaves a blank row that still carries the mapping
                        // in Tag.
                        int row = dataGridViewPartition.Rows.Add();
                        dataGridViewPartition.Rows[row].Tag = mapping;
                        FillPartitionGrid(row, mapping);
                    }
                }
                // The collection is released only after every row has been built.
                mappings.Dispose();        
            }
        }

        /// <summary>
        /// Cell indexes 0, 1 and 2 follow the designer's column order: name, number, status. Every
        /// cell is made read-only.
        /// </summary>
        private void FillPartitionGrid(int iRow, RENBELIXPartitionZoneMapping mapping)
        {
            object[] paras = new object[1] { mapping.RENBELIXPartitionID };
            // The partition is looked up by ObjectID using the mapping's partition ID.
            RENBELIXPartition renbelixPartition = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPartition), "ObjectID = ?", paras) as RENBELIXPartition;
            if (renbelixPartition == null)
            {
                // Returning here leaves the row's three cells empty and editable.
                return;
            }

            (dataGridViewPartition.Rows[iRow].Cells[0] as DataGridViewTextBoxCell).Value = renbelixPartition.Name;
            dataGridViewPartition.Rows[iRow].Cells[0].ReadOnly = true;

            (dataGridViewPartition.Rows[iRow].Cells[1] as DataGridViewTextBoxCell).Value = renbelixPartition.PartitionNumber;
            dataGridViewPartition.Rows[iRow].Cells[1].ReadOnly = true;

            (dataGridViewPartition.Rows[iRow].Cells[2] as DataGridViewTextBoxCell).Value = ClientHelper.GetPartitionStatus(renbelixPartition.PartitionStatus);
            dataGridViewPartition.Rows[iRow].Cells[2].ReadOnly = true;
        }
        #endregion

        #region Save
        /// <summary>
        /// Names must be unique across all zones, not only within this panel. A match with this
        /// zone's own ObjectID is skipped, so re-saving an unchanged name passes.
        /// </summary>
        private void ValidateDuplicateName(object sender, SaveObjectEventArgs args)
        {
            // The query uses the zone object's Name, not the text in nameTextBox.
            object[] paras = new object[1] { _renbelixZone.Name };
            IDataServiceCollection zones = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXZone), "Name = ?", paras) as IDataServiceCollection;
            if (zones != null && zones.Count > 0)
            {
                foreach (RENBELIXZone zone in zones)
                {
                    // The cast to IObject gives the ObjectID to compare against. A match on any
                    // other zone fails the check.
                    if (zone.ObjectID != ((IObject)_renbelixZone).ObjectID)
                    {
                        // The error icon appears beside the host form's name box.
                        ComponentErrorProvider.SetError(nameTextBox, Properties.Resources.MessageRENBELIXZoneNameExisted);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Zone numbers must be unique per panel. Empty text means the list had no free number,
        /// hence the count-limit message.
        /// </summary>
        private void ValidateZoneNumber(object sender, SaveObjectEventArgs args)
        {
            // Trim makes text that is only whitespace count as empty, the same as when no item is
            // selected.
            if (comboBoxRENBELIXZoneNumber.Text.Trim() == string.Empty)
            {
                ComponentErrorProvider.SetError(comboBoxRENBELIXZoneNumber, Properties.Resources.MessageRENBELIXZoneCountMaxLimited);
                args.CancelArgs.Cancel = true;
                return;
            }

            // int.Parse is only reached with non-empty text. With DropDownList style, that text
            // comes from one of the listed ints.
            object[] paras = new object[2] {_renbelixZone.PanelID, int.Parse(comboBoxRENBELIXZoneNumber.Text)};
            // The query is limited to this panel, so the same number can be used on different
            // panels.
            IDataServiceCollection zones = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXZone), "PanelID = ? and ZoneNumber = ?", paras) as IDataServiceCollection;
            if (zones != null && zones.Count > 0)
            {
                foreach (RENBELIXZone zone in zones)
                {
                    // Excluding this zone's own ObjectID lets an existing zone save again with its
                    // current number.
                    if (zone.ObjectID != ((IObject)_renbelixZone).ObjectID)
                    {
                        ComponentErrorProvider.SetError(comboBoxRENBELIXZoneNumber, Properties.Resources.MessageRENBELIXZoneNumberIsUsed);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The maintenance box is enabled only when the operator may switch maintenance mode both
        /// on and off. Either permission alone leaves it disabled.
        /// </summary>
        private void PanelZoneClientComponentEditControl_Load(object sender, EventArgs e)
        {
            // The component is looked up by the zone's ClassType, and its runtime type name
            // becomes the first argument of the permission checks.
            IClientComponent component = ClientComponentsManager.GetComponent(_renbelixZone.ClassType);

            // Both checks use the same component name and the zone's ObjectKey, and differ only in
            // the on and off menu IDs.
            if ((ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _renbelixZone.ObjectKey)) &&
                (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _renbelixZone.ObjectKey)))
            {
                // The maintenance checkbox is also owned by the host form and looked up by name.
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as System.Windows.Forms.CheckBox;
                if (maintenanceModeCheckBox != null)
                {
                    // MaintenanceModeUtilities enables the host checkbox before the tooltip and
                    // the initial value are set.
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    ComponentToolTip.SetToolTip(maintenanceModeCheckBox, Properties.Resources.MaintenanceModeToolTipText);
                    // The checkbox starts from the zone's stored maintenance state. Saving later
                    // writes it back.
                    maintenanceModeCheckBox.Checked = _renbelixZone.MaintenanceMode;
                }
            }
            else
            {
                // Without both permissions, the same host control is fetched and passed to
                // DisableCheckBox, and its Checked state is not loaded from the zone.
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as System.Windows.Forms.CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
            }
        }

        /// <summary>
        /// The components container is disposed first, releasing the binding source, tooltip and
        /// error provider. The base call then disposes the child controls, including the trigger
        /// editor inside groupBoxTriggers.
        /// </summary>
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
        /// Builds the four tabs and their controls from resources. It binds LiveData on the open,
        /// use, fault, tamper and alarm status boxes to the zone properties of the same names, and
        /// hooks up the Load handler that OnLoad relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelZoneClientComponentEditControl));
            this.ZoneComponentHelpProvider = new System.Windows.Forms.HelpProvider();
            this.comboBoxRENBELIXZoneNumber = new System.Windows.Forms.ComboBox();
            this.textBoxZoneAssignTo = new System.Windows.Forms.TextBox();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxSendStation = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxControllerInfo = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPagePartition = new System.Windows.Forms.TabPage();
            this.groupBoxPartition = new System.Windows.Forms.GroupBox();
            this.dataGridViewPartition = new System.Windows.Forms.DataGridView();
            this.ColumnPartitionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPartitionNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPartitionStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new System.Windows.Forms.GroupBox();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelUse = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxOpenStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.ZoneComponentDataConnector = new System.Windows.Forms.BindingSource(this.components);
            this.textBoxUseStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxFaultStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxTamperStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxAlarmStatus = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.ZoneComponentToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ZoneComponentErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.TabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxControllerInfo.SuspendLayout();
            this.tabPagePartition.SuspendLayout();
            this.groupBoxPartition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPartition)).BeginInit();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneComponentDataConnector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneComponentErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxRENBELIXZoneNumber
            // 
            this.comboBoxRENBELIXZoneNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRENBELIXZoneNumber.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRENBELIXZoneNumber, "comboBoxRENBELIXZoneNumber");
            this.comboBoxRENBELIXZoneNumber.Name = "comboBoxRENBELIXZoneNumber";
            this.ZoneComponentHelpProvider.SetShowHelp(this.comboBoxRENBELIXZoneNumber, ((bool)(resources.GetObject("comboBoxRENBELIXZoneNumber.ShowHelp"))));
            this.ZoneComponentToolTip.SetToolTip(this.comboBoxRENBELIXZoneNumber, resources.GetString("comboBoxRENBELIXZoneNumber.ToolTip"));
            // 
            // textBoxZoneAssignTo
            // 
            resources.ApplyResources(this.textBoxZoneAssignTo, "textBoxZoneAssignTo");
            this.textBoxZoneAssignTo.Name = "textBoxZoneAssignTo";
            this.textBoxZoneAssignTo.ReadOnly = true;
            this.ZoneComponentHelpProvider.SetShowHelp(this.textBoxZoneAssignTo, ((bool)(resources.GetObject("textBoxZoneAssignTo.ShowHelp"))));
            this.ZoneComponentToolTip.SetToolTip(this.textBoxZoneAssignTo, resources.GetString("textBoxZoneAssignTo.ToolTip"));
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.tabPageGeneral);
            this.TabControl.Controls.Add(this.tabPagePartition);
            this.TabControl.Controls.Add(this.tabPageTriggers);
            this.TabControl.Controls.Add(this.tabPageStatus);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.ZoneComponentHelpProvider.SetShowHelp(this.TabControl, ((bool)(resources.GetObject("TabControl.ShowHelp"))));
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBox1);
            this.tabPageGeneral.Controls.Add(this.groupBoxControllerInfo);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.ZoneComponentHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxSendStation);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.ZoneComponentHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // checkBoxSendStation
            // 
            resources.ApplyResources(this.checkBoxSendStation, "checkBoxSendStation");
            this.checkBoxSendStation.Name = "checkBoxSendStation";
            this.ZoneComponentHelpProvider.SetShowHelp(this.checkBoxSendStation, ((bool)(resources.GetObject("checkBoxSendStation.ShowHelp"))));
            this.checkBoxSendStation.UseVisualStyleBackColor = true;
            // 
            // groupBoxControllerInfo
            // 
            this.groupBoxControllerInfo.Controls.Add(this.comboBoxRENBELIXZoneNumber);
            this.groupBoxControllerInfo.Controls.Add(this.textBoxZoneAssignTo);
            this.groupBoxControllerInfo.Controls.Add(this.label2);
            this.groupBoxControllerInfo.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxControllerInfo, "groupBoxControllerInfo");
            this.groupBoxControllerInfo.Name = "groupBoxControllerInfo";
            this.ZoneComponentHelpProvider.SetShowHelp(this.groupBoxControllerInfo, ((bool)(resources.GetObject("groupBoxControllerInfo.ShowHelp"))));
            this.groupBoxControllerInfo.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.ZoneComponentHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.ZoneComponentHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // tabPagePartition
            // 
            this.tabPagePartition.Controls.Add(this.groupBoxPartition);
            resources.ApplyResources(this.tabPagePartition, "tabPagePartition");
            this.tabPagePartition.Name = "tabPagePartition";
            this.ZoneComponentHelpProvider.SetShowHelp(this.tabPagePartition, ((bool)(resources.GetObject("tabPagePartition.ShowHelp"))));
            this.tabPagePartition.UseVisualStyleBackColor = true;
            // 
            // groupBoxPartition
            // 
            this.groupBoxPartition.Controls.Add(this.dataGridViewPartition);
            resources.ApplyResources(this.groupBoxPartition, "groupBoxPartition");
            this.groupBoxPartition.Name = "groupBoxPartition";
            this.ZoneComponentHelpProvider.SetShowHelp(this.groupBoxPartition, ((bool)(resources.GetObject("groupBoxPartition.ShowHelp"))));
            this.groupBoxPartition.TabStop = false;
            // 
            // dataGridViewPartition
            // 
            this.dataGridViewPartition.AllowUserToAddRows = false;
            this.dataGridViewPartition.AllowUserToDeleteRows = false;
            this.dataGridViewPartition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPartition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnPartitionName,
            this.ColumnPartitionNumber,
            this.ColumnPartitionStatus});
            resources.ApplyResources(this.dataGridViewPartition, "dataGridViewPartition");
            this.dataGridViewPartition.Name = "dataGridViewPartition";
            this.ZoneComponentHelpProvider.SetShowHelp(this.dataGridViewPartition, ((bool)(resources.GetObject("dataGridViewPartition.ShowHelp"))));
            // 
            // ColumnPartitionName
            // 
            resources.ApplyResources(this.ColumnPartitionName, "ColumnPartitionName");
            this.ColumnPartitionName.Name = "ColumnPartitionName";
            // 
            // ColumnPartitionNumber
            // 
            resources.ApplyResources(this.ColumnPartitionNumber, "ColumnPartitionNumber");
            this.ColumnPartitionNumber.Name = "ColumnPartitionNumber";
            // 
            // ColumnPartitionStatus
            // 
            resources.ApplyResources(this.ColumnPartitionStatus, "ColumnPartitionStatus");
            this.ColumnPartitionStatus.Name = "ColumnPartitionStatus";
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.ZoneComponentHelpProvider.SetShowHelp(this.tabPageTriggers, ((bool)(resources.GetObject("tabPageTriggers.ShowHelp"))));
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.ZoneComponentHelpProvider.SetShowHelp(this.groupBoxTriggers, ((bool)(resources.GetObject("groupBoxTriggers.ShowHelp"))));
            this.groupBoxTriggers.TabStop = false;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.ZoneComponentHelpProvider.SetShowHelp(this.tabPageStatus, ((bool)(resources.GetObject("tabPageStatus.ShowHelp"))));
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelUse);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.textBoxOpenStatus);
            this.groupBox2.Controls.Add(this.textBoxUseStatus);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBoxFaultStatus);
            this.groupBox2.Controls.Add(this.textBoxTamperStatus);
            this.groupBox2.Controls.Add(this.textBoxAlarmStatus);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.ZoneComponentHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // labelUse
            // 
            resources.ApplyResources(this.labelUse, "labelUse");
            this.labelUse.Name = "labelUse";
            this.ZoneComponentHelpProvider.SetShowHelp(this.labelUse, ((bool)(resources.GetObject("labelUse.ShowHelp"))));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.ZoneComponentHelpProvider.SetShowHelp(this.label7, ((bool)(resources.GetObject("label7.ShowHelp"))));
            // 
            // textBoxOpenStatus
            // 
            this.textBoxOpenStatus.CausesValidation = false;
            this.textBoxOpenStatus.DataBindings.Add(new System.Windows.Forms.Binding("LiveData", this.ZoneComponentDataConnector, "OpenStatus", true));
            this.textBoxOpenStatus.LiveData = true;
            resources.ApplyResources(this.textBoxOpenStatus, "textBoxOpenStatus");
            this.textBoxOpenStatus.Name = "textBoxOpenStatus";
            this.textBoxOpenStatus.ReadOnly = true;
            this.ZoneComponentHelpProvider.SetShowHelp(this.textBoxOpenStatus, ((bool)(resources.GetObject("textBoxOpenStatus.ShowHelp"))));
            // 
            // textBoxUseStatus
            // 
            this.textBoxUseStatus.CausesValidation = false;
            this.textBoxUseStatus.DataBindings.Add(new System.Windows.Forms.Binding("LiveData", this.ZoneComponentDataConnector, "UseStatus", true));
            this.textBoxUseStatus.LiveData = true;
            resources.ApplyResources(this.textBoxUseStatus, "textBoxUseStatus");
            this.textBoxUseStatus.Name = "textBoxUseStatus";
            this.textBoxUseStatus.ReadOnly = true;
            this.ZoneComponentHelpProvider.SetShowHelp(this.textBoxUseStatus, ((bool)(resources.GetObject("textBoxUseStatus.ShowHelp"))));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.ZoneComponentHelpProvider.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.ZoneComponentHelpProvider.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.ZoneComponentHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // textBoxFaultStatus
            // 
            this.textBoxFaultStatus.CausesValidation = false;
            this.textBoxFaultStatus.DataBindings.Add(new System.Windows.Forms.Binding("LiveData", this.ZoneComponentDataConnector, "FaultStatus", true));
            this.textBoxFaultStatus.LiveData = true;
            resources.ApplyResources(this.textBoxFaultStatus, "textBoxFaultStatus");
            this.textBoxFaultStatus.Name = "textBoxFaultStatus";
            this.textBoxFaultStatus.ReadOnly = true;
            this.ZoneComponentHelpProvider.SetShowHelp(this.textBoxFaultStatus, ((bool)(resources.GetObject("textBoxFaultStatus.ShowHelp"))));
            // 
            // textBoxTamperStatus
            // 
            this.textBoxTamperStatus.CausesValidation = false;
            this.textBoxTamperStatus.DataBindings.Add(new System.Windows.Forms.Binding("LiveData", this.ZoneComponentDataConnector, "TamperStatus", true));
            this.textBoxTamperStatus.LiveData = true;
            resources.ApplyResources(this.textBoxTamperStatus, "textBoxTamperStatus");
            this.textBoxTamperStatus.Name = "textBoxTamperStatus";
            this.textBoxTamperStatus.ReadOnly = true;
            this.ZoneComponentHelpProvider.SetShowHelp(this.textBoxTamperStatus, ((bool)(resources.GetObject("textBoxTamperStatus.ShowHelp"))));
            // 
            // textBoxAlarmStatus
            // 
            this.textBoxAlarmStatus.CausesValidation = false;
            this.textBoxAlarmStatus.DataBindings.Add(new System.Windows.Forms.Binding("LiveData", this.ZoneComponentDataConnector, "AlarmStatus", true));
            this.textBoxAlarmStatus.LiveData = true;
            resources.ApplyResources(this.textBoxAlarmStatus, "textBoxAlarmStatus");
            this.textBoxAlarmStatus.Name = "textBoxAlarmStatus";
            this.textBoxAlarmStatus.ReadOnly = true;
            this.ZoneComponentHelpProvider.SetShowHelp(this.textBoxAlarmStatus, ((bool)(resources.GetObject("textBoxAlarmStatus.ShowHelp"))));
            // 
            // ZoneComponentErrorProvider
            // 
            this.ZoneComponentErrorProvider.ContainerControl = this;
            // 
            // PanelZoneClientComponentEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabControl);
            this.Name = "PanelZoneClientComponentEditControl";
            this.ZoneComponentHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.PanelZoneClientComponentEditControl_Load);
            this.TabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxControllerInfo.ResumeLayout(false);
            this.groupBoxControllerInfo.PerformLayout();
            this.tabPagePartition.ResumeLayout(false);
            this.groupBoxPartition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPartition)).EndInit();
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneComponentDataConnector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneComponentErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
