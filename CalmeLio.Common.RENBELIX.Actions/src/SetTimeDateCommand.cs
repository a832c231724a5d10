/*
 * Sets the clock of a configured panel. Execute looks up the stored panel object ID as a
 * RENBELIXPanel. If it is found, Execute sends the panel with PanelSetTimeDateEventArgs carrying
 * TimeDate to the client interface engine's Notify service request. TimeDate must be set before
 * Execute runs.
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
    /// Serializable lets the runtime serialize the panel ID, time and configuration type along with
    /// the instance.
    /// </summary>
    [Serializable]
    public class SetTimeDateCommand : IServerAction, IActionExecutor
    {
        #region fields
        private string _configurationType = null;
        private int _panelID;
        /// <summary>
        /// If never set, this is DateTime.MinValue; the value, including its Kind, is passed
        /// through with no conversion.
        /// </summary>
        private DateTime _timeDate;

        #endregion
        #region ctor
        public SetTimeDateCommand():base()
        {
            // Configured against a RENBELIXPanel, so PanelID is a panel object ID.
            ConfigurationType = typeof(RENBELIXPanel).FullName;
        }

        #endregion

        #region properties
        public int PanelID
        {
            get
            {
                return _panelID;
            }
            set
            {
                _panelID = value;
            }
        }

        public DateTime TimeDate
        {
            get
            {
                return _timeDate;
            }
            set
            {
                _timeDate = value;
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
            Trace.WriteLine(String.Concat("SetTimeDateCommand Actions execute at " + DateTime.Now.ToString()));
            try
            {
                // A null result, whether from no match or from an object of another type, returns
                // before any request is made.
                RENBELIXPanel renbelixPanel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), _panelID) as RENBELIXPanel;
                if (renbelixPanel == null)
                {
                    return;
                }

                // The stored _panelID is used as the args' object ID; the lookup only proves that
                // it resolves.
                PanelSetTimeDateEventArgs args = new PanelSetTimeDateEventArgs(typeof(RENBELIXPanel), _panelID, this.TimeDate);
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { renbelixPanel, args, true });
            }
            catch (Exception ex)
            {
                // Failures are traced by message and swallowed.
                Trace.WriteLine(String.Concat("SetTimeDateCommand Actions got exception " + ex.Message));
            }
        }

        #endregion
    }
}
