// ClientHost main window: the hardware tree built from the plug-ins' tree extenders (class folders
// with their icons and texts, objects with their components' state images), the executors of each
// object's client component as its context menu (the default verb on double-click), "New" on class
// folders where an extender allows creation, and the action editors (IActionConfiguration) of the
// plug-ins under the Actions menu.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.NavigationFramework;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.UserControlInterfaces;

namespace ClientHost
{
    /// <summary>
    /// The tree is rebuilt whole from the store on each change rather than patched. Each node's Tag
    /// holds a NodeInfo that the menu and double-click handlers read.
    /// </summary>
    public class HostForm : Form
    {
        /// <summary>
        /// One instance of each non-abstract extender type found in the plug-ins. Each is asked for
        /// root types, child types, folder texts and images, and creatable classes.
        /// </summary>
        private readonly List<CrossFireTreeExtender> _extenders;
        /// <summary>
        /// Only the types are kept; a fresh instance is made each time an editor opens.
        /// </summary>
        private readonly List<Type> _actionConfigurations;
        private readonly TreeView _tree;
        /// <summary>
        /// Shared by all nodes: folder images are copied in from the extenders, and state images
        /// are added per object.
        /// </summary>
        private readonly ImageList _images = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
        /// <summary>
        /// A Windows Forms timer, so its ticks and the rebuild run on the UI thread.
        /// </summary>
        private readonly Timer _refreshTimer = new Timer { Interval = 1000 };
        /// <summary>
        /// Set by the store callbacks and read and cleared by the timer; volatile because the
        /// callbacks may run on another thread.
        /// </summary>
        private volatile bool _changed;

        /// <summary>A tree node's subject: an object, or a class folder (Type) under an object.</summary>
        private sealed class NodeInfo
        {
            public DataServiceObject Object;
            public Type ClassFolder;
            public DataServiceObject Parent;
        }

        public HostForm(IEnumerable<Assembly> plugins)
        {
            Text = "ClientHost - administration client (stand-in host)";
            Size = new Size(560, 640);
            // An assembly whose types fail to load in part still contributes the types that did
            // load; the null entries are dropped.
            var types = plugins.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException ex) { return ex.Types.Where(t => t != null).ToArray(); } }).ToList();
            // Each extender needs a public parameterless constructor; one that fails stops the
            // form from being built.
            _extenders = types.Where(t => typeof(CrossFireTreeExtender).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => (CrossFireTreeExtender)Activator.CreateInstance(t)).ToList();
            _actionConfigurations = types.Where(t => typeof(IActionConfiguration).IsAssignableFrom(t) && !t.IsAbstract).ToList();

            _tree = new TreeView { Dock = DockStyle.Fill, ImageList = _images, Name = "hardwareTree", HideSelection = false };
            // Right-click selects the node first, so the menu and the selection agree.
            _tree.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right) { _tree.SelectedNode = e.Node; ShowMenu(e.Node, e.Location); } };
            _tree.NodeMouseDoubleClick += (s, e) => RunDefaultVerb(e.Node);
            var menu = new MenuStrip();
            var file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add("&Refresh", null, (s, e) => BuildTree());
            file.DropDownItems.Add("E&xit", null, (s, e) => Close());
            var actions = new ToolStripMenuItem("&Actions");
            foreach (Type configuration in _actionConfigurations)
            {
                // Copied per iteration so each menu item opens its own type, whatever the foreach
                // capture rules are.
                Type t = configuration;
                actions.DropDownItems.Add(DisplayNameOf(t) + "...", null, (s, e) => new ActionEditorForm(t, DisplayNameOf(t)).ShowDialog(this));
            }
            menu.Items.Add(file);
            menu.Items.Add(actions);
            Controls.Add(_tree);
            Controls.Add(menu);
            MainMenuStrip = menu;

            // The tree follows the store: a change (by this client or by a driver) rebuilds it.
            foreach (Type argsType in new[] { typeof(ObjectCreatedEventArgs), typeof(ObjectChangedEventArgs), typeof(ObjectDeletedEventArgs) })
                ClientServerConnection.Instance.RegisterTypeClientCallback(argsType, null, (s, e) => _changed = true);
            // Any number of changes within one second lead to a single rebuild.
            _refreshTimer.Tick += (s, e) => { if (_changed) { _changed = false; BuildTree(); } };
            _refreshTimer.Start();
            BuildTree();
        }

        public TreeView Tree { get { return _tree; } }

        /// <summary>
        /// A public static DisplayName property names the action; without one, the type name is
        /// used. A non-string value makes the cast throw.
        /// </summary>
        private static string DisplayNameOf(Type configuration)
        {
            PropertyInfo p = configuration.GetProperty("DisplayName", BindingFlags.Public | BindingFlags.Static);
            return p == null ? configuration.Name : (string)p.GetValue(null, null);
        }

        /// <summary>Rebuilds the tree from the store, keeping the expanded nodes and the selection.</summary>
        public void BuildTree()
        {
            // Expanded and selected nodes are remembered by FullPath, the chain of node texts, so
            // siblings with the same text share their state after a rebuild.
            var expanded = new HashSet<string>();
            foreach (TreeNode n in AllNodes(_tree.Nodes))
                if (n.IsExpanded)
                    expanded.Add(n.FullPath);
            string selected = _tree.SelectedNode == null ? null : _tree.SelectedNode.FullPath;
            _tree.BeginUpdate();
            // Mono's Clear() leaves SelectedNode on the removed node (no TreeView): cleared first.
            _tree.SelectedNode = null;
            _tree.Nodes.Clear();
            // Roots are the types the extenders give for no parent. Distinct keeps a type named by
            // several extenders from being listed twice, and a null list counts as empty.
            foreach (Type rootType in _extenders.SelectMany(x => x.SupportedTypesForNode(null) ?? new Type[0]).Distinct())
                foreach (DataServiceObject root in Find(rootType))
                {
                    TreeNode node = ObjectNode(root);
                    _tree.Nodes.Add(node);
                    AddChildren(node, root);
                }
            foreach (TreeNode n in AllNodes(_tree.Nodes))
            {
                // Root nodes are always expanded; deeper nodes only if they were expanded before.
                if (expanded.Contains(n.FullPath) || n.Level == 0)
                    n.Expand();
                if (n.FullPath == selected)
                    _tree.SelectedNode = n;
            }
            _tree.EndUpdate();
        }

        /// <summary>
        /// Walks depth-first and lazily, yielding each parent before its children.
        /// </summary>
        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in AllNodes(n.Nodes))
                    yield return c;
            }
        }

        private static List<DataServiceObject> Find(Type type)
        {
            IDataServiceCollection found = ClientServerConnection.Instance.FindCollection(type, "");
            // An empty filter asks for every object. The result keeps objects of the type and its
            // subclasses, and a null collection gives an empty list.
            return found == null ? new List<DataServiceObject>() : found.Where(o => o.GetType() == type || type.IsAssignableFrom(o.GetType())).ToList();
        }

        /// <summary>Class folders of the child types the extenders give for the object, with the
        /// objects whose parent (IHardwareObject) it is.</summary>
        private void AddChildren(TreeNode node, DataServiceObject parent)
        {
            foreach (CrossFireTreeExtender extender in _extenders)
            {
                // Asked per object with its key, so an extender can give different child types for
                // different objects of one type.
                Type[] childTypes = extender.SupportedTypesForNode(parent.GetType(), parent.ObjectKey);
                if (childTypes == null)
                    continue;
                ImageList folderImages = extender.ClassFoldersImageList;
                foreach (Type childType in childTypes)
                {
                    string key = childType.Name + "_Folder";
                    // A folder image is copied once, under the extender's key of the form type
                    // name plus _Folder; if that image is missing, the node gets no folder image.
                    if (folderImages != null && folderImages.Images.ContainsKey(key) && !_images.Images.ContainsKey(key))
                        _images.Images.Add(key, folderImages.Images[key]);
                    // A folder node is added even when it has no children.
                    var folder = new TreeNode(extender.DisplayTextForClassFolder(childType) ?? childType.Name)
                    {
                        Tag = new NodeInfo { ClassFolder = childType, Parent = parent },
                        ImageKey = key,
                        SelectedImageKey = key
                    };
                    // Children are sorted by name and built recursively, so the tree's depth
                    // follows the parent chain in the store.
                    foreach (DataServiceObject child in Find(childType).Where(c => IsChildOf(c, parent)).OrderBy(c => c.Name))
                    {
                        TreeNode childNode = ObjectNode(child);
                        folder.Nodes.Add(childNode);
                        AddChildren(childNode, child);
                    }
                    node.Nodes.Add(folder);
                }
            }
        }

        /// <summary>
        /// Example: under a HardwareFolder with ObjectID 5, children with ParentObjectID 0, -1 or 5
        /// are shown and 7 is not, so a child with 0 appears under every hardware folder. Under any
        /// other parent only an exact id match counts, and the parent must be of the child's
        /// ParentObjectType.
        /// </summary>
        private static bool IsChildOf(DataServiceObject child, DataServiceObject parent)
        {
            var hardware = child as IHardwareObject;
            if (hardware == null || hardware.ParentObjectType == null)
                return false;
            if (!hardware.ParentObjectType.IsInstanceOfType(parent))
                return false;
            // Objects directly under a hardware folder name the root folder as 0 (or leave it unset).
            if (parent is SoftwareHouse.CrossFire.Common.Objects.HardwareFolder)
                return hardware.ParentObjectID <= 0 || hardware.ParentObjectID == parent.ObjectID;
            return hardware.ParentObjectID == parent.ObjectID;
        }

        private TreeNode ObjectNode(DataServiceObject obj)
        {
            var node = new TreeNode(obj.Name) { Tag = new NodeInfo { Object = obj } };
            var component = ClientComponentsManager.GetComponent(obj.GetType()) as PlatformClientComponent;
            if (component != null)
            {
                // The component reports the state of its selected object, so the object is
                // selected before StateImage is called.
                component.Select(obj);
                Image state = component.StateImage(0, false);
                if (state != null)
                {
                    // Adding the current image count makes the key new for each image, so an image
                    // from an earlier rebuild is never reused.
                    string key = "state:" + obj.GetType().Name + ":" + obj.ObjectID + ":" + _images.Images.Count;
                    _images.Images.Add(key, state);
                    node.ImageKey = key;
                    node.SelectedImageKey = key;
                }
            }
            return node;
        }

        /// <summary>The context menu of a node: the executors of the object's client component, or
        /// "New" on a class folder where an extender allows creating that class.</summary>
        public ContextMenuStrip MenuFor(TreeNode node)
        {
            var info = node.Tag as NodeInfo;
            var menu = new ContextMenuStrip();
            // Nodes without a NodeInfo get an empty menu, which ShowMenu does not display.
            if (info == null)
                return menu;
            if (info.ClassFolder != null)
            {
                Type parentType = info.Parent.GetType();
                // Creation is offered when any extender lists the folder's class for the parent's
                // type.
                bool creatable = _extenders.Any(x => (x.SupportedTypesForCreation(parentType) ?? new Type[0]).Contains(info.ClassFolder));
                if (creatable)
                    menu.Items.Add("New " + info.ClassFolder.Name + "...", null, (s, e) => CreateObject(info.ClassFolder, info.Parent));
                return menu;
            }
            var component = ClientComponentsManager.GetComponent(info.Object.GetType()) as PlatformClientComponent;
            if (component == null)
                return menu;
            component.Select(info.Object);
            foreach (KeyValuePair<string, IExecutor> entry in component.Executors)
            {
                IExecutor executor = entry.Value;
                if (!executor.ShowOnContextMenu)
                    continue;
                // A separator goes before the item that asks for one, but never at the top of the
                // menu.
                if (executor.Separator && menu.Items.Count > 0)
                    menu.Items.Add(new ToolStripSeparator());
                // The Tag keeps the executor's key from the component's Executors.
                var item = new ToolStripMenuItem(executor.DisplayName) { Tag = entry.Key };
                item.Click += (s, e) => Run(component, executor);
                menu.Items.Add(item);
            }
            return menu;
        }

        private void ShowMenu(TreeNode node, Point location)
        {
            ContextMenuStrip menu = MenuFor(node);
            if (menu.Items.Count > 0)
                menu.Show(_tree, location);
        }

        /// <summary>Runs an executor on the component's selection (and the executor it asks for).</summary>
        public void Run(PlatformClientComponent component, IExecutor executor)
        {
            // The executor acts on the component's current selection, which the caller sets
            // through Select.
            executor.ClientComponent = component;
            var broadcast = executor as IBroadcastExecutor;
            EventHandler<BroadcastExecutorEventArgs> invoked = (s, e) =>
            {
                // An executor the component took off its menu is still the host's to run.
                Type hostExecutor = typeof(PlatformClientComponent).Assembly.GetType(e.ExecutorKey);
                // The key is looked up in the component first; otherwise a type of that name in
                // PlatformClientComponent's assembly is created and run, recursively through Run.
                IExecutor other = component.Executors[e.ExecutorKey] ?? (hostExecutor == null ? null : Activator.CreateInstance(hostExecutor) as IExecutor);
                if (other != null)
                    Run(component, other);
            };
            // Subscribed only while Execute runs and removed in finally, so handlers do not pile
            // up across runs.
            if (broadcast != null)
                broadcast.ExecuteInvoked += invoked;
            try
            {
                executor.Execute(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // Failures are shown, not rethrown, and the tree is rebuilt in either case.
                MessageBox.Show(this, ex.Message, executor.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (broadcast != null)
                    broadcast.ExecuteInvoked -= invoked;
            }
            BuildTree();
        }

        private void RunDefaultVerb(TreeNode node)
        {
            var info = node.Tag as NodeInfo;
            if (info == null || info.Object == null)
                return;
            var component = ClientComponentsManager.GetComponent(info.Object.GetType()) as PlatformClientComponent;
            // The attribute is searched with inheritance, so a component can take its default verb
            // from a base class.
            var attribute = component == null ? null : component.GetType().GetCustomAttributes(typeof(ClientComponentAttribute), true).FirstOrDefault() as ClientComponentAttribute;
            if (attribute == null || attribute.DefaultVerb == null)
                return;
            component.Select(info.Object);
            IExecutor executor = component.Executors[attribute.DefaultVerb];
            if (executor != null)
                Run(component, executor);
        }

        /// <summary>Creates an object of the class under the parent and opens it in its editor.</summary>
        public void CreateObject(Type type, DataServiceObject parent)
        {
            var obj = ClientServerConnection.Instance.CreateObject(type) as DataServiceObject;
            var hardware = obj as IHardwareObject;
            // Mirrors IsChildOf: under a hardware folder the parent id is 0; under any other
            // object it is that object's ObjectID.
            if (hardware != null && !(parent is SoftwareHouse.CrossFire.Common.Objects.HardwareFolder))
                hardware.ParentObjectID = parent.ObjectID;
            else if (hardware != null)
                hardware.ParentObjectID = 0;
            // A component of another kind makes this cast throw.
            var component = (PlatformClientComponent)ClientComponentsManager.GetComponent(type);
            ClientComponentForm.ShowEditor(component, obj, false);
            // Rebuilt after the editor returns; the store callbacks also flag the change for the
            // timer.
            BuildTree();
        }
    }

    /// <summary>An action editor in a form: OK saves the configuration (Saving; a refusal is shown),
    /// Run saves it and carries the action out (IActionExecutor.Execute, as the host does when the
    /// action fires).</summary>
    public class ActionEditorForm : Form
    {
        private readonly IActionConfiguration _configuration;
        private readonly Label _details;

        public ActionEditorForm(Type configurationType, string displayName)
        {
            // Each form makes its own configuration instance and disposes it on close if it is
            // IDisposable.
            _configuration = (IActionConfiguration)Activator.CreateInstance(configurationType);
            Text = displayName;
            Size = new Size(520, 420);
            StartPosition = FormStartPosition.CenterParent;
            Control editor = _configuration.Editor;
            // The editor is added before the label and the buttons, so Fill takes the space left
            // after them; the buttons, added last, sit at the very bottom with the label above
            // them.
            editor.Dock = DockStyle.Fill;
            // Laid out right to left: Cancel is rightmost, then OK, then Run.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Name = "cancelButton" };
            var ok = new Button { Text = "OK", Name = "okButton" };
            var run = new Button { Text = "Run", Name = "runButton" };
            _details = new Label { Dock = DockStyle.Bottom, Height = 22, Name = "detailsLabel" };
            ok.Click += (s, e) => { if (Save()) { DialogResult = DialogResult.OK; Close(); } };
            // Run leaves the form open, so an action can be tried several times.
            run.Click += (s, e) => { if (Save()) _configuration.ActionObject.Execute(); };
            buttons.Controls.AddRange(new Control[] { cancel, ok, run });
            Controls.Add(editor);
            Controls.Add(_details);
            Controls.Add(buttons);
            CancelButton = cancel;
            FormClosed += (s, e) => { var d = _configuration as IDisposable; if (d != null) d.Dispose(); };
        }

        public IActionConfiguration Configuration { get { return _configuration; } }

        public bool Save()
        {
            try
            {
                // Saving refuses by throwing. The message is shown, and returning false keeps OK
                // from closing the form and Run from executing.
                _configuration.Saving();
                _details.Text = "Details: " + _configuration.Details;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
