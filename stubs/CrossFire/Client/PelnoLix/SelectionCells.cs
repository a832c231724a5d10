// Stand-in for the host's client framework (ClientComponentsFramework.ControlLibrary): the grid
// column and cell that hold a picked object. The cell's value is a ListViewItem (Text: the object's
// name, Tag: its ObjectKey), whatever was set (an ObjectKey, a name, a ListViewItem); editing it
// opens the object picker (SelectionControl) for the column's class and filter.
// Written from the callers only; not the host's code.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public partial class DataGridViewSelectionColumn : DataGridViewColumn
    {
        public DataGridViewSelectionColumn() : base(new DataGridViewSelectionCell())
        {
        }

        public SelectionControlType DialogType { get; set; }

        public bool EnableGroupButton { get; set; }

        public bool EnableNewButton { get; set; }

        public bool GlobalOnlyOverride { get; set; }

        public bool IsTemplate { get; set; }

        public bool LocalOnly { get; set; }

        public bool NoFilter { get; set; }

        /// <summary>The class the picker lists.</summary>
        public Type ObjectType { get; set; }

        public object SelectionColumns { get; set; }

        public object[] WhereArgs { get; set; }

        /// <summary>The filter of the picker (read when an edit starts).</summary>
        public string WhereClause { get; set; }
    }

    public partial class DataGridViewSelectionCell : DataGridViewTextBoxCell
    {
        public SelectionControlType DialogType { get; set; }

        public override Type EditType { get { return typeof(DataGridViewSelectionEditingControl); } }

        public override Type ValueType { get { return typeof(object); } }

        public override object DefaultNewRowValue { get { return null; } }

        /// <summary>The item for a set value: an ObjectKey gives the stored object's name and the key.</summary>
        public static ListViewItem ToItem(object value)
        {
            if (value == null || value is ListViewItem)
                return value as ListViewItem;
            var key = value as ObjectKey;
            if (key != null)
            {
                var obj = key.ClassType == null ? null : ClientServerConnection.Instance.FindObject(key, false) as DataServiceObject;
                return new ListViewItem(obj == null ? "" : obj.Name) { Tag = key };
            }
            return new ListViewItem(value.ToString());
        }

        protected override bool SetValue(int rowIndex, object value)
        {
            return base.SetValue(rowIndex, ToItem(value));
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            var item = value as ListViewItem;
            return item == null ? "" : item.Text;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return ToItem(formattedValue);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            var control = DataGridView.EditingControl as DataGridViewSelectionEditingControl;
            var column = OwningColumn as DataGridViewSelectionColumn;
            if (control == null)
                return;
            if (column != null)
            {
                control.ObjectType = column.ObjectType;
                control.WhereClause = column.WhereClause;
                control.SetCollectionArgs(column.WhereArgs);
                control.GroupsEnabled = column.EnableGroupButton;
            }
            var item = GetValue(rowIndex) as ListViewItem;
            control.EditingControlValueChanged = false;
            control.Value = item == null ? null : item.Tag;
            control.Text = item == null ? "" : item.Text;
        }
    }

    /// <summary>The picker shown in a selection cell while it is edited.</summary>
    public partial class DataGridViewSelectionEditingControl : SelectionControl, IDataGridViewEditingControl
    {
        public DataGridViewSelectionEditingControl()
        {
            // Mono begins an edit on a row's first cell when the row is added, before the code makes
            // the cell read-only: a read-only cell opens no picker.
            SelectionPressedHandler += () => EditingControlDataGridView == null || !EditingControlDataGridView.CurrentCell.ReadOnly;
            AcceptHandler += (s, e) =>
            {
                EditingControlValueChanged = true;
                if (EditingControlDataGridView != null)
                    EditingControlDataGridView.NotifyCurrentCellDirty(true);
            };
        }

        public System.Windows.Forms.DataGridView EditingControlDataGridView { get; set; }

        /// <summary>The picked item; without a pick the cell keeps its item (Mono commits every edit).</summary>
        public object EditingControlFormattedValue
        {
            get { return EditingControlValueChanged || EditingControlDataGridView == null ? new ListViewItem(Text) { Tag = Value } : EditingControlDataGridView.CurrentCell.Value; }
            set { var item = DataGridViewSelectionCell.ToItem(value); Text = item == null ? "" : item.Text; }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor { get { return Cursors.Default; } }

        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            return !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }
    }
}
