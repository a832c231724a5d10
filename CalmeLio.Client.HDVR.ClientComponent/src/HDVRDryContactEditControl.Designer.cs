using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.VideoClientComponents;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    public class HDVRDryContactEditControl : DryContactEditControl, IClientComponentControlEvents, IClientComponentControlBuilder
    {
        // Required designer variable.
        private IContainer components;

        /// <summary>
        /// Functions for Control actions
        /// </summary>
        #region Control Actions

        public HDVRDryContactEditControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The help keyword that will be passed to the helpNameSpace
        /// </summary>
        string IClientComponentControlBuilder.HelpKeyWord
        {
            get
            {
                return CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.HDVRCameraEditHelpKeyWord;
            }
        }

        /// <summary>
        /// The help nameSpace
        /// </summary>
        string IClientComponentControlBuilder.HelpNameSpace
        {
            get
            {
                return CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.HelpNameSpace;
            }
        }

        private bool _disposed = false;

        /// <summary>
        /// To dispose off all components and UI Controls used by this user control.
        /// </summary>
        /// <param name="disposing">true if disposing</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if ((this._disposed == false))
                {
                    // If disposing equals true, dispose all managed 
                    // and unmanaged resources.
                    if (disposing && (this.components != null))
                    {
                        this.components.Dispose();
                    }

                    // Call base class implementation.
                    base.Dispose(disposing);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HDVRDryContactEditControl));
            ((System.ComponentModel.ISupportInitialize)(this.dryContactErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // dryContactTabControl
            // 
            resources.ApplyResources(this.dryContactTabControl, "dryContactTabControl");
            // 
            // HDVRDryContactEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HDVRDryContactEditControl";
            ((System.ComponentModel.ISupportInitialize)(this.dryContactErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
