using System;
using SoftwareHouse.CrossFire.Client.Core;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    partial class HDVRVideoCameraViewControl 
    {
        #region private variable
        private bool _disposed;
        private System.ComponentModel.IContainer components;
        #endregion

        #region user control designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HDVRVideoCameraViewControl));
			this.videoControl1 = new VideoControl();
			this.statusStripExport = new System.Windows.Forms.StatusStrip();
			this.toolStripProgressBarExport = new System.Windows.Forms.ToolStripProgressBar();
            this.recordedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordedVideoTrack)).BeginInit();
            this.recordedVideoGroupBox.SuspendLayout();
            this.statusStripExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // recordedPanel
            // 
            resources.ApplyResources(this.recordedPanel, "recordedPanel");
            // 
            // recordedVideoTrack
            // 
            resources.ApplyResources(this.recordedVideoTrack, "recordedVideoTrack");
            this.recordedVideoTrack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.recordedVideoTrack_MouseDown);
            this.recordedVideoTrack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.recordedVideoTrack_MouseUp);
            // 
            // recordedVideoCurrentTime
            // 
            resources.ApplyResources(this.recordedVideoCurrentTime, "recordedVideoCurrentTime");
            // 
            // recordedVideoTotalTime
            // 
            resources.ApplyResources(this.recordedVideoTotalTime, "recordedVideoTotalTime");
            // 
            // recordedVideoGroupBox
            // 
            resources.ApplyResources(this.recordedVideoGroupBox, "recordedVideoGroupBox");
			// 
			// statusStripExport
			// 
			this.statusStripExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			   this.toolStripProgressBarExport});
			resources.ApplyResources(this.statusStripExport, "statusStripExport");
			this.statusStripExport.Name = "statusStripExport";
			// 
			// toolStripProgressBarExport
			// 
			this.toolStripProgressBarExport.Name = "toolStripProgressBarExport";
			resources.ApplyResources(this.toolStripProgressBarExport, "toolStripProgressBarExport");
			// 
			// videoControl1
			// 
			this.videoControl1.BackColor = System.Drawing.Color.Transparent;
			this.videoControl1.CamType = SoftwareHouse.CrossFire.Common.VideoObjects.CameraTypes.SingleCamera;
			this.videoControl1.IsRetrieveVideo = false;
			resources.ApplyResources(this.videoControl1, "videoControl1");
			this.videoControl1.Name = "videoControl1";
			this.videoControl1.Password = null;
			this.videoControl1.Port = 0;
			this.videoControl1.UserName = null;
			this.videoControl1.VideoServerIP = null;
			// 
			// HDVRVideoCameraViewControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.statusStripExport);
			this.Controls.Add(this.videoControl1);
			this.Name = "HDVRVideoCameraViewControl";
			this.Resize += new System.EventHandler(this.HDVRVideoCameraViewControl_Resize);
			this.Controls.SetChildIndex(this.videoControl1, 0);
			this.Controls.SetChildIndex(this.statusStripExport, 0);
			this.Controls.SetChildIndex(this.recordedPanel, 0);
            this.recordedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recordedVideoTrack)).EndInit();
            this.recordedVideoGroupBox.ResumeLayout(false);
            this.recordedVideoGroupBox.PerformLayout();
			this.statusStripExport.ResumeLayout(false);
			this.statusStripExport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private VideoControl videoControl1;

        private System.Windows.Forms.StatusStrip statusStripExport;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarExport;
    }
}
