// Stand-in for the host's client framework (ClientComponents.DynamicViews): a query of stored
// objects (DynamicView: class and filter) shown in a grid with the chosen columns
// (DynamicViewControl). Written from the callers only; not the host's code.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace SoftwareHouse.CrossFire.Client.ClientComponents.DynamicViews
{
    public enum SelectionColumnJustification
    {
        Left = 0,
        Right = 1,
        Center = 2
    }

    /// <summary>A column of a view: the property shown and the type of its values.</summary>
    public partial class SelectionColumn
    {
        public SelectionColumn(Type valueType, string propertyName)
        {
            ValueType = valueType;
            PropertyName = propertyName;
        }

        public Type ValueType { get; private set; }

        public string PropertyName { get; private set; }

        public SelectionColumnJustification Justification { get; set; }
    }

    /// <summary>A query: the full name of the class listed and the filter (where clause).</summary>
    [PersistentClass("DynamicView", false)]
    public partial class DynamicView : DataServiceObject
    {
        public string ViewObjectType { get { return this["ViewObjectType"] as string; } set { this["ViewObjectType"] = value; } }

        public string WhereClause { get { return this["WhereClause"] as string; } set { this["WhereClause"] = value; } }
    }

    /// <summary>Lists the objects a DynamicView finds, one row each, with a cell per column.</summary>
    public partial class DynamicViewControl : UserControl
    {
        private readonly System.Windows.Forms.DataGridView _grid;
        private DynamicView _view;

        public DynamicViewControl()
        {
            _grid = new System.Windows.Forms.DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, Name = "dynamicViewGrid" };
            Controls.Add(_grid);
        }

        public List<SelectionColumn> Columns { get; } = new List<SelectionColumn>();

        /// <summary>The grid holding the rows.</summary>
        public System.Windows.Forms.DataGridView Grid { get { return _grid; } }

        /// <summary>Setting the view runs its query and fills the grid.</summary>
        public DynamicView DataObject
        {
            get { return _view; }
            set { _view = value; Refresh(); }
        }

        public override void Refresh()
        {
            _grid.Rows.Clear();
            _grid.Columns.Clear();
            foreach (SelectionColumn column in Columns)
            {
                int index = _grid.Columns.Add(column.PropertyName, column.PropertyName);
                if (column.Justification == SelectionColumnJustification.Right)
                    _grid.Columns[index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            Type type = _view == null || _view.ViewObjectType == null ? null : FindType(_view.ViewObjectType);
            if (type != null)
            {
                IDataServiceCollection found = ClientServerConnection.Instance.FindCollection(type, _view.WhereClause ?? "");
                if (found != null)
                {
                    foreach (DataServiceObject obj in found)
                    {
                        var cells = new object[Columns.Count];
                        for (int i = 0; i < Columns.Count; i++)
                        {
                            PropertyInfo property = obj.GetType().GetProperty(Columns[i].PropertyName);
                            cells[i] = property != null ? property.GetValue(obj, null) : obj[Columns[i].PropertyName];
                        }
                        _grid.Rows.Add(cells);
                    }
                }
            }
            base.Refresh();
        }

        private static Type FindType(string fullName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName);
                if (type != null)
                    return type;
            }
            return null;
        }
    }
}
