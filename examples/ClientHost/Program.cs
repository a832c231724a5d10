// ClientHost: a short WinForms program doing the administration client's part for the suite's client
// plug-ins (DESIGN.md "Starts"). It connects the host stand-in (App.config StandInDataFile), starts
// the driver server components in-process (App.config ServerComponents, the host server's part),
// finds the client plug-ins (App.config ClientPluginPrefix) and shows the hardware tree through their
// tree extenders, the client components' executors as context menus, their edit / view UIs in the
// host form (OK / Cancel), and the action editors.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

namespace ClientHost
{
    public static class Program
    {
        [STAThread]
        public static int Main()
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
    }
}
