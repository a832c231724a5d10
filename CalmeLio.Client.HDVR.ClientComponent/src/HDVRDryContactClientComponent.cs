using System;
using System.Drawing;
using System.Windows.Forms;
using CalmeLio.Common.HDVR.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.VideoClientComponents;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    /// <summary>
    /// Client component class for HDVRDryContact
    /// </summary>
    [ClientComponent(typeof(HDVRDryContact), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "input", CategoryLevel = "Video|HDVR")]
    public sealed class HDVRDryContactClientComponent : DryContactClientComponentBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public HDVRDryContactClientComponent()
        {
        }

        /// <summary>
        /// The user interface for this client component.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new edit control is built on every read, so each edit screen gets its own
                // instance and the caller owns and disposes it.
                return new HDVRDryContactEditControl();
            }
        }

        /// <summary>
        /// Type of server that hosts dryContact
        /// </summary>
        public override Type ServerType
        {
            get
            {
                // Only recorders of this server type are offered as hosts for these dry contacts.
                return typeof(HDVRVideoServer);
            }
        }

        /// <summary>
        /// Get the statemage for the HDVRDryContact
        /// </summary>
        /// <param name="stateCode">the state</param>
        /// <returns>null</returns>
        public override Image StateImage(string stateCode)
        {
            // Returning null leaves the state picture to whatever the caller shows when no image
            // is given; HDVR dry contacts supply no per-state icons.
            return null;
        }
    }
}
