// Stand-in for the host's client framework (SoftwareHouse.CrossFire.Client.ClientComponentsFramework):
// the host form an edit or view control is shown in. It carries the host controls the edit controls
// look up by name in ParentForm.Controls (nameTextBox, enabledCheckBox, checkBoxMaintenanceMode),
// sets the control's DataObject before the control loads, appends the control's common tabs, and on
// OK calls Saving (honouring Cancel), stores the object with its children and calls Saved. Written
// from the callers only; not the host's code.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace SoftwareHouse.CrossFire.Client.ClientComponentsFramework
{
    public partial class ClientComponentForm : Form
    {
        private readonly TextBox nameTextBox;
        private readonly CheckBox enabledCheckBox;
        private readonly CheckBox checkBoxMaintenanceMode;
        private readonly Button okButton;
        private readonly Button cancelButton;
        private readonly Label errorLabel;
        private bool _saved;

        /// <summary>Shows obj in the component's edit UI (view: its view UI, or the edit UI read-only
        /// when it has none) in a modal host form; returns the form's DialogResult.</summary>
        public static DialogResult ShowEditor(PlatformClientComponent component, DataServiceObject obj, bool view)
        {
            using (var form = Create(component, obj, view))
            {
                if (form == null)
                    return DialogResult.None;
                return form.ShowDialog();
            }
        }

        /// <summary>The host form for obj (not shown yet), or null when the component has no such UI.</summary>
        public static ClientComponentForm Create(PlatformClientComponent component, DataServiceObject obj, bool view)
        {
            Control control = null;
            if (view)
                control = ReadUI(component, typeof(ClientComponentViewUIAttribute));
            bool readOnly = view && control == null;
            if (control == null)
                control = ReadUI(component, typeof(ClientComponentEditUIAttribute));
            if (control == null)
                return null;
            component.Select(obj);
            return new ClientComponentForm(component, obj, control, readOnly);
        }

        /// <summary>A new control from the component property carrying the attribute (each read makes one).</summary>
        public static Control ReadUI(object component, Type attributeType)
        {
            PropertyInfo property = component.GetType().GetProperties()
                .FirstOrDefault(p => p.GetCustomAttributes(attributeType, true).Length > 0);
            return property == null ? null : property.GetValue(component, null) as Control;
        }

        public ClientComponentForm(PlatformClientComponent component, DataServiceObject obj, Control control, bool readOnly)
        {
            Component = component;
            DataObject = obj;
            EditControl = control;
            Text = (obj.State == ObjectState.New ? "New " : "") + obj.ClassType.Name + (obj.State == ObjectState.New ? "" : " - " + obj.Name);
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(Math.Max(control.Width + 40, 700), Math.Min(Math.Max(control.Height + 160, 600), Screen.PrimaryScreen.WorkingArea.Height - 20));
            Padding = new Padding(0, 62, 0, 44);

            var nameLabel = new Label { Text = "Name:", Location = new Point(10, 12), Size = new Size(50, 20) };
            nameTextBox = new TextBox { Name = "nameTextBox", Location = new Point(65, 10), Size = new Size(300, 22), Text = obj.Name };
            enabledCheckBox = new CheckBox { Name = "enabledCheckBox", Text = "Enabled", Location = new Point(380, 10), Size = new Size(90, 22) };
            checkBoxMaintenanceMode = new CheckBox { Name = "checkBoxMaintenanceMode", Text = "Maintenance mode", Location = new Point(480, 10), Size = new Size(150, 22) };
            errorLabel = new Label { Name = "errorLabel", ForeColor = Color.DarkRed, Location = new Point(10, 38), Size = new Size(640, 20) };
            okButton = new Button { Name = "okButton", Text = "OK", Size = new Size(90, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            cancelButton = new Button { Name = "cancelButton", Text = "Cancel", Size = new Size(90, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            okButton.Location = new Point(ClientSize.Width - 200, ClientSize.Height - 36);
            cancelButton.Location = new Point(ClientSize.Width - 100, ClientSize.Height - 36);
            okButton.Click += (s, e) => Save();
            cancelButton.Click += (s, e) => Close();
            CancelButton = cancelButton;

            var builder = control as IClientComponentControlBuilder;
            if (builder != null)
            {
                builder.DataObject = obj;
                ClientComponentFormBehavior behavior = builder.Behavior;
                checkBoxMaintenanceMode.Visible = behavior == null || behavior.ShowMaintenanceMode;
                // The host form's partition selector starts a new object in the default partition.
                if (behavior != null && behavior.PartitionEnabled && obj.State == ObjectState.New && obj["PartitionID"] == null)
                    obj["PartitionID"] = 1;
                GiveErrorProvider(control, builder.ComponentErrorProvider);
            }
            // The object's state as its edit control has bound it (an editor may set Enabled).
            enabledCheckBox.Checked = obj.Enabled;
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            Controls.Add(nameLabel);
            Controls.Add(nameTextBox);
            Controls.Add(enabledCheckBox);
            Controls.Add(checkBoxMaintenanceMode);
            Controls.Add(errorLabel);
            Controls.Add(okButton);
            Controls.Add(cancelButton);

            var tabs = control as ISupportedCommonTabs;
            if (tabs != null && tabs.CrossfireControlTabControl != null && tabs.CommonTabs != null)
                foreach (TabPage page in tabs.CommonTabs.OfType<TabPage>())
                    tabs.CrossfireControlTabControl.TabPages.Add(page);

            if (readOnly)
            {
                okButton.Enabled = false;
                nameTextBox.ReadOnly = true;
                enabledCheckBox.Enabled = false;
            }
            FormClosed += (s, e) =>
            {
                var events = control as IClientComponentControlEvents;
                if (!_saved && events != null)
                    events.Canceled(this, EventArgs.Empty);
            };
        }

        /// <summary>The host's controls report their errors with the edit control's error provider.</summary>
        private static void GiveErrorProvider(Control parent, ErrorProvider provider)
        {
            foreach (Control c in parent.Controls)
            {
                var text = c as ControlLibrary.TextBox;
                if (text != null)
                    text.FormErrorProvider = provider;
                var combo = c as ControlLibrary.ComboBox;
                if (combo != null)
                    combo.FormErrorProvider = provider;
                GiveErrorProvider(c, provider);
            }
        }

        public PlatformClientComponent Component { get; private set; }

        public DataServiceObject DataObject { get; private set; }

        public Control EditControl { get; private set; }

        /// <summary>The last save's refusal (Saving's cancel or the store's error), shown on the form.</summary>
        public string LastError { get { return errorLabel.Text; } }

        /// <summary>What OK does: name and enabled into the object, Saving, store (with the children
        /// in the object's Container), Saved; returns true when the object was stored.</summary>
        public bool Save()
        {
            ValidateChildren();
            errorLabel.Text = "";
            DataObject.Name = nameTextBox.Text;
            DataObject.Enabled = enabledCheckBox.Checked;
            var events = EditControl as IClientComponentControlEvents;
            var args = new SaveObjectEventArgs(SaveOption.None);
            if (events != null)
                events.Saving(this, args);
            if (args.CancelArgs.Cancel)
            {
                errorLabel.Text = "Not saved: see the marked fields.";
                return false;
            }
            if (IsDisposed)
                return false;
            ServerResult result = ClientServerConnection.Instance.PersistObject(DataObject);
            if (result != null && result.Exception != null)
            {
                errorLabel.Text = result.Exception.Message;
                return false;
            }
            _saved = true;
            if (events != null)
                events.Saved(this, args);
            DialogResult = DialogResult.OK;
            Close();
            return true;
        }
    }
}
