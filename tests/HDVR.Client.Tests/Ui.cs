using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalmeLio.Client.HDVR.ClientComponent;
using CalmeLio.Common.HDVR.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace HDVR.Client.Tests
{
    /// <summary>
    /// What the tests share: a recorder of their own in the evapicwrap stand-in (127.0.0.1, a free
    /// port), host stand-in data holding it, the host edit form the client components are opened
    /// in, a message pump, and the closing of the message boxes and dialogs the code opens.
    /// </summary>
    static class Ui
    {
        [DllImport("evapicwrap")] static extern int evapi_standin_drop(string ip, int port);
        [DllImport("evapicwrap")] static extern int evapi_standin_state(string ip, int port, StringBuilder buffer, int length);

        public const string Ip = "127.0.0.1";
        static int _nextPort = new Random().Next(20000, 30000);

        /// <summary>Recorder calls the stand-in logs (EVAPICWRAP_LOG).</summary>
        public static readonly string LogFile = Path.Combine(Path.GetTempPath(), "hdvr-client-tests-" + Guid.NewGuid().ToString("N") + ".log");

        /// <summary>Captions of the message boxes closed by Pump.</summary>
        public static readonly List<string> MessageBoxes = new List<string>();

        /// <summary>Handlers of the next modal dialogs met (each returns true when it handled the dialog).</summary>
        public static readonly Queue<Func<Form, bool>> DialogHandlers = new Queue<Func<Form, bool>>();

        static Ui()
        {
            Environment.SetEnvironmentVariable("EVAPICWRAP_LOG", LogFile);
            ClientComponentsManager.LoadComponents(new[] { typeof(HDVRVideoCameraClientComponent).Assembly });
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

        public static short FreePort()
        {
            for (;;)
            {
                int port = Interlocked.Increment(ref _nextPort);
                try
                {
                    var listener = new TcpListener(IPAddress.Loopback, port);
                    listener.Start();
                    listener.Stop();
                    return (short)port;
                }
                catch (SocketException)
                {
                }
            }
        }

        /// <summary>Host data: recorder 1 at 127.0.0.1:port (admin/admin) and the cameras given as
        /// (number, name, camera type); camera i gets ObjectID i + 1.</summary>
        public static void Load(int port, params (int number, string name, int type)[] cameras)
        {
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<StandInData>\n");
            xml.Append("<Object Type=\"CalmeLio.Common.HDVR.Objects.HDVRVideoServer\"><Property Name=\"ObjectID\" Type=\"Int32\">1</Property>")
               .Append("<Property Name=\"Name\">Recorder-" + port + "</Property><Property Name=\"Enabled\" Type=\"Boolean\">true</Property>")
               .Append("<Property Name=\"IPAddress\">" + Ip + "</Property><Property Name=\"RemotePort\" Type=\"Int32\">" + port + "</Property>")
               .Append("<Property Name=\"LivePort\" Type=\"Int32\">" + port + "</Property><Property Name=\"UserID\">admin</Property>")
               .Append("<Property Name=\"Password\">admin</Property></Object>\n");
            for (int i = 0; i < cameras.Length; i++)
            {
                xml.Append("<Object Type=\"CalmeLio.Common.HDVR.Objects.HDVRVideoCamera\"><Property Name=\"ObjectID\" Type=\"Int32\">" + (i + 1) + "</Property>")
                   .Append("<Property Name=\"Name\">" + cameras[i].name + "</Property><Property Name=\"Enabled\" Type=\"Boolean\">true</Property>")
                   .Append("<Property Name=\"ServerID\" Type=\"Int32\">1</Property><Property Name=\"IPAddress\">" + Ip + "</Property>")
                   .Append("<Property Name=\"Number\" Type=\"Int32\">" + cameras[i].number + "</Property>")
                   .Append("<Property Name=\"CameraType\" Type=\"Int32\">" + cameras[i].type + "</Property>")
                   .Append("<Property Name=\"Template\" Type=\"Boolean\">false</Property></Object>\n");
            }
            xml.Append("</StandInData>\n");
            string file = Path.Combine(Path.GetTempPath(), "hdvr-client-test-" + port + ".xml");
            File.WriteAllText(file, xml.ToString());
            ClientServerConnection.Instance.ConnectToServer(file);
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

        /// <summary>Closes the open message boxes (noting their captions) and hands other dialogs to DialogHandler.</summary>
        static void CloseDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().FullName.Contains("MessageBox"))
                {
                    lock (MessageBoxes)
                        MessageBoxes.Add(form.Text);
                    if (form.InvokeRequired)
                        form.BeginInvoke(new Action(form.Close));
                    else
                        form.Close();
                }
                else if (form.Modal && DialogHandlers.Count > 0 && DialogHandlers.Peek()(form))
                {
                    DialogHandlers.Dequeue();
                }
            }
        }

        public static void Drop(int port) { evapi_standin_drop(Ip, port); }

        public static string State(int port)
        {
            var buffer = new StringBuilder(16384);
            evapi_standin_state(Ip, port, buffer, buffer.Capacity);
            return buffer.ToString();
        }

        /// <summary>The stand-in's log lines of this recorder.</summary>
        public static string[] Log(int port)
        {
            if (!File.Exists(LogFile))
                return new string[0];
            return File.ReadAllLines(LogFile).Where(l => l.StartsWith("evapicwrap " + Ip + ":" + port + " ")).ToArray();
        }
    }
}
