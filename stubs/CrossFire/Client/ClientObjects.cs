// Stand-in for the host framework: the members the client plug-ins read from the host's object
// definitions and connection that the core stand-in files do not carry: the shared input members
// (IInput, IControllerReference) the zone editor reads, and the observable collection of light
// objects (CoreDSO rows with the requested properties) that FindObservableCollection returns.
// Written from the callers only; not the host's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace SoftwareHouse.NextGen.Common.SecurityObjectDefinitions
{
    public partial interface IInput
    {
        string Name { get; set; }

        bool Template { get; }

        bool SendToMonitorStation { get; set; }
    }

    public partial interface IControllerReference
    {
        Type ControllerClassType { get; set; }
    }
}

namespace SoftwareHouse.CrossFire.Common.Core
{
    public partial class CoreDSO
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>A value of the found object (null when it was not read).</summary>
        public object this[string propertyName]
        {
            get { object v; return _values.TryGetValue(propertyName, out v) ? v : null; }
            set { _values[propertyName] = value; }
        }
    }
}

namespace SoftwareHouse.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>The rows of a find as light objects (CoreDSO), in store order.</summary>
    public partial class ObservableDSOCollection : IEnumerable<CoreDSO>, IDisposable
    {
        private readonly List<CoreDSO> _items;

        public ObservableDSOCollection(IEnumerable<CoreDSO> items) { _items = items.ToList(); }

        public int Count { get { return _items.Count; } }

        public CoreDSO this[int index] { get { return _items[index]; } }

        public IEnumerator<CoreDSO> GetEnumerator() { return _items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public void Dispose() { }
    }

    public sealed partial class ClientServerConnection
    {
        /// <summary>Runs the criteria's find and gives each found object as a CoreDSO holding the
        /// criteria's Properties (all stored values when none are named).</summary>
        public object FindObservableCollection(CollectionCriteria criteria, bool loadContainer)
        {
            IDataServiceCollection found = FindCollection(criteria);
            if (found == null)
                return null;
            var rows = new List<CoreDSO>();
            foreach (DataServiceObject obj in found)
            {
                var row = new CoreDSO { TypeFullName = obj.GetType().FullName, ObjectIdentifier = obj.ObjectKey };
                IEnumerable<string> names = criteria.Properties != null && criteria.Properties.Length > 0
                    ? criteria.Properties : obj.Values.Keys.ToList();
                foreach (string name in names)
                    row[name] = obj[name];
                rows.Add(row);
            }
            return new ObservableDSOCollection(rows);
        }
    }
}
