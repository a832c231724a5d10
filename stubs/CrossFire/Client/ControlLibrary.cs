// Stand-in for the host's client framework (SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary):
// the host's WinForms controls the edit controls use, each the like-named WinForms control with the
// extra members the callers set; the object picker (SelectionControl) and the trigger list
// (ActionControl). Written from the callers only; not the host's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Common.Actions;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Objects;

namespace SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>A text box; LiveData shows a bound live value (an enum, a text) as its text.</summary>
    public partial class TextBox : System.Windows.Forms.TextBox
    {
        private object _liveData;

        /// <summary>Set to true to mark the box as showing live data; any other value (usually bound)
        /// is shown as the text.</summary>
        public object LiveData
        {
            get { return _liveData; }
            set
            {
                _liveData = value;
                if (!(value is bool))
                    Text = value == null ? "" : value.ToString();
            }
        }

        /// <summary>The error provider the owning control reports this box's errors with (may be null).</summary>
        public ErrorProvider FormErrorProvider { get; set; }
    }

    public partial class ComboBox : System.Windows.Forms.ComboBox
    {
        public bool AutoSetDropDownWidth { get; set; }

        public bool ProgressiveType { get; set; }

        public bool DeferLoadofEnumeratedTypes { get; set; }

        public ErrorProvider FormErrorProvider { get; set; }
    }

    public partial class NumericUpDown : System.Windows.Forms.NumericUpDown
    {
        /// <summary>Set when the user changed the value.</summary>
        public bool ControlChanged { get; set; }

        protected override void OnValueChanged(EventArgs e)
        {
            ControlChanged = true;
            base.OnValueChanged(e);
        }
    }

    public partial class RadioButton : System.Windows.Forms.RadioButton
    {
    }

    public partial class CheckBox : System.Windows.Forms.CheckBox
    {
    }

    public partial class Button : System.Windows.Forms.Button
    {
    }

    public partial class GroupBox : System.Windows.Forms.GroupBox
    {
        public long ExtValue { get; set; }
    }

    public partial class DataGridView : System.Windows.Forms.DataGridView
    {
        public bool ControlChanged { get; set; }
    }

    public partial class TableLayoutControl : TableLayoutPanel
    {
    }

    public enum SelectionControlType
    {
        None = 0,
        ListView = 1
    }

    /// <summary>An object picker: a text box with the picked object's name and a button that opens a
    /// list of the stored objects of the class (the class given to DoSelectionControl, else the class
    /// of the ObjectKey in Value), filtered by WhereClause and the collection arguments. Value is the
    /// ObjectKey of the picked object.</summary>
    public partial class SelectionControl : UserControl
    {
        private readonly System.Windows.Forms.TextBox _text;
        private readonly System.Windows.Forms.Button _button;
        private object _value;
        private object[] _collectionArgs;
        private readonly List<ListViewItem> _selected = new List<ListViewItem>();

        public SelectionControl()
        {
            _text = new System.Windows.Forms.TextBox { ReadOnly = true, Dock = DockStyle.Fill, Name = "selectionText" };
            _button = new System.Windows.Forms.Button { Text = "...", Dock = DockStyle.Right, Width = 28, Name = "selectionButton" };
            _button.Click += (s, e) => Pick();
            Controls.Add(_text);
            Controls.Add(_button);
            Height = 22;
        }

        public event EventHandler AcceptHandler;

        public event EventHandler ValueChanged;

        public delegate bool SelectionControlPressed();

        public event SelectionControlPressed SelectionPressedHandler;

        /// <summary>The ObjectKey of the picked object (bindable).</summary>
        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                var key = value as ObjectKey;
                if (key != null && key.ClassType != null)
                {
                    var obj = ClientServerConnection.Instance.FindObject(key, false) as IDataServiceObject;
                    _text.Text = obj == null ? "" : obj.ToString();
                }
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        public override string Text { get { return _text.Text; } set { _text.Text = value; } }

        public Type ObjectType { get; set; }

        public object ClientComp { get; set; }

        public bool DisableNewOption { get; set; }

        public bool EnableGroupToolbar { get; set; }

        public bool GlobalOnlyOverride { get; set; }

        public bool GroupsEnabled { get; set; }

        public int ObjectCountThreshold { get; set; }

        public bool ObjectsEnabled { get; set; } = true;

        public bool ReadOnly
        {
            get { return !_button.Enabled; }
            set { _button.Enabled = !value; }
        }

        public object SelectionColumns { get; set; }

        public string[] ValidPropertyList { get; set; }

        public string GroupWhereClause { get; set; }

        public bool EnableGroupButton { get; set; }

        public bool EnableObjectsButton { get; set; }

        public bool MultiSelect { get; set; }

        public string WhereClause { get; set; }

        public SelectionControlType SelectionControlType { get; set; }

        public void SetCollectionArgs(object args)
        {
            _collectionArgs = args == null ? null : (args as object[] ?? new[] { args });
        }

        public int SelectedCount { get { return _selected.Count; } }

        /// <summary>The picked objects: Text is the name, Tag the ObjectKey.</summary>
        public ListViewItem this[int index] { get { return _selected[index]; } }

        /// <summary>Items the list offers for a class (the picker dialog shows these).</summary>
        public List<ListViewItem> Candidates(Type type)
        {
            var items = new List<ListViewItem>();
            IDataServiceCollection found = ClientServerConnection.Instance.FindCollection(type, WhereClause ?? "", _collectionArgs ?? new object[0]);
            if (found == null)
                return items;
            foreach (DataServiceObject obj in found)
                items.Add(new ListViewItem(obj.ToString()) { Tag = obj.ObjectKey });
            return items;
        }

        /// <summary>Opens the picker for the class; on OK the picked items are in this[i] and, for a
        /// single pick, in Value.</summary>
        public DialogResult DoSelectionControl(Type type)
        {
            using (var dialog = new Form { Text = "Select " + type.Name, Size = new Size(420, 380), StartPosition = FormStartPosition.CenterParent })
            {
                var list = new ListView { Dock = DockStyle.Fill, View = View.List, MultiSelect = MultiSelect, FullRowSelect = true, Name = "selectionList" };
                list.Items.AddRange(Candidates(type).ToArray());
                var ok = new System.Windows.Forms.Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                dialog.Controls.Add(list);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                list.DoubleClick += (s, e) => { dialog.DialogResult = DialogResult.OK; };
                DialogResult result = dialog.ShowDialog(FindForm());
                if (result == DialogResult.OK)
                    Accept(list.SelectedItems.Cast<ListViewItem>());
                return result;
            }
        }

        /// <summary>Takes the picked items (as the picker's OK does).</summary>
        public void Accept(IEnumerable<ListViewItem> items)
        {
            _selected.Clear();
            _selected.AddRange(items.Select(i => new ListViewItem(i.Text) { Tag = i.Tag }));
            if (_selected.Count == 1)
            {
                Value = _selected[0].Tag;
                _text.Text = _selected[0].Text;
            }
            if (AcceptHandler != null)
                AcceptHandler(this, EventArgs.Empty);
        }

        private void Pick()
        {
            if (SelectionPressedHandler != null && !SelectionPressedHandler())
                return;
            Type type = ObjectType ?? ((Value as ObjectKey) != null ? ((ObjectKey)Value).ClassType : null);
            if (type != null)
                DoSelectionControl(type);
        }
    }

    /// <summary>The trigger list of an object: the action items in its Container (loaded with the
    /// object); Remove marks the selected one for deletion, so it is deleted when the object is saved.</summary>
    public partial class ActionControl : UserControl
    {
        private readonly ListView _list;
        private IDataServiceObject _dataObject;

        public ActionControl()
        {
            _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, Name = "actionList" };
            _list.Columns.Add("Action", 220);
            _list.Columns.Add("Property", 120);
            _list.Columns.Add("Value", 100);
            var remove = new System.Windows.Forms.Button { Text = "Remove", Dock = DockStyle.Bottom, Name = "removeActionButton" };
            remove.Click += (s, e) =>
            {
                foreach (ListViewItem item in _list.SelectedItems)
                {
                    ((DataServiceObject)item.Tag).MarkForDeletion = true;
                    _list.Items.Remove(item);
                }
            };
            Controls.Add(_list);
            Controls.Add(remove);
        }

        public ActionFilterTypes ActionFilterType { get; set; }

        public bool EnablePropertyValueColumns { get; set; }

        public bool EnableScheduleColumn { get; set; }

        public bool Resettable { get; set; }

        public List<string> ValidProperties { get; set; }

        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                _dataObject = value;
                _list.Items.Clear();
                if (value == null)
                    return;
                foreach (ActionItem item in value.Container.OfType<ActionItem>())
                    _list.Items.Add(new ListViewItem(new[] { item.Name, Convert.ToString(item["PropertyName"]), Convert.ToString(item["PropertyValue"]) }) { Tag = item });
            }
        }

        public void AddActionConstraint(Type actionType, bool allowed) { AddActionConstraint(actionType, allowed, null, new object[0], false); }

        public void AddActionConstraint(Type actionType, bool allowed, object value) { AddActionConstraint(actionType, allowed, value, new object[0], false); }

        public void AddActionConstraint(Type actionType, bool allowed, object value, object[] args, bool flag)
        {
            // The stand-in list offers no adding of actions, so the constraints on what may be added are not kept.
        }
    }
}
