// Stand-in for the host framework: the notification the host sends when it carries out a stored
// action item (CoreActionItem) of a driver. The host stand-in delivers it with
// ServiceRequest(IClientInterfaceEngine, "Notify", item, new ActionItemExecutedEventArgs(), true)
// to the callbacks registered for the item's type.
using System;

namespace SoftwareHouse.CrossFire.Common.Objects
{
    [Serializable]
    public partial class ActionItemExecutedEventArgs : EventArgs
    {
    }
}
