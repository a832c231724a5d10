/*
 * A user control that picks a partition, one of four operation modes and an access code typed into
 * a masked text box. The partition is stored as an ObjectKey in the selection control and resolved
 * back through the client-server connection, giving 0 when no partition is found. Mode maps the
 * four radio buttons to PartitionOperationMode values. The access code box starts disabled and is
 * enabled only while the WithCode button is checked.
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
    public class RENBELIXArmedEditControl : System.Windows.Forms.UserControl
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
        /// Seeds the selector with a partition key of ID 0, so Value is not null before the user
        /// picks.
        /// </summary>
        public RENBELIXArmedEditControl()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            //Add any initialization after the InitializeComponent() call.
            this.selectionControlPartition.Value = new ObjectKey(typeof(RENBELIXPartition), 0);
            // The box starts disabled; only the WithCode CheckedChanged handler turns it on.
            this.textBoxAccessCode.Enabled = false;
        }
        
        public int PartitionID {
            get {
                if (this.selectionControlPartition.Value != null) {
                    // Returns the found partition's ObjectID, or 0 when the key resolves to
                    // nothing.
                    CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition obj = ClientServerConnection.Instance.FindObject((ObjectKey)this.selectionControlPartition.Value) as CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition;
                    if (obj != null) {
                        return obj.ObjectID;
                    }
                    return 0;
                }
                return 0;
            }
            set {
                // The key is kept even when no partition matches; the selector then shows an empty
                // name.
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
        /// Maps the mode radio buttons to PartitionOperationMode and back.
        /// </summary>
        public CalmeLio.Common.RENBELIX.Objects.PartitionOperationMode Mode
        {
            get
            {
                // The buttons share a group box, so at most one is checked, and the tests run from
                // Away to NoEntryDelay.
                if (radioButtonAway.Checked)
                {
                    return PartitionOperationMode.Away;
                }
                if (radioButtonStay.Checked)
                {
                    return PartitionOperationMode.Stay;
                }
                if (radioButtonNoEntryDelay.Checked)
                {
                    return PartitionOperationMode.NoEntryDelay;
                }
                // With no button checked this also returns WithCode, even though the WithCode
                // button is unchecked and the code box stays disabled.
                return PartitionOperationMode.WithCode;
            }
            set
            {
                // A value matching none of the four checks nothing and leaves the current choice.
                if (value == PartitionOperationMode.Away)
                {
                    radioButtonAway.Checked = true;
                }
                if (value == PartitionOperationMode.Stay)
                {
                    radioButtonStay.Checked = true;
                }
                if (value == PartitionOperationMode.NoEntryDelay)
                {
                    radioButtonNoEntryDelay.Checked = true;
                }
                if (value == PartitionOperationMode.WithCode)
                {
                    radioButtonWithCode.Checked = true;
                }
            }
        }

        /// <summary>
        /// Reads the text even while the box is disabled; disabling does not clear it. A code typed
        /// under WithCode is still returned after switching to Stay.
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
        /// Shows the name of the partition whose key the user just accepted, or an empty string if
        /// it is not found.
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
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlPartition;
        private System.Windows.Forms.Label labelPartition;
        private System.Windows.Forms.GroupBox groupBoxModes;
        private System.Windows.Forms.RadioButton radioButtonWithCode;
        private System.Windows.Forms.RadioButton radioButtonNoEntryDelay;
        private System.Windows.Forms.RadioButton radioButtonStay;
        private System.Windows.Forms.RadioButton radioButtonAway;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// UseSystemPasswordChar is set on this box in InitializeComponent, so the typed code is
        /// shown masked.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxAccessCode;


        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalmeLio.Client.RENBELIX.Actions.RENBELIXArmedEditControl));
            this.selectionControlPartition = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelPartition = new System.Windows.Forms.Label();
            this.groupBoxModes = new System.Windows.Forms.GroupBox();
            this.radioButtonWithCode = new System.Windows.Forms.RadioButton();
            this.radioButtonNoEntryDelay = new System.Windows.Forms.RadioButton();
            this.radioButtonStay = new System.Windows.Forms.RadioButton();
            this.radioButtonAway = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxAccessCode = new System.Windows.Forms.TextBox();
            this.groupBoxModes.SuspendLayout();
            this.SuspendLayout();
            //
            //selectionControlPartition
            //
            resources.ApplyResources(this.selectionControlPartition, "selectionControlPartition");
            this.selectionControlPartition.ClientComp = null;
            this.selectionControlPartition.GlobalOnlyOverride = false;
            this.selectionControlPartition.GroupWhereClause = null;
            this.selectionControlPartition.Name = "selectionControlPartition";
            this.selectionControlPartition.ReadOnly = false;
            this.selectionControlPartition.SelectionColumns = null;
            this.selectionControlPartition.ValidPropertyList = new string[0];
            this.selectionControlPartition.AcceptHandler += new System.EventHandler(this.selectionControlPartition_AcceptHandler);
            //
            //labelPartition
            //
            resources.ApplyResources(this.labelPartition, "labelPartition");
            this.labelPartition.Name = "labelPartition";
            //
            //groupBoxModes
            //
            resources.ApplyResources(this.groupBoxModes, "groupBoxModes");
            this.groupBoxModes.Controls.Add(this.radioButtonWithCode);
            this.groupBoxModes.Controls.Add(this.radioButtonNoEntryDelay);
            this.groupBoxModes.Controls.Add(this.radioButtonStay);
            this.groupBoxModes.Controls.Add(this.radioButtonAway);
            this.groupBoxModes.Name = "groupBoxModes";
            this.groupBoxModes.TabStop = false;
            //
            //radioButtonWithCode
            //
            resources.ApplyResources(this.radioButtonWithCode, "radioButtonWithCode");
            this.radioButtonWithCode.Name = "radioButtonWithCode";
            this.radioButtonWithCode.TabStop = true;
            this.radioButtonWithCode.UseVisualStyleBackColor = true;
            this.radioButtonWithCode.CheckedChanged += new System.EventHandler(this.radioButtonWithCode_CheckedChanged);
            //
            //radioButtonNoEntryDelay
            //
            resources.ApplyResources(this.radioButtonNoEntryDelay, "radioButtonNoEntryDelay");
            this.radioButtonNoEntryDelay.Name = "radioButtonNoEntryDelay";
            this.radioButtonNoEntryDelay.TabStop = true;
            this.radioButtonNoEntryDelay.UseVisualStyleBackColor = true;
            //
            //radioButtonStay
            //
            resources.ApplyResources(this.radioButtonStay, "radioButtonStay");
            this.radioButtonStay.Name = "radioButtonStay";
            this.radioButtonStay.TabStop = true;
            this.radioButtonStay.UseVisualStyleBackColor = true;
            //
            //radioButtonAway
            //
            resources.ApplyResources(this.radioButtonAway, "radioButtonAway");
            this.radioButtonAway.Name = "radioButtonAway";
            this.radioButtonAway.TabStop = true;
            this.radioButtonAway.UseVisualStyleBackColor = true;
            //
            //label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            //textBoxAccessCode
            //
            resources.ApplyResources(this.textBoxAccessCode, "textBoxAccessCode");
            this.textBoxAccessCode.Name = "textBoxAccessCode";
            this.textBoxAccessCode.UseSystemPasswordChar = true;
            //
            //RENBELIXArmedEditControl
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxAccessCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBoxModes);
            this.Controls.Add(this.labelPartition);
            this.Controls.Add(this.selectionControlPartition);
            this.Name = "RENBELIXArmedEditControl";
            this.groupBoxModes.ResumeLayout(false);
            this.groupBoxModes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Runs both when WithCode becomes checked and when checking another button in the group
        /// unchecks it. Moving from WithCode to Away disables the box again.
        /// </summary>
        private void radioButtonWithCode_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonWithCode.Checked)
            {
                textBoxAccessCode.Enabled = true;
            }
            else
            {
                textBoxAccessCode.Enabled = false;
            }
        }
    }
}
