/*
 * Disarm context-menu command for one selected partition. Execute resolves the partition through
 * the shared connection, checks that it is enabled and that its panel is online and not retrieving
 * partitions, then opens the partition operation form modally with true as a second argument.
 * Unlike the arm executor it does not check alarm or ready status, so a partition in alarm can
 * still reach the form. It returns null on every path and does nothing until ClientComponent is
 * assigned.
 */
using System;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Common.Core;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    /// <summary>
    ///     Disarm executor.
    /// </summary>
    public class PartitionDisarm : IBroadcastExecutor
    {
        /// <summary>
        /// Assigned by the framework; while it is null, Execute does nothing.
        /// </summary>
        private IClientComponent _component;

        /// <summary>
        /// Gets the display name of this executor.
        /// </summary>
        public string DisplayName
        {
            get { return Properties.Resources.DisArmContextMenu; }
        }

        /// <summary>
        /// Gets the display icon of this executor.
        /// </summary>
        public System.Drawing.Icon DisplayIcon
        {
            get { return null; }
        }

        /// <summary>
        /// Sets whether this executor should have a separator before it.
        /// </summary>
        public bool Separator
        {
            get { return true; }
        }

        /// <summary>
        /// Gets or sets the client component this executor applies to.
        /// </summary>
        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        /// <summary>
        /// Executes an object.
        /// </summary>
        /// <param name="args">The EventArgs.</param>
        /// <returns>The method returns an object which can identify the result of the operation.</returns>
        public object Execute(EventArgs args)
        {
            // Zero or several selected keys make the command a silent no-op.
            if (_component != null && _component.DataObjectKeys.Count == 1)
            {
                RENBELIXPartition partition;

                partition = ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey) as RENBELIXPartition;

                if (partition != null)
                {
                    // The only partition check before the panel lookup; alarm and ready status are
                    // not consulted here.
                    if (partition.Enabled == false)
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.MessagePartitionDisabled, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return null;
                    }

                    RENBELIXPanel panel;
                    // The panel is found by an ObjectID equal to the partition's PanelID; if none
                    // is found, the command ends with no message.
                    panel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), "ObjectID = ?", partition.PanelID) as RENBELIXPanel;
                    if (panel == null)
                    {
                        return null;
                    }

                    if (panel.OnlineStatus != RENBELIXPanelOnlineStatus.Online)
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.MessagePanelNotOnline, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return null;
                    }

                    // Operations are refused while the panel is still retrieving its partitions.
                    if (panel.IsGettingRENBELIXPartition == true)
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.MessagePanelGetMapping, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return null;
                    }

                    // The true argument is the only difference from how the arm executor builds
                    // the form.
                    PartitionOperationForm form = new PartitionOperationForm(partition, true);
                    // Blocks until the form closes; the dialog result is ignored.
                    form.ShowDialog();
                }
            }
            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            // Event-handler overload; the result of Execute is dropped.
            Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get { return true; }
        }

        public event EventHandler<BroadcastExecutorEventArgs> ExecuteInvoked;
    }
}
