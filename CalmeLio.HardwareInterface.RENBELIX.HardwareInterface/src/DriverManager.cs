/*
 * Keeps one processor per enabled panel, keyed by the panel's object ID, and routes server
 * notifications to those processors. Connect stores the polling interval, registers callbacks for
 * panel creation, deletion and Enabled changes and for four action-item commands, then sends every
 * existing panel down the same path as a newly created one. Panel events reach ProcessPanel, which
 * either creates or reuses a processor and initializes it, or shuts the processor down and marks
 * the panel Disabled. Command handlers resolve the target panel, build event arguments and pass
 * them to that panel's processor only if one is registered and the panel is enabled. Shutdown
 * unregisters the callbacks, stops every processor and empties the dictionary.
 */
#region Using directives
using CalmeLio.Common.RENBELIX.Common;
using CalmeLio.Common.RENBELIX.Objects;
using CalmeLio.Common.RENBELIX.EventArgs;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Objects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
#endregion

namespace CalmeLio.HardwareInterface.RENBELIX.HardwareInterface
{
  /// <summary>
  /// Used as a single shared object through Instance, so the callbacks registered in Connect and
  /// removed in Shutdown always refer to the same processor dictionary.
  /// </summary>
  public sealed class DriverManager
  {
    #region Field

    // Be Compliant With Cross Fire Common Sonar Code Smells
    public static readonly DriverManager Instance = new DriverManager();
    /// <summary>
    /// Holds an entry only for panels whose processor was created in PanelEnabled and not yet
    /// removed. Entries are removed on disable, on delete, on a failed Initialize and in Shutdown.
    /// GetProcessor returns null for any panel without an entry.
    /// </summary>
    private Dictionary<int, RENBELIXProcessor> _processors = new Dictionary<int, RENBELIXProcessor>();

    #endregion

    #region Property

    public RENBELIXServerComponent ServerComponent { get; set; }

    #endregion

    #region Method

    /// <summary>
    /// Registers the panel and action-item callbacks and starts a processor for every enabled
    /// panel; disabled panels get their Disabled status.
    /// </summary>
    public void Connect(int checkOnlineInterval)
    {
      // Stored before the panel loop below, because PanelEnabled passes this static value to each
      // processor it constructs.
      _checkOnlineInterval = checkOnlineInterval;
      string[] panelType = new[] { typeof(RENBELIXPanel).FullName };
      ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), panelType, PanelCreatedCallback, NotificationReturn.ReturnChanges);
      ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), panelType, PanelDeletedCallback, NotificationReturn.ReturnChanges);
      // The extra list limits these change notifications to the Enabled property.
      // PanelEnableChangedCallback still checks ChangedProperties itself.
      ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), panelType, PanelEnableChangedCallback, NotificationReturn.ReturnChanges, new List<string[]> { new[] { "Enabled" } });
      // Each command type gets its own registration so that each type reaches its own handler.
      // Shutdown removes them by event type and handler.
      ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ActionItemExecutedEventArgs), new[] { typeof(RENBELIXArmedCommand).FullName }, HandleRENBELIXArmedCommand, NotificationReturn.ReturnChanges);
      ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ActionItemExecutedEventArgs), new[] { typeof(RENBELIXDisarmedCommand).FullName }, HandleRENBELIXDisarmedCommand, NotificationReturn.ReturnChanges);
      ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ActionItemExecutedEventArgs), new[] { typeof(RENBELIXCommandOutputCommand).FullName }, HandleRENBELIXCommandOutputCommand, NotificationReturn.ReturnChanges);
      ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ActionItemExecutedEventArgs), new[] { typeof(DSCFAPAlarmCommand).FullName }, HandleDSCFAPAlarmCommand, NotificationReturn.ReturnChanges);

      // Existing panels go through PanelCreatedCallback with isDriverStart true. Enabled panels
      // get a processor, and disabled ones get the Disabled status through the startup variant of
      // SetOnlineStatus.
      foreach (RENBELIXPanel panel in ClientServerConnection.Instance.FindCollection(typeof(RENBELIXPanel), ""))
      {
        // Same handling as a panel created while the driver runs.
        PanelCreatedCallback(panel, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Unregisters the callbacks and shuts every processor down.
    /// </summary>
    public void Shutdown()
    {
      ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), PanelCreatedCallback);
      ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), PanelDeletedCallback);
      ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), PanelEnableChangedCallback);
      ClientServerConnection.Instance.UnregisterClientCallback(typeof(ActionItemExecutedEventArgs), HandleRENBELIXArmedCommand);
      ClientServerConnection.Instance.UnregisterClientCallback(typeof(ActionItemExecutedEventArgs), HandleRENBELIXDisarmedCommand);
      ClientServerConnection.Instance.UnregisterClientCallback(typeof(ActionItemExecutedEventArgs), HandleRENBELIXCommandOutputCommand);
      ClientServerConnection.Instance.UnregisterClientCallback(typeof(ActionItemExecutedEventArgs), HandleDSCFAPAlarmCommand);

      // Enumerates a copy of the values so the dictionary is not being walked while entries might
      // be removed.
      foreach (RENBELIXProcessor processor in new List<RENBELIXProcessor>(_processors.Values))
      {
        // Each processor has its own try, so one failing Shutdown is traced and the remaining
        // processors are still stopped.
        try
        {
          // Passes true here, whereas disable and delete pass false through
          // PanelProcessorShutDown.
          processor.Shutdown(true);
        }
        catch (Exception ex)
        {
          RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
        }
      }
      // Runs after the loop, so entries are dropped even when a processor's Shutdown threw.
      _processors.Clear();
    }

    #endregion

    #region Call Back

    /// <summary>
    /// on receive Armed Command event.
    /// </summary>
    private void HandleRENBELIXArmedCommand(object sender, EventArgs eventArgs)
    {
      // A sender of any other type is ignored without a trace.
      RENBELIXArmedCommand renbelixArmedCommand = sender as RENBELIXArmedCommand;
      if (renbelixArmedCommand != null)
      {
        try
        {
          // The partition is found by the command's GUID, then its panel by PartitionID's owner.
          // If either lookup finds nothing, the handler returns quietly.
          RENBELIXPartition partition = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPartition), "GUID = ?", new object[] { renbelixArmedCommand.PartitionGuid }, false) as RENBELIXPartition;
          if (partition == null)
          {
            return;
          }

          RENBELIXPanel panel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), partition.PanelID) as RENBELIXPanel;
          if (panel == null)
          {
            return;
          }

          // Carries the panel's object ID, the partition number, and the modes and access code
          // taken from the command.
          PartitionArmedDisArmedEventArgs eventArg = new PartitionArmedDisArmedEventArgs(typeof(RENBELIXPanel),
                                                                                         panel.ObjectID,
                                                                                         partition.PartitionNumber,
                                                                                         renbelixArmedCommand.Modes,
                                                                                         renbelixArmedCommand.AccessCode);

          RENBELIXProcessor processor = GetProcessor(panel);
          // Both checks are needed: a missing processor yields null from GetProcessor, and Enabled
          // is read from the panel just fetched.
          if (processor != null && panel.Enabled)
          {
            processor.PartitionArmedDisArmedEventOccur(sender, eventArg);
          }
        }
        catch (Exception ex)
        {
          // Writes only the message through System.Diagnostics.Trace, unlike the panel callbacks,
          // which use RENBELIXServerComponentTrace with the full exception.
          Trace.WriteLine("RENBELIXArmedCommand Actions got exception " + ex.Message);
        }
      }
    }

    /// <summary>
    /// on receive CommandOutput Command event.
    /// </summary>
    private void HandleRENBELIXCommandOutputCommand(object sender, EventArgs eventArgs)
    {
      RENBELIXCommandOutputCommand renbelixCommandOutputCommand = sender as RENBELIXCommandOutputCommand;
      if (renbelixCommandOutputCommand != null)
      {
        try
        {
          RENBELIXPartition partition = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPartition), "GUID = ?", new object[] { renbelixCommandOutputCommand.PartitionGuid }, false) as RENBELIXPartition;
          if (partition == null)
          {
            return;
          }

          RENBELIXPanel panel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), partition.PanelID) as RENBELIXPanel;
          if (panel == null)
          {
            return;
          }

          // Carries the output number from the command together with the panel and partition that
          // the partition GUID resolved to.
          SetPartitionOutputEventArgs eventArg = new SetPartitionOutputEventArgs(typeof(RENBELIXPanel),
                                                                                 panel.ObjectID,
                                                                                 partition.PartitionNumber,
                                                                                 renbelixCommandOutputCommand.OutputNumber);

          RENBELIXProcessor processor = GetProcessor(panel);
          if (processor != null && panel.Enabled)
          {
            processor.SetPartitionOutputEventOccur(sender, eventArg);
          }
        }
        catch (Exception ex)
        {
          Trace.WriteLine("CommandOutputCommand Actions got exception " + ex.Message);
        }
      }
    }

    /// <summary>
    /// on receive FAPAlarm Command event.
    /// </summary>
    private void HandleDSCFAPAlarmCommand(object sender, EventArgs eventArgs)
    {
      DSCFAPAlarmCommand fapAlarmCommand = sender as DSCFAPAlarmCommand;
      if (fapAlarmCommand != null)
      {
        try
        {
          // Unlike the partition commands, this one names the panel directly by its GUID, so there
          // is no partition lookup.
          RENBELIXPanel panel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), "GUID = ?", new object[] { fapAlarmCommand.PanelGuid }, false) as RENBELIXPanel;

          if (panel == null)
          {
            return;
          }

          char keyType = ' ';

          // Maps KeyType to a key character: 1 gives 'F', 2 gives 'A', and every other value gives
          // 'P'. For example, KeyType 0 or 3 both give 'P'.
          if (fapAlarmCommand.KeyType == 1)
          {
            keyType = 'F'; // during fire alarm,  SDMK should activate fire type function key.
          }
          else if (fapAlarmCommand.KeyType == 2)
          {
            keyType = 'A'; // during auxiliary alarm,  SDMK should activate auxiliary type function key.
          }
          else
          {
            keyType = 'P'; // during panic alarm,  SDMK should activate panic type function key.
          }

          PanelVisualKeypadEventArgs eventArg = new PanelVisualKeypadEventArgs(typeof(RENBELIXPanel),
                                                                               panel.ObjectID,
                                                                               keyType,
                                                                               Guid.Empty,
                                                                               false);

          RENBELIXProcessor processor = GetProcessor(panel);
          if (processor != null && panel.Enabled)
          {
            processor.PanelVisualKeypadOccur(sender, eventArg);
          }
        }
        catch (Exception ex)
        {
          Trace.WriteLine("FAPAlarmCommand Actions got exception " + ex.Message);
        }
      }

    }

    /// <summary>
    /// on receive disarmed Command event.
    /// </summary>
    private void HandleRENBELIXDisarmedCommand(object sender, EventArgs eventArgs)
    {
      RENBELIXDisarmedCommand renbelixDisarmedCommand = sender as RENBELIXDisarmedCommand;
      if (renbelixDisarmedCommand != null)
      {
        try
        {
          RENBELIXPartition partition = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPartition), "GUID = ?", new object[] { renbelixDisarmedCommand.PartitionGuid }, false) as RENBELIXPartition;

          if (partition == null)
          {
            return;
          }

          RENBELIXPanel panel = ClientServerConnection.Instance.FindObject(typeof(RENBELIXPanel), partition.PanelID) as RENBELIXPanel;
          if (panel == null)
          {
            return;
          }

          // The mode is fixed to Disarm rather than read from the command. The same processor
          // method as the armed handler receives the result.
          PartitionArmedDisArmedEventArgs eventArg = new PartitionArmedDisArmedEventArgs(typeof(RENBELIXPanel),
                                                                                         panel.ObjectID,
                                                                                         partition.PartitionNumber,
                                                                                         PartitionOperationMode.Disarm,
                                                                                         renbelixDisarmedCommand.AccessCode);

          RENBELIXProcessor processor = GetProcessor(panel);
          if (processor != null && panel.Enabled)
          {
            processor.PartitionArmedDisArmedEventOccur(sender, eventArg);
          }
        }
        catch (Exception ex)
        {
          Trace.WriteLine("RENBELIXDisarmedCommand Actions got exception " + ex.Message);
        }
      }
    }

    /// <summary>
    /// Process  panel based on its status.
    /// </summary>
    /// <param name="panel"></param>
    /// <param name="isDriverStart"></param>
    private void ProcessPanel(RENBELIXPanel panel, bool isDriverStart)
    {
      // Only these two outcomes exist: an enabled panel gets a running processor, and any other
      // panel loses its processor and is marked Disabled.
      if (panel.Enabled == true)
      {
        PanelEnabled(panel);
      }
      else
      {
        PanelDisabled(panel, isDriverStart);
      }
    }

    /// <summary>
    /// on receive panel created callback.
    /// </summary>
    private void PanelCreatedCallback(object sender, EventArgs e)
    {
      try
      {
        RENBELIXServerComponentTrace.WriteLine("receive PanelCreatedCallback");
        RENBELIXPanel panel = sender as RENBELIXPanel;
        // isDriverStart is true both at startup and for panels created while the driver runs.
        ProcessPanel(panel, true);
      }
      catch (Exception ex)
      {
        // The panel is cast again because the variable in the try block is out of scope here. The
        // error is journaled only when the sender really is a panel.
        RENBELIXPanel panel = sender as RENBELIXPanel;
        if (panel != null)
        {
          Journal.JournalDeviceError(panel, panel, JournalLogDeviceErrorCodes.CommunicationFailure, ex.Message, "");
        }

        RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
      }
    }

    /// <summary>
    /// on receive panel deleted callback.
    /// </summary>
    private void PanelDeletedCallback(object sender, EventArgs e)
    {
      try
      {
        RENBELIXServerComponentTrace.WriteLine("receive PanelDeletedCallback");
        RENBELIXPanel panel = sender as RENBELIXPanel;
        // Removes the panel's processor if it has one. The online status is not changed here.
        PanelProcessorShutDown(panel, false);
      }
      catch (Exception ex)
      {
        RENBELIXPanel panel = sender as RENBELIXPanel;
        if (panel != null)
        {
          // Journaled with the Shutdown error code, whereas the create and change callbacks use
          // CommunicationFailure.
          Journal.JournalDeviceError(panel, panel, JournalLogDeviceErrorCodes.Shutdown, ex.Message, "");
        }

        RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
      }
    }

    /// <summary>
    /// on receive panel enabled changed callback.
    /// </summary>
    private void PanelEnableChangedCallback(object sender, System.EventArgs e)
    {
      try
      {
        ObjectChangedEventArgs eventArgs = e as ObjectChangedEventArgs;
        RENBELIXPanel panel = sender as RENBELIXPanel;

        // A non-change argument leaves eventArgs null, so the loop throws and the catch below
        // journals it. ProcessPanel runs once for each Enabled entry in the list.
        foreach (PropertyChangedEventArgs arg in eventArgs.ChangedProperties)
        {
          if (arg.Property == "Enabled")
          {
            RENBELIXServerComponentTrace.WriteLine("receive PanelEnableChangedCallback");
            // Passes false, so a disable at runtime uses the non-startup variant of
            // SetOnlineStatus.
            ProcessPanel(panel, false);
          }
        }
      }
      catch (Exception ex)
      {
        RENBELIXPanel panel = sender as RENBELIXPanel;
        if (panel != null)
        {
          Journal.JournalDeviceError(panel, panel, JournalLogDeviceErrorCodes.CommunicationFailure, ex.Message, "");
        }

        RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
      }
    }

    /// <summary>
    /// When a panel is enable,  driver process will create a processor to handle the panel.
    /// </summary>
    /// <param name="panel"></param>
    private void PanelEnabled(RENBELIXPanel panel)
    {
      RENBELIXProcessor processor = null;
      // An existing processor is reused and initialized again, so enabling an already enabled
      // panel does not create a second processor.
      if (_processors.ContainsKey(panel.ObjectID))
      {
        processor = _processors[panel.ObjectID];
      }
      else
      {
        processor = new RENBELIXProcessor(panel, _checkOnlineInterval);
        _processors.Add(panel.ObjectID, processor);
      }

      try
      {
        processor.Initialize();  //Initialize a driver
      }
      catch (Exception ex)
      {
        if (panel != null)
        {
          // The panel is fetched again by key before its status is set and persisted. Trace:
          // Initialize throws, so CommPortFail is saved and journaled, then PanelDisabled removes
          // the processor and sets the Disabled status.
          panel = ClientServerConnection.Instance.FindObject(panel.ObjectKey) as RENBELIXPanel;
          panel.CommnicationStatus = RENBELIXPanelCommunicationStatus.CommPortFail;
          Helper.PersistObject(panel);
          Journal.JournalDeviceError(panel, panel, JournalLogDeviceErrorCodes.CommunicationFailure, ex.Message, "");
          // Passes true, so this failure path uses the startup variant of SetOnlineStatus even
          // when the enable happened at runtime.
          PanelDisabled(panel, true);
        }

        RENBELIXServerComponentTrace.WriteLine(ex.ToString(), TraceLevel.Error);
      }
    }

    /// <summary>
    /// When a panel is disable,  driver process will remove the corresponded processor from dictionary.
    /// </summary>
    /// <param name="panel"></param>
    private void PanelDisabled(RENBELIXPanel panel, bool isDriverStart)
    {
      // The processor is stopped and removed before the status is written, so no processor is left
      // running for a panel reported as Disabled.
      PanelProcessorShutDown(panel, false);
      // The flag only chooses the third argument of SetOnlineStatus: false at driver start, true
      // for a runtime change.
      if (isDriverStart)
      {
        Helper.SetOnlineStatus(panel, RENBELIXPanelOnlineStatus.Disabled, false);
      }
      else
      {
        Helper.SetOnlineStatus(panel, RENBELIXPanelOnlineStatus.Disabled, true);
      }
    }

    /// <summary>
    /// When a panel is disable,  driver process will remove the corresponded processor from dictionary.
    /// </summary>
    /// <param name="panel"></param>
    private void PanelProcessorShutDown(RENBELIXPanel panel, bool isShutdown)
    {
      // Does nothing if the panel has no processor. Shutdown runs before Remove, so if it throws,
      // the entry stays in the dictionary.
      if (_processors.ContainsKey(panel.ObjectID))
      {
        _processors[panel.ObjectID].Shutdown(isShutdown); 
        _processors.Remove(panel.ObjectID);
      }
    }

    /// <summary>
    /// use panel info to find the processor from processor pootl.
    /// </summary>
    private RENBELIXProcessor GetProcessor(RENBELIXPanel panel)
    {
      RENBELIXProcessor retValue = null;

      // Returns null when no processor is registered. All four command handlers check for that
      // before dispatching.
      if (_processors.ContainsKey(panel.ObjectID))
      {
        retValue = _processors[panel.ObjectID];
      }

      return retValue;
    }

    #endregion

    /// <summary>
    /// Shared by all instances and starts at 10000 until Connect overwrites it. Each processor
    /// receives the value current when PanelEnabled constructs it.
    /// </summary>
    public static int _checkOnlineInterval = 10000;

  }
}
