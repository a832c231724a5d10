/*
 * Sends an F, A or P visual keypad key to a configured panel. Execute looks up the stored panel
 * object ID, maps KeyType to a key character and wraps it in PanelVisualKeypadEventArgs. It then
 * hands the panel and args to the client interface engine's Notify service request. Only the
 * lookup gates the send, and no KeyType value is rejected.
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
    public class FAPAlarmCommand : IServerAction, IActionExecutor
    {
        #region fields
        private string _configurationType = null;
        private int _panelID;
        /// <summary>
        /// Selects the key: 1 gives 'F', 2 gives 'A', and every other value, including the default
        /// 0, gives 'P'.
        /// </summary>
        private int _keyType;

        #endregion
        #region ctor
        public FAPAlarmCommand():base()
        {
            // Marks the action as configured against a RENBELIXPanel, so PanelID is a panel object ID.
            ConfigurationType = typeof(RENBELIXPanel).FullName;
        }

        #endregion

        #region properties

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

        public int KeyType
        {
            get
            {
                return _keyType;
            }
            set
            {
                _keyType = value;
            }
        }
        #endregion

        #region IActionExecutor Members

        public void Execute()
        {
            Trace.WriteLine(String.Concat("FAPAlarmCommand Actions execute at " + DateTime.Now.ToString()));
            try
            {
                // A missing panel, or an object of another type, stops Execute before any key is
                // sent.
                RENBELIXPanel renbelixPanel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), _panelID) as RENBELIXPanel;
                if (renbelixPanel == null)
                {
                    return;
                }

                // The blank start value is never sent, since all three branches below overwrite
                // it.
                char panelKeyForFAP = ' ';
                if (_keyType == 1)
                {
                    panelKeyForFAP = 'F';
                }
                else if (_keyType == 2)
                {
                    panelKeyForFAP = 'A';
                }
                else
                {
                    panelKeyForFAP = 'P';

                }

                // The stored _panelID goes into the args directly; the lookup above only confirms
                // that it names a RENBELIXPanel.
                PanelVisualKeypadEventArgs args = new PanelVisualKeypadEventArgs(typeof(RENBELIXPanel), _panelID, panelKeyForFAP, Guid.Empty, false);
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { renbelixPanel, args, true });
            }
            catch (Exception ex)
            {
                // Exceptions are traced and swallowed, so the caller cannot tell a failed send
                // from a successful one.
                Trace.WriteLine(String.Concat("FAPAlarmCommand Actions got exception " + ex.Message));
            }
        }

        #endregion
    }
}
