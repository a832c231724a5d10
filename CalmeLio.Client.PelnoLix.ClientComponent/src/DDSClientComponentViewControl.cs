/*
 * A user control that shows the audit records of one TelmerioDDS. Designer setup creates error,
 * help and tooltip providers and a binding source typed to TelmerioDDS, and the
 * IClientComponentControlBuilder properties hand these to the host. Assigning DataObject disposes
 * the previous object, rebinds the source and builds a DynamicView query over TelmerioAudit. The
 * query is filtered by the DDS's ObjectID and by the partitions of the current operator's
 * privileges. The control then docks a DynamicViewControl showing that query and stores a tab
 * description in Tag. Behavior asks the host to hide its toolbar and default controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using CalmeLio.Common.PelnoLix.Objects;
using CalmeLio.Client.PelnoLix.ClientComponent.Properties;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponents.DynamicViews;

namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    public class DDSClientComponentViewControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider _DDSClientComponentErrorProvider;
        private System.Windows.Forms.HelpProvider _DDSClientComponentHelpProvider;
        private System.Windows.Forms.ToolTip _DDSClientComponentToolTip;
        private System.Windows.Forms.BindingSource _DDSClientComponentBindingSource;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// The object currently shown. The control disposes it when a new value is assigned through
        /// DataObject.
        /// </summary>
        private IDataServiceObject _dataObject;

        #region Dispose processing

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DDSClientComponentViewControl));
            this._DDSClientComponentErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._DDSClientComponentHelpProvider = new System.Windows.Forms.HelpProvider();
            this._DDSClientComponentToolTip = new System.Windows.Forms.ToolTip(this.components);
            this._DDSClientComponentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this._DDSClientComponentErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DDSClientComponentBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _DDSClientComponentErrorProvider
            // 
            this._DDSClientComponentErrorProvider.ContainerControl = this;
            // 
            // _DDSClientComponentBindingSource
            // 
            this._DDSClientComponentBindingSource.DataSource = typeof(CalmeLio.Common.PelnoLix.Objects.TelmerioDDS);
            // 
            // DDSClientComponentViewControl
            // 
            this.Name = "DDSClientComponentViewControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this._DDSClientComponentErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DDSClientComponentBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DDSClientComponentViewControl() : base()
        {
            // Must run before DataObject is assigned, because the setter writes to the binding
            // source that this call creates.
            InitializeComponent();
        }

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Help File NameSpace 
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return "";
            }
        }

        public string HelpKeyWord
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// The Live Data object of the server object
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                // The wait cursor stays on while the audit query and grid are built, and is set
                // back to the default at the end of the setter.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // The previous object is disposed before it is replaced, so the control treats
                // each object assigned to it as its own.
                if (_dataObject != null)
                    _dataObject.Dispose();

                _dataObject = value;

                #region Databind controls to BindingSource

                this._DDSClientComponentBindingSource.DataSource = value;

                #endregion
                // ddsItem is null when the assigned object is not a TelmerioDDS. The block below
                // then throws on ddsItem.ObjectID, so only TelmerioDDS objects or null may be
                // assigned.
                var ddsItem = this._dataObject as TelmerioDDS;
                if (this._dataObject != null)
                {
				    // The view is created through the client-server connection and pointed at
				    // TelmerioAudit, so the grid lists audit records rather than DDS objects.
				    DynamicView dManager = ClientServerConnection.Instance.CreateObject(typeof(DynamicView)) as DynamicView;
                    dManager.ViewObjectType = typeof(TelmerioAudit).FullName;

                    string FilterString = string.Empty;
                    string partitionIDs = string.Empty;
                    List<int> privList = new List<int>();
                    // The filter always starts with the DDS identity, for example "DDSID = 42"
                    // when ObjectID is 42.
                    FilterString = "DDSID = " + ddsItem.ObjectID;
                    System.Collections.ICollection PriCol = ClientComponentsManager.TheCurrentOperator.DataServiceObject.PrivilegeCollection;
                    // Every privilege ID the operator holds is collected except 100 and 101.
                    foreach (int entID in PriCol)
                    {
                        if (entID != 100 && entID != 101)
                        {
                            privList.Add(entID);
                        }
                    }

                    // If there are privleges  loaded, constrain the partition field by 
                    // those privleges.
                    int privCount = privList.Count;
                    // When nothing was collected, the filter stays the DDS clause alone and no
                    // partition limit is applied.
                    if (privCount > 0)
                    {
                        string partitionClause = string.Empty;
                        foreach (int entID in privList)
                        {
                            // Each ID is looked up as a Privilege object to read its PartitionID.
                            Privilege priv = ClientServerConnection.Instance.FindObject(typeof(Privilege),
                                entID) as Privilege;
                            // Only privileges that are found add a partition term. Terms are
                            // joined with " OR ", and privileges that are not found are skipped.
                            if (priv != null)
                            {
                                if (partitionClause.Length > 0)
                                    partitionClause += " OR ";
                                partitionClause += "PartitionID = " + priv.PartitionID.ToString();
                                // This list feeds only the trace line below, and it ends with a
                                // trailing " , ".
                                partitionIDs += priv.PartitionID.ToString() + " , ";
                            }
                        }
                        // Worked case: privileges in partitions 1 and 3 give "DDSID = 42 AND
                        // (PartitionID = 1 OR PartitionID = 3) ". If no privilege was found, the
                        // clause is empty and nothing is added.
                        if (partitionClause.Length > 0)
                            FilterString += " AND (" + partitionClause + ") ";
                    }
                    Trace.WriteLine("Audit View : Current user all partition are : " + partitionIDs);
                    // String.Format without arguments returns the text unchanged, as long as it
                    // has no braces. The fixed text and digits used here have none.
                    dManager.WhereClause = String.Format(CultureInfo.InvariantCulture, FilterString);

                    DynamicViewControl Aview = new DynamicViewControl();
                    Aview.Dock = DockStyle.Fill;

                    // These columns name TelmerioAudit fields. The names must match that type's
                    // property names.
                    Aview.Columns.Add(new SelectionColumn(typeof(string), "ActiveDateTime"));
                    Aview.Columns.Add(new SelectionColumn(typeof(string), "PersonnelName"));
                    Aview.Columns.Add(new SelectionColumn(typeof(int), "GroupID"));
                    Aview.Columns.Add(new SelectionColumn(typeof(int), "CarID"));
                    Aview.Columns.Add(new SelectionColumn(typeof(int), "DirectionDesignation"));
                    Aview.Columns.Add(new SelectionColumn(typeof(int), "FloorNumber"));
                    // DoorRequested is typed by the TelmerioDoorType enum, while the other columns
                    // use string or int.
                    Aview.Columns.Add(new SelectionColumn(typeof(TelmerioDoorType), "DoorRequested"));

                    // Binding the grid to the configured view is what makes it show the filtered
                    // audit rows.
                    Aview.DataObject = dManager;
                    this.Controls.Add(Aview);

                    ComponentTabInfo auditInfoTab = new ComponentTabInfo();
                    auditInfoTab.ActiveType = typeof(TelmerioAudit);
                    // The tab title is the resource text followed directly by the DDS's Name, with
                    // no separator added.
                    auditInfoTab.TabText = Properties.Resources.TabAuditInformation + ddsItem.Name;

                    // Tag is set to a one-element array holding the tab description. When
                    // DataObject is null this block is skipped and Tag keeps its earlier value.
                    this.Tag = new object [] {auditInfoTab};
                }

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The ErrorProvider object for the Client Component
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return _DDSClientComponentErrorProvider;
            }
        }

        /// <summary>
        /// The BindingSource object for the Client Component
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return _DDSClientComponentBindingSource;
            }
        }

        /// <summary>
        /// The HelpProvider object for the Client Component
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return _DDSClientComponentHelpProvider;
            }
        }

        /// <summary>
        /// The ToolTip object for the Client Component
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get
            {
                return _DDSClientComponentToolTip;
            }
        }

        /// <summary>
        /// ClientComponentFormBehavior object
        /// - allows the ClientComponentHost to handle
        ///   behaviour for this ClientComponent
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on every read, with the toolbar and default
                // controls turned off.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.ShowToolBar = false;
                behavior.ShowDefaultControls = false;

                return behavior;
            }
        }

        /// <summary>
        /// Builds a right-justified column whose type argument is TelmerioAudit, not the field's
        /// own value type.
        /// </summary>
        private SelectionColumn CreateSelectionColumn(string field)
        {
            SelectionColumn column = new SelectionColumn(typeof(TelmerioAudit), field);
            column.Justification = SelectionColumnJustification.Right;
            return column;
        }


        #endregion
    }

}
