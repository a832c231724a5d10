/*
 * Registers the client component for TelmerioDES objects. It drops the framework's view, popup
 * view, property-set, current-tab and add-to-group verbs, and puts a DES-specific executor under
 * the framework's Delete key. It also offers New, Edit and the audit and journal log lookups.
 * Icons follow TelmerioOnlineStatus. StateImage(int, bool) works like the DDS component's: a
 * single selected TelmerioDES supplies its OnlineStatus, the base class may return a custom image,
 * and otherwise the built-in online, offline or unknown icon is used. It supplies an edit control,
 * but its view UI property returns null.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using CalmeLio.Common.PelnoLix.Objects;
using CalmeLio.Client.PelnoLix.ClientComponent.Properties;
using SoftwareHouse.CrossFire.Common.Actions;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    /// <summary>
    /// Client component for TelmerioDES objects. Unlike the DDS component, it offers New and Delete
    /// in addition to Edit.
    /// </summary>
    [ClientComponent(typeof(TelmerioDES), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor",
         IconResourceName = "DES")]
    public sealed class DESClientComponentClientComponent : PlatformClientComponent
    {
        public DESClientComponentClientComponent() : base()
        {
        }

        #region Base overrides
        /// <summary>
        /// Unlike the DDS component, no ViewAudit verb is registered here.
        /// </summary>
        public override void RegisterExecutors()
        {
            // DeleteExecutor is removed first and then added back below. This resets it to a fresh
            // DeleteDESExecutor instance and avoids a duplicate-key add.
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.DeleteExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
            this.Executors.Add("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.NewExecutor", new NewExecutor());
            this.Executors.Add("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor", new EditExecutor());
            // DeleteDESExecutor is stored under the framework's Delete key, so choosing Delete
            // runs the DES-specific executor instead of the framework's own.
            this.Executors.Add("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.DeleteExecutor", new DeleteDESExecutor());
            this.Executors.Add(typeof(FindInAuditLogExecutor).FullName, new FindInAuditLogExecutor(true));
            this.Executors.Add(typeof(FindInJournalLogExecutor).FullName, new FindInJournalLogExecutor(false));

        }

        /// <summary>
        /// Codes are compared with the TelmerioOnlineStatus member names. Null, or any code other
        /// than Online or Offline, gets the unknown icon.
        /// </summary>
        public override Image StateImage(string stateCode)
        {
            if (stateCode == TelmerioOnlineStatus.Online.ToString())
                return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.online;
            else if (stateCode == TelmerioOnlineStatus.Offline.ToString())
                return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.offline;
            else
                return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.unknown;
        }

        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image defaultOrCustom = null;

            if (!defaults)
            {
                // Resolve ClientComponentObjectState to enum value on a single Object,
                //  allowing for a re-defined Image for CC States
                if (DataObjects.Count == 1)
                {
                    // Only one selected TelmerioDES replaces the passed value. Any other selection
                    // keeps the caller's stateEnumValue.
                    TelmerioDES p = DataObjects[0] as TelmerioDES;
                    if (p != null)
                    {
                        stateEnumValue = (int)p.OnlineStatus;
                    }
                }

                // A custom image from the base class for this state takes precedence over the
                // icons below.
                defaultOrCustom = base.StateImage(stateEnumValue, defaults);

                if (defaultOrCustom != null)
                    return defaultOrCustom;
            }


            // Reached when defaults is true, or when the base class returned no image.
            if ((defaultOrCustom == null) || defaults)
            {
                // TelmerioOnlineStatus has no Disabled branch here, so any other value shows the
                // unknown icon.
                TelmerioOnlineStatus state = (TelmerioOnlineStatus)stateEnumValue;
                if (state == TelmerioOnlineStatus.Online)
                    return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.online;
                else if (state == TelmerioOnlineStatus.Offline)
                    return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.offline;
                else
                    return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.unknown;
            }

            return null;
        }
        
        #endregion

        #region CC state handler
        //
        // Client Component UI Property
        //

        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                // A new edit control is returned on every read.
                return new DESClientComponentEditControl();
            }
        }

        [ClientComponentViewUI]
        public System.Windows.Forms.Control ClientComponentViewUI
        {
            get
            {
                    // No view control is supplied, so this component has only an edit UI.
                    return null;

            }
        }

      #endregion
    }
}
