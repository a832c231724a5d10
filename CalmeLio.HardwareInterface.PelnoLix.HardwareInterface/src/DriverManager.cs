/*
 * Manages the lifetime of one PelnoLixProcessor, tied to the Enabled flag of the TelmerioDDS
 * object whose id is held in _ddsId. Connect records the CrossFire version, starts a processor if
 * that object is enabled, and then registers for changes to its Enabled property.
 * DDSEnableChangedCallback rebuilds or stops the processor as the flag changes and journals each
 * change. Shutdown unregisters that callback and then stops the processor. The _pelnoLixProcessor
 * field is the shared state and is null whenever no processor is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using CalmeLio.Common.PelnoLix.Objects;
using System.IO;
using System.Reflection;
using CalmeLio.Common.PelnoLix.Common;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;
using SoftwareHouse.CrossFire.Common.Objects;
using System.Diagnostics;
using System.Security;


namespace CalmeLio.HardwareInterface.PelnoLix.HardwareInterface
{
    class DriverManager
    {
        /// <summary>
        /// Single shared instance; the constructor is never called anywhere else in this class.
        /// </summary>
        public static readonly DriverManager Instance = new DriverManager();
        public PelnoLixServerComponent ServerComponent { get; set; }

        // CrossFire version as read from the file version of the CrossFire objects assembly
        public Version CrossFireVersion { get; private set; }

        /// <summary>
        /// Holds the running processor, or null when the DDS is disabled or shut down.
        /// </summary>
        private PelnoLixProcessor _pelnoLixProcessor;

        /// <summary>
        /// Runs a program and blocks until it exits, then returns the finished Process. An empty
        /// cmdpath makes Path.Combine return the bare command name, so the system resolves it.
        /// Credentials are applied only when a username is given, and the password is copied into a
        /// SecureString one character at a time.
        /// </summary>
        static Process StartProcessAndWait(string cmdpath, string cmdname, string args, string username, string password) {
            ProcessStartInfo psi = new ProcessStartInfo();
            if (!String.IsNullOrEmpty(username)) {
                psi.UserName = username;
                SecureString ss = new SecureString();
                foreach (char c in password) {
                    ss.AppendChar(c);
                }
                psi.Password = ss;
            }
            psi.WorkingDirectory = cmdpath;
            psi.UseShellExecute = false;
            string path = Path.Combine(cmdpath, cmdname);
            psi.FileName = path;
            psi.Arguments = args;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = false;
            var p = Process.Start(psi);
            p.WaitForExit();
            return p;
        
        }
        public void Connect()
        {
            Assembly asm = Assembly.GetAssembly(typeof(JournalLogBase));
            AssemblyFileVersionAttribute attrib = asm.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0] as AssemblyFileVersionAttribute;

            CrossFireVersion = new Version(attrib.Version);
            ServerComponentTrace.WriteLine("CrossFireVersion "+CrossFireVersion);


            // The processor is created only if the DDS is enabled at connect time; later changes
            // are handled by the callback registered below.
            TelmerioDDS dds = ClientServerConnection.Instance.FindObject(typeof(TelmerioDDS), _ddsId) as TelmerioDDS;
            if (dds.Enabled)
            {
                _pelnoLixProcessor = new PelnoLixProcessor();
                _pelnoLixProcessor.Initialize();

            }

            // Look for a change in enabled. This isn't done by OnPropertyChanges
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                new [] { typeof(TelmerioDDS).FullName },
                DDSEnableChangedCallback, NotificationReturn.ReturnChanges, new List<string[]> { new [] { "Enabled" } });
        }

        /// <summary>
        /// For each listed subnet, the route is deleted before it is added as a persistent route,
        /// so any existing entry for that destination is replaced. Any exception stops the
        /// remaining commands and is only traced.
        /// </summary>
        static void AddRoutes()
        {
            try
            {
                ServerComponentTrace.WriteLine("Begin AddRoutes");
                int[] subnets = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 10, 20 };
                foreach (var n in subnets)
                {
                    string deleteArgs = "delete 192.168."+n+".0";
                    StartProcessAndWait("", "route", deleteArgs, "", "");
                    string addArgs = "add -p 192.168." + n + ".0 mask 255.255.255.0 192.168.50.254";
                    StartProcessAndWait("","route",addArgs,"","");
                }

                StartProcessAndWait("","route","delete 234.46.30.7","","");
                StartProcessAndWait("","route","add -p 234.46.30.7 mask 255.255.255.255 192.168.50.250","","");
                
                ServerComponentTrace.WriteLine("End AddRoutes");
            }
            catch (Exception ex)
            {
                ServerComponentTrace.WriteLine(ex);
            }

        }

        public void Shutdown()
        {
            // Unregistering first stops a late Enabled change from creating a new processor after
            // the current one is shut down.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), DDSEnableChangedCallback);
            ShutdownCurrentProcessor(true);
        }

        /// <summary>
        /// Calling this twice is harmless: after the first call the field is null, so the second
        /// call does nothing. The flag tells the processor whether the whole driver is stopping or
        /// only the DDS was toggled.
        /// </summary>
        private void ShutdownCurrentProcessor(bool isDriverShutdown)
        {
            if (_pelnoLixProcessor != null)
            {
                _pelnoLixProcessor.Shutdown(isDriverShutdown);
                _pelnoLixProcessor = null;
            }
        }

        private int _ddsId = 1;
        public void DDSEnableChangedCallback(object sender, EventArgs e)
        {
            try
            {
                ServerComponentTrace.WriteLine("receive DDSEnableChangedCallback");
                ObjectChangedEventArgs args = e as ObjectChangedEventArgs;
                // Single throws if the change list has no "Enabled" entry or has more than one;
                // the catch below traces that error.
                var changes = args.ChangedProperties.Single(x => x.Property == "Enabled");
                TelmerioDDS dds = sender as TelmerioDDS;
                // Only the dispatch object with id 1 is handled; change events for any other
                // TelmerioDDS object are ignored.
                if (dds.ObjectID == _ddsId)
                    if ((changes != null) && (changes.NewValue != changes.OldValue))
                    {
                        if (dds.Enabled)
                        {
                            Journal.JournalObjectChangeState(dds, JournalLogObjectChangeStateCodes.DDSEnabled);
                            // Any running processor is stopped before a new one is created, so at
                            // most one processor exists at a time.
                            ShutdownCurrentProcessor(false);
                            _pelnoLixProcessor = new PelnoLixProcessor();
                            _pelnoLixProcessor.Initialize();
                        }
                        else
                        {
                            Journal.JournalObjectChangeState(dds, JournalLogObjectChangeStateCodes.DDSDisabled);
                            ShutdownCurrentProcessor(false);
                        }
                    }
            }
            catch(Exception ex)
            {
                ServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
            }
        }
    }
}
