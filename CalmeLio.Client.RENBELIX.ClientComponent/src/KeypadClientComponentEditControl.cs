/*
 * Keypad editor page that the client component form hosts through the builder and events
 * interfaces. Setting DataObject binds the description and partition to the keypad through the
 * binding source. It also fills the read-only boxes with the owning panel's name and, for a
 * RENBELIXKeypad, its monitor state. Saving refuses template keypads and leaves all other saving
 * to the host.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalmeLio.Client.RENBELIX.ClientComponent.Properties;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    /// <summary>
    /// Edit page for one RENBELIX keypad, hosted in a client component form that supplies the name
    /// and enabled controls: its description and partition, the panel it belongs to, and its state.
    /// </summary>
    public class KeypadClientComponentEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Null when DataObject was given something that is not an IDSCKeypad.
        /// </summary>
        private IDSCKeypad _renbelixKeypad;
        /// <summary>
        /// Owns the binding source, error provider and tooltip created with it, which are released
        /// in Dispose.
        /// </summary>
        private readonly IContainer components = new Container();
        private readonly BindingSource KeypadComponentDataConnector;
        private readonly ErrorProvider KeypadComponentErrorProvider;
        private readonly HelpProvider KeypadComponentHelpProvider;
        private readonly ToolTip KeypadComponentToolTip;
        private readonly TabControl TabControl;
        private readonly TextBox textBoxDescription;
        private readonly TextBox textBoxAssignedTo;
        private readonly TextBox textBoxStatus;
        private readonly NumericUpDown numericUpDownPartition;

        public KeypadClientComponentEditControl()
        {
            KeypadComponentDataConnector = new BindingSource(components);
            KeypadComponentErrorProvider = new ErrorProvider(components) { ContainerControl = this };
            KeypadComponentHelpProvider = new HelpProvider();
            KeypadComponentToolTip = new ToolTip(components);
            TabControl = new TabControl { Name = "TabControl", Dock = DockStyle.Fill };
            var tabPageGeneral = new TabPage { Name = "tabPageGeneral", Text = "General" };
            textBoxDescription = new TextBox { Name = "textBoxDescription", Location = new Point(150, 16), Size = new Size(300, 22) };
            textBoxAssignedTo = new TextBox { Name = "textBoxAssignedTo", Location = new Point(150, 46), Size = new Size(300, 22), ReadOnly = true };
            // Only partitions 1 to 8 can be chosen.
            numericUpDownPartition = new NumericUpDown { Name = "numericUpDownPartition", Location = new Point(150, 76), Size = new Size(80, 22), Minimum = 1, Maximum = 8 };
            textBoxStatus = new TextBox { Name = "textBoxStatus", Location = new Point(150, 106), Size = new Size(300, 22), ReadOnly = true };
            tabPageGeneral.Controls.AddRange(new Control[] {
                new Label { Text = "Description:", Location = new Point(10, 19), Size = new Size(130, 20) }, textBoxDescription,
                new Label { Text = "Assigned to:", Location = new Point(10, 49), Size = new Size(130, 20) }, textBoxAssignedTo,
                new Label { Text = "Partition:", Location = new Point(10, 79), Size = new Size(130, 20) }, numericUpDownPartition,
                new Label { Text = "Status:", Location = new Point(10, 109), Size = new Size(130, 20) }, textBoxStatus });
            TabControl.TabPages.Add(tabPageGeneral);
            Controls.Add(TabControl);
            Size = new Size(600, 420);
            // Formatting is enabled, and both values move between the boxes and the data object
            // once the binding source has a DataSource.
            textBoxDescription.DataBindings.Add(new Binding("Text", KeypadComponentDataConnector, "Description", true));
            numericUpDownPartition.DataBindings.Add(new Binding("Value", KeypadComponentDataConnector, "PartitionID", true));
        }

        public ClientComponentFormBehavior Behavior
        {
            // A new behaviour object is built on each read: Save and New is hidden, partition
            // editing is allowed and maintenance mode is hidden.
            get { return new ClientComponentFormBehavior { ShowSaveAndNew = false, PartitionEnabled = true, ShowMaintenanceMode = false }; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return KeypadComponentDataConnector; }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return KeypadComponentErrorProvider; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return KeypadComponentHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return KeypadComponentToolTip; }
        }

        public IDataServiceObject DataObject
        {
            get { return _renbelixKeypad; }
            set
            {
                _renbelixKeypad = value as IDSCKeypad;
                // The DataSource is set even for a non-keypad value, before the early return, so
                // the bound boxes follow whatever object the form assigns.
                KeypadComponentDataConnector.DataSource = value;
                if (_renbelixKeypad == null)
                    return;
                RENBELIXPanel panel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), _renbelixKeypad.PanelID, false) as RENBELIXPanel;
                // An empty name means the keypad's PanelID did not resolve to a RENBELIXPanel.
                textBoxAssignedTo.Text = panel == null ? string.Empty : panel.Name;
                RENBELIXKeypad keypad = value as RENBELIXKeypad;
                // Other IDSCKeypad objects have no monitor state here, so their status box stays
                // empty.
                textBoxStatus.Text = keypad == null ? string.Empty : keypad.MonitorState.ToString();
            }
        }

        public string HelpKeyWord
        {
            get { return Resources.KeypadHelpKeyWord; }
        }

        public string HelpNameSpace
        {
            get { return Resources.HelpNameSpace; }
        }

        public ICommonTab[] CommonTabs
        {
            // A new StateImagesPage is built on each read.
            get { return new ICommonTab[] { new StateImagesPage() }; }
        }

        public TabControl CrossfireControlTabControl
        {
            get { return TabControl; }
        }

        /// <summary>
        /// The page keeps no state of its own, so there is nothing to undo on cancel.
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// A template keypad cannot be saved, as with the panel, partition and zone editors.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Clears marks left by an earlier save attempt.
            KeypadComponentErrorProvider.Clear();
            // A cancelled save leaves the keypad unchanged, and the message explains the refusal.
            if (_renbelixKeypad != null && _renbelixKeypad.Template)
            {
                MessageBox.Show(this, Resources.MessageTemplateUnavailableError, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                args.CancelArgs.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes only the components in the container, so the help provider created outside
            // it is not disposed here.
            if (disposing)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
