// Stand-in for the host's client framework (SoftwareHouse.CrossFire.Client.ClientComponentsFramework):
// the client component base (executors, selected data objects, state images), the standard
// executors the components keep or remove by key, and the maintenance-mode helpers. Written from the
// callers only; not the host's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace SoftwareHouse.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>The executors of a component by key, in the order added (the menu order). Adding a
    /// key again replaces its executor; removing a missing key does nothing.</summary>
    public partial class ExecutorCollection : IEnumerable<KeyValuePair<string, IExecutor>>
    {
        private readonly List<KeyValuePair<string, IExecutor>> _items = new List<KeyValuePair<string, IExecutor>>();

        public void Add(string key, IExecutor executor)
        {
            int i = _items.FindIndex(p => p.Key == key);
            if (i >= 0)
                _items[i] = new KeyValuePair<string, IExecutor>(key, executor);
            else
                _items.Add(new KeyValuePair<string, IExecutor>(key, executor));
        }

        public bool Remove(string key) { return _items.RemoveAll(p => p.Key == key) > 0; }

        public bool ContainsKey(string key) { return _items.Any(p => p.Key == key); }

        public IExecutor this[string key] { get { return _items.FirstOrDefault(p => p.Key == key).Value; } }

        public int Count { get { return _items.Count; } }

        public ICollection<string> Keys { get { return _items.Select(p => p.Key).ToList(); } }

        public IEnumerator<KeyValuePair<string, IExecutor>> GetEnumerator() { return _items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Base of the client components: the executors offered on the selection, the selected
    /// objects, and the state image of an object.</summary>
    public partial class PlatformClientComponent : IClientComponent
    {
        /// <summary>Custom state images (class, state value) set by the user; base.StateImage returns them.</summary>
        public static readonly Dictionary<Tuple<Type, int>, Image> CustomStateImages = new Dictionary<Tuple<Type, int>, Image>();

        private readonly ArrayList _dataObjectKeys = new ArrayList();
        private readonly ArrayList _dataObjects = new ArrayList();

        public PlatformClientComponent()
        {
            Executors = new ExecutorCollection();
        }

        public ExecutorCollection Executors { get; private set; }

        /// <summary>The keys of the selected objects.</summary>
        public IList DataObjectKeys { get { return _dataObjectKeys; } }

        /// <summary>The selected objects, as loaded by the host.</summary>
        public IList DataObjects { get { return _dataObjects; } }

        /// <summary>The stored class this component serves (from its [ClientComponent]).</summary>
        public virtual Type ObjectClass
        {
            get
            {
                var attribute = GetType().GetCustomAttributes(typeof(ClientComponentAttribute), true).FirstOrDefault() as ClientComponentAttribute;
                return attribute == null ? null : attribute.ObjectType;
            }
        }

        /// <summary>The host selects objects: their keys and the loaded objects.</summary>
        public void Select(params IDataServiceObject[] objects)
        {
            _dataObjectKeys.Clear();
            _dataObjects.Clear();
            foreach (IDataServiceObject o in objects)
            {
                _dataObjectKeys.Add(o.ObjectKey);
                _dataObjects.Add(o);
            }
        }

        /// <summary>Registers the standard executors, keyed by their full type names.</summary>
        public virtual void RegisterExecutors()
        {
            foreach (IExecutor executor in new IExecutor[] { new EditExecutor(), new ViewExecutor(), new DeleteExecutor(), new PopupViewExecutor(),
                new PropertySetExecutor(), new ViewCurrentTabExecutor(), new AddToGroupExecutor(), new ExportSelectionExecutor(),
                new FindInAuditLogExecutor(false), new FindInJournalLogExecutor(false) })
                Executors.Add(executor.GetType().FullName, executor);
        }

        /// <summary>The user's custom image for the state of this component's class, or null.</summary>
        public virtual Image StateImage(int stateEnumValue, bool defaults)
        {
            Image image;
            if (!defaults && ObjectClass != null && CustomStateImages.TryGetValue(Tuple.Create(ObjectClass, stateEnumValue), out image))
                return image;
            return null;
        }

        /// <summary>The image for a state code; none in the base.</summary>
        public virtual Image StateImage(string stateCode) { return null; }

        public virtual void Dispose() { }
    }

    /// <summary>Base of the standard executors: acts on the component's selection.</summary>
    public abstract partial class StandardExecutor : IBroadcastExecutor
    {
        public virtual string DisplayName { get { return GetType().Name.Replace("Executor", ""); } }

        public Icon DisplayIcon { get { return null; } }

        public virtual bool Separator { get { return false; } }

        public IClientComponent ClientComponent { get; set; }

        public abstract object Execute(EventArgs args);

        public void Execute(object sender, EventArgs args) { Execute(args); }

        /// <summary>Only the executors this stand-in carries out are offered on the menu.</summary>
        public virtual bool ShowOnContextMenu { get { return false; } }

        public event EventHandler<BroadcastExecutorEventArgs> ExecuteInvoked;

        protected IDataServiceObject FirstSelected(bool loadContainer)
        {
            if (ClientComponent == null || ClientComponent.DataObjectKeys.Count == 0)
                return null;
            return ClientServerConnection.Instance.FindObject((ObjectKey)ClientComponent.DataObjectKeys[0], loadContainer) as IDataServiceObject;
        }
    }

    /// <summary>Opens the selected object in the host edit form.</summary>
    public partial class EditExecutor : StandardExecutor
    {
        public const string ExecutorKeyName = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor";

        public override string DisplayName { get { return "Edit"; } }

        public override bool ShowOnContextMenu { get { return true; } }

        public override object Execute(EventArgs args)
        {
            var obj = FirstSelected(true) as DataServiceObject;
            if (obj == null)
                return null;
            return ClientComponentForm.ShowEditor((PlatformClientComponent)ClientComponent, obj, false);
        }
    }

    /// <summary>Opens the selected object in its view UI (or the edit UI, read-only, when it has none).</summary>
    public partial class ViewExecutor : StandardExecutor
    {
        public const string ExecutorKeyName = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewExecutor";

        public override string DisplayName { get { return "View"; } }

        public override bool ShowOnContextMenu { get { return true; } }

        public override object Execute(EventArgs args)
        {
            var obj = FirstSelected(true) as DataServiceObject;
            if (obj == null)
                return null;
            return ClientComponentForm.ShowEditor((PlatformClientComponent)ClientComponent, obj, true);
        }
    }

    /// <summary>Creates an object of the component's class and opens it in the host edit form.</summary>
    public partial class NewExecutor : StandardExecutor
    {
        public const string ExecutorKeyName = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.NewExecutor";

        public override string DisplayName { get { return "New"; } }

        public override object Execute(EventArgs args)
        {
            var component = (PlatformClientComponent)ClientComponent;
            var obj = ClientServerConnection.Instance.CreateObject(component.ObjectClass) as DataServiceObject;
            return obj == null ? null : ClientComponentForm.ShowEditor(component, obj, false);
        }
    }

    /// <summary>Deletes the selected objects after the user confirms.</summary>
    public partial class DeleteExecutor : StandardExecutor
    {
        public const string ExecutorKeyName = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.DeleteExecutor";

        public override string DisplayName { get { return "Delete"; } }

        public override bool Separator { get { return true; } }

        public override bool ShowOnContextMenu { get { return true; } }

        public override object Execute(EventArgs args)
        {
            if (ClientComponent == null || ClientComponent.DataObjectKeys.Count == 0)
                return null;
            if (MessageBox.Show("Delete the selected object(s)?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return null;
            ServerResult last = null;
            foreach (ObjectKey key in ClientComponent.DataObjectKeys.Cast<ObjectKey>().ToList())
            {
                last = ClientServerConnection.Instance.DeleteObject(key);
                if (last != null && last.Exception != null)
                    MessageBox.Show(last.Exception.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return last;
        }
    }

    // Standard executors the components keep or remove by key. Nothing in the suite's jobs runs them,
    // so this stand-in does not carry them out and keeps them off the menu.
    public partial class PopupViewExecutor : StandardExecutor
    {
        public const string ExecutorKeyName = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor";
        public override object Execute(EventArgs args) { return null; }
    }

    public partial class PropertySetExecutor : StandardExecutor
    {
        public const string ExecutorKeyName = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor";
        public override object Execute(EventArgs args) { return null; }
    }

    public partial class ViewCurrentTabExecutor : StandardExecutor
    {
        public const string ExecutorKeyName = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor";
        public override object Execute(EventArgs args) { return null; }
    }

    public partial class AddToGroupExecutor : StandardExecutor
    {
        public const string ExecutorKeyName = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor";
        public override object Execute(EventArgs args) { return null; }
    }

    public partial class ExportSelectionExecutor : StandardExecutor
    {
        public override object Execute(EventArgs args) { return null; }
    }

    public partial class FindInAuditLogExecutor : StandardExecutor
    {
        public FindInAuditLogExecutor() { }

        public FindInAuditLogExecutor(bool showOnContextMenu) { }

        public override object Execute(EventArgs args) { return null; }
    }

    public partial class FindInJournalLogExecutor : StandardExecutor
    {
        public FindInJournalLogExecutor() { }

        public FindInJournalLogExecutor(bool showOnContextMenu) { }

        public override object Execute(EventArgs args) { return null; }
    }

    public partial class MaintenanceModeOnExecutor
    {
        public const string MenuID = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOnExecutor";
    }

    public partial class MaintenanceModeOffExecutor
    {
        public const string MenuID = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOffExecutor";
    }

    /// <summary>Turns the host form's maintenance-mode check box on or off for editing.</summary>
    public static partial class MaintenanceModeUtilities
    {
        public static void EnableCheckBox(CheckBox checkBox)
        {
            if (checkBox == null)
                return;
            checkBox.Enabled = true;
            checkBox.Visible = true;
        }

        public static void DisableCheckBox(CheckBox checkBox)
        {
            if (checkBox == null)
                return;
            checkBox.Enabled = false;
        }
    }
}
