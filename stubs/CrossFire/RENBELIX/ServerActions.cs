// Stand-in for the host framework: the host carries out configured server actions
// (IServerAction + IActionExecutor) by creating the action with its configured properties and
// calling Execute. In the stand-in a configured action is an XML file dropped into the folder named
// by the app setting "StandInActionFolder" (relative to the program's folder):
//   <Action Type="CalmeLio.Common.RENBELIX.Actions.RENBELIXArmedCommand, CalmeLio.Common.RENBELIX.Actions">
//     <Property Name="PartitionID">1</Property>
//     <Property Name="Mode">Away</Property>
//   </Action>
// Once the host is connected, each *.xml file there is carried out once (in name order) and deleted.
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using SoftwareHouse.CrossFire.Common.Interfaces;

namespace SoftwareHouse.CrossFire.Common.ClientInterfaceLayer
{
    public sealed partial class ClientServerConnection
    {
        private static readonly Timer _actionFolderTimer = StartActionFolder();

        private static Timer StartActionFolder()
        {
            string setting = ConfigurationManager.AppSettings["StandInActionFolder"];
            if (string.IsNullOrEmpty(setting))
            {
                return null;
            }
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, setting);
            Directory.CreateDirectory(folder);
            return new Timer(_ => RunActionFiles(folder), null, 500, 500);
        }

        private static int _runningActions;

        private static void RunActionFiles(string folder)
        {
            if (!Instance.IsConnected || Interlocked.Exchange(ref _runningActions, 1) == 1)
            {
                return;
            }
            try
            {
                foreach (string file in Directory.GetFiles(folder, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
                {
                    try
                    {
                        RunAction(XElement.Load(file));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("ACTION " + Path.GetFileName(file) + " failed: " + e.Message);
                    }
                    File.Delete(file);
                }
            }
            finally
            {
                Interlocked.Exchange(ref _runningActions, 0);
            }
        }

        /// <summary>Creates the action of the named type, sets its properties and executes it.</summary>
        public static void RunAction(XElement action)
        {
            Type type = Type.GetType((string)action.Attribute("Type"), true);
            object instance = Activator.CreateInstance(type);
            foreach (XElement property in action.Elements("Property"))
            {
                var info = type.GetProperty((string)property.Attribute("Name"));
                info.SetValue(instance, TypeDescriptor.GetConverter(info.PropertyType).ConvertFromInvariantString(property.Value));
            }
            Console.WriteLine("ACTION " + type.Name + " " + string.Join(" ", action.Elements("Property").Select(p => (string)p.Attribute("Name") + "=" + p.Value)));
            ((IActionExecutor)instance).Execute();
        }
    }
}
