/*
 * Wraps a RENBELIXArmedCommand for action configuration. Editor builds a RENBELIXArmedEditControl
 * on first use and loads it with the command's partition ID, operation mode and access code.
 * Saving requires a resolved partition and then copies all three values back into the command.
 * Details names the editor's partition once the editor exists. Dispose releases the editor and
 * clears the field, so the next Editor read builds a fresh one.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.UserControlInterfaces;
using SoftwareHouse.CrossFire.Common.Interfaces;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using CalmeLio.Common.RENBELIX.Objects;

namespace CalmeLio.Client.RENBELIX.Actions
{
    public class RENBELIXArmedAction : IActionConfiguration, IDisposable
    {
        /// <summary>
        /// The command handed out as ActionObject; Saving writes the partition, mode and access
        /// code into it.
        /// </summary>
        private CalmeLio.Common.RENBELIX.Actions.RENBELIXArmedCommand _action = new CalmeLio.Common.RENBELIX.Actions.RENBELIXArmedCommand();

        private RENBELIXArmedEditControl renbelixArmedEditControl = null;
        string _details;

        public RENBELIXArmedAction()
        {
            // Records this configuration class's full type name on the command.
            this._action.ConfigurationType = typeof(RENBELIXArmedAction).FullName;
            this.ActionObject = _action;
        }

        public Control Editor
        {
            get
            {
                // Created once; later reads return the same control without reloading it from
                // _action.
                if (renbelixArmedEditControl == null)
                {
                    renbelixArmedEditControl = new RENBELIXArmedEditControl();
                    renbelixArmedEditControl.PartitionID = _action.PartitionID;
                    // Setting Mode to WithCode checks that radio button, and its CheckedChanged
                    // handler enables the access code box. Other modes leave the box disabled.
                    renbelixArmedEditControl.Mode = _action.Mode;
                    renbelixArmedEditControl.AccessCode = _action.AccessCode;
                }
                return renbelixArmedEditControl;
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
                // Only a RENBELIXArmedCommand is kept; an object of any other type leaves the field
                // null.
                this._action = value as CalmeLio.Common.RENBELIX.Actions.RENBELIXArmedCommand;
            }
        }

        public string Details
        {
            get
            {
                _details = string.Empty;
                SoftwareHouse.CrossFire.Common.DataServiceLayer.IDataServiceObject obj = null ;
                // Before Editor is first read this test fails, and Details returns an empty
                // string.
                if (renbelixArmedEditControl is RENBELIXArmedEditControl)
                {
                    obj = ClientServerConnection.Instance.FindObject(typeof(CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition), renbelixArmedEditControl.PartitionID) as SoftwareHouse.CrossFire.Common.DataServiceLayer.IDataServiceObject;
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
                return Properties.Resources.RENBELIXPartitionArmDisplayName;
            }
        }

        #region "IDisposable Support"

        public void Dispose()
        {
            if (renbelixArmedEditControl != null)
            {
                renbelixArmedEditControl.Dispose();
            }
            // Set to null so the disposed control is never handed out again by Editor.
            renbelixArmedEditControl = null;
            GC.SuppressFinalize(this);
        }

        #endregion

        public bool Saving()
        {
            // Only the partition is checked. The mode and the access code are copied as they are,
            // so an empty code is accepted.
            if (renbelixArmedEditControl.PartitionID == 0)
            {
                throw new Exception(Properties.Resources.DetailsRequried);
            }
            _action.PartitionID = renbelixArmedEditControl.PartitionID;
            // When no mode button is checked, the editor's Mode reads WithCode, and that value is
            // saved.
            _action.Mode = renbelixArmedEditControl.Mode;
            _action.AccessCode = renbelixArmedEditControl.AccessCode;
            return true;
        }
    }
}
