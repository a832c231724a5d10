/*
 * A user control that picks a partition and one of four numbered outputs. PartitionID writes an
 * ObjectKey into the selection control and shows the partition's name. Reading it resolves the
 * current key through the client-server connection and yields 0 when nothing is found.
 * OutputNumber maps the four radio buttons to 1 to 4, or 0 when none is checked. The accept
 * handler refreshes the shown name after the user picks a partition in the selector.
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
    public class CommandOutputEditControl : System.Windows.Forms.UserControl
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
        /// The selector starts with a partition key of ID 0, so its Value is not null before any
        /// selection.
        /// </summary>
        public CommandOutputEditControl()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            //Add any initialization after the InitializeComponent() call.
            this.selectionControlPartition.Value = new ObjectKey(typeof(RENBELIXPartition), 0);
        }
        
        public int PartitionID {
            get {
                // A null Value reads as 0, the same as an unresolved key.
                if (this.selectionControlPartition.Value != null) {
                    // The result is the found object's ObjectID, not the key's ID. If PartitionID
                    // was set to 5 and no partition 5 is found, this reads 0.
                    CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition obj = ClientServerConnection.Instance.FindObject((ObjectKey)this.selectionControlPartition.Value) as CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition;
                    if (obj != null) {
                        return obj.ObjectID;
                    }
                    return 0;
                }
                return 0;
            }
            set {
                // The key is stored even when no partition matches; only the shown text differs.
                ObjectKey key = new ObjectKey(typeof(RENBELIXPartition), value);
                this.selectionControlPartition.Value = key;
                CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition obj = ClientServerConnection.Instance.FindObject(key) as CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition;
                if (obj != null) {
                    this.selectionControlPartition.Text = obj.Name;
                } else {
                    // An unknown ID shows an empty name, while the unresolved key stays in Value.
                    this.selectionControlPartition.Text = "";
                }
            }
        }

        /// <summary>
        /// PartitionName changes only the selector's shown text, never its Value, so it does not
        /// affect PartitionID.
        /// </summary>
        public string PartitionName {
            get {
                return this.selectionControlPartition.Text;
            }
            set {
                this.selectionControlPartition.Text = value;
            }
        }

        public int OutputNumber
        {
            get
            {
                // The buttons share one group box, so at most one is checked. They are tested from
                // 1 to 4, and the first checked one wins.
                if (radioButtonPgm1.Checked)
                {
                    return 1;
                }
                if (radioButtonPgm2.Checked)
                {
                    return 2;
                }
                if (radioButtonPgm3.Checked)
                {
                    return 3;
                }
                if (radioButtonPgm4.Checked)
                {
                    return 4;
                }
                // 0 is the result when no button is checked, which is also the case Saving
                // rejects.
                return 0;
            }
            set
            {
                // Any value outside 1 to 4, including 0, checks nothing and leaves the current
                // choice. Setting 0 after 2 still reads back 2.
                if (value == 1)
                {
                    radioButtonPgm1.Checked = true;
                }
                if (value == 2)
                {
                    radioButtonPgm2.Checked = true;
                }
                if (value == 3)
                {
                    radioButtonPgm3.Checked = true;
                }
                if (value == 4)
                {
                    radioButtonPgm4.Checked = true;
                }
            }
        }

        /// <summary>
        /// Wired to the selector's AcceptHandler in InitializeComponent. It looks up the partition
        /// for the new Value and shows its name, or an empty string if none is found.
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
        /// The partition selector and the output buttons below are created and laid out by
        /// InitializeComponent.
        /// </summary>
        private GroupBox groupBoxProgramModes;
        private RadioButton radioButtonPgm4;
        private RadioButton radioButtonPgm3;
        private RadioButton radioButtonPgm2;
        private RadioButton radioButtonPgm1;
        private Label labelPartition;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlPartition;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalmeLio.Client.RENBELIX.Actions.CommandOutputEditControl));
            this.groupBoxProgramModes = new System.Windows.Forms.GroupBox();
            this.radioButtonPgm4 = new System.Windows.Forms.RadioButton();
            this.radioButtonPgm3 = new System.Windows.Forms.RadioButton();
            this.radioButtonPgm2 = new System.Windows.Forms.RadioButton();
            this.radioButtonPgm1 = new System.Windows.Forms.RadioButton();
            this.labelPartition = new System.Windows.Forms.Label();
            this.selectionControlPartition = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.groupBoxProgramModes.SuspendLayout();
            this.SuspendLayout();
            //
            //groupBoxProgramModes
            //
            resources.ApplyResources(this.groupBoxProgramModes, "groupBoxProgramModes");
            this.groupBoxProgramModes.Controls.Add(this.radioButtonPgm4);
            this.groupBoxProgramModes.Controls.Add(this.radioButtonPgm3);
            this.groupBoxProgramModes.Controls.Add(this.radioButtonPgm2);
            this.groupBoxProgramModes.Controls.Add(this.radioButtonPgm1);
            this.groupBoxProgramModes.Name = "groupBoxProgramModes";
            this.groupBoxProgramModes.TabStop = false;
            //
            //radioButtonPgm4
            //
            resources.ApplyResources(this.radioButtonPgm4, "radioButtonPgm4");
            this.radioButtonPgm4.Name = "radioButtonPgm4";
            this.radioButtonPgm4.TabStop = true;
            this.radioButtonPgm4.UseVisualStyleBackColor = true;
            //
            //radioButtonPgm3
            //
            resources.ApplyResources(this.radioButtonPgm3, "radioButtonPgm3");
            this.radioButtonPgm3.Name = "radioButtonPgm3";
            this.radioButtonPgm3.TabStop = true;
            this.radioButtonPgm3.UseVisualStyleBackColor = true;
            //
            //radioButtonPgm2
            //
            resources.ApplyResources(this.radioButtonPgm2, "radioButtonPgm2");
            this.radioButtonPgm2.Name = "radioButtonPgm2";
            this.radioButtonPgm2.TabStop = true;
            this.radioButtonPgm2.UseVisualStyleBackColor = true;
            //
            //radioButtonPgm1
            //
            resources.ApplyResources(this.radioButtonPgm1, "radioButtonPgm1");
            this.radioButtonPgm1.Name = "radioButtonPgm1";
            this.radioButtonPgm1.TabStop = true;
            this.radioButtonPgm1.UseVisualStyleBackColor = true;
            //
            //labelPartition
            //
            resources.ApplyResources(this.labelPartition, "labelPartition");
            this.labelPartition.Name = "labelPartition";
            //
            //selectionControlPartition
            //
            resources.ApplyResources(this.selectionControlPartition, "selectionControlPartition");
            this.selectionControlPartition.ClientComp = null;
            this.selectionControlPartition.GlobalOnlyOverride = false;
            this.selectionControlPartition.Name = "selectionControlPartition";
            this.selectionControlPartition.ReadOnly = false;
            this.selectionControlPartition.SelectionColumns = null;
            this.selectionControlPartition.ValidPropertyList = new string[0];
            this.selectionControlPartition.AcceptHandler += new System.EventHandler(this.selectionControlPartition_AcceptHandler);
            //
            //CommandOutputEditControl
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxProgramModes);
            this.Controls.Add(this.labelPartition);
            this.Controls.Add(this.selectionControlPartition);
            this.Name = "CommandOutputEditControl";
            this.groupBoxProgramModes.ResumeLayout(false);
            this.groupBoxProgramModes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    #endregion
    }
}
