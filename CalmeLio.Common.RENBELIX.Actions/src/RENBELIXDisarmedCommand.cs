/*
 * Execute resolves the stored partition object ID to a RENBELIXPartition and follows its PanelID
 * to the owning RENBELIXPanel. It then sends the panel with PartitionArmedDisArmedEventArgs (panel
 * ObjectID, PartitionNumber, Disarm, AccessCode) to the client interface engine's Notify service
 * request. The two lookups are the only gates: a missing partition or panel makes Execute return
 * without notice. Apart from the fixed mode, the flow matches the arm command step for step.
 */
using System;
using SoftwareHouse.CrossFire.Common.Interfaces;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using CalmeLio.Common.RENBELIX.Objects;
using CalmeLio.Common.RENBELIX.EventArgs;
using SoftwareHouse.CrossFire.Common.ServicePackage;
using System.Diagnostics;

namespace CalmeLio.Common.RENBELIX.Actions
{
    /// <summary>
    /// Server action that disarms a partition using an access code. The mode is always Disarm,
    /// unlike RENBELIXArmedCommand, which takes the mode from its Mode property.
    /// </summary>
    [Serializable]
    public class RENBELIXDisarmedCommand : IServerAction, IActionExecutor
    {

        #region fields
        private string _configurationType = null;
        /// <summary>
        /// Partition object ID used for the lookup, not the partition number that is sent to the
        /// panel.
        /// </summary>
        private int _partitionID;
        /// <summary>
        /// Forwarded unchanged, so a null or empty code reaches the event args.
        /// </summary>
        private string _accessCode;
        #endregion
        #region ctor
        public RENBELIXDisarmedCommand():base()
        {
            // Configured against a RENBELIXPartition, so PartitionID is a partition object ID.
            ConfigurationType = typeof(RENBELIXPartition).FullName;
        }

        #endregion

        #region properties

        public int PartitionID
        {
            get
            {
                return _partitionID;
            }
            set
            {
                _partitionID = value;
            }
        }

        public string AccessCode
        {
            get
            {
                return _accessCode;
            }
            set
            {
                _accessCode = value;
            }
        }
        #endregion

        #region IServerAction Members

        public string ConfigurationType
        {
            get
            {
                return _configurationType;
            }
            set
            {
                _configurationType = value;
            }
        }

        #endregion


        #region IActionExecutor Members

        public void Execute()
        {
            // The timestamp uses local time and is written before any lookup.
            Trace.WriteLine(String.Concat("RENBELIXDisarmedCommand Actions execute at " + DateTime.Now.ToString()));
            try
            {
                RENBELIXPartition renbelixPartition = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPartition), _partitionID) as RENBELIXPartition;
                if (renbelixPartition == null)
                {
                    return;
                }

                // The panel comes from the partition's PanelID, so the command targets the panel
                // the partition belongs to and has no separate panel setting.
                RENBELIXPanel renbelixPanel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), renbelixPartition.PanelID) as RENBELIXPanel;
                if (renbelixPanel == null)
                {
                    return;
                }

                // Disarm is fixed here, which is why this class has no Mode property to set.
                PartitionArmedDisArmedEventArgs args = new PartitionArmedDisArmedEventArgs(typeof(RENBELIXPanel), renbelixPanel.ObjectID, renbelixPartition.PartitionNumber,PartitionOperationMode.Disarm,AccessCode);
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { renbelixPanel, args, true });
            }
            catch (Exception ex)
            {
                // Exceptions from a lookup or the request are traced by message only and are not
                // passed to the caller.
                Trace.WriteLine(String.Concat("RENBELIXDisarmedCommand Actions got exception " + ex.Message));
            }
        }

        #endregion

        
    }
}
