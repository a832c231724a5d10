using System;
using System.Drawing;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using CalmeLio.Client.RENBELIX.ClientComponent.Properties;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using CalmeLio.Common.RENBELIX.EventArgs;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    /// <summary>
    /// Executor that requests the partition and zone mapping of a RENBELIX panel.
    /// </summary>
    public class GetPartitionZoneMapping : IBroadcastExecutor
    {
        #region Members

        /// <summary>
        /// The client component that has invoked the executor.
        /// </summary>
        private IClientComponent _component;
        #endregion

        #region Methods:IExecutor

        /// <summary>
        /// Called to find out the text to display in the propertyset dialog for this executor.
        /// </summary>
        public string DisplayName
        {
            get { return Resources.GetPartitionZoneMappingContextMenu; }
        }

        /// <summary>
        /// Called to find out the icon to display in the propertyset dialog for this executor.
        /// </summary>
        public Icon DisplayIcon
        {
            get { return null; }
        }

        /// <summary>
        /// Called to find out the whether to display a separator line in the propertyset dialog for this executor.
        /// </summary>
        public bool Separator
        {
            get { return true; }
        }

        /// <summary>
        /// Called by the system to allow the executor to specify the client component that has invoked it.
        /// </summary>
        /// <value>A <see cref="SoftwareHouse.CrossFire.Client.Core.IClientComponent"/> through which the executor can
        /// have access to the data objects and the client environment for the executor.</value>
        /// <seealso cref="IExecutor.ClientComponent"/>
        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        /// <summary>
        /// Called when the executor is run.
        /// </summary>
        /// <returns>Always null.</returns>
        public object Execute(EventArgs args)
        {
            // get the input
            if (_component != null && _component.DataObjectKeys.Count == 1)
            {
                // The key is expected to be an ObjectIdentifier whose first value is the panel's
                // ObjectID.
                ObjectKey objKey = _component.DataObjectKeys[0] as ObjectKey;

                // The panel is re-read from the server so the checks below use current status
                // rather than the selection's cached copy.
                RENBELIXPanel renbelix = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), "ObjectID = ?", new object[] { ((object[])((ObjectIdentifier)objKey).Values)[0] }, false) as RENBELIXPanel;
                if (renbelix != null)
                {
                    // Each refusal shows an error box and returns without contacting the panel.
                    if (renbelix.OnlineStatus != RENBELIXPanelOnlineStatus.Online)
                    {
                        MessageBox.Show(Resources.MessagePanelNotOnline, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                    // Refuses a second request while a mapping fetch is already running for this
                    // panel.
                    if (renbelix.IsGettingRENBELIXPartition)
                    {
                        MessageBox.Show(Resources.MessagePanelGetMapping, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                    object[] parms = { renbelix.ObjectID };

                    // Every partition of the panel is checked; a single arming, armed or in-alarm
                    // partition blocks the request. A panel with no partitions passes.
                    foreach (RENBELIXPartition entity in ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPartition), "PanelID = ?", parms) as IDataServiceCollection)
                    {
                        if (entity.ArmedStatus == RENBELIXPartitionArmedStatus.AwayArmed || entity.ArmedStatus == RENBELIXPartitionArmedStatus.StayArmed ||
                            entity.AlarmStatus == RENBELIXPartitionAlarmStatus.Alarm)
                        {
                            MessageBox.Show(Resources.MessagePartitionIsArmedAlarmBusy, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return null;
                        }
                    }

                    GetPartitionZoneMappingEventArgs notifyEventArgs = new GetPartitionZoneMappingEventArgs(typeof(RENBELIXPanel), renbelix.ObjectID);
                    // The request is a Notify to the client interface engine carrying the panel
                    // and the mapping event args.
                    ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { renbelix, notifyEventArgs, true });
                    // A null result counts as success, so the form opens unless an exception is
                    // reported.
                    if (result != null && result.Exception != null)
                    {
                        MessageBox.Show(Resources.MessageFailed, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // The dialog is modal, so Execute does not return until the user closes
                        // it.
                        GetPartitionForm frm = new GetPartitionForm(renbelix);
                        frm.ShowDialog();
                    }
                }
            }

            // Returns null on every path; callers get no result object.
            return null;
        }

        /// <summary>
        /// Executes the executor
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="args"></param>
        public void Execute(object sender, EventArgs args)
        {
            // sender = ToolStripMenuItem
            Execute(args);
        }

        /// <summary>
        /// Indicates whether or not to show this executor on the default property sheet context menu
        /// </summary>
        public bool ShowOnContextMenu
        {
            // True makes the action appear on the panel's context menu.
            get { return true; }
        }

        /// <summary>Occurs when the executor has been invoked via the context menus on the client.</summary>
        /// <seealso cref="IBroadcastExecutor.ExecuteInvoked"/>
        
#pragma warning disable 0067
        public event EventHandler<BroadcastExecutorEventArgs> ExecuteInvoked;
#pragma warning restore 0067
        #endregion
    }
}
