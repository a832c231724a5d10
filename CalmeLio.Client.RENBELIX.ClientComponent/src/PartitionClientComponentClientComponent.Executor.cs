/*
 * Arm context-menu command for one selected partition. Execute looks the partition up through the
 * shared ClientServerConnection instance, checks first the partition and then its panel, and opens
 * the partition operation form modally only when every check passes. Each failed check except a
 * missing panel shows a single error box and stops, so the user sees at most one message per call.
 * The framework must assign ClientComponent before Execute runs; until then nothing happens, and
 * Execute returns null on every path.
 */
using System;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Common.Core;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    /// <summary>
    ///     Arm executor.
    /// </summary>
    public class PartitionArm : IBroadcastExecutor
    {
        /// <summary>
        /// Set by the framework through ClientComponent; Execute reads its selected keys and does
        /// nothing while it is null.
        /// </summary>
        private IClientComponent _component;

        /// <summary>
        /// Gets the display name of this executor.
        /// </summary>
        public string DisplayName
        {
            get { return Properties.Resources.ArmContextMenu; }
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
            // Runs only for exactly one selected object; with zero or several keys, for example
            // three partitions selected, the command silently does nothing.
            if (_component != null && _component.DataObjectKeys.Count == 1)
            {
                RENBELIXPartition partition;

                // A key that resolves to something other than a partition yields null and skips
                // the whole check sequence.
                partition = ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey) as RENBELIXPartition;

                if (partition != null)
                {
                    // Partition checks run before the panel checks, so a disabled partition on an
                    // offline panel reports only the disabled message.
                    if (partition.Enabled == false)
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.MessagePartitionDisabled, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return null;
                    }

                    if (partition.AlarmStatus == RENBELIXPartitionAlarmStatus.Alarm)
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.MessagePartitionIsAlarm, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return null;
                    }

                    // Arming is refused only when the partition is both not ready and disarmed; a
                    // partition already armed but reporting not ready passes and still reaches the
                    // form.
                    if (partition.ReadyStatus == RENBELIXPartitionReadyStatus.NotReady && partition.ArmedStatus == RENBELIXPartitionArmedStatus.Disarmed)
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.MessagePartitionIsNotReady, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return null;
                    }

                    RENBELIXPanel panel;
                    // The owning panel is found by matching its ObjectID against the partition's
                    // PanelID.
                    panel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), "ObjectID = ?", partition.PanelID) as RENBELIXPanel;
                    if (panel == null)
                    {
                        // A missing panel ends the command without any message, unlike the other
                        // failed checks.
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

                    PartitionOperationForm form = new PartitionOperationForm(partition);
                    // Modal, so Execute returns only after the form closes; the dialog result is
                    // not used.
                    form.ShowDialog();
                }                
            }
            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            // Event-handler overload; the null result of Execute is discarded.
            Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get { return true; }
        }

        public event EventHandler<BroadcastExecutorEventArgs> ExecuteInvoked;
    }
}
