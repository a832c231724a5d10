// Stand-in for the host framework (SoftwareHouse.CrossFire.Common.Core): object keys, server
// results and the change notifications the suite's code reads. Written from the callers only.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SoftwareHouse.CrossFire.Common.Core
{
    /// <summary>Identifies a stored object by its key values (the ObjectID first).</summary>
    [Serializable]
    public partial class ObjectIdentifier
    {
        public object[] Values { get; set; }

        public ObjectIdentifier() { }

        public ObjectIdentifier(params object[] values) { Values = values; }

        public override bool Equals(object obj)
        {
            var other = obj as ObjectIdentifier;
            if (other == null || !KeyType(this).Equals(KeyType(other)))
                return false;
            var a = Values ?? new object[0];
            var b = other.Values ?? new object[0];
            return a.Length == b.Length && a.Zip(b, (x, y) => Equals(Normalize(x), Normalize(y))).All(r => r);
        }

        public override int GetHashCode()
        {
            int hash = KeyType(this).GetHashCode();
            foreach (var v in Values ?? new object[0])
                hash = hash * 31 + (Normalize(v)?.GetHashCode() ?? 0);
            return hash;
        }

        private static string KeyType(ObjectIdentifier id)
        {
            var key = id as ObjectKey;
            return key != null && key.ClassType != null ? key.ClassType.FullName : "";
        }

        private static object Normalize(object v)
        {
            if (v is IConvertible && !(v is string) && !(v is bool))
            {
                try { return Convert.ToInt64(v); } catch (Exception) { }
            }
            return v;
        }
    }

    /// <summary>The key of a stored object: its class and its key values.</summary>
    [Serializable]
    public partial class ObjectKey : ObjectIdentifier
    {
        public Type ClassType { get; set; }

        /// <summary>Extra data carried with the key (e.g. "Name").</summary>
        public Dictionary<string, object> Tag { get; } = new Dictionary<string, object>();

        public ObjectKey() { }

        public ObjectKey(Type classType, object id) : base(id) { ClassType = classType; }

        public ObjectKey(ObjectIdentifier identifier) : base(identifier?.Values) { ClassType = (identifier as ObjectKey)?.ClassType; }

        public ObjectIdentifier ObjectIdentifier { get { return this; } }

        public override string ToString()
        {
            return (ClassType != null ? ClassType.Name : "?") + "(" + string.Join(",", (Values ?? new object[0]).Select(v => Convert.ToString(v))) + ")";
        }
    }

    /// <summary>A fault the server reports (Message only).</summary>
    [Serializable]
    public partial class ServerFault
    {
        public string Message { get; set; }

        public ServerFault(string message) { Message = message; }

        public override string ToString() { return Message; }
    }

    /// <summary>Result of a request to the host.</summary>
    [Serializable]
    public partial class ServerResult
    {
        public Exception Exception { get; set; }

        public ServerFault Fault { get; set; }

        public object OperationResult { get; set; }

        public ServerResult() { }

        public ServerResult(object operationResult) { OperationResult = operationResult; }

        public static ServerResult Failed(Exception e)
        {
            return new ServerResult { Exception = e, Fault = new ServerFault(e.Message) };
        }
    }

    public partial class ServerComponentException : Exception
    {
        public ServerComponentException(string message) : base(message) { }

        public ServerComponentException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>One changed property of an object (name, old and new value).</summary>
    [Serializable]
    public partial class PropertyChangedEventArgs : System.EventArgs
    {
        public string Property { get; set; }

        public object OldValue { get; set; }

        public object NewValue { get; set; }

        public PropertyChangedEventArgs() { }

        public PropertyChangedEventArgs(string property, object oldValue, object newValue)
        {
            Property = property;
            OldValue = oldValue;
            NewValue = newValue;
        }
    }

    /// <summary>Raised to the callbacks of a type or an object when a stored object was created.</summary>
    [Serializable]
    public partial class ObjectCreatedEventArgs : System.EventArgs
    {
        public ObjectKey ObjectKey { get; set; }
    }

    /// <summary>Raised when a stored object changed; lists the changed properties.</summary>
    [Serializable]
    public partial class ObjectChangedEventArgs : System.EventArgs
    {
        public ObjectKey ObjectKey { get; set; }

        public PropertyChangedEventArgs[] ChangedProperties { get; set; } = new PropertyChangedEventArgs[0];
    }

    /// <summary>Raised when a stored object was deleted.</summary>
    [Serializable]
    public partial class ObjectDeletedEventArgs : System.EventArgs
    {
        public ObjectKey ObjectKey { get; set; }
    }

    /// <summary>An object placed under a parent in the hardware tree.</summary>
    public partial interface IHardwareObject
    {
        int ParentObjectID { get; set; }

        Type ParentObjectType { get; set; }
    }

    /// <summary>The object that raised a notification, as sent to web-service clients.</summary>
    public partial interface INotifier
    {
        object OptimizedObject { get; }
    }

    /// <summary>A notification as sent to web-service clients: the object and the notification's type name.</summary>
    [Serializable]
    public partial class WSNotification
    {
        public object NotifierObject { get; private set; }

        public string NotificationType { get; private set; }

        public WSNotification(object notifierObject, string notificationType)
        {
            NotifierObject = notifierObject;
            NotificationType = notificationType;
        }
    }

    /// <summary>A notification that can be sent to web-service clients.</summary>
    public partial interface IWSNotification
    {
        WSNotification ExtractWSNotification(INotifier sender, System.Globalization.CultureInfo culture);
    }
}
