using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalmeLio.Client.PelnoLix.ClientComponent;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PelnoLix.Client.Tests
{
    /// <summary>
    /// What the tests share: host stand-in data of their own (the dispatch system DDS 1, a DES and a
    /// DEC on 127.0.x addresses, an elevator with its reader, buttons and floors, personnel, the
    /// operator's privilege), the host edit form the client components are opened in, a message pump,
    /// and the closing of the message boxes and dialogs the code opens.
    /// </summary>
    static class Ui
    {
        /// <summary>Texts of the message boxes closed by the pump.</summary>
        public static readonly List<string> MessageBoxes = new List<string>();

        /// <summary>Handlers of the next modal dialogs met (each returns true when it handled the dialog).</summary>
        public static readonly Queue<Func<Form, bool>> DialogHandlers = new Queue<Func<Form, bool>>();

        /// <summary>Exceptions the message loop met in event handlers (as the host's client reports them).</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        static Ui()
        {
            Application.ThreadException += (s, e) => { lock (Errors) Errors.Add(e.Exception); };
            ClientComponentsManager.LoadComponents(new[] { typeof(DDSClientComponentClientComponent).Assembly });
        }

        static string Obj(string type, params string[] properties)
        {
            var xml = new StringBuilder("<Object Type=\"" + type + "\">");
            foreach (string p in properties)
            {
                int eq = p.IndexOf('=');
                xml.Append("<Property Name=\"" + p.Substring(0, eq) + "\">" + p.Substring(eq + 1) + "</Property>");
            }
            return xml.Append("</Object>\n").ToString();
        }

        static string _file;

        /// <summary>Loads the tests' data (plus extra objects) into the host stand-in, from a new file.</summary>
        public static void Load(params string[] extra)
        {
            const string pl = "CalmeLio.Common.PelnoLix.Objects.";
            const string so = "SoftwareHouse.NextGen.Common.SecurityObjects.";
            const string co = "SoftwareHouse.CrossFire.Common.Objects.";
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<StandInData>\n");
            xml.Append(Obj(pl + "TelmerioDDS", "ObjectID=1", "Name=Dispatch system", "Enabled=true", "ICDVersion=2", "MaxDelayTime=30",
                           "MaxAuditCount=1000", "AuditEnabled=true", "AuditDeletedTime=3:30", "OnlineStatus=2", "PartitionID=1"));
            // The DES answers from 127.0.0.1 (its second address); the DEC is 127.0.0.1.
            xml.Append(Obj(pl + "TelmerioDES", "ObjectID=1", "Name=DES 1", "Enabled=true", "DDSID=1", "DESType=0", "PrimaryIPAddress=127.0.0.250",
                           "SecondIPAddress=127.0.0.1", "SegmentEnabled=true", "PartitionID=1", "OnlineStatus=2", "Template=false"));
            xml.Append(Obj(pl + "TelmerioDEC", "ObjectID=1", "Name=DEC lobby", "Enabled=true", "ParentID=1", "ReaderID=1", "IPAddress=127.0.0.1",
                           "OperationMode=1", "PartitionID=1", "OnlineStatus=2", "Template=false"));
            xml.Append(Obj(co + "Partition", "ObjectID=1", "Name=Default"));
            xml.Append(Obj(co + "Privilege", "ObjectID=1", "Name=All", "PartitionID=1"));
            xml.Append(Obj(co + "Operator", "ObjectID=1", "Name=Admin", "Privileges=1"));
            xml.Append(Obj(so + "Reader", "ObjectID=1", "Name=Lobby reader", "Template=false"));
            xml.Append(Obj(so + "Reader", "ObjectID=2", "Name=Car reader", "Template=false"));
            xml.Append(Obj(so + "Elevator", "ObjectID=1", "Name=Elevator A", "ReaderID=1", "PartitionID=1", "Template=false"));
            xml.Append(Obj(so + "Elevator", "ObjectID=2", "Name=Elevator B", "ReaderID=2", "PartitionID=1", "Template=false"));
            xml.Append(Obj(so + "Group", "ObjectID=1", "Name=Elevator group", "PartitionID=1", "Template=false"));
            for (int f = 1; f <= 3; f++)
            {
                xml.Append(Obj(so + "Floor", "ObjectID=" + f, "Name=Floor " + f, "Template=false"));
                xml.Append(Obj(so + "Button", "ObjectID=" + f, "Name=Button " + f, "ElevatorID=1", "FloorID=" + f, "Template=false"));
            }
            xml.Append(Obj(so + "Personnel", "ObjectID=5", "Name=Ann Example", "PartitionID=1", "Template=false"));
            xml.Append(Obj(so + "Personnel", "ObjectID=6", "Name=Bob Example", "PartitionID=1", "Template=false"));
            foreach (string e in extra)
                xml.Append(e);
            xml.Append("</StandInData>\n");
            if (_file != null)
                File.Delete(_file);
            _file = Path.Combine(Path.GetTempPath(), "pelnolix-client-test-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(_file, xml.ToString());
            ClientServerConnection.Instance.ConnectToServer(_file);
            ClientComponentsManager.TheCurrentOperator.DataServiceObject = null;
            lock (MessageBoxes)
                MessageBoxes.Clear();
            DialogHandlers.Clear();
        }

        /// <summary>One more stored object of the tests' data (for Load).</summary>
        public static string Object(string type, params string[] properties)
        {
            return Obj(type, properties);
        }

        public static T Find<T>(int id) where T : DataServiceObject
        {
            return (T)ClientServerConnection.Instance.FindObject(typeof(T), id);
        }

        /// <summary>Opens obj in its client component's edit (or view) UI inside the host form, shown.</summary>
        public static ClientComponentForm Open(DataServiceObject obj, bool view = false)
        {
            var component = (PlatformClientComponent)ClientComponentsManager.GetComponent(obj.GetType());
            ClientComponentForm form = ClientComponentForm.Create(component, obj, view);
            form.Show();
            Pump(300);
            return form;
        }

        /// <summary>The component of the class with obj selected, as the host's tree selects it.</summary>
        public static PlatformClientComponent Component(DataServiceObject obj)
        {
            var component = (PlatformClientComponent)ClientComponentsManager.GetComponent(obj.GetType());
            component.Select(obj);
            return component;
        }

        public static T Control<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static object Field(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>Presses the host form's OK; message boxes on the way are closed.</summary>
        public static bool Save(ClientComponentForm form)
        {
            bool saved = false;
            WithDialogs(() => saved = form.Save());
            return saved;
        }

        /// <summary>Brings the named tab page of the edit control to the front (as the user does
        /// before using its buttons).</summary>
        public static void Tab(Control root, string page)
        {
            var tabPage = Control<TabPage>(root, page);
            ((TabControl)tabPage.Parent).SelectedTab = tabPage;
            Pump(100);
        }

        /// <summary>Clicks a tool strip button of the control (by field name).</summary>
        public static void Click(object control, string toolStripButton)
        {
            ((ToolStripItem)Field(control, toolStripButton)).PerformClick();
            Pump(100);
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                CloseDialogs();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (condition())
                    return true;
                CloseDialogs();
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>Runs an action that may open a modal message box or dialog on this thread, closing
        /// or handling them from a timer of this thread.</summary>
        public static void WithDialogs(Action action)
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => CloseDialogs();
                timer.Start();
                action();
            }
        }

        /// <summary>A dialog handler that picks the named items in the object picker and presses OK.</summary>
        public static Func<Form, bool> Pick(params string[] names)
        {
            return form =>
            {
                var list = form.Controls.Find("selectionList", true).OfType<ListView>().FirstOrDefault();
                if (list == null)
                    return false;
                foreach (ListViewItem item in list.Items)
                    item.Selected = names.Contains(item.Text);
                form.DialogResult = DialogResult.OK;
                return true;
            };
        }

        static bool _handling;

        /// <summary>Closes the open message boxes (noting their texts) and hands other dialogs to the handlers.</summary>
        static void CloseDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().FullName.Contains("MessageBox"))
                {
                    // Mono's message box draws its text itself: it is read from the box's string fields.
                    string text = string.Join(" ", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form) as string).Where(t => !string.IsNullOrEmpty(t)));
                    lock (MessageBoxes)
                        MessageBoxes.Add(form.Text + ": " + text);
                    if (form.InvokeRequired)
                        form.BeginInvoke(new Action(form.Close));
                    else
                        form.Close();
                }
                else if (form.Modal && DialogHandlers.Count > 0 && !_handling)
                {
                    // A handler may open a nested modal (a message box): that one is closed here
                    // while the handler runs, without handing the dialog to a handler again.
                    _handling = true;
                    try
                    {
                        if (DialogHandlers.Peek()(form))
                            DialogHandlers.Dequeue();
                    }
                    finally
                    {
                        _handling = false;
                    }
                }
            }
        }
    }
}
