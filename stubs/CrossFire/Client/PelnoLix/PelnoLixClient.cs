// Stand-in for the host's client framework: the members only the PelnoLix client plug-ins (004, 005)
// use: the operator's privileges and partitions, privileges, the type-name translation, the
// multiple-error progress dialog of the delete executors, the partitions of elevators and groups,
// the bool / CheckState formatting Mono's data binding lacks, and the host namespaces 004 imports without taking a type from them.
// Written from the callers only; not the host's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Objects;

namespace SoftwareHouse.CrossFire.Common.Objects
{
    /// <summary>A host privilege: the partition it gives access to.</summary>
    [PersistentClass("Privilege", false)]
    public partial class Privilege : DataServiceObject
    {
        public int PartitionID { get { object v = this["PartitionID"]; return v == null ? 1 : Convert.ToInt32(v); } set { this["PartitionID"] = value; } }
    }

    public partial class Operator
    {
        /// <summary>The ObjectIDs (int) of the operator's privileges, from the stored column
        /// Privileges ("1,5"); empty when none is stored.</summary>
        public ICollection PrivilegeCollection
        {
            get
            {
                string ids = this["Privileges"] as string ?? "";
                return ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(id => int.Parse(id.Trim())).ToList();
            }
        }

        /// <summary>The Partition objects the operator may edit in (all stored partitions when it has no list).</summary>
        public ICollection OperatorPartitions
        {
            get
            {
                var partitions = new List<Partition>();
                IDataServiceCollection all = ClientServerConnection.Instance.FindCollection(typeof(Partition), "");
                if (all != null)
                    partitions.AddRange(all.OfType<Partition>().Where(p => CanDoType("", "", p.ObjectID)));
                return partitions;
            }
        }
    }
}

namespace SoftwareHouse.NextGen.Common.SecurityObjects
{
    public partial class Elevator
    {
        public int PartitionID { get { object v = this["PartitionID"]; return v == null ? 1 : Convert.ToInt32(v); } set { this["PartitionID"] = value; } }
    }

    public partial class Group
    {
        public int PartitionID { get { object v = this["PartitionID"]; return v == null ? 1 : Convert.ToInt32(v); } set { this["PartitionID"] = value; } }
    }
}

namespace SoftwareHouse.CrossFire.Client.Core
{
    public partial class CurrentOperator
    {
        private Operator _operator;

        /// <summary>The logged-on operator's stored object: the stored Operator with the lowest
        /// ObjectID (read once), else an operator without privileges that may edit in every partition.</summary>
        public Operator DataServiceObject
        {
            get
            {
                if (_operator == null)
                {
                    IDataServiceCollection all = ClientServerConnection.Instance.IsConnected ? ClientServerConnection.Instance.FindCollection(typeof(Operator), "") : null;
                    _operator = (all == null ? null : all.OfType<Operator>().OrderBy(o => o.ObjectID).FirstOrDefault()) ?? new Operator();
                }
                return _operator;
            }
            set { _operator = value; }
        }
    }
}

namespace SoftwareHouse.CrossFire.Client.ClientComponents
{
    /// <summary>Names of host classes as the client shows them.</summary>
    public static partial class CoreUtilities
    {
        /// <summary>The class name with spaces before inner capitals ("TelmerioDES" gives "Telmerio DES").</summary>
        public static string GetTranslatedNameFromType(Type type)
        {
            if (type == null)
                return "";
            var text = new System.Text.StringBuilder();
            string name = type.Name;
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && char.IsLower(name[i - 1]))
                    text.Append(' ');
                text.Append(name[i]);
            }
            return text.ToString();
        }
    }

    /// <summary>A progress window for an operation on several objects: a progress bar over
    /// ItemCount items, a list of the messages and errors per item, and Stop / OK buttons (which may
    /// share one place). Stop or OK, or closing the window, sets DialogResult.</summary>
    public partial class MultipleErrorDialog : Form
    {
        private readonly ProgressBar _progress;
        private readonly ListView _messages;
        private readonly System.Windows.Forms.Button _cancel;
        private readonly System.Windows.Forms.Button _ok;
        private bool _overlap;

        public MultipleErrorDialog()
        {
            Size = new Size(460, 320);
            StartPosition = FormStartPosition.CenterParent;
            _progress = new ProgressBar { Dock = DockStyle.Top, Name = "progressBar" };
            _messages = new ListView { Dock = DockStyle.Fill, View = View.Details, Name = "messageList" };
            _messages.Columns.Add("Item", 50);
            _messages.Columns.Add("Message", 380);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            _cancel = new System.Windows.Forms.Button { Text = "Cancel", Name = "cancelButton" };
            _ok = new System.Windows.Forms.Button { Text = "OK", Name = "okButton" };
            _cancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; };
            _ok.Click += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            buttons.Controls.Add(_ok);
            buttons.Controls.Add(_cancel);
            Controls.Add(_messages);
            Controls.Add(_progress);
            Controls.Add(buttons);
            DialogResult = DialogResult.None;
        }

        public bool EnableCancelButton { get { return _cancel.Enabled; } set { _cancel.Enabled = value; ShowButtons(); } }

        public bool EnableOKButton { get { return _ok.Enabled; } set { _ok.Enabled = value; ShowButtons(); } }

        public string CancelButtonText { get { return _cancel.Text; } set { _cancel.Text = value; } }

        /// <summary>Stop and OK share one place: only the enabled one is shown (Stop while both are off).</summary>
        public bool OverLapCancelAndOKButtons { get { return _overlap; } set { _overlap = value; ShowButtons(); } }

        public int ItemCount { get { return _progress.Maximum; } set { _progress.Maximum = Math.Max(value, 1); } }

        public int ProgressValue { get { return _progress.Value; } set { _progress.Value = Math.Min(Math.Max(value, 0), _progress.Maximum); } }

        /// <summary>The messages listed so far ("item: text").</summary>
        public IList<string> Messages { get { return _messages.Items.Cast<ListViewItem>().Select(i => i.Text + ": " + i.SubItems[1].Text).ToList(); } }

        public void AddError(int item, string message)
        {
            _messages.Items.Add(new ListViewItem(new[] { item.ToString(), message ?? "" }));
        }

        public void AddExceptionError(int item, Exception exception)
        {
            string text = exception.Message;
            if (exception.InnerException != null)
                text += " " + exception.InnerException.Message;
            _messages.Items.Add(new ListViewItem(new[] { item.ToString(), text }) { ForeColor = Color.Red });
        }

        private void ShowButtons()
        {
            if (!_overlap)
            {
                _ok.Visible = _cancel.Visible = true;
                return;
            }
            _ok.Visible = _ok.Enabled;
            _cancel.Visible = !_ok.Enabled;
        }
    }
}

namespace SoftwareHouse.CrossFire.Client.ClientComponents.Controls
{
    /// <summary>Declares the namespace (imported by the suite; no type of it is used).</summary>
    public static partial class NamespaceMarker { }
}

namespace SoftwareHouse.CrossFire.Common.Shared.settings
{
    /// <summary>Declares the namespace (imported by the suite; no type of it is used).</summary>
    public static partial class NamespaceMarker { }
}

namespace SoftwareHouse.CrossFire.Common.Core.CoreExceptions
{
    /// <summary>Declares the namespace (imported by the suite; no type of it is used).</summary>
    public static partial class NamespaceMarker { }
}

namespace SoftwareHouse.CrossFire.Common.DataServiceLayer
{
    /// <summary>A stored object is disposed by its user (the audit view disposes the object it showed).</summary>
    public partial interface IDataServiceObject : IDisposable
    {
    }
}

namespace SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public partial class CheckBox
    {
        // Mono's data binding has no bool <-> CheckState formatting (.NET's Binding formats a bool
        // bound to CheckState as Checked / Unchecked); the first check box made registers it.
        private readonly bool _checkStateFormatting = CheckStateFormatting.Register();
    }

    /// <summary>Converts between bool and CheckState for data binding under Mono.</summary>
    public sealed class CheckStateFormatting : System.ComponentModel.EnumConverter
    {
        private static bool _registered;

        public CheckStateFormatting() : base(typeof(CheckState)) { }

        public static bool Register()
        {
            if (!_registered && Type.GetType("Mono.Runtime") != null)
                System.ComponentModel.TypeDescriptor.AddAttributes(typeof(CheckState), new System.ComponentModel.TypeConverterAttribute(typeof(CheckStateFormatting)));
            _registered = true;
            return true;
        }

        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(bool) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is bool)
                return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(bool) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(bool) && value is CheckState)
                return (CheckState)value != CheckState.Unchecked;
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
