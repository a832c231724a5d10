namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    using System;
    using System.Drawing;

    using SoftwareHouse.CrossFire.Client.Core;
    using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
    using System.Windows.Forms;
    using CalmeLio.Common.PelnoLix.Objects;

    /// <summary>
    /// Send a floor number to a DEC
    /// </summary>
    public class DECManualExecutor : IBroadcastExecutor
    {
        #region Private Members

        // Client component passed to the executor
        private IClientComponent _component;

        #endregion Private Members

        #region Public Members

        /// <summary>
        /// Menu caption 
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Properties.Resources.SendFloorNumberContextMenu;
            }
        }

        /// <summary>
        /// Menu icon 
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Separates options on the client menu
        /// </summary>
        public bool Separator
        {
            // Draws a separator next to this item on the client menu.
            get { return true; }
        }

        /// <summary>
        /// The client component which has been passed to the executor to use
        /// </summary>
        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                _component = value;
            }
        }

        /// <summary>
        /// Called when the executor is invoked
        /// </summary>
        /// <returns>Object</returns>
        public object Execute(EventArgs args)
        {
            // Acts only when exactly one object is selected; with none or several, nothing is
            // shown.
            if (_component != null)
            {
                if (_component.DataObjectKeys.Count == 1)
                {
                    // The object is fetched by key at invoke time, so the status check below uses
                    // its current state. A missing object or one that is not a DEC gives null, and
                    // nothing is shown.
                    TelmerioDEC TelmerioDEC = ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as SoftwareHouse.CrossFire.Common.Core.ObjectKey) as TelmerioDEC;
                    if (TelmerioDEC != null)
                    {
                        // A floor number is only offered to an online DEC; offline or unknown
                        // shows a warning and stops.
                        if (TelmerioDEC.OnlineStatus != TelmerioOnlineStatus.Online)
                        {
                            MessageBox.Show(CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.MessageSendFloorNumberDECNotOnline, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return null;
                        }

                        FloorNumberForm floorNumberForm = new FloorNumberForm(TelmerioDEC);
                        // Modal: the call blocks until the operator closes the floor number form.
                        floorNumberForm.ShowDialog();
                    }
                }
            }

            // The result is always null, whatever path was taken.
            return null;
        }

        /// <summary>
        /// Event-handler form of the same action, so it can be wired to menu events; it forwards to
        /// the single-argument version.
        /// </summary>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// IBroadcastExecutor.ShowOnContextMenu implementation
        /// </summary>
        public bool ShowOnContextMenu
        {
            get { return true; }
        }

        /// <summary>
        /// IBroadcastExecutor.ExecuteInvoked implementation
        /// </summary>
        public event EventHandler<BroadcastExecutorEventArgs> ExecuteInvoked;

        #endregion Public Members
    }
}
