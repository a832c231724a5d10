/*
 * Switches one partition into the operation mode held in Mode, through the panel that owns it.
 * Execute resolves the partition object ID and follows its PanelID to the RENBELIXPanel. It then
 * builds PartitionArmedDisArmedEventArgs from the panel ObjectID, the partition's PartitionNumber,
 * Mode and AccessCode, and sends the panel and args to the client interface engine's Notify
 * service request. Mode and AccessCode must be set before Execute and are forwarded without
 * checks.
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
    public class RENBELIXArmedCommand : IServerAction, IActionExecutor
    {
        #region fields
        private string _configurationType = null;
        private int _partitionID;
        /// <summary>
        /// If never set, this holds the enum's zero value, which is sent as is.
        /// </summary>
        private PartitionOperationMode _mode;
        /// <summary>
        /// May be null or empty; Execute forwards it without validation.
        /// </summary>
        private string _accessCode;

        #endregion
        #region ctor
        public RENBELIXArmedCommand():base()
        {
            // Configured against a RENBELIXPartition, so PartitionID is a partition object ID, not a
            // partition number.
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

        public PartitionOperationMode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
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
            // Written in local time before anything else, so every call is traced even when a
            // lookup fails.
            Trace.WriteLine(String.Concat("RENBELIXArmedCommand Actions execute at " + DateTime.Now.ToString()));
            try
            {
                // If either this lookup or the panel lookup below fails, Execute returns with
                // nothing traced beyond the start line.
                RENBELIXPartition renbelixPartition = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPartition), _partitionID) as RENBELIXPartition;
                if (renbelixPartition == null)
                {
                    return;
                }

                RENBELIXPanel renbelixPanel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), renbelixPartition.PanelID) as RENBELIXPanel;
                if (renbelixPanel == null)
                {
                    return;
                }

                // The args identify the panel by its ObjectID and the partition by its
                // PartitionNumber, not by PartitionID.
                PartitionArmedDisArmedEventArgs args = new PartitionArmedDisArmedEventArgs(typeof(RENBELIXPanel), renbelixPanel.ObjectID, renbelixPartition.PartitionNumber, Mode, AccessCode);
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { renbelixPanel, args, true });
            }
            catch (Exception ex)
            {
                // Only the exception message is traced, and the failure is not rethrown.
                Trace.WriteLine(String.Concat("RENBELIXArmedCommand Actions got exception " + ex.Message));
            }
        }

        #endregion

        
    }
}
