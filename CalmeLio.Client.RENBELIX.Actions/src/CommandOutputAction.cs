/*
 * Wraps a CommandOutputCommand for action configuration. The constructor stamps the command with
 * this class's full type name. Editor builds a CommandOutputEditControl on first use and loads it
 * with the command's partition ID and output number. Saving checks the editor's values and copies
 * them back into the command, and Details names the editor's partition. Editor must be read before
 * Saving or Details can use the editor, and Dispose drops it so the next Editor read builds a
 * fresh one.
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
    public class CommandOutputAction : IActionConfiguration, IDisposable
    {

        /// <summary>
        /// The command handed out as ActionObject; Saving writes the edited values into it.
        /// </summary>
        private CalmeLio.Common.RENBELIX.Actions.CommandOutputCommand _action = new CalmeLio.Common.RENBELIX.Actions.CommandOutputCommand();

        private CommandOutputEditControl commandOutputEditControl = null;
        string _details;

        public CommandOutputAction()
        {
            // Records the full type name of this configuration class on the command it configures.
            this._action.ConfigurationType = typeof(CommandOutputAction).FullName;
            // Goes through the setter, which casts the same object back, so _action is unchanged.
            this.ActionObject = _action;
        }

        public IActionExecutor ActionObject
        {
            get
            {
                return this._action;
            }
            set
            {
                // The as cast stores null for any object that is not a CommandOutputCommand.
                this._action = value as CalmeLio.Common.RENBELIX.Actions.CommandOutputCommand;
            }
        }

        public string Details
        {
            get
            {
                _details = string.Empty;
                SoftwareHouse.CrossFire.Common.DataServiceLayer.IDataServiceObject obj = null;
                // This is false until Editor has been read, so Details stays empty before the
                // editor exists.
                if (commandOutputEditControl is CommandOutputEditControl)
                {
                    // The editor's PartitionID is already 0 when its key names no known partition;
                    // that lookup then usually yields null and an empty result.
                    obj = ClientServerConnection.Instance.FindObject(typeof(CalmeLio.Common.RENBELIX.Objects.RENBELIXPartition), commandOutputEditControl.PartitionID) as SoftwareHouse.CrossFire.Common.DataServiceLayer.IDataServiceObject;
                }
                if (obj != null)
                {
                    _details = obj.ToString();
                }
                return _details;
            }
        }

        public System.Windows.Forms.Control Editor
        {
            get
            {
                // Built only once, so the command's values are loaded only at creation; later
                // changes to _action do not reach an existing editor.
                if (commandOutputEditControl == null)
                {
                    commandOutputEditControl = new CommandOutputEditControl();
                    commandOutputEditControl.PartitionID = _action.PartitionID;
                    commandOutputEditControl.OutputNumber = _action.OutputNumber;
                }
                return commandOutputEditControl;
            }
        }

        public bool Saving()
        {
            // A PartitionID of 0 means the selector's key did not resolve to a partition, because
            // the getter returns 0 in that case.
            if (commandOutputEditControl.PartitionID == 0)
            {
                throw new Exception(Properties.Resources.DetailsRequried);
            }
            // An OutputNumber of 0 means none of the four output buttons is checked.
            if (commandOutputEditControl.OutputNumber == 0)
            {
                throw new Exception("Command control is need.");
            }
            // The values are copied only after both checks pass, so a thrown exception leaves the
            // command as it was.
            _action.PartitionID = commandOutputEditControl.PartitionID;
            _action.OutputNumber = commandOutputEditControl.OutputNumber;
            return true;
        }

        public static string DisplayName
        {
            get
            {
                return Properties.Resources.CommandOutputDisplayName;
            }
        }


        #region "IDisposable Support"

        public void Dispose()
        {
            if (commandOutputEditControl != null)
            {
                commandOutputEditControl.Dispose();
            }
            // Cleared even when it was already null, so the next Editor read creates a new
            // control.
            commandOutputEditControl = null;
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
