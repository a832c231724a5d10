/*
 * A user control that picks a partition and takes an access code in a masked text box, with no
 * mode choice. PartitionID stores an ObjectKey in the selection control and resolves it back
 * through the client-server connection, yielding 0 when no partition is found. The accept handler
 * refreshes the shown partition name after the user picks one, and AccessCode reads and writes the
 * text box directly.
 */
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CalmeLio.Client.RENBELIX.Actions
{
    public class RENBELIXDisarmedEditControl : System.Windows.Forms.UserControl
    {

        //UserControl overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the component container
            // throws.
            try
            {
                if (disposing)
                {
                    if (!(components == null))
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The selector starts with a partition key of ID 0, so Value is not null before any
        /// selection.
        /// </summary>
        public RENBELIXDisarmedEditControl()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            //Add any initialization after the InitializeComponent() call.
            this.selectionControlPartition.Value = new ObjectKey(typeof(RENBELIXPartition), 0);
        }
        
        public int PartitionID {
            get {
                // Both a null Value and a key with no matching partition read as 0, which Saving
                // rejects.
                if (this.selectionControlPartition.Value != null) {
                    CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition obj = ClientServerConnection.Instance.FindObject((ObjectKey)this.selectionControlPartition.Value) as CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition;
                    if (obj != null) {
                        return obj.ObjectID;
                    }
                    return 0;
                }
                return 0;
            }
            set {
                // The key is stored even when no partition matches; only the shown name becomes
                // empty.
                ObjectKey key = new ObjectKey(typeof(RENBELIXPartition), value);
                this.selectionControlPartition.Value = key;
                CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition obj = ClientServerConnection.Instance.FindObject(key) as CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition;
                if (obj != null) {
                    this.selectionControlPartition.Text = obj.Name;
                } else {
                    this.selectionControlPartition.Text = "";
                }
            }
        }
        
        /// <summary>
        /// Passes the text box content straight through; an empty box gives an empty string, which
        /// Saving rejects.
        /// </summary>
        public string AccessCode
        {
            get
            {
                return textBoxAccessCode.Text;
            }
            set
            {
                textBoxAccessCode.Text = value;
            }
        }

        /// <summary>
        /// Shows the name of the partition for the newly accepted key, or an empty string if it is
        /// not found.
        /// </summary>
        private void selectionControlPartition_AcceptHandler(object sender, System.EventArgs e)
        {
            CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition obj = ClientServerConnection.Instance.FindObject((ObjectKey)this.selectionControlPartition.Value) as CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition;
            if (obj != null) {
                this.selectionControlPartition.Text = obj.Name;
            } else {
                this.selectionControlPartition.Text = "";
            }
        }

        #region Designer code

        /// <summary>
        /// The controls below are created, laid out and wired to their handlers by
        /// InitializeComponent.
        /// </summary>
        private Label labelPartition;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlPartition;
        /// <summary>
        /// Masked through UseSystemPasswordChar in InitializeComponent. Unlike the arming control,
        /// this box is never disabled.
        /// </summary>
        private TextBox textBoxAccessCode;
        private Label label1;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RENBELIXDisarmedEditControl));
            this.labelPartition = new System.Windows.Forms.Label();
            this.selectionControlPartition = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.textBoxAccessCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            //labelPartition
            //
            resources.ApplyResources(this.labelPartition, "labelPartition");
            this.labelPartition.Name = "labelPartition";
            //
            //selectionControlPartition
            //
            this.selectionControlPartition.ClientComp = null;
            this.selectionControlPartition.GlobalOnlyOverride = false;
            this.selectionControlPartition.GroupWhereClause = null;
            resources.ApplyResources(this.selectionControlPartition, "selectionControlPartition");
            this.selectionControlPartition.Name = "selectionControlPartition";
            this.selectionControlPartition.ReadOnly = false;
            this.selectionControlPartition.SelectionColumns = null;
            this.selectionControlPartition.ValidPropertyList = new string[0];
            this.selectionControlPartition.AcceptHandler += new System.EventHandler(this.selectionControlPartition_AcceptHandler);
            //
            //textBoxAccessCode
            //
            resources.ApplyResources(this.textBoxAccessCode, "textBoxAccessCode");
            this.textBoxAccessCode.Name = "textBoxAccessCode";
            this.textBoxAccessCode.UseSystemPasswordChar = true;
            //
            //label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            //RENBELIXDisarmedEditControl
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxAccessCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelPartition);
            this.Controls.Add(this.selectionControlPartition);
            this.Name = "RENBELIXDisarmedEditControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
