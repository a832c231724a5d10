/*
 * Drives one output on the panel that owns a configured partition. Execute resolves the stored
 * partition object ID to a RENBELIXPartition and follows its PanelID to the owning RENBELIXPanel.
 * It then sends that panel with SetPartitionOutputEventArgs (panel ObjectID, PartitionNumber,
 * output number) to the client interface engine's Notify service request. PartitionID and
 * OutputNumber must be set before Execute runs.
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
    [Serializable]
    public class CommandOutputCommand : IServerAction, IActionExecutor
    {
        #region fields
        string _configurationType = null;
        private int _partitionID;
        /// <summary>
        /// Sent unchanged with no range check, so 0 or a negative value reaches the event args as
        /// given.
        /// </summary>
        private int _outputNumber;
        #endregion

        #region ctor
        public CommandOutputCommand():base()
        {
            // Marks the action as configured against a RENBELIXPartition, so PartitionID is looked up
            // as a partition object ID.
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

        public int OutputNumber
        {
            get
            {
                return _outputNumber;
            }
            set
            {
                _outputNumber = value;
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
            Trace.WriteLine(String.Concat("CommandOutputCommand Actions execute at " + DateTime.Now.ToString()));
            try
            {
                // The as cast gives null both when nothing matches and when the object is of
                // another type, and either case ends Execute silently.
                RENBELIXPartition renbelixPartition = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPartition), _partitionID) as RENBELIXPartition;
                if (renbelixPartition == null)
                {
                    return;
                }

                // A partition whose PanelID no longer resolves to a panel also stops here, before
                // anything is sent.
                RENBELIXPanel renbelixPanel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), renbelixPartition.PanelID) as RENBELIXPanel;
                if (renbelixPanel == null)
                {
                    return;
                }

                // Carries the panel's ObjectID and the partition's PartitionNumber, not the stored
                // PartitionID.
                SetPartitionOutputEventArgs args = new SetPartitionOutputEventArgs(typeof(RENBELIXPanel), renbelixPanel.ObjectID, renbelixPartition.PartitionNumber, _outputNumber);
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { renbelixPanel, args, true });
            }
            catch (Exception ex)
            {
                // Any failure in a lookup or the request is traced by its message only and never
                // reaches the caller.
                Trace.WriteLine(String.Concat("CommandOutputCommand Actions got exception " + ex.Message));
            }
        }

        #endregion

        
    }
}
