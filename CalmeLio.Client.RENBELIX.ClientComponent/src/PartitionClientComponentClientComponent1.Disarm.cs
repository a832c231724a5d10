/*
 * Command-output context-menu action for one selected partition. Execute resolves the partition
 * through the shared connection and runs the same checks as the disarm executor: the partition is
 * enabled, and its panel is online and not retrieving partitions. It then shows the partition
 * command-output form modally. Each failing check ends the call, with an error box for all except
 * a missing panel. Nothing happens until ClientComponent is assigned, and the method returns null
 * on every path.
 */
using System;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Common.Core;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    /// <summary>
    ///     Command output executor.
    /// </summary>
    public class PartitionCommandOutput : IBroadcastExecutor
    {
        /// <summary>
        /// Supplied by the framework through ClientComponent; Execute needs it non-null with
        /// exactly one selected key.
        /// </summary>
        private IClientComponent _component;

        /// <summary>
        /// Gets the display name of this executor.
        /// </summary>
        public string DisplayName
        {
            get { return Properties.Resources.CommandOutputContextMenu; }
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
            // Example: with two partitions selected the count is 2, and the call returns null
            // without any dialog.
            if (_component != null && _component.DataObjectKeys.Count == 1)
            {
                RENBELIXPartition partition;

                // A key that does not resolve to a partition yields null and skips every check.
                partition = ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey) as RENBELIXPartition;

                if (partition != null)
                {
                    // Partition state is checked before the panel query, so a disabled partition
                    // reports only that message.
                    if (partition.Enabled == false)
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.MessagePartitionDisabled, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return null;
                    }

                    RENBELIXPanel panel;
                    // Looks up the owning panel by ObjectID; if none is found, the command ends
                    // silently.
                    panel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), "ObjectID = ?", partition.PanelID) as RENBELIXPanel;
                    if (panel == null)
                    {
                        return null;
                    }

                    // Any panel status other than Online blocks the command.
                    if (panel.OnlineStatus != RENBELIXPanelOnlineStatus.Online)
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.MessagePanelNotOnline, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return null;
                    }

                    // Blocked while the panel is retrieving its partitions, which is reported with
                    // the mapping message.
                    if (panel.IsGettingRENBELIXPartition == true)
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.MessagePanelGetMapping, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return null;
                    }

                    PartitionCommandOutputForm form = new PartitionCommandOutputForm(partition);
                    // Modal; Execute returns after the form closes and ignores its dialog result.
                    form.ShowDialog();
                }
            }
            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            // Event-handler overload; the null result is discarded.
            Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get { return true; }
        }

        public event EventHandler<BroadcastExecutorEventArgs> ExecuteInvoked;
    }
}
