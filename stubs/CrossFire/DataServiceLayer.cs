// Stand-in for the host framework (SoftwareHouse.CrossFire.Common.DataServiceLayer): the stored
// object base class with its property store, its child container and its state, the collection
// the finds return, and the data-layer exception. Written from the callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SoftwareHouse.CrossFire.Common.Core;

namespace SoftwareHouse.CrossFire.Common.DataServiceLayer
{
    /// <summary>Life state of a stored object. New (also read as Create/Created/Insert/Inserted):
    /// made by CreateObject and not stored yet, also while its first save validates it. Updating:
    /// while a later save validates it. Unchanged: stored or loaded.</summary>
    public enum ObjectState
    {
        New = 0,
        Create = New,
        Created = New,
        Insert = New,
        Inserted = New,
        Updating = 2,
        Unchanged = 3,
        Deleted = 4
    }

    /// <summary>What a change callback gets as sender: NoReturn/None (and no option at all) give
    /// the ObjectKey; the others give the object itself.</summary>
    public enum NotificationReturn
    {
        NoReturn = 0,
        None = NoReturn,
        ReturnChanges = 1,
        ReturnState = 2,
        ObjectFullyPopulated = 3,
        PartialObject = 4
    }

    public partial interface IObject
    {
        int ObjectID { get; }
    }

    public partial interface IDataServiceObject : IObject
    {
        ObjectState State { get; }

        DataServiceContainer Container { get; }

        ObjectKey ObjectKey { get; }

        Type ClassType { get; }

        bool MarkForDeletion { get; set; }

        object this[string propertyName] { get; set; }
    }

    /// <summary>The child objects saved and deleted together with their parent.</summary>
    [Serializable]
    public partial class DataServiceContainer : IEnumerable
    {
        private readonly List<object> _items = new List<object>();

        internal DataServiceObject Owner { get; set; }

        public int Count { get { return _items.Count; } }

        public object this[int index] { get { return _items[index]; } }

        public void Add(object item)
        {
            if (item == null || _items.Contains(item))
                return;
            _items.Add(item);
            var dso = item as DataServiceObject;
            if (dso != null && Owner != null)
                dso.Aggregate = Owner;
        }

        public void Remove(object item) { _items.Remove(item); }

        public void Clear() { _items.Clear(); }

        public bool Contains(object item) { return _items.Contains(item); }

        public IEnumerator GetEnumerator() { return _items.ToList().GetEnumerator(); }
    }

    /// <summary>Base of every stored object: a property store keyed by property (column) name.
    /// An unset property reads as null. ObjectID and GUID are given by the store on the first save.</summary>
    [Serializable]
    /// <summary>ChangedPropertyDictionary lists the properties set since the object was loaded
    /// (none while it is New).</summary>
    public partial class DataServiceObject : IDataServiceObject, IDisposable
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        private readonly DataServiceContainer _container;

        public DataServiceObject()
        {
            _container = new DataServiceContainer { Owner = this };
        }

        public virtual object this[string propertyName]
        {
            get
            {
                object value;
                return _values.TryGetValue(propertyName, out value) ? value : null;
            }
            set
            {
                object old = this[propertyName];
                if (Equals(old, value) && _values.ContainsKey(propertyName) == (value != null))
                    return;
                if (value == null)
                    _values.Remove(propertyName);
                else
                    _values[propertyName] = value;
                if (State == ObjectState.New)
                    return;
                PropertyChangedEventArgs change;
                if (ChangedPropertyDictionary.TryGetValue(propertyName, out change))
                    change.NewValue = value;
                else
                    ChangedPropertyDictionary[propertyName] = new PropertyChangedEventArgs(propertyName, old, value);
            }
        }

        /// <summary>Clears a property (it reads as null again).</summary>
        public void SetNull(string propertyName) { this[propertyName] = null; }

        /// <summary>The stored values, by property name (used by the store).</summary>
        internal Dictionary<string, object> Values { get { return _values; } }

        public ObjectState State { get; set; }

        public DataServiceContainer Container { get { return _container; } }

        /// <summary>The parent saved together with this object (the one whose Container holds it).</summary>
        public object Aggregate { get; set; }

        public bool MarkForDeletion { get; set; }

        public Dictionary<string, PropertyChangedEventArgs> ChangedPropertyDictionary { get; } = new Dictionary<string, PropertyChangedEventArgs>(StringComparer.OrdinalIgnoreCase);

        public Type ClassType { get { return GetType(); } }

        /// <summary>Null until the object was stored.</summary>
        public virtual ObjectKey ObjectKey
        {
            get
            {
                object id = this["ObjectID"];
                return id == null ? null : new ObjectKey(GetType(), id);
            }
        }

        public virtual int ObjectID
        {
            get { object v = this["ObjectID"]; return v == null ? int.MinValue : Convert.ToInt32(v); }
        }

        public virtual string Name
        {
            get { return this["Name"] as string ?? ""; }
            set { this["Name"] = value; }
        }

        public virtual bool Enabled
        {
            get { object v = this["Enabled"]; return v != null && Convert.ToBoolean(v); }
            set { this["Enabled"] = value; }
        }

        public virtual bool Template
        {
            get { object v = this["Template"]; return v != null && Convert.ToBoolean(v); }
            set { this["Template"] = value; }
        }

        public virtual Guid GUID
        {
            get { object v = this["GUID"]; return v == null ? Guid.Empty : (Guid)v; }
            set { this["GUID"] = value; }
        }

        /// <summary>Called by the store after the object was made (loadContainer: fill Container with the children).</summary>
        protected virtual void Initialize(bool loadContainer) { }

        /// <summary>Called by the store before each save; throws DataServiceException to refuse it.</summary>
        protected virtual void Validate() { }

        protected virtual void Validate(IDataServiceObject currentOperator) { Validate(); }

        /// <summary>Called by the store before the object is deleted: the children marked for
        /// deletion and added to Container are deleted with it.</summary>
        protected virtual void Delete() { }

        internal void CallInitialize(bool loadContainer) { Initialize(loadContainer); }

        internal void CallValidate(IDataServiceObject currentOperator) { Validate(currentOperator); }

        internal void CallDelete() { Delete(); }

        public virtual void Dispose() { }

        public override string ToString() { return Name; }
    }

    /// <summary>The result of FindCollection: the found objects, in store order.</summary>
    public partial interface IDataServiceCollection : IEnumerable, IDisposable, ICollection<DataServiceObject>, IList<DataServiceObject>
    {
        bool LoadContainerOnEnumeration { get; set; }

        new int Count { get; }

        new DataServiceObject this[int index] { get; }
    }

    public partial class DataServiceCollection : List<DataServiceObject>, IDataServiceCollection
    {
        public DataServiceCollection(IEnumerable<DataServiceObject> items) : base(items) { }

        /// <summary>Setting it false keeps the enumerated objects' containers empty (the store
        /// fills them only while this is true).</summary>
        public bool LoadContainerOnEnumeration { get; set; } = true;

        DataServiceObject IDataServiceCollection.this[int index] { get { return this[index]; } }

        public void Dispose() { }
    }

    public enum DataServiceLayerExceptionCode
    {
        Unknown = 0,
        InvalidProperty,
        RequiredNotPosessed,
        Denied,
        NotFound,
        Duplicate
    }

    /// <summary>Thrown by object validation to refuse a save; the store hands it back in ServerResult.Exception.</summary>
    [Serializable]
    public partial class DataServiceException : Exception
    {
        public DataServiceLayerExceptionCode ReasonCode { get; set; }

        public Type ObjectType { get; private set; }

        public object[] Arguments { get; private set; }

        public DataServiceException(string message) : base(message) { }

        public DataServiceException(string key, Type objectType) : base(key) { ObjectType = objectType; }

        public DataServiceException(string key, Type objectType, object[] args)
            : base(args == null || args.Length == 0 ? key : key + ": " + string.Join(", ", args)) { ObjectType = objectType; Arguments = args; }

        public DataServiceException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>A journal message item used by a message format: the tag whose value fills the
    /// placeholder of the same position, and how the host would translate it.</summary>
    public partial class FormatTagData
    {
        public string Tag { get; private set; }

        public LogFormatTranslationOptions TranslationOptions { get; private set; }

        public FormatTagData(string tag) : this(tag, LogFormatTranslationOptions.None) { }

        public FormatTagData(string tag, LogFormatTranslationOptions options)
        {
            Tag = tag;
            TranslationOptions = options;
        }
    }

    /// <summary>Translation of a journal item value; the stand-in writes every value as it was given.</summary>
    [Flags]
    public enum LogFormatTranslationOptions
    {
        None = 0,
        NoTranslation = None,
        LogFormatTranslationNone = None,
        TranslationNeeded = 1,
        TranslateFormatString = 2,
        TranslateNumber = 4,
        TranslateOtherTranslateFormatString = 8,
        LogFormatTranslationTrue = 16,
        LogFormatTranslationTrouble = 32,
        LogFormatTranslationJournalMessage = 64,
        Translate = 128,
        Plural = 256,
        TranslateNameMNManualStateVisualAlarmEnabled = 512
    }
}
