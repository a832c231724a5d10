// ClientHost: a short WinForms program doing the administration client's part for the suite's client
// plug-ins (DESIGN.md "Starts"). It connects the host stand-in (App.config StandInDataFile), starts
// the driver server components in-process (App.config ServerComponents, the host server's part),
// finds the client plug-ins (App.config ClientPluginPrefix) and shows the hardware tree through their
// tree extenders, the client components' executors as context menus, their edit / view UIs in the
// host form (OK / Cancel), and the action editors.
//   mono ClientHost.exe                 the main window
//   mono ClientHost.exe Type:ObjectID   only the editor of that object (Type: class name, e.g. RENBELIXPanel:1)
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace ClientHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (!ClientServerConnection.Instance.ConnectToServer())
            {
                Console.Error.WriteLine("ClientHost: the host stand-in did not connect (StandInDataFile).");
                return 1;
            }
            List<Assembly> plugins = LoadPlugins();
            ClientComponentsManager.LoadComponents(plugins);
            List<object> servers = StartServerComponents();
            try
            {
                if (args.Length > 0)
                    return OpenEditor(args[0]) ? 0 : 2;
                Application.Run(new HostForm(plugins));
                return 0;
            }
            finally
            {
                foreach (object server in servers)
                    Call(server, "Shutdown");
            }
        }

        /// <summary>The client plug-in assemblies of the program folder.</summary>
        public static List<Assembly> LoadPlugins()
        {
            string prefix = ConfigurationManager.AppSettings["ClientPluginPrefix"] ?? "CalmeLio.Client.";
            return Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, prefix + "*.dll")
                .OrderBy(f => f).Select(f => Assembly.LoadFrom(f)).ToList();
        }

        /// <summary>Creates each server component named in ServerComponents and calls its Connect().</summary>
        public static List<object> StartServerComponents()
        {
            var started = new List<object>();
            string names = ConfigurationManager.AppSettings["ServerComponents"] ?? "";
            foreach (string name in names.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Type type = Type.GetType(name.Trim(), true);
                object server = Activator.CreateInstance(type);
                Call(server, "Connect");
                Console.WriteLine("ClientHost: server component " + type.Name + " connected");
                started.Add(server);
            }
            return started;
        }

        private static void Call(object target, string method)
        {
            try
            {
                target.GetType().GetMethod(method, Type.EmptyTypes).Invoke(target, null);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ClientHost: " + target.GetType().Name + "." + method + ": " + (ex.InnerException ?? ex).Message);
            }
        }

        /// <summary>Opens the editor of "Type:ObjectID" (Type: the class name or full name).</summary>
        public static bool OpenEditor(string spec)
        {
            string[] parts = spec.Split(':');
            int id;
            Type type = ClientComponentsManager.ComponentDataTypes.FirstOrDefault(t => t.Name == parts[0] || t.FullName == parts[0]);
            if (type == null || parts.Length != 2 || !int.TryParse(parts[1], out id))
            {
                Console.Error.WriteLine("ClientHost: no editor for " + spec + " (Type:ObjectID)");
                return false;
            }
            var obj = ClientServerConnection.Instance.FindObject(type, id, true) as DataServiceObject;
            if (obj == null)
            {
                Console.Error.WriteLine("ClientHost: " + spec + " not found");
                return false;
            }
            var component = (PlatformClientComponent)ClientComponentsManager.GetComponent(type);
            ClientComponentForm.ShowEditor(component, obj, false);
            return true;
        }
    }
}
