using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalmeLio.Client.PelnoLix.ClientComponent;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The PelnoLix tests' part of Ui (the rest is tests/Shared/Ui.cs): host stand-in data of their own
/// (the dispatch system DDS 1, a DES and a DEC on 127.0.x addresses, an elevator with its reader,
/// buttons and floors, personnel, the operator's privilege).
/// </summary>
static partial class Ui
{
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

    /// <summary>The component of the class with obj selected, as the host's tree selects it.</summary>
    public static PlatformClientComponent Component(DataServiceObject obj)
    {
        var component = (PlatformClientComponent)ClientComponentsManager.GetComponent(obj.GetType());
        component.Select(obj);
        return component;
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
}
