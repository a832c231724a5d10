// Stand-in for the host framework: the journal messages of card reads as the PelnoLix driver
// receives them. From host version 2.0 the host's event server hands every journal message to the
// registered callbacks as MessageProxyEventArgs (sender: the person, secondary object: the door or
// elevator read at); before that the driver watched JournalLog / Journaling2 objects. CardRead
// raises such a message, as the host does when a card is read at an elevator's reader.
using System;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.EventServer;
using SoftwareHouse.NextGen.Common.SecurityObjects;

namespace SoftwareHouse.CrossFire.Common.Core
{
    /// <summary>A light reference to a stored object: its type's full name and identifier.</summary>
    public partial class CoreDSO
    {
        public string TypeFullName { get; set; }

        public ObjectIdentifier ObjectIdentifier { get; set; }
    }
}

namespace SoftwareHouse.CrossFire.Common.EventServer
{
    /// <summary>A journal message as the event server delivers it.</summary>
    public partial class MessageProxyEventArgs : System.EventArgs
    {
        public string MessageType { get; set; }

        public object SecondaryObject { get; set; }

        public DateTime MessageTime { get; set; }
    }
}

namespace SoftwareHouse.CrossFire.Common.LogMessageFormats
{
    /// <summary>Base of the host's journal log objects (its assembly's file version is the host version).</summary>
    public partial class JournalLogBase : DataServiceObject
    {
        public string MessageType { get { return this["MessageType"] as string; } set { this["MessageType"] = value; } }

        public string SecondaryObjectType { get { return this["SecondaryObjectType"] as string; } set { this["SecondaryObjectType"] = value; } }

        public DateTime MessageUTC { get { object v = this["MessageUTC"]; return v == null ? DateTime.MinValue : Convert.ToDateTime(v); } set { this["MessageUTC"] = value; } }

        public ObjectKey PrimaryObjectKey { get; set; }

        public ObjectKey SecondaryObjectKey { get; set; }
    }

    /// <summary>Journal log object of host versions before 1.92.</summary>
    [PersistentClass("JournalLog", false)]
    public partial class JournalLog : JournalLogBase
    {
    }

    /// <summary>Journal log object of host versions 1.92 to 2.0.</summary>
    [PersistentClass("Journaling2", false)]
    public partial class Journaling2 : JournalLogBase
    {
    }
}

namespace SoftwareHouse.CrossFire.Common.ClientInterfaceLayer
{
    public sealed partial class ClientServerConnection
    {
        /// <summary>A card read at an elevator's reader: raises the journal message (messageType
        /// "CardAdmitted" or "CardRejected", now) to the MessageProxyEventArgs callbacks, each on a
        /// worker thread, with the person as sender.</summary>
        public void CardRead(string messageType, int personnelId, int elevatorId)
        {
            var person = new CoreDSO { TypeFullName = typeof(Personnel).FullName, ObjectIdentifier = new ObjectIdentifier(personnelId) };
            var args = new MessageProxyEventArgs
            {
                MessageType = messageType,
                MessageTime = DateTime.Now,
                SecondaryObject = new CoreDSO { TypeFullName = typeof(Elevator).FullName, ObjectIdentifier = new ObjectIdentifier(elevatorId) }
            };
            Registration[] targets;
            lock (_registrations)
                targets = _registrations.Where(r => r.ArgsType == typeof(MessageProxyEventArgs)
                                                    && (r.TypeFullNames == null || r.TypeFullNames.Contains(person.TypeFullName))).ToArray();
            foreach (Registration r in targets)
            {
                EventHandler handler = r.Handler;
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        handler(person, args);
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("Stand-in host: callback " + handler.Method.Name + " failed: " + e);
                    }
                });
            }
        }
    }
}
