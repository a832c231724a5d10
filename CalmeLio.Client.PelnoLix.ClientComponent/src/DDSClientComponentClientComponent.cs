/*
 * Registers the client component that the CrossFire client uses for TelmerioDDS objects. It cuts
 * the framework's default verbs down to Edit, an audit view and the audit and journal log lookups.
 * It maps online states to icons and supplies the edit and view controls. StateImage(int, bool)
 * first lets a single selected TelmerioDDS replace the value it was given with the object's own
 * OnlineStatus. It then lets the base class offer a custom image, and only after that falls back
 * to the icons built in here. Each UI property builds a new control every time it is read.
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
using CalmeLio.Common.PelnoLix.Common;
using CalmeLio.Client.PelnoLix.ClientComponent.Properties;
using SoftwareHouse.CrossFire.Common.Actions;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    /// <summary>
    /// Client component for TelmerioDDS objects. Edit is the default verb, and the icon comes from
    /// the "DDS" resource.
    /// </summary>
    [ClientComponent(typeof(TelmerioDDS), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor",
         IconResourceName = "DDS")]
    public sealed class DDSClientComponentClientComponent : PlatformClientComponent
    {
        public DDSClientComponentClientComponent() : base()
        {
        }

        #region Base overrides
        /// <summary>
        /// The six framework verbs are removed before any verbs are added. The component then keeps
        /// only what is added here: the edit, audit-view and log-lookup verbs.
        /// </summary>
        public override void RegisterExecutors()
        {
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.DeleteExecutor");            
            this.Executors.Add("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor", new EditExecutor());
            // ViewAudit is keyed by its full type name. When it runs on exactly one object, it
            // broadcasts a request for the framework ViewExecutor on that object's class type.
            this.Executors.Add(typeof(ViewAudit).FullName, new ViewAudit());
            this.Executors.Add(typeof(FindInAuditLogExecutor).FullName, new FindInAuditLogExecutor(true));
            this.Executors.Add(typeof(FindInJournalLogExecutor).FullName, new FindInJournalLogExecutor(false));

        }

        /// <summary>
        /// Matches state codes by comparing them with the enum member names from ToString, so a
        /// code must equal a name exactly, case included. A code that matches nothing, null
        /// included, gets the unknown icon.
        /// </summary>
        public override Image StateImage(string stateCode)
        {
            if (stateCode == TelmerioDDSOnlineStatus.DDSDisabled.ToString())
                return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.Disabled;
            else if (stateCode == TelmerioDDSOnlineStatus.Online.ToString())
                return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.online;
            else if (stateCode == TelmerioDDSOnlineStatus.Offline.ToString())
                return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.offline;
            else if (stateCode == JournalLogObjectChangeStateCodes.Online.ToString())
                return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.online;
            else if (stateCode == JournalLogObjectChangeStateCodes.Online.ToString())
                return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.online;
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
                    // Only one selected object that is a TelmerioDDS overrides the caller's value.
                    // With no selection, several selected objects or a different type, the passed
                    // stateEnumValue is used unchanged.
                    TelmerioDDS p = DataObjects[0] as TelmerioDDS;
                    if (p != null)
                    {
                        stateEnumValue = (int)p.OnlineStatus;
                    }
                }

                // The base class gets the first chance, so a custom image it has for this state
                // wins over the built-in icons below.
                defaultOrCustom = base.StateImage(stateEnumValue, defaults);

                if (defaultOrCustom != null)
                    return defaultOrCustom;
            }


            // Reached when defaults is true, or when the base class had no image for the state.
            if ((defaultOrCustom == null) || defaults)
            {
                // Casting an int to the enum does not check its range. A value that matches none
                // of the three named members falls through to the unknown icon.
                TelmerioDDSOnlineStatus state = (TelmerioDDSOnlineStatus)stateEnumValue;
                if (state == TelmerioDDSOnlineStatus.DDSDisabled)
                    return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.Disabled;
                else if (state == TelmerioDDSOnlineStatus.Online)
                    return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.online;
                else if (state == TelmerioDDSOnlineStatus.Offline)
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
                // Each read creates a new edit control, so two reads give two separate instances.
                return new DDSClientComponentEditControl();
            }
        }

        [ClientComponentViewUI]
        public System.Windows.Forms.Control ClientComponentViewUI
        {
            get
            {
                // Also a new instance on every read. The view control builds its audit grid only
                // when its DataObject is assigned.
                return new DDSClientComponentViewControl();
            }

        }
        #endregion
    }

}
