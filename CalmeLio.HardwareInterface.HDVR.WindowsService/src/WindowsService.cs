/*
 * Hosts the HDVR driver inside a Windows service. Start reads the LaunchDebugger setting and
 * checks that the CrossFireServerComponentFramework service is running. If so, it arms two timers:
 * a one-second one that retries ConnectToServer until the driver is loaded, and a twenty-second
 * one that stops this service once that framework service is seen not running. A successful
 * connection turns on the heartbeat, subscribes to lost communication, creates and connects the
 * driver component, and routes the error logger's trace-level changes to the driver's static
 * TraceSwitch fields. Start, OnStop, StartProcess and both timer callbacks all run under one lock
 * object.
 */
using System;
using System.Diagnostics;
using System.Collections.Specialized;
using System.Configuration;
using System.ComponentModel;
using System.ServiceProcess;
using System.Threading;
using System.Text;
using System.Globalization;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using CalmeLio.HardwareInterface.HDVR.HardwareInterface;

namespace CalmeLio.HardwareInterface.HDVR.WindowsService
{
     public class WindowsService : ServiceBase
     {
          private IContainer components = null;
          /// <summary>
          /// Created in StartProcess and disposed in OnStop or when StartProcess fails; disposing
          /// it also drops its TraceLevelUpdatedEvent subscribers.
          /// </summary>
          private ErrorLogger _traceLogger = null;
          /// <summary>
          /// Becomes true only after the driver has connected; ConnectToServer uses it to skip
          /// later ticks and to decide whether to dispose its own timer.
          /// </summary>
          private bool _loaded = false;
          private Timer _commTimer = null;
          private Timer _checkServiceTimer = null;
          /// <summary>
          /// Timer callbacks run on thread-pool threads and can overlap each other and OnStop, so
          /// every path that touches the fields below takes this lock.
          /// </summary>
          private object _lockObject = new object();
          /// <summary>
          /// Null until StartProcess succeeds and again after OnStop; TraceSwitchEventHandler does
          /// nothing while it is null.
          /// </summary>
          private HDVRVideoServerComponent _driverInstance = null;


          protected override void Dispose(bool disposing)
          {
               try
               {
                    if (disposing && components != null)
                         components.Dispose();
               }
               finally
               {
                    base.Dispose(disposing);
               }
          }

          #region Component Designer generated code

          /// <summary>
          /// This name must match the ServiceName set by the installer, or the service control
          /// manager cannot match the running service to its registration.
          /// </summary>
          private void InitializeComponent()
          {
               // 
               // VideoDriverWindowsService
               // 
               this.ServiceName = "CrossFireHDVRVideoDriverService";
          }

          #endregion

          public WindowsService()
          {
               InitializeComponent();
          }

          /// <summary>
          /// Delegates to Start, so service mode and console mode share one startup path.
          /// </summary>
          protected override void OnStart(string[] args)
          {
               Start();
          }

          // Use this method for debugging when running the service as a process.
          public void Start()
          {
               lock (_lockObject)
               {
                    try
                    {
                         NameValueCollection configAppSetting = ConfigurationManager.AppSettings;
                         if (configAppSetting != null && configAppSetting.Count > 0)
                         {
                              // Only the LaunchDebugger key is examined, and the loop ends at its
                              // first match; a value of exactly "1" attaches a debugger before the
                              // connection work begins, while any other value is only traced.
                              foreach (string key in configAppSetting.AllKeys)
                              {
                                   if (key.Equals("LaunchDebugger"))
                                   {
                                        Trace.WriteLine(key + configAppSetting[key]);
					if (configAppSetting[key] == "1")
					{
					     Debugger.Launch();
					}
					break;
                                   }
                              }
                         }

                         // check if the ServerComponentFramework is started and running
                         // (Mono on Linux has no Windows service list: there the host runs
                         // in-process and the connect timer below waits for it)
                         bool running = Environment.OSVersion.Platform == PlatformID.Unix;
                         ServiceController[] services;
                         services = running ? new ServiceController[0] : ServiceController.GetServices();
                         // On Windows, running becomes true only when a service with exactly this
                         // name is in the Running state; a stopped, paused or missing one leaves
                         // it false.
                         foreach (ServiceController service in services)
                         {
                              if ((service.ServiceName == "CrossFireServerComponentFramework") && (service.Status == ServiceControllerStatus.Running))
                              {
                                   running = true;
                                   break;
                              }
                         }

                         if (running)
                         {
                              // Both timers fire at once (due time 0). ConnectToServer then
                              // repeats every 1000 ms until it disposes its own timer, and
                              // CheckServer repeats every 20000 ms until OnStop disposes it.
                              _commTimer = new Timer(ConnectToServer, null, 0, 1000);
                              _checkServiceTimer = new Timer(CheckServer, null, 0, 20000);
                         }
                         else
                         {
                              Trace.WriteLine("CrossFireServerComponentFramework is not runing. Start it first.");
                              // In this branch no timers exist, so stopping here leaves nothing to
                              // clean up except what OnStop handles.
                              Stop();
                         }
                    }
                    catch (Exception ex)
                    {
                         // Exceptions are only traced, so Start returns normally even when startup
                         // failed.
                         Trace.WriteLine("VideoDriverWindowsService.OnStart got exception as " + ex.Message);
                    }
               }
          }

          /// <summary>
          /// Releases the logger, then the check timer, then the driver, and finally the
          /// process-wide client connection, so the connection outlives the driver that used it.
          /// </summary>
          protected override void OnStop()
          {
               lock (_lockObject)
               {
                    try
                    {
                         if (_traceLogger != null)
                              _traceLogger.Dispose();

                         if (_checkServiceTimer != null)
                         {
                              _checkServiceTimer.Dispose();
                              _checkServiceTimer = null;
                         }

                         if (_driverInstance != null)
                         {
                              _driverInstance.Shutdown();
                              _driverInstance = null;
                         }
                        
			 ClientServerConnection.Instance.Dispose();
                    }
                    catch (Exception ex)
                    {
                         Trace.WriteLine("VideoDriverWindowsService.OnStop got exception as " + ex.Message);
                    }
               }
          }

          /// <summary>
          /// Runs from ConnectToServer while that thread already holds _lockObject; the lock is
          /// reentrant for the same thread, so taking it again here does not block.
          /// </summary>
          private void StartProcess()
          {
               lock (_lockObject)
               {
                    try
                    {
                         _traceLogger = new ErrorLogger(true);
                         _traceLogger.TraceLevelUpdatedEvent += new ErrorLogger.TraceLevelUpdatedEventHandler(TraceSwitchEventHandler);

                         AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(UnhandledExceptionEventHandler);
                         // Removing before adding keeps exactly one subscription if this method
                         // runs again after an earlier failed attempt.
                         AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionEventHandler);

                         _driverInstance = new HDVRVideoServerComponent();
                         // If Connect throws, _loaded stays false and the logger is disposed, and
                         // the next one-second tick repeats the whole connection sequence.
                         _driverInstance.Connect();

                         _loaded = true;
                    }
                    catch (Exception ex)
                    {
                         Trace.WriteLine("VideoDriverWindowsService.StartProcess got exception as " + ex.Message);
                         if (_traceLogger != null)
                              _traceLogger.Dispose();
                    }
               }
          }

          /// <summary>
          /// Applies an operator's trace-level change to the driver, but only when the event names
          /// the driver's own assembly. It reads each static TraceSwitch field by reflection and
          /// sets Level on the switch whose DisplayName equals switchName. The integer is cast
          /// straight to TraceLevel, so 0 maps to Off and 4 to Verbose; for example, level 3 sets
          /// Info.
          /// </summary>
          private void TraceSwitchEventHandler(string assemblyName, string switchName, int level)
          {
               try
               {
                    if (_driverInstance != null)
                    {
                         Type driverType = _driverInstance.GetType();

                         // dll with the name HardwareInterface must match the one returned by the driver 
                         // so correct instance is used
                         if (driverType.Assembly.FullName == assemblyName)
                         {
                              // DeclaredOnly limits the search to fields declared on the driver's
                              // own type, so switches declared on its base classes are never
                              // changed here.
                              foreach (System.Reflection.FieldInfo fi in driverType.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.GetField))
                              {
                                   if (fi.FieldType == typeof(System.Diagnostics.TraceSwitch))
                                   {
                                        TraceSwitch traceSwitch = null;
                                        try
                                        {
                                             traceSwitch = (TraceSwitch)driverType.InvokeMember(fi.Name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetField, null, null, null);
                                        }
                                        catch ( Exception )
                                        {
                                             throw;
                                        }

                                        if (traceSwitch != null && traceSwitch.DisplayName == switchName)
                                        {
                                             traceSwitch.Level = (System.Diagnostics.TraceLevel)level;
                                        }
                                   }
                              }
                         }
                    }
               }
               catch (Exception ex)
               {
                    // Any reflection failure is only traced, so a bad trace-level event cannot
                    // stop the service.
                    Trace.WriteLine("VideoDriverWindowsService.TraceSwitchEventHandler got exception as " + ex.Message);
               }
          }

          // Connects to the CrossFire server component framework
          // If the ServerComponentFramework is ready (ConnectToServer() returns true), the driver is loaded.
          // Otherwise, the timer tries the connection every second until the ServerComponentFramework is ready.
          private void ConnectToServer(Object state)
          {
               lock (_lockObject)
               {
                    try
                    {
                         // Ticks that arrive after loading, including any already queued before
                         // the timer was disposed, fall through here and do nothing.
                         if (!_loaded)
                         {
                              if (ClientServerConnection.Instance.ConnectToServer())
                              {
					ClientServerConnection.Instance.HeartBeat = true;
					// Static event. Its handler stops the service.
					ClientServerConnection.LostServerCommunication -= ClientServerConnection_LostServerCommunication;
					// Removing before adding keeps one subscription when this branch runs again
					// after StartProcess failed on an earlier tick.
					ClientServerConnection.LostServerCommunication += ClientServerConnection_LostServerCommunication;

                                   // StartProcess sets _loaded only if the driver connected;
                                   // otherwise the timer stays armed and the next tick connects
                                   // and tries again.
                                   StartProcess();

                                   // Disposed inside its own callback to stop further ticks once
                                   // the driver is loaded.
                                   if (_loaded)
                                        _commTimer.Dispose();
                              }
                         }
                    }
                    catch (Exception ex)
                    {
                         Trace.WriteLine("VideoDriverWindowsService.ConnectToServer got exception as " + ex.Message);
                    }
               }
          }

          /// <summary>
          /// if ServerComponentFramework service is not running, Stop this windows service.
          /// </summary>
          /// <param name="state"></param>
          private void CheckServer(Object state)
          {
               lock (_lockObject)
               {
                    try
                    {
                         // The service is stopped only when the framework service is listed and
                         // not Running. If it is absent from the list, or on Unix where the list
                         // is empty, this flag stays false and the service keeps running.
                         bool shutdownServer = false;
                         ServiceController[] services;
                         services = Environment.OSVersion.Platform == PlatformID.Unix ? new ServiceController[0] : ServiceController.GetServices();
                         foreach (ServiceController service in services)
                         {
                              if (service.ServiceName == "CrossFireServerComponentFramework")
                              {
                                   if (service.Status != ServiceControllerStatus.Running)
                                   {
                                        shutdownServer = true;
					    break;
                                   }
                                   else
                                   {
					    break;
                                   }
                              }
                         }

                         if (shutdownServer)
                              Stop();
                    }
                    catch (Exception ex)
                    {
                         Trace.WriteLine("VideoDriverWindowsService.CheckServer got exception as " + ex.Message);
                    }
               }
          }

		/// <summary>
		/// Calls Stop, so the service controller sees the service stop.
		/// </summary>
		private void ClientServerConnection_LostServerCommunication(object sender, System.EventArgs e)
		{
                // The event is static, so the handler is detached first; it must not keep firing
                // into this instance after Stop.
                ClientServerConnection.LostServerCommunication -= ClientServerConnection_LostServerCommunication;
                Stop();
		}

          /// <summary>
          /// Builds one event-log entry holding the domain's .appId value when it is set, then the
          /// type, message and stack of the exception and of each inner exception in turn; an
          /// exception with one inner exception yields two blocks. It writes the entry to the
          /// Application log under a fixed source, creating that source the first time, and then
          /// stops the service.
          /// </summary>
          public void UnhandledExceptionEventHandler(object sender, UnhandledExceptionEventArgs e)
          {
               string source = string.Format(CultureInfo.InvariantCulture, "SoftwareHouse.NextGen.HardwareInterface.Video.HardwareInterface");

               System.Text.StringBuilder sb = new System.Text.StringBuilder("\r\n\r\nUnhandledException logged by UnhandledExceptionModule.dll:\r\n\r\nappId=");
               string appId = (string)AppDomain.CurrentDomain.GetData(".appId");
               if (appId != null)
               {
                    sb.Append(appId);
               }

               Exception ex = null;
               ex = (Exception)e.ExceptionObject;

               while (ex != null)
               {
                    sb.AppendFormat("\r\n\r\ntype={0}\r\n\r\nmessage={1}\r\n\r\nstack=\r\n{2}\r\n\r\n", ex.GetType().FullName, ex.Message, ex.StackTrace);
                    ex = ex.InnerException;
               }

               EventLog appLog = new EventLog();
               if (!EventLog.SourceExists(source))
               {
                    EventLog.CreateEventSource(source, "Application");
               }
               appLog.Source = source;
               appLog.WriteEntry(sb.ToString(), EventLogEntryType.Error);

               // Program subscribed its own handler earlier, so by this point that handler has
               // already logged the same exception under its own source.
               Stop();
          }          
     }
}
