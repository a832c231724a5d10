using System;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    /// <summary>
    /// Panel context-menu verb that opens the set-date-and-time dialog (PanelOperationForm) for one
    /// enabled, online panel.
    /// </summary>
    public class PanelSetTime : IBroadcastExecutor
    {
        private IClientComponent _component;

        public string DisplayName
        {
            get { return "Set Panel Time..."; }
        }

        public System.Drawing.Icon DisplayIcon
        {
            get { return null; }
        }

        public bool Separator
        {
            get { return false; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        public object Execute(EventArgs args)
        {
            if (_component != null && _component.DataObjectKeys.Count == 1)
            {
                RENBELIXPanel panel = ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey) as RENBELIXPanel;
                if (panel == null)
                    return null;
                if (panel.Enabled == false)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.MessagePanelDisabled, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return null;
                }
                if (panel.OnlineStatus != RENBELIXPanelOnlineStatus.Online)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.MessagePanelNotOnline, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return null;
                }
                PanelOperationForm form = new PanelOperationForm(panel);
                form.ShowDialog();
            }
            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get { return true; }
        }

        public event EventHandler<BroadcastExecutorEventArgs> ExecuteInvoked;
    }
}
