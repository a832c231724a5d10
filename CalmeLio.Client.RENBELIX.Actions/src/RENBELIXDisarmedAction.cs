/*
 * Wraps a RENBELIXDisarmedCommand for action configuration. Editor builds a
 * RENBELIXDisarmedEditControl on first use and loads it with the command's partition ID and access
 * code. Saving requires both a resolved partition and a non-empty access code, then copies them
 * into the command. Details names the editor's partition once the editor exists. Dispose releases
 * the editor so the next Editor read builds a new one.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.UserControlInterfaces;
using SoftwareHouse.CrossFire.Common.Interfaces;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

namespace CalmeLio.Client.RENBELIX.Actions
{
    public class RENBELIXDisarmedAction : IActionConfiguration, IDisposable
    {
        /// <summary>
        /// The command handed out as ActionObject; Saving writes the partition and access code into
        /// it.
        /// </summary>
        private CalmeLio.Common.RENBELIX.Actions.RENBELIXDisarmedCommand _action = new CalmeLio.Common.RENBELIX.Actions.RENBELIXDisarmedCommand();

        private RENBELIXDisarmedEditControl renbelixDisarmedEditControl = null;
        string _details;

        public RENBELIXDisarmedAction()
        {
            // Records this configuration class's full type name on the command.
            this._action.ConfigurationType = typeof(RENBELIXDisarmedAction).FullName;
            // The setter casts the same object back, so _action keeps its value.
            this.ActionObject = _action;
        }

        public Control Editor
        {
            get
            {
                // Loaded from _action only when the control is first created; later reads reuse it
                // unchanged.
                if (renbelixDisarmedEditControl == null)
                {
                    renbelixDisarmedEditControl = new RENBELIXDisarmedEditControl();
                    renbelixDisarmedEditControl.PartitionID = _action.PartitionID;
                    renbelixDisarmedEditControl.AccessCode = _action.AccessCode;
                }
                return renbelixDisarmedEditControl;
            }
        }
        
        public IActionExecutor ActionObject
        {
            get
            {
                return this._action;
            }
            set
            {
                // Only a RENBELIXDisarmedCommand is kept; an object of any other type leaves the field
                // null.
                this._action = value as CalmeLio.Common.RENBELIX.Actions.RENBELIXDisarmedCommand;
            }
        }

        public string Details
        {
            get
            {
                _details = string.Empty;
                SoftwareHouse.CrossFire.Common.DataServiceLayer.IDataServiceObject obj = null ;
                // False until Editor has been read, in which case Details stays an empty string.
                if (renbelixDisarmedEditControl is RENBELIXDisarmedEditControl)
                {
                    obj = ClientServerConnection.Instance.FindObject(typeof(CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition), renbelixDisarmedEditControl.PartitionID) as SoftwareHouse.CrossFire.Common.DataServiceLayer.IDataServiceObject;
                }
                if (obj != null)
                {
                    _details = obj.ToString();
                }
                return _details;
            }
        }

        public static string DisplayName
        {
            get
            {
                return Properties.Resources.RENBELIXPartitionDisarmDisplayName;
            }
        }


        #region "IDisposable Support"

        public void Dispose()
        {
            if (renbelixDisarmedEditControl != null)
            {
                renbelixDisarmedEditControl.Dispose();
            }
            // Cleared so Editor builds a fresh control instead of returning the disposed one.
            renbelixDisarmedEditControl = null;
            GC.SuppressFinalize(this);
        }

        #endregion

        public bool Saving()
        {
            // 0 means the selector's key did not resolve to a partition.
            if (renbelixDisarmedEditControl.PartitionID == 0)
            {
                throw new Exception(Properties.Resources.DetailsRequried);
            }
            // Only the exact empty string is rejected; a code of spaces passes this check.
            if (renbelixDisarmedEditControl.AccessCode == string.Empty)
            {
                throw new Exception("Access code is need.");
            }
            // Copied only after both checks pass, so a failed save leaves the command unchanged.
            _action.PartitionID = renbelixDisarmedEditControl.PartitionID;
            _action.AccessCode = renbelixDisarmedEditControl.AccessCode;
            return true;
        }
    }
}
