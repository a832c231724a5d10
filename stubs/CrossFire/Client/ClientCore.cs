// Stand-in for the host's client framework (SoftwareHouse.CrossFire.Client.Core): the attributes
// that mark client components and their edit / view UIs, the executor and edit-control contracts,
// the save arguments, the common tabs, and the client components manager (component look-up and
// the current operator). Written from the callers only; not the host's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace SoftwareHouse.CrossFire.Client.Core
{
    /// <summary>Marks a client component: the stored class it serves, its default verb (an executor
    /// key) and the name of its icon in the component assembly's Properties.Resources.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public partial class ClientComponentAttribute : Attribute
    {
        public ClientComponentAttribute(Type objectType) { ObjectType = objectType; }

        public Type ObjectType { get; private set; }

        public string DefaultVerb { get; set; }

        public string IconResourceName { get; set; }

        public string CategoryLevel { get; set; }
    }

    /// <summary>Marks the property that gives a new edit control on each read.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public partial class ClientComponentEditUIAttribute : Attribute
    {
    }

    /// <summary>Marks the property that gives a new view control on each read (null: none).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public partial class ClientComponentViewUIAttribute : Attribute
    {
    }

    public partial interface IClientComponent : IDisposable
    {
        /// <summary>The keys (ObjectKey) of the selected objects.</summary>
        IList DataObjectKeys { get; }

        Type ObjectClass { get; }
    }

    public partial interface IExecutor
    {
        string DisplayName { get; }

        Icon DisplayIcon { get; }

        bool Separator { get; }

        IClientComponent ClientComponent { get; set; }

        object Execute(EventArgs args);

        void Execute(object sender, EventArgs args);

        bool ShowOnContextMenu { get; }
    }

    public partial interface IBroadcastExecutor : IExecutor
    {
        /// <summary>Raised to ask the host to run another executor (by key) on the same selection.</summary>
        event EventHandler<BroadcastExecutorEventArgs> ExecuteInvoked;
    }

    public partial class BroadcastExecutorEventArgs : EventArgs
    {
        public BroadcastExecutorEventArgs() { }

        public BroadcastExecutorEventArgs(string executorKey, Type classType)
        {
            ExecutorKey = executorKey;
            ClassType = classType;
        }

        public string ExecutorKey { get; private set; }

        public Type ClassType { get; private set; }
    }

    /// <summary>How the host edit form behaves around an edit control.</summary>
    public partial class ClientComponentFormBehavior
    {
        public bool ShowSaveAndNew { get; set; }

        public bool PartitionEnabled { get; set; }

        public bool ShowMaintenanceMode { get; set; }

        public bool ShowToolBar { get; set; } = true;

        public bool ShowDefaultControls { get; set; } = true;
    }

    /// <summary>The contract of an edit control: the host sets DataObject before the control loads.</summary>
    public partial interface IClientComponentControlBuilder
    {
        ClientComponentFormBehavior Behavior { get; }

        BindingSource ComponentBindingSource { get; }

        ErrorProvider ComponentErrorProvider { get; }

        HelpProvider ComponentHelpProvider { get; }

        ToolTip ComponentToolTip { get; }

        IDataServiceObject DataObject { get; set; }

        string HelpKeyWord { get; }

        string HelpNameSpace { get; }
    }

    /// <summary>Called by the host form: Saving before the object is stored (Cancel keeps the form
    /// open), Saved after, Canceled when the form is left without saving.</summary>
    public partial interface IClientComponentControlEvents
    {
        void Canceled(object sender, EventArgs args);

        void Saving(object sender, SaveObjectEventArgs args);

        void Saved(object sender, SaveObjectEventArgs args);
    }

    public enum SaveOption
    {
        None = 0,
        SaveAndNew = 1,
        Copy = 2,
        VerifyCredentialsFieldsAndCloseForm = 3
    }

    public partial class SaveObjectEventArgs : EventArgs
    {
        public SaveObjectEventArgs() : this(SaveOption.None) { }

        public SaveObjectEventArgs(SaveOption saveOption)
        {
            SaveOption = saveOption;
            CancelArgs = new CancelEventArgs();
        }

        public CancelEventArgs CancelArgs { get; private set; }

        public SaveOption SaveOption { get; private set; }
    }

    /// <summary>A page the host appends to an edit control's tab control.</summary>
    public partial interface ICommonTab
    {
    }

    public partial interface ISupportedCommonTabs
    {
        ICommonTab[] CommonTabs { get; }

        TabControl CrossfireControlTabControl { get; }
    }

    /// <summary>An extra tab an edit or view control asks for (through its Tag).</summary>
    public partial class ComponentTabInfo
    {
        public Type ActiveType { get; set; }

        public string TabText { get; set; }
    }

    /// <summary>The page listing the custom state images of the edited object's class; an image
    /// picked here is what PlatformClientComponent.StateImage returns for that state.</summary>
    public partial class StateImagesPage : TabPage, ICommonTab
    {
        public StateImagesPage()
        {
            Text = "State Images";
            Name = "stateImagesPage";
            var list = new ListView { Dock = DockStyle.Fill, View = View.List, Name = "stateImagesList" };
            Controls.Add(list);
            Enter += (s, e) =>
            {
                list.Items.Clear();
                foreach (var entry in PlatformClientComponent.CustomStateImages)
                    list.Items.Add(entry.Key.Item1.Name + " state " + entry.Key.Item2);
            };
        }
    }

    /// <summary>The operator logged on to the client. The stand-in's operator may do everything.</summary>
    public partial class CurrentOperator
    {
        public bool CanDo(string componentTypeName, string executorTypeName, ObjectKey key) { return true; }

        public bool CanExecute(IExecutor executor) { return true; }
    }

    /// <summary>Finds the client components (classes with [ClientComponent]) of the loaded plug-in
    /// assemblies and gives a component for a stored class.</summary>
    public static partial class ClientComponentsManager
    {
        private static readonly Dictionary<Type, Type> _components = new Dictionary<Type, Type>();

        public static CurrentOperator TheCurrentOperator { get; } = new CurrentOperator();

        /// <summary>Registers every client component of the given assemblies.</summary>
        public static void LoadComponents(IEnumerable<Assembly> assemblies)
        {
            foreach (Assembly assembly in assemblies)
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                foreach (Type type in types)
                {
                    var attribute = type.GetCustomAttributes(typeof(ClientComponentAttribute), false).FirstOrDefault() as ClientComponentAttribute;
                    if (attribute != null && typeof(IClientComponent).IsAssignableFrom(type) && !type.IsAbstract)
                        _components[attribute.ObjectType] = type;
                }
            }
        }

        /// <summary>A new component for the class (or its nearest base that has one), with its
        /// executors registered; null when none serves it.</summary>
        public static IClientComponent GetComponent(Type dataType)
        {
            for (Type t = dataType; t != null; t = t.BaseType)
            {
                Type componentType;
                if (_components.TryGetValue(t, out componentType))
                {
                    var component = (IClientComponent)Activator.CreateInstance(componentType);
                    var platform = component as PlatformClientComponent;
                    if (platform != null)
                        platform.RegisterExecutors();
                    return component;
                }
            }
            return null;
        }
    }
}
