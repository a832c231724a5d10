/*
 * Supplies the client-side presentation of TelmerioDEC objects: which executors are offered for
 * them, which image shows their online state, and which control appears in the edit window. The
 * framework calls RegisterExecutors to fill the Executors collection and the two StateImage
 * overloads to pick an icon. Both overloads end on the same online, offline or unknown images,
 * with unknown covering anything unrecognised.
 */
namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    using CalmeLio.Common.PelnoLix.Objects;
    using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
    using SoftwareHouse.CrossFire.Client.Core;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Client component for DEC devices.
    /// </summary>
    [ClientComponent(typeof(TelmerioDEC), DefaultVerb = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor.ExecutorKeyName, IconResourceName = "DEC")]
    public sealed class DECClientComponentClientComponent : PlatformClientComponent
    {
        public DECClientComponentClientComponent()
        {
        }


        /// <summary>
        /// Does not call the base registration, so the executors for this type are those added
        /// below, plus whatever the removals leave behind.
        /// </summary>
        public override void RegisterExecutors()
        {
            Executors.Remove(DeleteExecutor.ExecutorKeyName);
            Executors.Remove(ViewExecutor.ExecutorKeyName);
            Executors.Remove(PopupViewExecutor.ExecutorKeyName);
            Executors.Remove(PropertySetExecutor.ExecutorKeyName);
            Executors.Remove(ViewCurrentTabExecutor.ExecutorKeyName);
            Executors.Remove(AddToGroupExecutor.ExecutorKeyName);

            Executors.Add(NewExecutor.ExecutorKeyName, new NewExecutor());
            Executors.Add(EditExecutor.ExecutorKeyName, new EditExecutor());
            // The standard delete key is removed above and re-added here with DeleteDECExecutor,
            // so the delete verb runs the DEC-specific executor.
            Executors.Add(DeleteExecutor.ExecutorKeyName, new DeleteDECExecutor());
            // Keyed by the full type name; this executor supplies the send-floor-number menu
            // entry.
            Executors.Add(typeof(DECManualExecutor).FullName, new DECManualExecutor());

            Executors.Add(typeof(FindInAuditLogExecutor).FullName, new FindInAuditLogExecutor(true));
            Executors.Add(typeof(FindInJournalLogExecutor).FullName, new FindInJournalLogExecutor(false));
        }

        /// <summary>
        /// Matches the state code against the enum member names, so "Online" gives the online
        /// image; any other string, null included, gives unknown.
        /// </summary>
        public override Image StateImage(string stateCode)
        {
            if (stateCode == TelmerioOnlineStatus.Online.ToString())
            {
                return Properties.Resources.online;
            }
            if (stateCode == TelmerioOnlineStatus.Offline.ToString())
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
                // With exactly one selected object that is a TelmerioDEC, its current OnlineStatus
                // replaces the passed value; with none, several or another type, the passed value
                // stands.
                if (DataObjects.Count == 1)
                {
                    TelmerioDEC device = DataObjects[0] as TelmerioDEC;
                    if (device != null)
                    {
                        stateEnumValue = (int)device.OnlineStatus;
                    }
                }

                // A non-null base image is returned as is; only a null falls through to the local
                // mapping.
                image = base.StateImage(stateEnumValue, defaults);
                if (image != null)
                {
                    return image;
                }
            }

            // Reached either with defaults true, which skips the base lookup, or after the base
            // returned null.
            if (image == null || defaults)
            {
                // An integer naming no enum member lands in the final else and gives the unknown
                // image.
                TelmerioOnlineStatus onlineStatus = (TelmerioOnlineStatus)stateEnumValue;
                if(onlineStatus == TelmerioOnlineStatus.Online)
                {
                    return Properties.Resources.online;
                }
                else if (onlineStatus == TelmerioOnlineStatus.Offline)
                {
                    return Properties.Resources.offline;
                }
                else
                {
                    return Properties.Resources.unknown;
                }
            }

            return null;
        }

        /// <summary>
        /// Provides access to user interface that is shown in the client's edit window to add a different GUI to the standard properties tab
        /// </summary>
        [ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            // Each read constructs a new control instance.
            get { return new DECClientComponentEditControl(); }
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
