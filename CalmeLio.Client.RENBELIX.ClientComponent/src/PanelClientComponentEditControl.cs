/*
 * Edits one panel object inside a host form and lets the user press the panel's keypad keys from
 * the screen. Setting DataObject binds the panel and fills the General, Partition and Zone tabs.
 * OnLoad must come after that: it builds the trigger list, hooks the host form's Enabled checkbox
 * and name box, registers LED and LCD callbacks for the panel's key and makes a keypad GUID for
 * this editor. Keypad buttons send press and release notifications to the server through
 * ClientServerConnection, and LED and LCD callbacks arrive off the UI thread and reach the keypad
 * picture through Invoke. Saving validates the form, copies its values into the panel and adds
 * keypad, zone or partition objects to the panel's Container so they save with it. Dispose
 * unregisters the callbacks and gives up keypad ownership held under this editor's GUID.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CalmeLio.Common.RENBELIX.Common;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.Actions;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using CalmeLio.Client.RENBELIX.ClientComponent.Properties;
using CFSelectionControl = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl;
using CFTextBox = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;
using CFComboBox = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox;
using CFNumericUpDown = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown;
using CFRadioButton = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton;
using ActionControl = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl;
using Button = System.Windows.Forms.Button;
using BaudRateEnum = CalmeLio.HardwareInterface.RENBELIX.Communication.BaudRate;
using PadLED = CalmeLio.HardwareInterface.RENBELIX.Communication.LED;
using PadLEDStatus = CalmeLio.HardwareInterface.RENBELIX.Communication.LEDStatus;
using CalmeLio.Common.RENBELIX.EventArgs;
#endregion

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    public class PanelClientComponentEditControl : UserControl, IClientComponentControlBuilder,
       IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region Data

        /// <summary>
        /// Trigger editor created on the first OnLoad and docked in groupBoxTriggers; it is null
        /// until then, so code that reads it must run after load.
        /// </summary>
        private ActionControl triggers;
        /// <summary>
        /// Property names offered to the trigger editor; OnLoad assigns a new list on every load
        /// and hands it to triggers.ValidProperties.
        /// </summary>
        private List<string> _triggerPropertyList;
        /// <summary>
        /// The edited panel, set through DataObject, and null when the assigned value is not an
        /// IDSCPanel. Initialization, loading, key events and saving all read it directly, so
        /// DataObject must be set before any of them run.
        /// </summary>
        private IDSCPanel _renbelixPanel = null;
        /// <summary>
        /// Host form's maintenance checkbox, found by name in the Load handler; Saving copies its
        /// Checked value into the panel.
        /// </summary>
        private CheckBox maintenanceModeCheckBox;
        /// <summary>
        /// Host form's Enabled checkbox, found by name among the form's direct children in OnLoad;
        /// it stays null if the form has no control with that name.
        /// </summary>
        private CheckBox enabledCheckBox;
        /// <summary>
        /// Host form's name box, found in OnLoad; ValidateDuplicateName attaches its error icon to
        /// this control.
        /// </summary>
        private TextBox nameTextBox;
        /// <summary>
        /// Holds the last LCD message split into two display lines by LCDUpdateActionOccured; it is
        /// kept between callbacks but only read while building the shown text.
        /// </summary>
        private string line1 = string.Empty;
        private string line2 = string.Empty;
        /// <summary>
        /// The panel's Enabled value as loaded, copied at the end of InitializeGeneralTab and read
        /// by the Enabled checkbox handler.
        /// </summary>
        private bool _enabled = false;
        /// <summary>
        /// Identifies this editor to the server as keypad user; it is Guid.Empty until OnLoad
        /// replaces it. Every key event carries it, CheckVisualKeypad compares it with the server's
        /// value, and ClearVisualKeypadGUID resets the server value only while it still equals this
        /// one.
        /// </summary>
        private Guid _clientVisualKeyPadGUID = Guid.Empty;
        #endregion

        #region Controls

        /// <summary>
        /// Designer container that owns the binding source, tooltip and error provider; Dispose
        /// disposes it when disposing is true.
        /// </summary>
        private IContainer components;
        private HelpProvider PanelComponentHelpProvider;
        private ToolTip PanelComponentToolTip;
        /// <summary>
        /// Binding source whose DataSource becomes the panel in the DataObject setter; the designer
        /// binds the IP address, the time zone key and the read-only status boxes through it.
        /// </summary>
        private BindingSource PanelComponentDataConnector;
        /// <summary>
        /// Error icons here are cleared at the start of every Saving; the validators set them
        /// through ComponentErrorProvider, which returns this same instance.
        /// </summary>
        private ErrorProvider PanelComponentErrorProvider;
        /// <summary>
        /// Pages are added in the order General, Keypad, Partition, Zone, Triggers, Status, so
        /// index 1 is the keypad page that TabControl_SelectedIndexChanged tests for.
        /// </summary>
        private TabControl TabControl;
        private TabPage tabPageGeneral;
        private TabPage tabPageKeypad;
        private GroupBox groupBoxPanelInfo;
        private Label labelBaudRate;
        private Label labelComPort;
        private TabPage tabPagePartition;
        private TabPage tabPageZone;
        private DataGridView dataGridViewPartition;
        private DataGridView dataGridViewZone;
        private RichTextBox richTextBoxLCD;
        private Button buttonReset;
        private Button buttonChime;
        private Button buttonAway;
        private Button buttonStay;
        private Button buttonPoundSign;
        private Button buttonZero;
        private Button buttonAsterisk;
        private Button buttonNine;
        private Button buttonEight;
        private Button buttonSeven;
        private Button buttonSix;
        private Button buttonFive;
        private Button buttonFour;
        private Button buttonThree;
        private Button buttonTwo;
        private Button buttonOne;
        private Button buttonLeft;
        private Button buttonP;
        private Button buttonA;
        private Button buttonF;
        private Button buttonRight;
        private Button buttonExit;
        private Label labelSoftwareVersion;
        private TabPage tabPageStatus;
        private GroupBox groupBox2;
        private Label label5;
        private TabPage tabPageTriggers;
        private GroupBox groupBoxTriggers;
        private GroupBox groupBox1;
        private DataGridViewTextBoxColumn ColumnPartitonName;
        private DataGridViewTextBoxColumn ColumnPartitionNumber;
        private DataGridViewTextBoxColumn ColumnPartitionStatus;
        private DataGridViewTextBoxColumn ColumnZoneName;
        private DataGridViewTextBoxColumn ColumnZoneNumber;
        private DataGridViewTextBoxColumn ColumnZoneStatus;
        private CFTextBox textBoxPanelOnlineStatus;
        private CFTextBox textBoxDeviceStatus;
        private Label label1;
        private GroupBox groupBoxTimeZone;
        private Label labelTimeZone;
        private CFSelectionControl selectionControlTimeZone;
        private Label labelTCPPort;
        private Label labelIPAddress;
        private CFTextBox textBoxIPAddress;
        private CFTextBox textBoxTamperStatus;
        private Label label2;
        private Button buttonSynchronize;
        private CFTextBox textBoxLastSynchronizeTime;
        private Label labelLastSynchronizeTime;
        private Label label4;
        private PictureBox pictureBoxSystem;
        private PictureBox pictureBoxTrouble;
        private PictureBox pictureBoxArmed;
        private PictureBox pictureBoxReady;
        private CFTextBox textBoxSystemVersion;
        private CFTextBox textBoxCommunicationStatus;
        private Label label3;
        private CFNumericUpDown numericUpDownTimeDelay;
        private CFNumericUpDown numericUpDownTCPPort;
        /// <summary>
        /// Both combo boxes are drop-down lists, so once InitializeGeneralTab has selected index 0
        /// their Text is always one of the items it added.
        /// </summary>
        private CFComboBox comboBoxBaudRate;
        private CFComboBox comboBoxCOMPort;
        private CFRadioButton radioButtonSerialPort;
        private CFRadioButton radioButtonNetworkPort;
        private Panel panelKeypad;
        /// <summary>
        /// Installer code box; it shows the system password character, and its text is stored as
        /// UTF-16 bytes in the panel's Password.
        /// </summary>
        private CFTextBox textBoxPassword;
        private Label label6;
        /// <summary>
        /// These two checkboxes are written to IsRemoveUnused and IsAutoSync in Saving and start
        /// ticked for a new panel.
        /// </summary>
        private CheckBox cbRemoveUnused;
        private CheckBox cbAutoSync;
        #endregion

        #region Constructor
        public PanelClientComponentEditControl()
        {
            // The controls are built here but hold no panel data until the host sets DataObject.
            InitializeComponent();
            textBoxPanelOnlineStatus.LiveData = true;
        }
        #endregion

        #region IClientComponentEditControl members

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on each read, so a caller that changes it does
                // not affect later reads; it hides Save and New and turns on the partition and
                // maintenance mode options.
                var behavior = new ClientComponentFormBehavior
                {
                    ShowSaveAndNew = false,
                    PartitionEnabled = true,
                    ShowMaintenanceMode = true
                };
                return behavior;
            }
        }

        /// <summary>
        /// This and the next three properties return the designer-made helpers, so the host form
        /// and this control share one binding source, error provider, help provider and tooltip.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return PanelComponentDataConnector;
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return PanelComponentErrorProvider;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return PanelComponentHelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return PanelComponentToolTip;
            }
        }

        public IDataServiceObject DataObject
        {
            get
            {
                return _renbelixPanel;
            }
            set
            {
                // The as cast leaves _renbelixPanel null for any value that is not an IDSCPanel;
                // the three Initialize calls below read it, so the assigned value must be an
                // IDSCPanel.
                _renbelixPanel = value as IDSCPanel;
                // The binding source gets the value before the tabs are filled, so the designer
                // bindings show their values first and InitializeGeneralTab can then set the combo
                // boxes and IP box from the same object.
                PanelComponentDataConnector.DataSource = value;

                // Each Initialize call clears its combo items or grid rows first, so setting
                // DataObject again rebuilds the tabs rather than adding to them.
                InitializeGeneralTab();
                InitializePartitionTab();
                InitializeZoneTab();
            }
        }

        public string HelpKeyWord
        {
            get
            {
                // Both help values are read from the project's resources on each call.
                return Resources.PanelHelpKeyWord;
            }
        }

        public string HelpNameSpace
        {
            get
            {
                return Resources.HelpNameSpace;
            }
        }
        #endregion

        #region IClientComponentEditControl Events

        /// <summary>
        /// Both handlers are empty; cancelling or finishing a save leaves the control and the panel
        /// object as they are.
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {

        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {

        }

        /// <summary>
        /// Called by the host before it saves; setting args.CancelArgs.Cancel stops the save. Form
        /// values are copied into the panel step by step as each check passes, so when a later
        /// check cancels, the values copied before it are already on the object.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Error icons from an earlier attempt are removed first, so only failures found in
            // this attempt are shown.
            PanelComponentErrorProvider.Clear();

            // Maintenance mode is copied before the template check, so a template object still
            // gets the checkbox value even though the save is then cancelled.
            _renbelixPanel.MaintenanceMode = maintenanceModeCheckBox.Checked;

            // A template panel gets an error box, the save is cancelled and the host form is
            // closed, so a template cannot be saved from this editor.
            if (_renbelixPanel != null && _renbelixPanel.Template == true)
            {
                MessageBox.Show(ParentForm, Resources.MessageTemplateUnavailableError, Resources.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                args.CancelArgs.Cancel = true;
                // Close is called on the host form after Cancel is set, so the edit ends without a
                // save.
                ParentForm.Close();
                return;
            }

            //General Tab

            if (radioButtonSerialPort.Checked)
            {
                _renbelixPanel.PortType = RENBELIXPortType.SERIAL;

                // The COM port box is a drop-down list filled with integers 1 to 256, so its text
                // always parses as a whole number here.
                _renbelixPanel.ComPortNumber = Convert.ToInt32(comboBoxCOMPort.Text); //ComPortNumber

                // The duplicate-port check runs after ComPortNumber is written to the panel, so on
                // cancel the object already holds the new port number.
                ValidateCommPortExisted(sender, args);
                if (args.CancelArgs.Cancel == true)
                {
                    return;
                }

                //Baud Rate
                BaudRateEnum baudRate = BaudRateEnum.b_9600;
                // The selected baud text picks the enum member, and any text not listed, including
                // "9600", falls to b_9600. For example "57600" gives b_57600, whose integer value
                // is stored below and turned back into "57600" by InitializeGeneralTab.
                switch (comboBoxBaudRate.Text.Trim())
                {
                    case ("19200"):
                        baudRate = BaudRateEnum.b_19200;
                        break;
                    case ("38400"):
                        baudRate = BaudRateEnum.b_38400;
                        break;
                    case ("57600"):
                        baudRate = BaudRateEnum.b_57600;
                        break;
                    case ("115200"):
                        baudRate = BaudRateEnum.b_115200;
                        break;
                    default:
                        baudRate = BaudRateEnum.b_9600;
                        break;
                }
                // The enum member's integer value is stored, not the baud number itself, so the
                // reverse switch in InitializeGeneralTab must use the same members.
                _renbelixPanel.BaudRate = (int)baudRate;

                // Switching to serial clears the network fields so a panel never keeps both a COM
                // port and an IP endpoint.
                _renbelixPanel.IPAddress = String.Empty;
                _renbelixPanel.TCPPort = 0;
            }
            else
            {
                ValidateIPAddress(sender, args);
                if (args.CancelArgs.Cancel == true)
                {
                    return;
                }

                // The IP branch validates before writing anything, unlike the serial branch, so a
                // rejected address leaves the panel's connection fields untouched.
                _renbelixPanel.ComPortNumber = 0;
                _renbelixPanel.PortType = RENBELIXPortType.IP;
                _renbelixPanel.IPAddress = textBoxIPAddress.Text;
                // The TCP port box allows values from -2147483648 to 100000, so the int cast
                // always fits.
                _renbelixPanel.TCPPort = (int)numericUpDownTCPPort.Value;
            }

            // These two flags are copied before the remaining checks, so they are on the object
            // even when a later check cancels.
            _renbelixPanel.IsAutoSync = this.cbAutoSync.Checked;
            _renbelixPanel.IsRemoveUnused = this.cbRemoveUnused.Checked;

            // The checks run in order time zone, duplicate name, installer code; the first failure
            // cancels the save and only its error is shown.
            ValidateTimeZone(sender, args);
            if (args.CancelArgs.Cancel == true)
            {
                return;
            }

            ValidateDuplicateName(sender, args);
            if (args.CancelArgs.Cancel == true)
            {
                return;
            }

            //validate input
            ValidateInput(sender, args);
            if (args.CancelArgs.Cancel == true)
            {
                return;
            }


            //Time Zone
            _renbelixPanel.TimeZone = (int)((object[])((ObjectKey)selectionControlTimeZone.Value).Values)[0];

            //Auto Time delay
            _renbelixPanel.AutoTimeDelay = (int)numericUpDownTimeDelay.Value;

            // The installer code is stored as UTF-16 bytes; InitializeGeneralTab decodes it with
            // the same encoding, so both sides must change together.
            _renbelixPanel.Password = System.Text.Encoding.Unicode.GetBytes(textBoxPassword.Text);

            //add a keypad
            if (_renbelixPanel.State == ObjectState.New)
            {
                // For a new panel a keypad object is created and named after the panel, e.g. panel
                // "Lobby" gives "Lobby_Keypad"; adding it to the panel's Container saves it with
                // the panel. If CreateObject returns no RENBELIXKeypad, the save continues without
                // one.
                RENBELIXKeypad renbelixKeypad = ClientServerConnection.Instance.CreateObject(typeof(RENBELIXKeypad)) as RENBELIXKeypad;
                if (renbelixKeypad != null)
                {
                    renbelixKeypad.Name = _renbelixPanel.Name + "_Keypad";
                    renbelixKeypad.Enabled = true;
                    renbelixKeypad.Template = false;
                    _renbelixPanel.Container.Add(renbelixKeypad);
                }
            }
            else
            {
                // Zones and partitions are rewritten only when TimeZone is among the changed
                // properties, so an unrelated edit does not touch every child object.
                if ((_renbelixPanel as DataServiceObject).ChangedPropertyDictionary.ContainsKey("TimeZone") == true)
                {
                    //get all zones  
                    IDataServiceCollection panelZones = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXZone), "PanelID=?", new object[] { _renbelixPanel.ObjectID }) as IDataServiceCollection;

                    // Each zone and partition is added to the panel's container so its new
                    // TimeZoneID is saved together with the panel.
                    foreach (DataServiceObject dso in panelZones)
                    {
                        RENBELIXZone renbelixZone = (RENBELIXZone)dso;
                        renbelixZone.TimeZoneID = _renbelixPanel.TimeZone;
                        _renbelixPanel.Container.Add(renbelixZone);
                    }


                    // Partitions are found and updated the same way as zones, each getting the
                    // panel's new TimeZone as its TimeZoneID.
                    IDataServiceCollection panelPartitions = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPartition), "PanelID=?", new object[] { _renbelixPanel.ObjectID }) as IDataServiceCollection;

                    foreach (DataServiceObject dso in panelPartitions)
                    {
                        RENBELIXPartition renbelixPartition = (RENBELIXPartition)dso;
                        renbelixPartition.TimeZoneID = _renbelixPanel.TimeZone;
                        _renbelixPanel.Container.Add(renbelixPartition);
                    }
                }
            }            
        }
        #endregion

        #region ISupportedCommonTabs Members

        public ICommonTab[] CommonTabs
        {
            get
            {
                // A new array holding one StateImagesPage is built on each read, so the host gets
                // a fresh common tab every time it asks.
                ICommonTab[] tabs = new ICommonTab[] { new StateImagesPage() };

                return tabs;
            }
        }

        public TabControl CrossfireControlTabControl
        {
            // Returns the designer TabControl, the same one whose SelectedIndexChanged drives
            // keypad enabling and ownership release.
            get { return TabControl; }
        }

        #endregion

        #region Control Events

        private void PanelEditControl_EnabledCheckedChanged(object sender, EventArgs e)
        {
            // _enabled holds the panel's saved Enabled state from InitializeGeneralTab; once the
            // panel was saved enabled, toggling the form's checkbox no longer changes which
            // connection controls are editable.
            if (_enabled) return;

            // Only the controls of the currently chosen port type are toggled; the other type's
            // controls are hidden, so leaving them alone has no visible effect.
            if (radioButtonSerialPort.Checked)
            {
                // In each branch only the unselected radio button is toggled; the selected one
                // keeps its Enabled state, and unticking the Enabled checkbox makes the visible
                // connection controls editable again.
                radioButtonNetworkPort.Enabled = !enabledCheckBox.Checked;
                comboBoxCOMPort.Enabled = !enabledCheckBox.Checked;
                comboBoxBaudRate.Enabled = !enabledCheckBox.Checked;
            }
            else
            {
                radioButtonSerialPort.Enabled = !enabledCheckBox.Checked;
                textBoxIPAddress.Enabled = !enabledCheckBox.Checked;
                numericUpDownTCPPort.Enabled = !enabledCheckBox.Checked;
            }

        }

        /// <summary>
        /// Press half of a key click. When the keypad is busy for this editor it returns without
        /// sending anything or changing images. Otherwise it maps the button's Tag to a key
        /// character, shows the grey image and sends a Notify request; every keypad button wired to
        /// this handler has its Tag set in InitializeComponent.
        /// </summary>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            if (CheckVisualKeypad()) return;

            Button button = sender as Button;
            if (button == null)
            {
                return;
            }

            // A tag outside the listed keys sends a space as the key character; MouseUp always
            // sends '^', which the panel side receives as a key release.
            char keyChar = ' ';

            // For example buttonStay has Tag "Stay", so it sends 'a' and shows buttonStayGray
            // until MouseUp puts back buttonStay.
            switch (button.Tag.ToString())
            {
                case "<":
                    keyChar = '<';
                    buttonLeft.BackgroundImage = Resources.buttonLeftGray;
                    break;
                case ">":
                    keyChar = '>';
                    buttonRight.BackgroundImage = Resources.buttonRightGray;
                    break;
                case "F":
                    keyChar = 'F';
                    buttonF.BackgroundImage = Resources.buttonFGray;
                    break;
                case "A":
                    keyChar = 'A';
                    buttonA.BackgroundImage = Resources.buttonAGray;
                    break;
                case "P":
                    keyChar = 'P';
                    buttonP.BackgroundImage = Resources.buttonPGray;
                    break;
                case "0":
                    keyChar = '0';
                    buttonZero.BackgroundImage = Resources.button0Gray;
                    break;
                case "1":
                    keyChar = '1';
                    buttonOne.BackgroundImage = Resources.button1Gray;
                    break;
                case "2":
                    keyChar = '2';
                    buttonTwo.BackgroundImage = Resources.button2Gray;
                    break;
                case "3":
                    keyChar = '3';
                    buttonThree.BackgroundImage = Resources.button3Gray;
                    break;
                case "4":
                    keyChar = '4';
                    buttonFour.BackgroundImage = Resources.button4Gray;
                    break;
                case "5":
                    keyChar = '5';
                    buttonFive.BackgroundImage = Resources.button5Gray;
                    break;
                case "6":
                    keyChar = '6';
                    buttonSix.BackgroundImage = Resources.button6Gray;
                    break;
                case "7":
                    keyChar = '7';
                    buttonSeven.BackgroundImage = Resources.button7Gray;
                    break;
                case "8":
                    keyChar = '8';
                    buttonEight.BackgroundImage = Resources.button8Gray;
                    break;
                case "9":
                    keyChar = '9';
                    buttonNine.BackgroundImage = Resources.button9Gray;
                    break;
                case "*":
                    keyChar = '*';
                    buttonAsterisk.BackgroundImage = Resources.buttonAsteriskGray;
                    break;
                case "#":
                    keyChar = '#';
                    buttonPoundSign.BackgroundImage = Resources.buttonPoundSignGray;
                    break;
                // The function keys are sent as lower-case letters a to e so they do not clash
                // with the single-character keys above.
                case "Stay":
                    keyChar = 'a';
                    buttonStay.BackgroundImage = Resources.buttonStayGray;
                    break;
                case "Away":
                    keyChar = 'b';
                    buttonAway.BackgroundImage = Resources.buttonAwayGray;
                    break;
                case "Chime":
                    keyChar = 'c';
                    buttonChime.BackgroundImage = Resources.buttonChimeGray;
                    break;
                case "Reset":
                    keyChar = 'd';
                    buttonReset.BackgroundImage = Resources.buttonResetGray;
                    break;
                case "Exit":
                    keyChar = 'e';
                    buttonExit.BackgroundImage = Resources.buttonExitGray;
                    break;
                default:
                    break;


            }


            // The client GUID goes with every key event so the server can tell which client
            // currently holds the visual keypad.
            PanelVisualKeypadEventArgs eventArgs = new PanelVisualKeypadEventArgs(typeof (RENBELIXPanel), _renbelixPanel.ObjectID, keyChar, _clientVisualKeyPadGUID, false);
            // The request goes to IClientInterfaceEngine's Notify with the panel, the key event
            // and true; its ServerResult is not read, so a failed send shows nothing to the user.
            ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { _renbelixPanel, eventArgs, true });
        }

        /// <summary>
        /// Release half of a key click: it puts back the button's normal image and sends '^' with
        /// the same panel, GUID and Notify call as MouseDown.
        /// </summary>
        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            // MouseUp shows the busy message while MouseDown returns silently, so the user sees it
            // once per click rather than twice.
            if (CheckVisualKeypad())
            {
                MessageBox.Show(Resources.MessageVisaulKeypadUsed, Resources.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Button button = sender as Button;
            if (button == null)
            {
                return;
            }

            char keyChar = '^';

            // This switch only restores images; the key character stays '^' for every button.
            switch (button.Tag.ToString())
            {
                case "<":
                    buttonLeft.BackgroundImage = Resources.buttonLeft;
                    break;
                case ">":
                    buttonRight.BackgroundImage = Resources.buttonRight;
                    break;
                case "F":
                    buttonF.BackgroundImage = Resources.buttonF;
                    break;
                case "A":
                    buttonA.BackgroundImage = Resources.buttonA;
                    break;
                case "P":
                    buttonP.BackgroundImage = Resources.buttonP;
                    break;
                case "0":
                    buttonZero.BackgroundImage = Resources.button0;
                    break;
                case "1":
                    buttonOne.BackgroundImage = Resources.button1;
                    break;
                case "2":
                    buttonTwo.BackgroundImage = Resources.button2;
                    break;
                case "3":
                    buttonThree.BackgroundImage = Resources.button3;
                    break;
                case "4":
                    buttonFour.BackgroundImage = Resources.button4;
                    break;
                case "5":
                    buttonFive.BackgroundImage = Resources.button5;
                    break;
                case "6":
                    buttonSix.BackgroundImage = Resources.button6;
                    break;
                case "7":
                    buttonSeven.BackgroundImage = Resources.button7;
                    break;
                case "8":
                    buttonEight.BackgroundImage = Resources.button8;
                    break;
                case "9":
                    buttonNine.BackgroundImage = Resources.button9;
                    break;
                case "*":
                    buttonAsterisk.BackgroundImage = Resources.buttonAsterisk;
                    break;
                case "#":
                    buttonPoundSign.BackgroundImage = Resources.buttonPoundSign;
                    break;
                case "Stay":
                    buttonStay.BackgroundImage = Resources.buttonStay;
                    break;
                case "Away":
                    buttonAway.BackgroundImage = Resources.buttonAway;
                    break;
                case "Chime":
                    buttonChime.BackgroundImage = Resources.buttonChime;
                    break;
                case "Reset":
                    buttonReset.BackgroundImage = Resources.buttonReset;
                    break;
                case "Exit":
                    buttonExit.BackgroundImage = Resources.buttonExit;
                    break;
                default:
                    break;


            }

            PanelVisualKeypadEventArgs eventArgs = new PanelVisualKeypadEventArgs(typeof (RENBELIXPanel), _renbelixPanel.ObjectID, keyChar, _clientVisualKeyPadGUID, false);
            ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { _renbelixPanel, eventArgs, true });
        }
        #endregion

        #region Override
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, so PanelClientComponentEditControl_Load has already looked
            // up the maintenance checkbox before the steps below run.
            base.OnLoad(e);

            // The trigger control is created only on the first load, so reloading the control does
            // not add a second ActionControl to the group box.
            if (triggers == null)
            {
                triggers = new ActionControl();
                triggers.Dock = DockStyle.Fill;
                // All bits of ushort are set so the filter lets every action type through.
                triggers.ActionFilterType = ((ActionFilterTypes)(ushort.MaxValue)); //show all type action

                triggers.EnablePropertyValueColumns = true;
                triggers.EnableScheduleColumn = true;
                triggers.Resettable = false;
                // The trigger editor takes the panel from DataObject here, which is one reason
                // DataObject must be set before the control loads.
                triggers.DataObject = this.DataObject;
                triggers.AddActionConstraint(typeof(SoftwareHouse.CrossFire.Client.Actions.ActivateEvent), true);
                groupBoxTriggers.Controls.Add(triggers);


            }

            // A new list is assigned on every load, replacing the one from an earlier load.
            _triggerPropertyList = new List<string>();
            // OnlineStatus is the only property offered for property-value triggers.
            _triggerPropertyList.Add("OnlineStatus");
            triggers.ValidProperties = _triggerPropertyList;

            // The Enabled checkbox and name box belong to the host form, found by control name; if
            // no control carries that name the field stays null.
            foreach (Control ctr in ParentForm.Controls)
            {
                if (ctr.Name == "enabledCheckBox")
                {
                    enabledCheckBox = ctr as CheckBox;
                    // The handler is attached each time this branch runs.
                    enabledCheckBox.CheckedChanged += PanelEditControl_EnabledCheckedChanged;
                    // While the panel is enabled, the connection settings stay read-only, so port
                    // type and address cannot change under a running panel.
                    radioButtonSerialPort.Enabled = !enabledCheckBox.Checked;
                    radioButtonNetworkPort.Enabled = !enabledCheckBox.Checked;
                    comboBoxCOMPort.Enabled = !enabledCheckBox.Checked;
                    comboBoxBaudRate.Enabled = !enabledCheckBox.Checked;
                    textBoxIPAddress.Enabled = !enabledCheckBox.Checked;
                    numericUpDownTCPPort.Enabled = !enabledCheckBox.Checked;
                }

                if (ctr.Name == "nameTextBox")
                {
                    nameTextBox = ctr as TextBox;
                }               
            }

            // The callbacks are registered under the panel's ObjectKey, which needs _renbelixPanel
            // set; UnRegisterObjectKeyClientCallback in Dispose removes them.
            RegisterObjectKeyClientCallback();

            // A fresh GUID per opened editor identifies this client as keypad owner;
            // ClearVisualKeypadGUID only resets ownership while the server still holds this value.
            _clientVisualKeyPadGUID = Guid.NewGuid();

            // The template error is shown at load as well, before any editing; Saving shows it
            // again and cancels.
            if (_renbelixPanel != null && _renbelixPanel.Template == true && ParentForm != null)
            {
                MessageBox.Show(ParentForm, Resources.MessageTemplateUnavailableError, Resources.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

           
        }
        #endregion

        #region Initial
        /// <summary>
        /// Called from the DataObject setter. It rebuilds the COM port and baud lists, then fills
        /// the connection, sync and installer code controls either with new-panel defaults or from
        /// the stored panel, and last records Enabled in _enabled.
        /// </summary>
        private void InitializeGeneralTab()
        {
            //comboBoxCOMPort
            comboBoxCOMPort.Items.Clear();
            // Ports 1 to 256 are offered, minus those already used by other serial panels below.
            for (int num = 1; num <= 256; num++)
            {
                comboBoxCOMPort.Items.Add(num);
            }

            // Only serial panels are fetched, on the first page of up to 1000, so ports used by
            // serial panels beyond that page stay in the list.
            CollectionCriteria criteria = new CollectionCriteria
            {
                TypeFullName = typeof(RENBELIXPanel).FullName,
                RemoteProxyOption = RemoteProxyOption.ProxyObjectOnRemoteData,
                WhereClause = " PortType=?",
                Arguments = new object[] { (int)RENBELIXPortType.SERIAL },
                PageNumber = 1,
                PageSize = 1000
            };

            ObservableDSOCollection panelCollection = ClientServerConnection.Instance.FindObservableCollection(criteria, false) as ObservableDSOCollection;
            if (panelCollection != null)
            {
                RENBELIXPanel panel = _renbelixPanel as RENBELIXPanel;
                foreach (CoreDSO panelData in panelCollection)
                {
                    if (panelData != null)
                    {
                        // The edited panel's own port is kept in the list so its current setting
                        // can still be selected.
                        if (!(panel.ObjectID.Equals(panelData["ObjectID"])))
                        {
                            // For example, if another serial panel uses port 3, the boxed int 3 is
                            // removed; Remove compares items with Equals, and a port that is no
                            // longer in the list is ignored.
                            int comportNumber = (int)panelData["ComPortNumber"];
                            comboBoxCOMPort.Items.Remove(comportNumber);
                        }
                    }
                }

                // The collection is disposed as soon as the port scan is done.
                panelCollection.Dispose();
            }

            // Index 0 is selected first so the combo always has a value; for an existing serial
            // panel it is overwritten below with the stored port.
            comboBoxCOMPort.SelectedIndex = 0;

            //BaudRate comboBox
            comboBoxBaudRate.Items.Clear();
            // The list order puts "9600" at index 0, so a new panel defaults to 9600 baud.
            comboBoxBaudRate.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            comboBoxBaudRate.SelectedIndex = 0;

            if ((_renbelixPanel).State == ObjectState.New)
            {
                radioButtonSerialPort.Checked = true;
                buttonSynchronize.Enabled = false;

                // A new panel starts with a 60-second delay and both auto-sync and remove-unused
                // on; Synchronize is disabled until the panel exists on the server.
                numericUpDownTimeDelay.Value = 60;
                cbAutoSync.Checked = true;
                cbRemoveUnused.Checked = true;
            }
            else
            {
                buttonSynchronize.Enabled = true;
                if ((_renbelixPanel).PortType == RENBELIXPortType.IP)
                {
                    // Changing a radio button's Checked raises its CheckedChanged, which switches
                    // the visible connection controls to that port type.
                    radioButtonNetworkPort.Checked = true;

                    textBoxIPAddress.Text = (_renbelixPanel).IPAddress;
                    // NumericUpDown throws ArgumentOutOfRangeException for values outside its
                    // range, here -2147483648 to 100000.
                    numericUpDownTCPPort.Value = (_renbelixPanel).TCPPort;
                }
                else
                {
                    radioButtonSerialPort.Checked = true;
                    // The stored number is set as text, e.g. 3 becomes "3", which selects the item
                    // shown as 3 in the drop-down list.
                    comboBoxCOMPort.Text = (_renbelixPanel).ComPortNumber.ToString();
                    string baudRateReading;

                    // Reverse of the mapping in Saving: the stored enum integer picks the text,
                    // and any value not listed shows "9600".
                    switch ((_renbelixPanel).BaudRate)
                    {
                        case (int)BaudRateEnum.b_19200:
                            baudRateReading = "19200";
                            break;
                        case (int)BaudRateEnum.b_38400:
                            baudRateReading = "38400";
                            break;
                        case (int)BaudRateEnum.b_57600:
                            baudRateReading = "57600";
                            break;
                        case (int)BaudRateEnum.b_115200:
                            baudRateReading = "115200";
                            break;
                        default:
                            baudRateReading = "9600";
                            break;
                    }
                    comboBoxBaudRate.Text = baudRateReading;
                }

                // The last sync time is shown only for an enabled panel and only if it is later
                // than 1 January 2000, which filters out an unset default date.
                if (_renbelixPanel.Enabled == true && _renbelixPanel.LastSynchronizeTime > DateTime.Parse("1/1/2000", CultureInfo.InvariantCulture))
                {
                    // ToLocalTime treats a Utc or Unspecified value as UTC, and ToString formats
                    // it with the current culture.
                    textBoxLastSynchronizeTime.Text = _renbelixPanel.LastSynchronizeTime.ToLocalTime().ToString();
                }

                // A stored delay outside 1 to 10,000,000 makes NumericUpDown throw
                // ArgumentOutOfRangeException here.
                numericUpDownTimeDelay.Value = (_renbelixPanel).AutoTimeDelay;

                if (_renbelixPanel.Password != null)
                {

                    // A null Password leaves the box empty, and ValidateInput then blocks saving
                    // until an installer code is typed.
                    textBoxPassword.Text = System.Text.Encoding.Unicode.GetString(_renbelixPanel.Password);
                }

                cbAutoSync.Checked = _renbelixPanel.IsAutoSync;
                cbRemoveUnused.Checked = _renbelixPanel.IsRemoveUnused;
            }
                 

            // This snapshot is taken after all controls are filled, so later checkbox changes are
            // compared against the saved state, not the edited one.
            _enabled = _renbelixPanel.Enabled;
        }

        private void RegisterObjectKeyClientCallback()
        {
            // Callbacks are tied to this panel's key, so LED and LCD events from other panels do
            // not reach this editor.
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(LEDStatusEventArgs), _renbelixPanel.ObjectKey, LEDStatusActionOccured);
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(LCDUpdateEventArgs), _renbelixPanel.ObjectKey, LCDUpdateActionOccured);
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(LCDCursorEventArgs), _renbelixPanel.ObjectKey, LCDCursorActionOccured);
        }

        /// <summary>
        /// The callbacks are removed by event type and handler without the key, matching the three
        /// registrations above.
        /// </summary>
        private void UnRegisterObjectKeyClientCallback()
        {
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(LEDStatusEventArgs), LEDStatusActionOccured);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(LCDUpdateEventArgs), LCDUpdateActionOccured);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(LCDCursorEventArgs), LCDCursorActionOccured);
        }

        private void ClearVisualKeypadGUID()
        {
            // The panel is read back from the server to see who holds the keypad now, not the
            // value loaded into this editor.
            RENBELIXPanel panel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), _renbelixPanel.ObjectID, false) as RENBELIXPanel;
            // The keypad ownership is cleared only if this client still owns it, so closing one
            // editor does not release a keypad held by another client.
            if (panel != null && panel.ClientVisualKeyPadGUID == _clientVisualKeyPadGUID)
            {
                // Only the ClientVisualKeyPadGUID property is written, set to Guid.Empty, through
                // the panel's ObjectKey.
                ClientServerConnection.Instance.UpdateObject(_renbelixPanel.ObjectKey, new string[] { "ClientVisualKeyPadGUID" }, new object[] { Guid.Empty });
            }
           
        }

        private void CreateControlRegion()
        {
            // Each keypad control is passed with its normal bitmap, and each LED box with its grey
            // bitmap, to BitmapRegion.CreateControlRegion; these are the same images
            // InitializeComponent assigns.
            BitmapRegion.CreateControlRegion(panelKeypad, Resources.Keypad);
            BitmapRegion.CreateControlRegion(buttonOne, Resources.button1);
            BitmapRegion.CreateControlRegion(buttonTwo, Resources.button2);
            BitmapRegion.CreateControlRegion(buttonThree, Resources.button3);
            BitmapRegion.CreateControlRegion(buttonFour, Resources.button4);
            BitmapRegion.CreateControlRegion(buttonFive, Resources.button5);
            BitmapRegion.CreateControlRegion(buttonSix, Resources.button6);
            BitmapRegion.CreateControlRegion(buttonSeven, Resources.button7);
            BitmapRegion.CreateControlRegion(buttonEight, Resources.button8);
            BitmapRegion.CreateControlRegion(buttonNine, Resources.button9);
            BitmapRegion.CreateControlRegion(buttonZero, Resources.button0);
            BitmapRegion.CreateControlRegion(buttonAsterisk, Resources.buttonAsterisk);
            BitmapRegion.CreateControlRegion(buttonPoundSign, Resources.buttonPoundSign);
            BitmapRegion.CreateControlRegion(buttonLeft, Resources.buttonLeft);
            BitmapRegion.CreateControlRegion(buttonRight, Resources.buttonRight);
            BitmapRegion.CreateControlRegion(buttonF, Resources.buttonF);
            BitmapRegion.CreateControlRegion(buttonA, Resources.buttonA);
            BitmapRegion.CreateControlRegion(buttonP, Resources.buttonP);
            BitmapRegion.CreateControlRegion(buttonStay, Resources.buttonStay);
            BitmapRegion.CreateControlRegion(buttonAway, Resources.buttonAway);
            BitmapRegion.CreateControlRegion(buttonChime, Resources.buttonChime);
            BitmapRegion.CreateControlRegion(buttonReset, Resources.buttonReset);
            BitmapRegion.CreateControlRegion(buttonExit, Resources.buttonExit);

            BitmapRegion.CreateControlRegion(pictureBoxReady, Resources.ReadyGray);
            BitmapRegion.CreateControlRegion(pictureBoxArmed, Resources.ArmedGray);
            BitmapRegion.CreateControlRegion(pictureBoxTrouble, Resources.TroubleGray);
            BitmapRegion.CreateControlRegion(pictureBoxSystem, Resources.SystemGray);
        }

        private void InitializePartitionTab()
        {
            // Rows are cleared first so a second DataObject assignment does not duplicate them.
            dataGridViewPartition.Rows.Clear();
            
            // Only partitions already in the panel's Container are listed, and each row's Tag
            // keeps its partition object.
            foreach (DataServiceObject obj in _renbelixPanel.Container)
            {
                if (obj is RENBELIXPartition)
                {
                    RENBELIXPartition partition = obj as RENBELIXPartition;
                    int iRow = dataGridViewPartition.Rows.Add();
                    dataGridViewPartition.Rows[iRow].Tag = partition;
                    FillPartitionGrid(iRow, partition);
                }
            }
        }

        private void InitializeZoneTab()
        {
            dataGridViewZone.Rows.Clear();

            // Zones follow the same pattern: Container children of type RENBELIXZone, one row
            // each, with the zone kept in the row Tag.
            foreach (DataServiceObject obj in _renbelixPanel.Container)
            {
                if (obj is RENBELIXZone)
                {
                    RENBELIXZone zone = obj as RENBELIXZone;
                    int iRow = dataGridViewZone.Rows.Add();
                    dataGridViewZone.Rows[iRow].Tag = zone;
                    FillZoneGrid(iRow, zone);
                }
            }
        }

        #endregion

        #region Fill Data in Tab

        private void FillPartitionGrid(int iRow, RENBELIXPartition partition)
        {
            (dataGridViewPartition.Rows[iRow].Cells[0] as DataGridViewTextBoxCell).Value = partition.Name;
            dataGridViewPartition.Rows[iRow].Cells[0].ReadOnly = true;

            (dataGridViewPartition.Rows[iRow].Cells[1] as DataGridViewTextBoxCell).Value = partition.PartitionNumber;
            dataGridViewPartition.Rows[iRow].Cells[1].ReadOnly = true;

            (dataGridViewPartition.Rows[iRow].Cells[2] as DataGridViewTextBoxCell).Value = ClientHelper.GetPartitionStatus(partition.PartitionStatus);
            dataGridViewPartition.Rows[iRow].Cells[2].ReadOnly = true;
        }

        private void FillZoneGrid(int iRow, RENBELIXZone zone)
        {
            (dataGridViewZone.Rows[iRow].Cells[0] as DataGridViewTextBoxCell).Value = zone.Name;
            dataGridViewZone.Rows[iRow].Cells[0].ReadOnly = true;

            (dataGridViewZone.Rows[iRow].Cells[1] as DataGridViewTextBoxCell).Value = zone.ZoneNumber;
            dataGridViewZone.Rows[iRow].Cells[1].ReadOnly = true;

            (dataGridViewZone.Rows[iRow].Cells[2] as DataGridViewTextBoxCell).Value = ClientHelper.GetZoneStatus(zone.ZoneStatus);
            dataGridViewZone.Rows[iRow].Cells[2].ReadOnly = true;
        }

        #endregion

        #region Delegates
        //Call back
        private void LCDUpdateActionOccured(object sender, EventArgs e)
        {
            // Runs on a callback thread for each LCD update of this panel. For example a
            // 20-character message gives a 16-character first line and a 4-character second line,
            // while a 10-character message leaves line2 empty. A null Message throws and, like any
            // failure here, is only written to Trace.
            try
            {
                LCDUpdateEventArgs args = e as LCDUpdateEventArgs;
                if (args != null)
                {
                    SetControlTextDelegate setControlText = new SetControlTextDelegate(SetControlText);

                    // The message is split at a fixed 16-character boundary into two LCD lines.
                    line1 = args.Message.Substring(0, Math.Min(16, args.Message.Length));
                    line2 = args.Message.Substring(line1.Length);
                    string lcdString = line1 + System.Environment.NewLine + line2;
                    // Callbacks arrive off the UI thread, so the update is marshalled through
                    // Invoke; calling SetControlText directly would touch the control from the
                    // wrong thread.
                    this.Invoke(setControlText, new object[] { richTextBoxLCD, lcdString });
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Each LED maps to one picture box, with AC shown in pictureBoxSystem: On shows the lit
        /// image, Off the grey one and any other status the flash image. Invoke blocks the callback
        /// thread until the UI thread has set the image, and any exception is only written to
        /// Trace.
        /// </summary>
        private void LEDStatusActionOccured(object sender, EventArgs e)
        {
            try
            {
                LEDStatusEventArgs args = e as LEDStatusEventArgs;
                if (args != null)
                {
                    SetControlBackImageDelegate setControlImage = new SetControlBackImageDelegate(SetControlBackImage);

                    if (args.Led == PadLED.Ready)
                    {
                        if (args.Status == PadLEDStatus.On)
                            this.Invoke(setControlImage, new object[] { pictureBoxReady, Resources.Ready });
                        else if (args.Status == PadLEDStatus.Off)
                            this.Invoke(setControlImage, new object[] { pictureBoxReady, Resources.ReadyGray });
                        else
                            this.Invoke(setControlImage, new object[] { pictureBoxReady, Resources.ReadyFlash });
                    }

                    if (args.Led == PadLED.Armed)
                    {
                        if (args.Status == PadLEDStatus.On)
                            this.Invoke(setControlImage, new object[] { pictureBoxArmed, Resources.Armed });
                        else if (args.Status == PadLEDStatus.Off)
                            this.Invoke(setControlImage, new object[] { pictureBoxArmed, Resources.ArmedGray });
                        else
                            this.Invoke(setControlImage, new object[] { pictureBoxArmed, Resources.ArmedFlash });
                    }

                    if (args.Led == PadLED.Trouble)
                    {
                        if (args.Status == PadLEDStatus.On)
                            this.Invoke(setControlImage, new object[] { pictureBoxTrouble, Resources.Trouble });
                        else if (args.Status == PadLEDStatus.Off)
                            this.Invoke(setControlImage, new object[] { pictureBoxTrouble, Resources.TroubleGray });
                        else
                            this.Invoke(setControlImage, new object[] { pictureBoxTrouble, Resources.TroubleFlash });
                    }

                    if (args.Led == PadLED.AC)
                    {
                        if (args.Status == PadLEDStatus.On)
                            this.Invoke(setControlImage, new object[] { pictureBoxSystem, Resources.System });
                        else if (args.Status == PadLEDStatus.Off)
                            this.Invoke(setControlImage, new object[] { pictureBoxSystem, Resources.SystemGray });
                        else
                            this.Invoke(setControlImage, new object[] { pictureBoxSystem, Resources.SystemFlash });
                    }

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        private void LCDCursorActionOccured(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// These delegate types let Invoke call the setters below on the UI thread with typed
        /// arguments.
        /// </summary>
        private delegate void SetControlTextDelegate(RichTextBox control, string text);

        private delegate void SetControlValueDelegate(CheckBox control, bool obj);

        private delegate void SetControlBackImageDelegate(PictureBox control, Image obj);

        /// <summary>
        /// Runs on the UI thread through Invoke from LCDUpdateActionOccured.
        /// </summary>
        private void SetControlText(RichTextBox control, string text)
        {
            control.Text = text;
        }

        private void SetControlValue(CheckBox control, bool obj)
        {
            control.Checked = obj;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from LEDStatusActionOccured.
        /// </summary>
        private void SetControlBackImage(PictureBox control, Image obj)
        {
            control.Image = obj;
        }

        #endregion


        #region Validate

        private void ValidateTimeZone(object sender, SaveObjectEventArgs args)
        {
            // Only the shown text is checked, after trimming, so whitespace-only text fails; the
            // error goes on the selection control.
            if (selectionControlTimeZone.Text.Trim() == String.Empty)
            {
                //show error when cannot save
                ComponentErrorProvider.SetError(selectionControlTimeZone, Resources.MessagePleaseInputTimeZone);
                args.CancelArgs.Cancel = true;
                return;
            }
        }

        private void ValidateDuplicateName(object sender, SaveObjectEventArgs args)
        {
            // The name is searched across all panels; a match with a different ObjectID is a
            // duplicate, while the panel's own record is allowed.
            object[] arguments = { _renbelixPanel.Name };
            // The search uses the Name already on the panel object, not the text in nameTextBox;
            // for example a second panel named "Main" fails while the panel's own record is
            // skipped.
            IDataServiceCollection panels = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPanel), "Name = ?", arguments) as IDataServiceCollection;

            if (panels != null && panels.Count > 0)
            {
                foreach (DataServiceObject searchC in panels)
                {
                    if (((RENBELIXPanel)searchC).ObjectID != _renbelixPanel.ObjectID)
                    {
                        ComponentErrorProvider.SetError(nameTextBox, Resources.PanelNameExisted);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
        }

        private void ValidateInput(object sender, SaveObjectEventArgs args)
        {
            // Only null or empty text fails; a code made of spaces passes and is saved.
            if (string.IsNullOrEmpty(textBoxPassword.Text))
            {
                ComponentErrorProvider.SetError(textBoxPassword, Resources.InputInstallerCode);
                args.CancelArgs.Cancel = true;
                return;
                
            }
        }

        private void ValidateCommPortExisted(object sender, SaveObjectEventArgs args)
        {
            // The port text is the query argument and is matched against every panel whatever its
            // port type; IP panels are saved with ComPortNumber 0, which the list of 1 to 256
            // never offers, so they do not match.
            object[] arguments = { comboBoxCOMPort.Text };
            IDataServiceCollection panels = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPanel), "ComPortNumber = ?", arguments) as IDataServiceCollection;

            if (panels != null && panels.Count > 0)
            {
                foreach (DataServiceObject searchC in panels)
                {
                    if (((RENBELIXPanel)searchC).ObjectID != _renbelixPanel.ObjectID)
                    {
                        ComponentErrorProvider.SetError(comboBoxCOMPort, Resources.COMPortExisted);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Format errors go through the text box's own FormErrorProvider, while a duplicate address
        /// and port goes through ComponentErrorProvider.
        /// </summary>
        private void ValidateIPAddress(object sender, SaveObjectEventArgs args)
        {
            // A disabled panel skips both the format check and the duplicate address check, so its
            // address is saved unchecked.
            if (!_renbelixPanel.Enabled) return;

            if (textBoxIPAddress.FormErrorProvider != null)
                textBoxIPAddress.FormErrorProvider.SetError(textBoxIPAddress, string.Empty);

            // On a bad address the General tab is shown and the box gets focus. The method does
            // not return here, so the duplicate query below still runs, and Cancel stays true
            // because that loop only ever sets it to true.
            if (string.IsNullOrEmpty(textBoxIPAddress.Text) || !Validation.VerifyIPAddress(textBoxIPAddress.Text))
            {
                TabControl.SelectedTab = tabPageGeneral;
                textBoxIPAddress.FormErrorProvider.SetError(textBoxIPAddress, Resources.BadIPAddress);

                textBoxIPAddress.Focus();

                args.CancelArgs.Cancel = true;
            }
            else
            {
                textBoxIPAddress.FormErrorProvider.SetError(textBoxIPAddress, string.Empty);
                // A valid address explicitly resets Cancel to false; any cancel set earlier in
                // this save run is cleared by this line.
                args.CancelArgs.Cancel = false;
            }

            // Duplicates are matched on the address and port together, so two panels may share an
            // IP on different ports.
            object[] arguments = { textBoxIPAddress.Text, numericUpDownTCPPort.Value };
            IDataServiceCollection panels = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPanel), "IPAddress = ? and TCPPort = ?", arguments) as IDataServiceCollection;

            if (panels != null && panels.Count > 0)
            {
                foreach (DataServiceObject searchC in panels)
                {
                    if (((RENBELIXPanel)searchC).ObjectID != _renbelixPanel.ObjectID)
                    {
                        ComponentErrorProvider.SetError(textBoxIPAddress, Resources.MessageIPAddressAndTCPPortIsUsed);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
        }

        #endregion

        #region Check

        private bool CheckCommunication()
        {
            return true;
        }
        #endregion

        #region Control Event
        /// <summary>
        /// The handler does not read Checked, so any change on this radio button applies the
        /// network layout: IP and TCP port shown, COM port and baud rate hidden.
        /// </summary>
        private void radioButtonNetworkPort_CheckedChanged(object sender, EventArgs e)
        {
            labelIPAddress.Visible = true;
            labelTCPPort.Visible = true;
            textBoxIPAddress.Visible = true;
            numericUpDownTCPPort.Visible = true;

            labelComPort.Visible = false;
            labelBaudRate.Visible = false;
            comboBoxCOMPort.Visible = false;
            comboBoxBaudRate.Visible = false;
        }

        /// <summary>
        /// Mirror of the network handler: any change on this radio button shows the COM port and
        /// baud rate and hides the IP controls.
        /// </summary>
        private void radioButtonSerialPort_CheckedChanged(object sender, EventArgs e)
        {
            labelIPAddress.Visible = false;
            labelTCPPort.Visible = false;
            textBoxIPAddress.Visible = false;
            numericUpDownTCPPort.Visible = false;

            labelComPort.Visible = true;
            labelBaudRate.Visible = true;
            comboBoxCOMPort.Visible = true;
            comboBoxBaudRate.Visible = true;
        }
       
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the keypad tab's original position; after OnLoad removes that tab, index
            // 1 is the next page in order.
            if (TabControl.SelectedIndex == 1)
            {
                // The panel is re-read from the server, so online status and partition fetching
                // are current; if nothing comes back, the keypad controls keep their last Enabled
                // state.
                RENBELIXPanel panelInServer = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), "ObjectID = ?", new object[] { _renbelixPanel.ObjectID }, false) as RENBELIXPanel;
                if (panelInServer != null)
                {
                    // Keypad input is blocked while the panel is offline or partitions are being
                    // fetched, because keys then cannot reach a ready panel.
                    if (panelInServer.OnlineStatus != RENBELIXPanelOnlineStatus.Online || panelInServer.IsGettingRENBELIXPartition)
                    {
                        //disable tab
                        foreach (Control ctr in tabPageKeypad.Controls)
                            ctr.Enabled = false;
                    }
                    else
                    {
                        //enable tab
                        foreach (Control ctr in tabPageKeypad.Controls)
                            ctr.Enabled = true;
                    }
                   

                }

                // The LCD box is centered and coloured green each time the keypad tab is selected.
                richTextBoxLCD.SelectionAlignment = HorizontalAlignment.Center;
                richTextBoxLCD.BackColor = Color.Green;
            }
            else
            {
                // Leaving the keypad tab releases this client's keypad ownership so other clients
                // can use it.
                ClearVisualKeypadGUID();
            }
          
        }

        private void buttonSynchronize_Click(object sender, EventArgs e)
        {
            // The panel is read fresh from the server so status checks use current values, not the
            // copy being edited.
            RENBELIXPanel panelInServer = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), "ObjectID = ?", new object[] { _renbelixPanel.ObjectID }, false) as RENBELIXPanel;
            if (panelInServer == null) return;

            // The checks run in order online, enabled, not fetching partitions, then no partition
            // armed or in alarm; the first one that fails shows its message and stops the method.
            if (panelInServer.OnlineStatus != RENBELIXPanelOnlineStatus.Online)
            {
                MessageBox.Show(Resources.MessagePanelNotOnline, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!panelInServer.Enabled)
            {
                MessageBox.Show(Resources.MessagePanelDisabled, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            
            if (panelInServer.IsGettingRENBELIXPartition)
            {
                MessageBox.Show(Resources.MessagePanelGetMapping, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //is armed or alarm
            object[] arguments = { _renbelixPanel.ObjectID };
            // Partitions are read from the server by PanelID, so every partition stored for the
            // panel is checked.
            IDataServiceCollection partitions = ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPartition), "PanelID = ?", arguments) as IDataServiceCollection;

            // Synchronization is refused while any partition is armed, armed in stay or night
            // mode, or in active alarm.
            foreach (DataServiceObject obj in partitions)
            {
                RENBELIXPartition partition = obj as RENBELIXPartition;
                if (partition.ArmedStatus == RENBELIXPartitionArmedStatus.AwayArmed
                    || partition.ArmedStatus == RENBELIXPartitionArmedStatus.StayArmed
                    || partition.AlarmStatus == RENBELIXPartitionAlarmStatus.Alarm
                    )
                {
                    MessageBox.Show(Resources.MessagePartitionIsArmedAlarmBusy, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            GetPartitionZoneMappingEventArgs commandArgs = new GetPartitionZoneMappingEventArgs(typeof(RENBELIXPanel), _renbelixPanel.ObjectID);

            // The request sends GetPartitionZoneMappingEventArgs for this panel through
            // IClientInterfaceEngine's Notify, the same route the keypad keys use.
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { _renbelixPanel, commandArgs, true });

            // Only a returned exception counts as failure; a null result falls through and the
            // progress form still opens.
            if (result != null && result.Exception != null)
            {
                MessageBox.Show(Resources.MessageFailed, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonSynchronize.Enabled = true;
                return;
            }
           
            // The progress form gets the server copy of the panel and is shown modally, so this
            // editor waits until it closes.
            GetPartitionForm form = new GetPartitionForm(panelInServer);
            form.ShowDialog();

        }

        /// <summary>
        /// Returns true when keypad input must be blocked for this editor. For example a server
        /// GUID that is empty or equal to ours gives false unless partitions are being fetched,
        /// while a different non-empty GUID gives true. If the server returns no panel, input is
        /// allowed.
        /// </summary>
        private bool CheckVisualKeypad()
        {
            RENBELIXPanel panelInServer = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), "ObjectID = ?", new object[] { _renbelixPanel.ObjectID }, false) as RENBELIXPanel;
            if (panelInServer != null)
            {
                // The keypad counts as busy when another client's GUID holds it; an empty GUID
                // means nobody holds it.
                if ((panelInServer.ClientVisualKeyPadGUID != Guid.Empty) && (panelInServer.ClientVisualKeyPadGUID != _clientVisualKeyPadGUID))
                {
                    return true;
                }

                // While partitions are being fetched, keypad input is blocked for every client,
                // including the owner.
                if (panelInServer.IsGettingRENBELIXPartition) //used for synchronizing
                {
                    return true;
                }


            }

            return false;
        }

        #endregion

        #region Maintenance Mode
        private void PanelClientComponentEditControl_Load(object sender, EventArgs e)
        {
            // Permission is checked against the component registered for the panel's class type,
            // passing its type name, a menu ID and the panel's key to CanDo.
            IClientComponent clientComponent = ClientComponentsManager.GetComponent(_renbelixPanel.ClassType);
            // The maintenance checkbox is enabled only when the operator may both turn maintenance
            // mode on and off for this panel.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _renbelixPanel.ObjectKey) &&
              ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _renbelixPanel.ObjectKey))
            {
                // The indexer finds the host's checkbox by name among the form's direct children;
                // it is null if the form has none, and Saving then has no checkbox to read.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    ComponentToolTip.SetToolTip(maintenanceModeCheckBox, Resources.MaintenanceModeToolTipText);
                    maintenanceModeCheckBox.Checked = _renbelixPanel.MaintenanceMode;
                }
            }
            else
            {
                // In this branch Checked is not loaded from the panel, so Saving copies whatever
                // state the host checkbox already shows.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);

            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Callbacks are unregistered before the base dispose so no LED or LCD event tries to
            // Invoke on a disposed control.
            UnRegisterObjectKeyClientCallback();

            // Keypad ownership is given up here as well as on leaving the keypad tab; both this
            // call and the unregistering run whether or not disposing is true.
            ClearVisualKeypadGUID();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer code: it adds the six tab pages in order, binds IPAddress and TimeZoneKey plus
        /// SystemVersion and the four status fields (to LiveData) through
        /// PanelComponentDataConnector, sets the delay range to 1 to 10,000,000 starting at 60 and
        /// the TCP port range to -2147483648 to 100000, gives every keypad button its Tag and both
        /// mouse handlers, and hooks the radio button, tab, Synchronize and Load events.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PanelClientComponentEditControl));
            PanelComponentHelpProvider = new HelpProvider();
            textBoxIPAddress = new CFTextBox();
            PanelComponentDataConnector = new BindingSource(components);
            textBoxSystemVersion = new CFTextBox();
            textBoxLastSynchronizeTime = new CFTextBox();
            buttonSynchronize = new Button();
            numericUpDownTimeDelay = new CFNumericUpDown();
            comboBoxCOMPort = new CFComboBox();
            comboBoxBaudRate = new CFComboBox();
            numericUpDownTCPPort = new CFNumericUpDown();
            radioButtonSerialPort = new CFRadioButton();
            radioButtonNetworkPort = new CFRadioButton();
            textBoxPassword = new CFTextBox();
            TabControl = new TabControl();
            tabPageGeneral = new TabPage();
            groupBoxTimeZone = new GroupBox();
            labelTimeZone = new Label();
            selectionControlTimeZone = new CFSelectionControl();
            groupBox1 = new GroupBox();
            label6 = new Label();
            labelTCPPort = new Label();
            labelIPAddress = new Label();
            labelComPort = new Label();
            labelBaudRate = new Label();
            groupBoxPanelInfo = new GroupBox();
            label4 = new Label();
            labelLastSynchronizeTime = new Label();
            labelSoftwareVersion = new Label();
            tabPageKeypad = new TabPage();
            panelKeypad = new Panel();
            buttonLeft = new Button();
            pictureBoxSystem = new PictureBox();
            buttonRight = new Button();
            pictureBoxTrouble = new PictureBox();
            buttonF = new Button();
            pictureBoxArmed = new PictureBox();
            buttonA = new Button();
            pictureBoxReady = new PictureBox();
            buttonP = new Button();
            buttonExit = new Button();
            richTextBoxLCD = new RichTextBox();
            buttonReset = new Button();
            buttonOne = new Button();
            buttonChime = new Button();
            buttonTwo = new Button();
            buttonAway = new Button();
            buttonThree = new Button();
            buttonStay = new Button();
            buttonFour = new Button();
            buttonPoundSign = new Button();
            buttonFive = new Button();
            buttonZero = new Button();
            buttonSix = new Button();
            buttonAsterisk = new Button();
            buttonSeven = new Button();
            buttonNine = new Button();
            buttonEight = new Button();
            tabPagePartition = new TabPage();
            dataGridViewPartition = new DataGridView();
            ColumnPartitonName = new DataGridViewTextBoxColumn();
            ColumnPartitionNumber = new DataGridViewTextBoxColumn();
            ColumnPartitionStatus = new DataGridViewTextBoxColumn();
            tabPageZone = new TabPage();
            dataGridViewZone = new DataGridView();
            ColumnZoneName = new DataGridViewTextBoxColumn();
            ColumnZoneNumber = new DataGridViewTextBoxColumn();
            ColumnZoneStatus = new DataGridViewTextBoxColumn();
            tabPageTriggers = new TabPage();
            groupBoxTriggers = new GroupBox();
            tabPageStatus = new TabPage();
            groupBox2 = new GroupBox();
            textBoxCommunicationStatus = new CFTextBox();
            label3 = new Label();
            textBoxTamperStatus = new CFTextBox();
            label2 = new Label();
            textBoxDeviceStatus = new CFTextBox();
            label1 = new Label();
            textBoxPanelOnlineStatus = new CFTextBox();
            label5 = new Label();
            PanelComponentToolTip = new ToolTip(components);
            PanelComponentErrorProvider = new ErrorProvider(components);
            cbAutoSync = new CheckBox();
            cbRemoveUnused = new CheckBox();
            ((ISupportInitialize)PanelComponentDataConnector).BeginInit();
            ((ISupportInitialize)numericUpDownTimeDelay).BeginInit();
            ((ISupportInitialize)numericUpDownTCPPort).BeginInit();
            TabControl.SuspendLayout();
            tabPageGeneral.SuspendLayout();
            groupBoxTimeZone.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBoxPanelInfo.SuspendLayout();
            tabPageKeypad.SuspendLayout();
            panelKeypad.SuspendLayout();
            ((ISupportInitialize)pictureBoxSystem).BeginInit();
            ((ISupportInitialize)pictureBoxTrouble).BeginInit();
            ((ISupportInitialize)pictureBoxArmed).BeginInit();
            ((ISupportInitialize)pictureBoxReady).BeginInit();
            tabPagePartition.SuspendLayout();
            ((ISupportInitialize)dataGridViewPartition).BeginInit();
            tabPageZone.SuspendLayout();
            ((ISupportInitialize)dataGridViewZone).BeginInit();
            tabPageTriggers.SuspendLayout();
            tabPageStatus.SuspendLayout();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)PanelComponentErrorProvider).BeginInit();
            SuspendLayout();
            // 
            // textBoxIPAddress
            // 
            textBoxIPAddress.DataBindings.Add(new Binding("Text", PanelComponentDataConnector, "IPAddress", true));
            resources.ApplyResources(textBoxIPAddress, "textBoxIPAddress");
            textBoxIPAddress.Name = "textBoxIPAddress";
            PanelComponentHelpProvider.SetShowHelp(textBoxIPAddress, (bool)resources.GetObject("textBoxIPAddress.ShowHelp"));
            PanelComponentToolTip.SetToolTip(textBoxIPAddress, resources.GetString("textBoxIPAddress.ToolTip"));
            // 
            // textBoxSystemVersion
            // 
            textBoxSystemVersion.CausesValidation = false;
            textBoxSystemVersion.DataBindings.Add(new Binding("LiveData", PanelComponentDataConnector, "SystemVersion", true));
            textBoxSystemVersion.LiveData = true;
            resources.ApplyResources(textBoxSystemVersion, "textBoxSystemVersion");
            textBoxSystemVersion.Name = "textBoxSystemVersion";
            textBoxSystemVersion.ReadOnly = true;
            PanelComponentHelpProvider.SetShowHelp(textBoxSystemVersion, (bool)resources.GetObject("textBoxSystemVersion.ShowHelp"));
            PanelComponentToolTip.SetToolTip(textBoxSystemVersion, resources.GetString("textBoxSystemVersion.ToolTip"));
            // 
            // textBoxLastSynchronizeTime
            // 
            resources.ApplyResources(textBoxLastSynchronizeTime, "textBoxLastSynchronizeTime");
            textBoxLastSynchronizeTime.Name = "textBoxLastSynchronizeTime";
            textBoxLastSynchronizeTime.ReadOnly = true;
            PanelComponentHelpProvider.SetShowHelp(textBoxLastSynchronizeTime, (bool)resources.GetObject("textBoxLastSynchronizeTime.ShowHelp"));
            PanelComponentToolTip.SetToolTip(textBoxLastSynchronizeTime, resources.GetString("textBoxLastSynchronizeTime.ToolTip"));
            // 
            // buttonSynchronize
            // 
            resources.ApplyResources(buttonSynchronize, "buttonSynchronize");
            buttonSynchronize.Name = "buttonSynchronize";
            PanelComponentHelpProvider.SetShowHelp(buttonSynchronize, (bool)resources.GetObject("buttonSynchronize.ShowHelp"));
            PanelComponentToolTip.SetToolTip(buttonSynchronize, resources.GetString("buttonSynchronize.ToolTip"));
            buttonSynchronize.UseVisualStyleBackColor = true;
            buttonSynchronize.Click += new EventHandler(buttonSynchronize_Click);
            // 
            // numericUpDownTimeDelay
            // 
            numericUpDownTimeDelay.ControlChanged = true;
            resources.ApplyResources(numericUpDownTimeDelay, "numericUpDownTimeDelay");
            numericUpDownTimeDelay.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            numericUpDownTimeDelay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownTimeDelay.Name = "numericUpDownTimeDelay";
            PanelComponentHelpProvider.SetShowHelp(numericUpDownTimeDelay, (bool)resources.GetObject("numericUpDownTimeDelay.ShowHelp"));
            PanelComponentToolTip.SetToolTip(numericUpDownTimeDelay, resources.GetString("numericUpDownTimeDelay.ToolTip"));
            numericUpDownTimeDelay.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // comboBoxCOMPort
            // 
            comboBoxCOMPort.AutoSetDropDownWidth = true;
            comboBoxCOMPort.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCOMPort.FormattingEnabled = true;
            resources.ApplyResources(comboBoxCOMPort, "comboBoxCOMPort");
            comboBoxCOMPort.Name = "comboBoxCOMPort";
            comboBoxCOMPort.ProgressiveType = false;
            PanelComponentHelpProvider.SetShowHelp(comboBoxCOMPort, (bool)resources.GetObject("comboBoxCOMPort.ShowHelp"));
            PanelComponentToolTip.SetToolTip(comboBoxCOMPort, resources.GetString("comboBoxCOMPort.ToolTip"));
            // 
            // comboBoxBaudRate
            // 
            comboBoxBaudRate.AutoSetDropDownWidth = true;
            comboBoxBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxBaudRate.FormattingEnabled = true;
            resources.ApplyResources(comboBoxBaudRate, "comboBoxBaudRate");
            comboBoxBaudRate.Name = "comboBoxBaudRate";
            comboBoxBaudRate.ProgressiveType = false;
            PanelComponentHelpProvider.SetShowHelp(comboBoxBaudRate, (bool)resources.GetObject("comboBoxBaudRate.ShowHelp"));
            PanelComponentToolTip.SetToolTip(comboBoxBaudRate, resources.GetString("comboBoxBaudRate.ToolTip"));
            // 
            // numericUpDownTCPPort
            // 
            numericUpDownTCPPort.ControlChanged = true;
            resources.ApplyResources(numericUpDownTCPPort, "numericUpDownTCPPort");
            numericUpDownTCPPort.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numericUpDownTCPPort.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            numericUpDownTCPPort.Name = "numericUpDownTCPPort";
            PanelComponentHelpProvider.SetShowHelp(numericUpDownTCPPort, (bool)resources.GetObject("numericUpDownTCPPort.ShowHelp"));
            PanelComponentToolTip.SetToolTip(numericUpDownTCPPort, resources.GetString("numericUpDownTCPPort.ToolTip"));
            // 
            // radioButtonSerialPort
            // 
            resources.ApplyResources(radioButtonSerialPort, "radioButtonSerialPort");
            radioButtonSerialPort.Name = "radioButtonSerialPort";
            PanelComponentHelpProvider.SetShowHelp(radioButtonSerialPort, (bool)resources.GetObject("radioButtonSerialPort.ShowHelp"));
            radioButtonSerialPort.TabStop = true;
            PanelComponentToolTip.SetToolTip(radioButtonSerialPort, resources.GetString("radioButtonSerialPort.ToolTip"));
            radioButtonSerialPort.UseVisualStyleBackColor = true;
            radioButtonSerialPort.CheckedChanged += new EventHandler(radioButtonSerialPort_CheckedChanged);
            // 
            // radioButtonNetworkPort
            // 
            resources.ApplyResources(radioButtonNetworkPort, "radioButtonNetworkPort");
            radioButtonNetworkPort.Name = "radioButtonNetworkPort";
            PanelComponentHelpProvider.SetShowHelp(radioButtonNetworkPort, (bool)resources.GetObject("radioButtonNetworkPort.ShowHelp"));
            radioButtonNetworkPort.TabStop = true;
            PanelComponentToolTip.SetToolTip(radioButtonNetworkPort, resources.GetString("radioButtonNetworkPort.ToolTip"));
            radioButtonNetworkPort.UseVisualStyleBackColor = true;
            radioButtonNetworkPort.CheckedChanged += new EventHandler(radioButtonNetworkPort_CheckedChanged);
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(textBoxPassword, "textBoxPassword");
            textBoxPassword.Name = "textBoxPassword";
            PanelComponentHelpProvider.SetShowHelp(textBoxPassword, (bool)resources.GetObject("textBoxPassword.ShowHelp"));
            PanelComponentToolTip.SetToolTip(textBoxPassword, resources.GetString("textBoxPassword.ToolTip"));
            textBoxPassword.UseSystemPasswordChar = true;
            // 
            // TabControl
            // 
            TabControl.Controls.Add(tabPageGeneral);
            TabControl.Controls.Add(tabPageKeypad);
            TabControl.Controls.Add(tabPagePartition);
            TabControl.Controls.Add(tabPageZone);
            TabControl.Controls.Add(tabPageTriggers);
            TabControl.Controls.Add(tabPageStatus);
            resources.ApplyResources(TabControl, "TabControl");
            TabControl.Name = "TabControl";
            TabControl.SelectedIndex = 0;
            PanelComponentHelpProvider.SetShowHelp(TabControl, (bool)resources.GetObject("TabControl.ShowHelp"));
            TabControl.SelectedIndexChanged += new EventHandler(TabControl_SelectedIndexChanged);
            // 
            // tabPageGeneral
            // 
            tabPageGeneral.Controls.Add(groupBoxTimeZone);
            tabPageGeneral.Controls.Add(groupBox1);
            tabPageGeneral.Controls.Add(groupBoxPanelInfo);
            resources.ApplyResources(tabPageGeneral, "tabPageGeneral");
            tabPageGeneral.Name = "tabPageGeneral";
            PanelComponentHelpProvider.SetShowHelp(tabPageGeneral, (bool)resources.GetObject("tabPageGeneral.ShowHelp"));
            tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxTimeZone
            // 
            groupBoxTimeZone.Controls.Add(labelTimeZone);
            groupBoxTimeZone.Controls.Add(selectionControlTimeZone);
            resources.ApplyResources(groupBoxTimeZone, "groupBoxTimeZone");
            groupBoxTimeZone.Name = "groupBoxTimeZone";
            PanelComponentHelpProvider.SetShowHelp(groupBoxTimeZone, (bool)resources.GetObject("groupBoxTimeZone.ShowHelp"));
            groupBoxTimeZone.TabStop = false;
            // 
            // labelTimeZone
            // 
            resources.ApplyResources(labelTimeZone, "labelTimeZone");
            labelTimeZone.Name = "labelTimeZone";
            PanelComponentHelpProvider.SetShowHelp(labelTimeZone, (bool)resources.GetObject("labelTimeZone.ShowHelp"));
            // 
            // selectionControlTimeZone
            // 
            selectionControlTimeZone.ClientComp = null;
            selectionControlTimeZone.DataBindings.Add(new Binding("Value", PanelComponentDataConnector, "TimeZoneKey", true));
            selectionControlTimeZone.DisableNewOption = false;
            selectionControlTimeZone.EnableGroupToolbar = true;
            selectionControlTimeZone.GlobalOnlyOverride = false;
            selectionControlTimeZone.GroupsEnabled = false;
            resources.ApplyResources(selectionControlTimeZone, "selectionControlTimeZone");
            selectionControlTimeZone.Name = "selectionControlTimeZone";
            selectionControlTimeZone.ObjectCountThreshold = 2500;
            selectionControlTimeZone.ObjectsEnabled = true;
            selectionControlTimeZone.ReadOnly = false;
            selectionControlTimeZone.SelectionColumns = null;
            PanelComponentHelpProvider.SetShowHelp(selectionControlTimeZone, (bool)resources.GetObject("selectionControlTimeZone.ShowHelp"));
            selectionControlTimeZone.ValidPropertyList = new string[0];
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cbRemoveUnused);
            groupBox1.Controls.Add(cbAutoSync);
            groupBox1.Controls.Add(textBoxPassword);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(radioButtonNetworkPort);
            groupBox1.Controls.Add(radioButtonSerialPort);
            groupBox1.Controls.Add(numericUpDownTCPPort);
            groupBox1.Controls.Add(comboBoxBaudRate);
            groupBox1.Controls.Add(comboBoxCOMPort);
            groupBox1.Controls.Add(labelTCPPort);
            groupBox1.Controls.Add(labelIPAddress);
            groupBox1.Controls.Add(textBoxIPAddress);
            groupBox1.Controls.Add(labelComPort);
            groupBox1.Controls.Add(labelBaudRate);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            PanelComponentHelpProvider.SetShowHelp(groupBox1, (bool)resources.GetObject("groupBox1.ShowHelp"));
            groupBox1.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            PanelComponentHelpProvider.SetShowHelp(label6, (bool)resources.GetObject("label6.ShowHelp"));
            // 
            // labelTCPPort
            // 
            resources.ApplyResources(labelTCPPort, "labelTCPPort");
            labelTCPPort.Name = "labelTCPPort";
            PanelComponentHelpProvider.SetShowHelp(labelTCPPort, (bool)resources.GetObject("labelTCPPort.ShowHelp"));
            // 
            // labelIPAddress
            // 
            resources.ApplyResources(labelIPAddress, "labelIPAddress");
            labelIPAddress.Name = "labelIPAddress";
            PanelComponentHelpProvider.SetShowHelp(labelIPAddress, (bool)resources.GetObject("labelIPAddress.ShowHelp"));
            // 
            // labelComPort
            // 
            resources.ApplyResources(labelComPort, "labelComPort");
            labelComPort.Name = "labelComPort";
            PanelComponentHelpProvider.SetShowHelp(labelComPort, (bool)resources.GetObject("labelComPort.ShowHelp"));
            // 
            // labelBaudRate
            // 
            resources.ApplyResources(labelBaudRate, "labelBaudRate");
            labelBaudRate.Name = "labelBaudRate";
            PanelComponentHelpProvider.SetShowHelp(labelBaudRate, (bool)resources.GetObject("labelBaudRate.ShowHelp"));
            // 
            // groupBoxPanelInfo
            // 
            groupBoxPanelInfo.Controls.Add(numericUpDownTimeDelay);
            groupBoxPanelInfo.Controls.Add(textBoxSystemVersion);
            groupBoxPanelInfo.Controls.Add(label4);
            groupBoxPanelInfo.Controls.Add(textBoxLastSynchronizeTime);
            groupBoxPanelInfo.Controls.Add(labelLastSynchronizeTime);
            groupBoxPanelInfo.Controls.Add(buttonSynchronize);
            groupBoxPanelInfo.Controls.Add(labelSoftwareVersion);
            resources.ApplyResources(groupBoxPanelInfo, "groupBoxPanelInfo");
            groupBoxPanelInfo.Name = "groupBoxPanelInfo";
            PanelComponentHelpProvider.SetShowHelp(groupBoxPanelInfo, (bool)resources.GetObject("groupBoxPanelInfo.ShowHelp"));
            groupBoxPanelInfo.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            PanelComponentHelpProvider.SetShowHelp(label4, (bool)resources.GetObject("label4.ShowHelp"));
            // 
            // labelLastSynchronizeTime
            // 
            resources.ApplyResources(labelLastSynchronizeTime, "labelLastSynchronizeTime");
            labelLastSynchronizeTime.Name = "labelLastSynchronizeTime";
            PanelComponentHelpProvider.SetShowHelp(labelLastSynchronizeTime, (bool)resources.GetObject("labelLastSynchronizeTime.ShowHelp"));
            // 
            // labelSoftwareVersion
            // 
            resources.ApplyResources(labelSoftwareVersion, "labelSoftwareVersion");
            labelSoftwareVersion.Name = "labelSoftwareVersion";
            PanelComponentHelpProvider.SetShowHelp(labelSoftwareVersion, (bool)resources.GetObject("labelSoftwareVersion.ShowHelp"));
            // 
            // tabPageKeypad
            // 
            tabPageKeypad.Controls.Add(panelKeypad);
            resources.ApplyResources(tabPageKeypad, "tabPageKeypad");
            tabPageKeypad.Name = "tabPageKeypad";
            PanelComponentHelpProvider.SetShowHelp(tabPageKeypad, (bool)resources.GetObject("tabPageKeypad.ShowHelp"));
            tabPageKeypad.UseVisualStyleBackColor = true;
            // 
            // panelKeypad
            // 
            panelKeypad.BackgroundImage = Resources.Keypad;
            panelKeypad.Controls.Add(buttonLeft);
            panelKeypad.Controls.Add(pictureBoxSystem);
            panelKeypad.Controls.Add(buttonRight);
            panelKeypad.Controls.Add(pictureBoxTrouble);
            panelKeypad.Controls.Add(buttonF);
            panelKeypad.Controls.Add(pictureBoxArmed);
            panelKeypad.Controls.Add(buttonA);
            panelKeypad.Controls.Add(pictureBoxReady);
            panelKeypad.Controls.Add(buttonP);
            panelKeypad.Controls.Add(buttonExit);
            panelKeypad.Controls.Add(richTextBoxLCD);
            panelKeypad.Controls.Add(buttonReset);
            panelKeypad.Controls.Add(buttonOne);
            panelKeypad.Controls.Add(buttonChime);
            panelKeypad.Controls.Add(buttonTwo);
            panelKeypad.Controls.Add(buttonAway);
            panelKeypad.Controls.Add(buttonThree);
            panelKeypad.Controls.Add(buttonStay);
            panelKeypad.Controls.Add(buttonFour);
            panelKeypad.Controls.Add(buttonPoundSign);
            panelKeypad.Controls.Add(buttonFive);
            panelKeypad.Controls.Add(buttonZero);
            panelKeypad.Controls.Add(buttonSix);
            panelKeypad.Controls.Add(buttonAsterisk);
            panelKeypad.Controls.Add(buttonSeven);
            panelKeypad.Controls.Add(buttonNine);
            panelKeypad.Controls.Add(buttonEight);
            resources.ApplyResources(panelKeypad, "panelKeypad");
            panelKeypad.Name = "panelKeypad";
            PanelComponentHelpProvider.SetShowHelp(panelKeypad, (bool)resources.GetObject("panelKeypad.ShowHelp"));
            // 
            // buttonLeft
            // 
            buttonLeft.BackgroundImage = Resources.buttonLeft;
            buttonLeft.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonLeft, "buttonLeft");
            buttonLeft.Name = "buttonLeft";
            PanelComponentHelpProvider.SetShowHelp(buttonLeft, (bool)resources.GetObject("buttonLeft.ShowHelp"));
            buttonLeft.Tag = "<";
            buttonLeft.UseVisualStyleBackColor = true;
            buttonLeft.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonLeft.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // pictureBoxSystem
            // 
            pictureBoxSystem.Image = Resources.SystemGray;
            resources.ApplyResources(pictureBoxSystem, "pictureBoxSystem");
            pictureBoxSystem.Name = "pictureBoxSystem";
            PanelComponentHelpProvider.SetShowHelp(pictureBoxSystem, (bool)resources.GetObject("pictureBoxSystem.ShowHelp"));
            pictureBoxSystem.TabStop = false;
            // 
            // buttonRight
            // 
            buttonRight.BackgroundImage = Resources.buttonRight;
            buttonRight.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonRight, "buttonRight");
            buttonRight.Name = "buttonRight";
            PanelComponentHelpProvider.SetShowHelp(buttonRight, (bool)resources.GetObject("buttonRight.ShowHelp"));
            buttonRight.Tag = ">";
            buttonRight.UseVisualStyleBackColor = true;
            buttonRight.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonRight.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // pictureBoxTrouble
            // 
            pictureBoxTrouble.Image = Resources.TroubleGray;
            resources.ApplyResources(pictureBoxTrouble, "pictureBoxTrouble");
            pictureBoxTrouble.Name = "pictureBoxTrouble";
            PanelComponentHelpProvider.SetShowHelp(pictureBoxTrouble, (bool)resources.GetObject("pictureBoxTrouble.ShowHelp"));
            pictureBoxTrouble.TabStop = false;
            // 
            // buttonF
            // 
            buttonF.BackgroundImage = Resources.buttonF;
            buttonF.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonF, "buttonF");
            buttonF.Name = "buttonF";
            PanelComponentHelpProvider.SetShowHelp(buttonF, (bool)resources.GetObject("buttonF.ShowHelp"));
            buttonF.Tag = "F";
            buttonF.UseVisualStyleBackColor = true;
            buttonF.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonF.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // pictureBoxArmed
            // 
            pictureBoxArmed.Image = Resources.ArmedGray;
            resources.ApplyResources(pictureBoxArmed, "pictureBoxArmed");
            pictureBoxArmed.Name = "pictureBoxArmed";
            PanelComponentHelpProvider.SetShowHelp(pictureBoxArmed, (bool)resources.GetObject("pictureBoxArmed.ShowHelp"));
            pictureBoxArmed.TabStop = false;
            // 
            // buttonA
            // 
            buttonA.BackgroundImage = Resources.buttonA;
            buttonA.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonA, "buttonA");
            buttonA.Name = "buttonA";
            PanelComponentHelpProvider.SetShowHelp(buttonA, (bool)resources.GetObject("buttonA.ShowHelp"));
            buttonA.Tag = "A";
            buttonA.UseVisualStyleBackColor = true;
            buttonA.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonA.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // pictureBoxReady
            // 
            pictureBoxReady.BackColor = Color.Transparent;
            pictureBoxReady.Image = Resources.ReadyGray;
            resources.ApplyResources(pictureBoxReady, "pictureBoxReady");
            pictureBoxReady.Name = "pictureBoxReady";
            PanelComponentHelpProvider.SetShowHelp(pictureBoxReady, (bool)resources.GetObject("pictureBoxReady.ShowHelp"));
            pictureBoxReady.TabStop = false;
            // 
            // buttonP
            // 
            buttonP.BackgroundImage = Resources.buttonP;
            buttonP.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonP, "buttonP");
            buttonP.Name = "buttonP";
            PanelComponentHelpProvider.SetShowHelp(buttonP, (bool)resources.GetObject("buttonP.ShowHelp"));
            buttonP.Tag = "P";
            buttonP.UseVisualStyleBackColor = true;
            buttonP.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonP.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonExit
            // 
            buttonExit.BackgroundImage = Resources.buttonExit;
            buttonExit.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonExit, "buttonExit");
            buttonExit.Name = "buttonExit";
            PanelComponentHelpProvider.SetShowHelp(buttonExit, (bool)resources.GetObject("buttonExit.ShowHelp"));
            buttonExit.Tag = "Exit";
            buttonExit.UseVisualStyleBackColor = true;
            buttonExit.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonExit.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // richTextBoxLCD
            // 
            richTextBoxLCD.BackColor = Color.Green;
            resources.ApplyResources(richTextBoxLCD, "richTextBoxLCD");
            richTextBoxLCD.Name = "richTextBoxLCD";
            richTextBoxLCD.ReadOnly = true;
            PanelComponentHelpProvider.SetShowHelp(richTextBoxLCD, (bool)resources.GetObject("richTextBoxLCD.ShowHelp"));
            // 
            // buttonReset
            // 
            buttonReset.BackgroundImage = Resources.buttonReset;
            buttonReset.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonReset, "buttonReset");
            buttonReset.Name = "buttonReset";
            PanelComponentHelpProvider.SetShowHelp(buttonReset, (bool)resources.GetObject("buttonReset.ShowHelp"));
            buttonReset.Tag = "Reset";
            buttonReset.UseVisualStyleBackColor = true;
            buttonReset.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonReset.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonOne
            // 
            buttonOne.BackgroundImage = Resources.button1;
            buttonOne.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonOne, "buttonOne");
            buttonOne.Name = "buttonOne";
            PanelComponentHelpProvider.SetShowHelp(buttonOne, (bool)resources.GetObject("buttonOne.ShowHelp"));
            buttonOne.Tag = "1";
            buttonOne.UseVisualStyleBackColor = true;
            buttonOne.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonOne.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonChime
            // 
            buttonChime.BackgroundImage = Resources.buttonChime;
            buttonChime.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonChime, "buttonChime");
            buttonChime.Name = "buttonChime";
            PanelComponentHelpProvider.SetShowHelp(buttonChime, (bool)resources.GetObject("buttonChime.ShowHelp"));
            buttonChime.Tag = "Chime";
            buttonChime.UseVisualStyleBackColor = true;
            buttonChime.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonChime.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonTwo
            // 
            buttonTwo.BackgroundImage = Resources.button2;
            buttonTwo.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonTwo, "buttonTwo");
            buttonTwo.Name = "buttonTwo";
            PanelComponentHelpProvider.SetShowHelp(buttonTwo, (bool)resources.GetObject("buttonTwo.ShowHelp"));
            buttonTwo.Tag = "2";
            buttonTwo.UseVisualStyleBackColor = true;
            buttonTwo.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonTwo.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonAway
            // 
            buttonAway.BackgroundImage = Resources.buttonAway;
            buttonAway.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonAway, "buttonAway");
            buttonAway.Name = "buttonAway";
            PanelComponentHelpProvider.SetShowHelp(buttonAway, (bool)resources.GetObject("buttonAway.ShowHelp"));
            buttonAway.Tag = "Away";
            buttonAway.UseVisualStyleBackColor = true;
            buttonAway.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonAway.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonThree
            // 
            buttonThree.BackgroundImage = Resources.button3;
            buttonThree.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonThree, "buttonThree");
            buttonThree.Name = "buttonThree";
            PanelComponentHelpProvider.SetShowHelp(buttonThree, (bool)resources.GetObject("buttonThree.ShowHelp"));
            buttonThree.Tag = "3";
            buttonThree.UseVisualStyleBackColor = true;
            buttonThree.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonThree.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonStay
            // 
            buttonStay.BackgroundImage = Resources.buttonStay;
            buttonStay.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonStay, "buttonStay");
            buttonStay.Name = "buttonStay";
            PanelComponentHelpProvider.SetShowHelp(buttonStay, (bool)resources.GetObject("buttonStay.ShowHelp"));
            buttonStay.Tag = "Stay";
            buttonStay.UseVisualStyleBackColor = true;
            buttonStay.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonStay.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonFour
            // 
            buttonFour.BackgroundImage = Resources.button4;
            buttonFour.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonFour, "buttonFour");
            buttonFour.Name = "buttonFour";
            PanelComponentHelpProvider.SetShowHelp(buttonFour, (bool)resources.GetObject("buttonFour.ShowHelp"));
            buttonFour.Tag = "4";
            buttonFour.UseVisualStyleBackColor = true;
            buttonFour.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonFour.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonPoundSign
            // 
            buttonPoundSign.BackgroundImage = Resources.buttonPoundSign;
            buttonPoundSign.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonPoundSign, "buttonPoundSign");
            buttonPoundSign.Name = "buttonPoundSign";
            PanelComponentHelpProvider.SetShowHelp(buttonPoundSign, (bool)resources.GetObject("buttonPoundSign.ShowHelp"));
            buttonPoundSign.Tag = "#";
            buttonPoundSign.UseVisualStyleBackColor = true;
            buttonPoundSign.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonPoundSign.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonFive
            // 
            buttonFive.BackgroundImage = Resources.button5;
            buttonFive.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonFive, "buttonFive");
            buttonFive.Name = "buttonFive";
            PanelComponentHelpProvider.SetShowHelp(buttonFive, (bool)resources.GetObject("buttonFive.ShowHelp"));
            buttonFive.Tag = "5";
            buttonFive.UseVisualStyleBackColor = true;
            buttonFive.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonFive.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonZero
            // 
            buttonZero.BackgroundImage = Resources.button0;
            buttonZero.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonZero, "buttonZero");
            buttonZero.Name = "buttonZero";
            PanelComponentHelpProvider.SetShowHelp(buttonZero, (bool)resources.GetObject("buttonZero.ShowHelp"));
            buttonZero.Tag = "0";
            buttonZero.UseVisualStyleBackColor = true;
            buttonZero.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonZero.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonSix
            // 
            buttonSix.BackgroundImage = Resources.button6;
            buttonSix.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonSix, "buttonSix");
            buttonSix.Name = "buttonSix";
            PanelComponentHelpProvider.SetShowHelp(buttonSix, (bool)resources.GetObject("buttonSix.ShowHelp"));
            buttonSix.Tag = "6";
            buttonSix.UseVisualStyleBackColor = true;
            buttonSix.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonSix.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonAsterisk
            // 
            buttonAsterisk.BackgroundImage = Resources.buttonAsterisk;
            buttonAsterisk.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonAsterisk, "buttonAsterisk");
            buttonAsterisk.Name = "buttonAsterisk";
            PanelComponentHelpProvider.SetShowHelp(buttonAsterisk, (bool)resources.GetObject("buttonAsterisk.ShowHelp"));
            buttonAsterisk.Tag = "*";
            buttonAsterisk.UseVisualStyleBackColor = true;
            buttonAsterisk.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonAsterisk.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonSeven
            // 
            buttonSeven.BackgroundImage = Resources.button7;
            buttonSeven.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonSeven, "buttonSeven");
            buttonSeven.Name = "buttonSeven";
            PanelComponentHelpProvider.SetShowHelp(buttonSeven, (bool)resources.GetObject("buttonSeven.ShowHelp"));
            buttonSeven.Tag = "7";
            buttonSeven.UseVisualStyleBackColor = true;
            buttonSeven.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonSeven.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonNine
            // 
            buttonNine.BackgroundImage = Resources.button9;
            buttonNine.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonNine, "buttonNine");
            buttonNine.Name = "buttonNine";
            PanelComponentHelpProvider.SetShowHelp(buttonNine, (bool)resources.GetObject("buttonNine.ShowHelp"));
            buttonNine.Tag = "9";
            buttonNine.UseVisualStyleBackColor = true;
            buttonNine.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonNine.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // buttonEight
            // 
            buttonEight.BackgroundImage = Resources.button8;
            buttonEight.FlatAppearance.MouseDownBackColor = Color.Gray;
            resources.ApplyResources(buttonEight, "buttonEight");
            buttonEight.Name = "buttonEight";
            PanelComponentHelpProvider.SetShowHelp(buttonEight, (bool)resources.GetObject("buttonEight.ShowHelp"));
            buttonEight.Tag = "8";
            buttonEight.UseVisualStyleBackColor = true;
            buttonEight.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonEight.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // tabPagePartition
            // 
            tabPagePartition.Controls.Add(dataGridViewPartition);
            resources.ApplyResources(tabPagePartition, "tabPagePartition");
            tabPagePartition.Name = "tabPagePartition";
            PanelComponentHelpProvider.SetShowHelp(tabPagePartition, (bool)resources.GetObject("tabPagePartition.ShowHelp"));
            tabPagePartition.UseVisualStyleBackColor = true;
            // 
            // dataGridViewPartition
            // 
            dataGridViewPartition.AllowUserToAddRows = false;
            dataGridViewPartition.AllowUserToDeleteRows = false;
            dataGridViewPartition.AllowUserToResizeRows = false;
            dataGridViewPartition.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewPartition.Columns.AddRange(new DataGridViewColumn[] { ColumnPartitonName, ColumnPartitionNumber, ColumnPartitionStatus });
            resources.ApplyResources(dataGridViewPartition, "dataGridViewPartition");
            dataGridViewPartition.Name = "dataGridViewPartition";
            PanelComponentHelpProvider.SetShowHelp(dataGridViewPartition, (bool)resources.GetObject("dataGridViewPartition.ShowHelp"));
            // 
            // ColumnPartitonName
            // 
            resources.ApplyResources(ColumnPartitonName, "ColumnPartitonName");
            ColumnPartitonName.Name = "ColumnPartitonName";
            // 
            // ColumnPartitionNumber
            // 
            resources.ApplyResources(ColumnPartitionNumber, "ColumnPartitionNumber");
            ColumnPartitionNumber.Name = "ColumnPartitionNumber";
            // 
            // ColumnPartitionStatus
            // 
            resources.ApplyResources(ColumnPartitionStatus, "ColumnPartitionStatus");
            ColumnPartitionStatus.Name = "ColumnPartitionStatus";
            // 
            // tabPageZone
            // 
            tabPageZone.Controls.Add(dataGridViewZone);
            resources.ApplyResources(tabPageZone, "tabPageZone");
            tabPageZone.Name = "tabPageZone";
            PanelComponentHelpProvider.SetShowHelp(tabPageZone, (bool)resources.GetObject("tabPageZone.ShowHelp"));
            tabPageZone.UseVisualStyleBackColor = true;
            // 
            // dataGridViewZone
            // 
            dataGridViewZone.AllowUserToAddRows = false;
            dataGridViewZone.AllowUserToDeleteRows = false;
            dataGridViewZone.AllowUserToResizeRows = false;
            dataGridViewZone.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewZone.Columns.AddRange(new DataGridViewColumn[] { ColumnZoneName, ColumnZoneNumber, ColumnZoneStatus });
            resources.ApplyResources(dataGridViewZone, "dataGridViewZone");
            dataGridViewZone.Name = "dataGridViewZone";
            PanelComponentHelpProvider.SetShowHelp(dataGridViewZone, (bool)resources.GetObject("dataGridViewZone.ShowHelp"));
            // 
            // ColumnZoneName
            // 
            resources.ApplyResources(ColumnZoneName, "ColumnZoneName");
            ColumnZoneName.Name = "ColumnZoneName";
            // 
            // ColumnZoneNumber
            // 
            resources.ApplyResources(ColumnZoneNumber, "ColumnZoneNumber");
            ColumnZoneNumber.Name = "ColumnZoneNumber";
            // 
            // ColumnZoneStatus
            // 
            resources.ApplyResources(ColumnZoneStatus, "ColumnZoneStatus");
            ColumnZoneStatus.Name = "ColumnZoneStatus";
            // 
            // tabPageTriggers
            // 
            tabPageTriggers.Controls.Add(groupBoxTriggers);
            resources.ApplyResources(tabPageTriggers, "tabPageTriggers");
            tabPageTriggers.Name = "tabPageTriggers";
            PanelComponentHelpProvider.SetShowHelp(tabPageTriggers, (bool)resources.GetObject("tabPageTriggers.ShowHelp"));
            tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            resources.ApplyResources(groupBoxTriggers, "groupBoxTriggers");
            groupBoxTriggers.Name = "groupBoxTriggers";
            PanelComponentHelpProvider.SetShowHelp(groupBoxTriggers, (bool)resources.GetObject("groupBoxTriggers.ShowHelp"));
            groupBoxTriggers.TabStop = false;
            // 
            // tabPageStatus
            // 
            tabPageStatus.Controls.Add(groupBox2);
            resources.ApplyResources(tabPageStatus, "tabPageStatus");
            tabPageStatus.Name = "tabPageStatus";
            PanelComponentHelpProvider.SetShowHelp(tabPageStatus, (bool)resources.GetObject("tabPageStatus.ShowHelp"));
            tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(textBoxCommunicationStatus);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(textBoxTamperStatus);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(textBoxDeviceStatus);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(textBoxPanelOnlineStatus);
            groupBox2.Controls.Add(label5);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            PanelComponentHelpProvider.SetShowHelp(groupBox2, (bool)resources.GetObject("groupBox2.ShowHelp"));
            groupBox2.TabStop = false;
            // 
            // textBoxCommunicationStatus
            // 
            textBoxCommunicationStatus.CausesValidation = false;
            textBoxCommunicationStatus.DataBindings.Add(new Binding("LiveData", PanelComponentDataConnector, "CommnicationStatus", true));
            textBoxCommunicationStatus.LiveData = true;
            resources.ApplyResources(textBoxCommunicationStatus, "textBoxCommunicationStatus");
            textBoxCommunicationStatus.Name = "textBoxCommunicationStatus";
            textBoxCommunicationStatus.ReadOnly = true;
            PanelComponentHelpProvider.SetShowHelp(textBoxCommunicationStatus, (bool)resources.GetObject("textBoxCommunicationStatus.ShowHelp"));
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            PanelComponentHelpProvider.SetShowHelp(label3, (bool)resources.GetObject("label3.ShowHelp"));
            // 
            // textBoxTamperStatus
            // 
            textBoxTamperStatus.CausesValidation = false;
            textBoxTamperStatus.DataBindings.Add(new Binding("LiveData", PanelComponentDataConnector, "TamperStatus", true));
            textBoxTamperStatus.LiveData = true;
            resources.ApplyResources(textBoxTamperStatus, "textBoxTamperStatus");
            textBoxTamperStatus.Name = "textBoxTamperStatus";
            textBoxTamperStatus.ReadOnly = true;
            PanelComponentHelpProvider.SetShowHelp(textBoxTamperStatus, (bool)resources.GetObject("textBoxTamperStatus.ShowHelp"));
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            PanelComponentHelpProvider.SetShowHelp(label2, (bool)resources.GetObject("label2.ShowHelp"));
            // 
            // textBoxDeviceStatus
            // 
            textBoxDeviceStatus.CausesValidation = false;
            textBoxDeviceStatus.DataBindings.Add(new Binding("LiveData", PanelComponentDataConnector, "TroubleStatus", true));
            textBoxDeviceStatus.LiveData = true;
            resources.ApplyResources(textBoxDeviceStatus, "textBoxDeviceStatus");
            textBoxDeviceStatus.Name = "textBoxDeviceStatus";
            textBoxDeviceStatus.ReadOnly = true;
            PanelComponentHelpProvider.SetShowHelp(textBoxDeviceStatus, (bool)resources.GetObject("textBoxDeviceStatus.ShowHelp"));
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            PanelComponentHelpProvider.SetShowHelp(label1, (bool)resources.GetObject("label1.ShowHelp"));
            // 
            // textBoxPanelOnlineStatus
            // 
            textBoxPanelOnlineStatus.CausesValidation = false;
            textBoxPanelOnlineStatus.DataBindings.Add(new Binding("LiveData", PanelComponentDataConnector, "OnlineStatus", true));
            textBoxPanelOnlineStatus.LiveData = true;
            resources.ApplyResources(textBoxPanelOnlineStatus, "textBoxPanelOnlineStatus");
            textBoxPanelOnlineStatus.Name = "textBoxPanelOnlineStatus";
            textBoxPanelOnlineStatus.ReadOnly = true;
            PanelComponentHelpProvider.SetShowHelp(textBoxPanelOnlineStatus, (bool)resources.GetObject("textBoxPanelOnlineStatus.ShowHelp"));
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            PanelComponentHelpProvider.SetShowHelp(label5, (bool)resources.GetObject("label5.ShowHelp"));
            // 
            // PanelComponentErrorProvider
            // 
            PanelComponentErrorProvider.ContainerControl = this;
            // 
            // cbAutoSync
            // 
            resources.ApplyResources(cbAutoSync, "cbAutoSync");
            cbAutoSync.Name = "cbAutoSync";
            cbAutoSync.UseVisualStyleBackColor = true;
            // 
            // cbRemoveUnused
            // 
            resources.ApplyResources(cbRemoveUnused, "cbRemoveUnused");
            cbRemoveUnused.Name = "cbRemoveUnused";
            cbRemoveUnused.UseVisualStyleBackColor = true;
            // 
            // PanelClientComponentEditControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(TabControl);
            Name = "PanelClientComponentEditControl";
            PanelComponentHelpProvider.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            Load += new EventHandler(PanelClientComponentEditControl_Load);
            ((ISupportInitialize)PanelComponentDataConnector).EndInit();
            ((ISupportInitialize)numericUpDownTimeDelay).EndInit();
            ((ISupportInitialize)numericUpDownTCPPort).EndInit();
            TabControl.ResumeLayout(false);
            tabPageGeneral.ResumeLayout(false);
            groupBoxTimeZone.ResumeLayout(false);
            groupBoxTimeZone.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBoxPanelInfo.ResumeLayout(false);
            groupBoxPanelInfo.PerformLayout();
            tabPageKeypad.ResumeLayout(false);
            panelKeypad.ResumeLayout(false);
            ((ISupportInitialize)pictureBoxSystem).EndInit();
            ((ISupportInitialize)pictureBoxTrouble).EndInit();
            ((ISupportInitialize)pictureBoxArmed).EndInit();
            ((ISupportInitialize)pictureBoxReady).EndInit();
            tabPagePartition.ResumeLayout(false);
            ((ISupportInitialize)dataGridViewPartition).EndInit();
            tabPageZone.ResumeLayout(false);
            ((ISupportInitialize)dataGridViewZone).EndInit();
            tabPageTriggers.ResumeLayout(false);
            tabPageStatus.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)PanelComponentErrorProvider).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
