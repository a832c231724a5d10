/*
 * Controls how TelmerioAudit records appear in the client: which executors remain available for
 * them and which state image they show. RegisterExecutors starts from the base set and strips the
 * viewing, editing, property-set, grouping and log-search executors. The StateImage overloads map
 * state codes to the online, offline or unknown image, with the numeric overload falling back to
 * unknown whenever the base supplies nothing. No edit or view control is provided.
 */
namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    using System.Collections.Generic;
    using System.Drawing;
    using SoftwareHouse.CrossFire.Client.Core;
    using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
    using SoftwareHouse.CrossFire.Common.Core.CoreExceptions;
    using SoftwareHouse.CrossFire.Common.Core;
    using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
    using System.Windows.Forms;
    using CalmeLio.Common.PelnoLix.Objects;
    using CalmeLio.Common.PelnoLix.Common;

    /// <summary>
    /// Client component for audit records.
    /// </summary>
    [ClientComponent(typeof(TelmerioAudit), DefaultVerb = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor.ExecutorKeyName, IconResourceName = "Audit")]
    public sealed class TelmerioAuditClientComponentClientComponent : PlatformClientComponent
    {
        public TelmerioAuditClientComponentClientComponent()
        {
        }

        public override void RegisterExecutors()
        {
            // Runs first so that the removals below act on the executors it registers.
            base.RegisterExecutors();
            this.Executors.Remove(ViewExecutor.ExecutorKeyName);
            this.Executors.Remove(PopupViewExecutor.ExecutorKeyName);
            this.Executors.Remove(PropertySetExecutor.ExecutorKeyName);
            this.Executors.Remove(ViewCurrentTabExecutor.ExecutorKeyName);
            this.Executors.Remove(AddToGroupExecutor.ExecutorKeyName);
            this.Executors.Remove(EditExecutor.ExecutorKeyName);
            // The two log-search executors are keyed by their full type names, the same keys the
            // DEC component uses when adding them.
            this.Executors.Remove(typeof(FindInAuditLogExecutor).FullName);
            this.Executors.Remove(typeof(FindInJournalLogExecutor).FullName);
        }


        /// <summary>
        /// Compares against the JournalLogObjectChangeStateCodes member names; "Offline" gives the
        /// offline image, and anything else, null included, gives unknown.
        /// </summary>
        public override Image StateImage(string stateCode)
        {
            if(stateCode == JournalLogObjectChangeStateCodes.Online.ToString())
            {
                return Properties.Resources.online;
            }
            if(stateCode == JournalLogObjectChangeStateCodes.Offline.ToString())
            {
                return Properties.Resources.offline;
            }

            return Properties.Resources.unknown;
        }


        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image image = null;

            if (!defaults)
            {
                // Only when exactly one data object is selected and it is a TelmerioDDS does its
                // OnlineStatus replace the passed value; otherwise the passed value goes to the
                // base unchanged.
                if (DataObjects.Count == 1)
                {
                    TelmerioDDS device = DataObjects[0] as TelmerioDDS;
                    if (device != null)
                    {
                        stateEnumValue = (int)device.OnlineStatus;
                    }
                }
                
                image = base.StateImage(stateEnumValue, defaults);
                if (image != null)
                {
                    return image;
                }
            }

            // No online or offline mapping happens here: with defaults true, or after a null base
            // image, the result is the unknown image whatever the value.
            if (image == null || defaults)
            {
                return Properties.Resources.unknown;
            }
            return null;
        }

        /// <summary>
        /// Provides access to user interface that is shown in the client's edit window to add a different GUI to the standard properties tab
        /// </summary>
        [ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            get
            {
                // Both the edit and view properties return null, so no custom control is supplied
                // for either window.
                return null; 
            }
        }

        /// <summary>
        /// Provides access to user interface that is shown in the client's view window to replace the standard view panel
        /// </summary>
        [ClientComponentViewUI()]
        public Control ClientComponentViewUI
        {
            get
            {
                return null; 
            }
        }
    }
}
