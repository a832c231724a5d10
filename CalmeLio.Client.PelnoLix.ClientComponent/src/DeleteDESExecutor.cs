/*
 * Deletes the selected TelmerioDES servers on a BackgroundWorker, each together with the
 * TelmerioDEC objects whose ParentID matches it, while a MultipleErrorDialog tracks progress.
 * Execute(EventArgs) refuses outright if any selected server is online. Otherwise it checks
 * permission, asks for confirmation with DES or DER wording taken from the first key, shows the
 * dialog and starts the worker. workerThread_DoWork calls DeleteTelmerioDES once per key; that
 * method marks a server and its children for deletion and saves them with one PersistObject call.
 * The ProgressChanged and RunWorkerCompleted handlers fill the dialog and then enable OK, and the
 * shared fields require ClientComponent to be set first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.ComponentModel;

using SoftwareHouse.NextGen.Common.SecurityObjects;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using SoftwareHouse.CrossFire.Client.ClientComponents;

namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    public class DeleteDESExecutor : IExecutor
    {
        /// <summary>
        /// Source of the selected keys and the ObjectClass used in prompts. The worker thread reads
        /// it as well as the UI thread.
        /// </summary>
        IClientComponent _component;
        /// <summary>
        /// Rebuilt on each confirmed run. Any DialogResult other than None makes the worker stop at
        /// its next key and makes progress reports cancel the worker.
        /// </summary>
        MultipleErrorDialog _errorDialog;
        /// <summary>
        /// Index of the key being processed, counted from 1, shared between the worker and the
        /// dialog updates as the progress value.
        /// </summary>
        int _objectIndex;
        /// <summary>
        /// Nulled by _workerThread_RunWorkerCompleted, so every loop that waits on it tests for
        /// null on each pass.
        /// </summary>
        BackgroundWorker _workerThread;
        private Mutex _progressBusyMutex = new Mutex();

        /// <summary>
        /// Uses the same "Delete executor" switch name as DeleteDECExecutor, so one setting
        /// controls both. TraceError gates the failure details that the worker writes.
        /// </summary>
        private static System.Diagnostics.TraceSwitch _trace = new System.Diagnostics.TraceSwitch("Delete executor", "Delete executor Trace switch");

        #region "IExecutor implementation"

        /// <summary>
        /// This is an IClientComponent object that was loaded on the display in response 
        /// to this IExecutor being run.
        /// </summary>
        public IClientComponent ClientComponent
        {
            get { return _component; }
            set
            {
                // Stored before the null test, so a null assignment clears _component and then
                // throws ArgumentException.
                _component = value;

                if (_component == null)
                {
                    throw new System.ArgumentException("ClientComponent");
                }
            }
        }

        /// <summary>
        /// This Icon is displayed in the ToolStrip of the Applications parent host. If this IExecutor is added to the 
        /// ExecutorCollection of an IClientComponent installed on the Default Display, this Icon will appear on that components ToolStrip
        /// </summary>
        public Icon DisplayIcon
        {
            get { return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.Delete; }
        }

        /// <summary>
        /// If this IExecutor is added to the 
        /// ExecutorCollection of an IClientComponent installed on the Default Display, this string will appear on the tooltip for the Icon
        /// </summary>
        public string DisplayName
        {
            get { return CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.DeleteDisplayName; }
        }

        /// <summary>
        /// Called by the framework. 
        /// </summary>
        public object Execute(EventArgs args)
        {
            // The first open form, if any, owns the progress dialog shown later.
            System.Windows.Forms.Form parent = null;
            if (System.Windows.Forms.Application.OpenForms.Count > 0)
            {
                parent = System.Windows.Forms.Application.OpenForms[0];
            }

            if (_trace.TraceVerbose) System.Diagnostics.Trace.WriteLine("Executing delete");

            // The online check covers every selected server; the DES/DER wording comes only from
            // the first selected key. If that key does not resolve to a server, the method does
            // nothing and returns null.
            if (ClientServerConnection.Instance.FindObject(ClientComponent.DataObjectKeys[0] as ObjectKey) is CalmeLio.Common.PelnoLix.Objects.TelmerioDES deviceServerToDelete)
            {
                // Any online key blocks the whole batch. The message offers only OK, and Execute
                // returns null, so no server is deleted. Keys that do not resolve to a TelmerioDES
                // yield a null status and never count as online.
                if (_component.DataObjectKeys.Cast<ObjectKey>().Any(key => (ClientServerConnection.Instance.FindObject(key) as CalmeLio.Common.PelnoLix.Objects.TelmerioDES)?.OnlineStatus == CalmeLio.Common.PelnoLix.Objects.TelmerioOnlineStatus.Online))
                {
                    string title = string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.DeletingTitle, CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass));
                    string label=string.Empty;
                    // A DESType of 0 selects the DES text; any other value selects DER. The first
                    // key's type decides the text for the whole selection.
                    if (deviceServerToDelete.DESType == 0)
                    {
                        label = "Cannot delete online DES";
                    }
                    else
                    {
                        label = "Cannot delete online DER";
                    }
                    System.Windows.Forms.MessageBox.Show(label, title,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return null;
                }

                // Without permission for the current operator, nothing further happens and null is
                // returned.
                if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                {
                    string label=string.Empty;
                    // RTL cultures get right-aligned, RTL-reading boxes; other cultures pass 0.
                    System.Windows.Forms.MessageBoxOptions mboptions = System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ? System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading : 0;

                    // The label chosen by DESType becomes the format string, with {0} as the key
                    // count and {1} as the translated class name, so five keys give {0} = 5.
                    // Answering No returns before any dialog or worker exists.
                    if (_component.DataObjectKeys.Count > 1)
                    {
                        if (deviceServerToDelete.DESType == 0)
                        {
                            label = CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.MessageDeleteDESConfirm;
                        }
                        else
                        {
                            label = CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.MessageDeleteDERConfirm;
                        }
                        string title = string.Format(System.Globalization.CultureInfo.CurrentCulture, label, _component.DataObjectKeys.Count, CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass));
                        if (System.Windows.Forms.MessageBox.Show(title, string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.DeletingTitle, CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass)), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, mboptions) == System.Windows.Forms.DialogResult.No)
                            return null;
                    }
                    else if (_component.DataObjectKeys.Count == 1)
                    {
                        if (deviceServerToDelete.DESType == 0)
                        {
                            label = CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.MessageDeleteDESConfirm;
                        }
                        else
                        {
                            label = CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.MessageDeleteDERConfirm;
                        }
                        string title = string.Format(System.Globalization.CultureInfo.CurrentCulture, label, _component.DataObjectKeys.Count, CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass));
                        if (System.Windows.Forms.MessageBox.Show(title, string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.DeletingTitle, CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass)), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, mboptions) == System.Windows.Forms.DialogResult.No)
                            return null;
                    }
                    // Both buttons start disabled, with Cancel relabelled Stop and placed over OK.
                    // OK becomes usable only in RunWorkerCompleted.
                    _errorDialog = new MultipleErrorDialog();
                    _errorDialog.EnableCancelButton = false;
                    _errorDialog.CancelButtonText = CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.Stop;
                    _errorDialog.EnableOKButton = false;
                    _errorDialog.OverLapCancelAndOKButtons = true;

                    // Modeless, so this thread stays free to handle the worker's events. ItemCount
                    // equals the key count, which is the highest index reported.
                    _errorDialog.Show(parent);
                    _errorDialog.ItemCount = _component.DataObjectKeys.Count;
                    _errorDialog.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.DeletingTitle, CoreUtilities.GetTranslatedNameFromType((_component.DataObjectKeys[0] as ObjectKey).ClassType));

                    // An earlier worker still present is cancelled and awaited. DoEvents lets its
                    // completion handler run here, and that handler can null _workerThread during
                    // the loop.
                    if (_workerThread != null)
                    {
                        _workerThread.CancelAsync();

                        while (_workerThread != null && _workerThread.IsBusy)
                        {
                            Thread.Sleep(100);
                            System.Windows.Forms.Application.DoEvents();
                        }

                        if (_workerThread != null)
                            _workerThread.Dispose();
                    }

                    _workerThread = new BackgroundWorker();
                    _workerThread.DoWork += new DoWorkEventHandler(this.workerThread_DoWork);
                    _workerThread.ProgressChanged += new ProgressChangedEventHandler(this._workerThread_ProgressChanged);
                    // ReportProgress and CancelAsync throw InvalidOperationException unless these
                    // flags are set.
                    _workerThread.WorkerReportsProgress = true;
                    _workerThread.WorkerSupportsCancellation = true;
                    _workerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._workerThread_RunWorkerCompleted);
                    // Must be zeroed before RunWorkerAsync, because DoWork increments it from this
                    // value at once.
                    _objectIndex = 0;
                    _workerThread.RunWorkerAsync();
                }
            }
            // The result of the deletions is never returned; it is only shown in the dialog.
            return null;
        }

        /// <summary>
        /// This event is being triggered when the command is being executed.
        /// This method allows IExecutor objects to change the state of any Component that 
        /// is currently on the display running this IExecutor.When an IClientComponent is created, it 
        /// receives an array of IExecutor objects. These objects are mapped to its Toolbar buttons and 
        /// the Menu options that it contains.As the user interacts with the IClientComponent
        /// the Execute method of the objects is called in response to the user’s actions.
        /// </summary>
        public void Execute(object sender, EventArgs args)
        {
            // Starts the run, pumps messages until the worker has finished, then disposes the
            // worker and the component and clears all state. A later Execute needs a new
            // ClientComponent.
            Execute(args);
            //block until background thread is complete
            while (_workerThread != null && _workerThread.IsBusy)
            {
                Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
            }

            // Normally already null, because RunWorkerCompleted disposed and cleared the worker.
            if (_workerThread != null)
                _workerThread.Dispose();
            if (ClientComponent != null) ClientComponent.Dispose();
            _component = null;
            _errorDialog = null;
            _workerThread = null;
        }

        /// <summary>
        /// Shows a separator between standard IExecutor buttons and this IExecutor
        /// </summary>
        public bool Separator
        {
            get { return true; }
        }

        /// <summary>
        /// Indicates whether the IExecutor should be added to the Components context menu.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get { return true; }
        }

        private void workerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread whose priority is lowered for the duration of the loop.
            System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.BelowNormal;
            foreach (ObjectKey obj in _component.DataObjectKeys)
            {
                // Counted before the stop check, so the first key reports 1, and a break leaves
                // the index one past the last key handled.
                _objectIndex++;
                // Breaks on a pending CancelAsync or on any dialog result other than None.
                if (_workerThread.CancellationPending == true || _errorDialog.DialogResult != System.Windows.Forms.DialogResult.None)
                    break;
                try
                {
                    // Keys that no longer resolve to a TelmerioDES are skipped without a report,
                    // which leaves ProgressValue behind _objectIndex.
                    CalmeLio.Common.PelnoLix.Objects.TelmerioDES telmerioDES = ClientServerConnection.Instance.FindObject(obj, false) as CalmeLio.Common.PelnoLix.Objects.TelmerioDES;
                    if (telmerioDES == null)
                        continue;

                    string name;
                    // A "Name" tag on the key names the item in messages; otherwise the class type
                    // name is used.
                    if (obj.Tag.ContainsKey("Name"))
                        name = (string)obj.Tag["Name"];
                    else name = obj.ClassType.Name;

                    _workerThread.ReportProgress(_objectIndex, string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.ObjectDeleting, name));
                    // Removes the server and its child DEC objects in one save. The ServerResult's
                    // Exception or Fault selects the failure branch, and neither means success.
                    ServerResult ret = DeleteTelmerioDES(obj);
                    if (ret.Exception != null)
                    {
                        Exception ex = new System.Exception(CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.OperationFailure, ret.Exception);
                        _workerThread.ReportProgress(_objectIndex, ex);
                        // Besides the dialog entry, trace output gets the exception text and, when
                        // present, its inner exception.
                        if (_trace.TraceError)
                            System.Diagnostics.Trace.WriteLine(ret.Exception.ToString() + (ret.Exception.InnerException == null ? "" : ret.Exception.InnerException.ToString()));
                    }
                    else if (ret.Fault != null)
                    {
                        // The server's Fault message is placed into the
                        // DeleteExecutorUnableToDelete text and traced on its own.
                        Exception serverFaultException = new System.Exception(string.Format(CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.DeleteExecutorUnableToDelete, ret.Fault.Message));
                        _workerThread.ReportProgress(_objectIndex, serverFaultException);
                        if (_trace.TraceError)
                            System.Diagnostics.Trace.WriteLine(ret.Fault.Message);
                    }
                    else
                        _workerThread.ReportProgress(_objectIndex, string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.ObjectDeleted, name));

                    // The worker waits for the dialog only when the lag exceeds 5. For example,
                    // with ProgressValue 2 and _objectIndex 8 it sleeps in 50 ms steps until
                    // ProgressValue reaches 8 or the dialog gets a result.
                    if (_errorDialog.ProgressValue < _objectIndex - 5)
                    {
                        while (_errorDialog.ProgressValue < _objectIndex && _errorDialog.DialogResult == System.Windows.Forms.DialogResult.None)
                        {
                            System.Threading.Thread.Sleep(50);
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    // A socket failure is reported, traced as a lost connection, and ends the loop
                    // for all remaining keys.
                    Exception ex = new System.Exception(CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.RemotingError, socketException);
                    _workerThread.ReportProgress(_objectIndex, ex);
                    if (_trace.TraceError)
                        System.Diagnostics.Trace.WriteLine("Lost connection to the server");
                    break;
                }
                catch (System.ArgumentException argumentException)
                {
                    // Argument failures are reported and traced, and the loop continues with the
                    // next key.
                    Exception ex = new System.Exception(CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.OperationFailure, argumentException);
                    _workerThread.ReportProgress(_objectIndex, ex);
                    if (_trace.TraceError)
                        System.Diagnostics.Trace.WriteLine("The" + _component.GetType().ToString() + "is invalid");
                }
                catch (System.InvalidOperationException invalidOperationException)
                {
                    // Invalid-operation failures are reported without tracing, and the loop
                    // continues.
                    Exception ex = new System.Exception(CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.OperationFailure, invalidOperationException);
                    _workerThread.ReportProgress(_objectIndex, ex);
                }

            }
        }
        /// <summary>
        /// Loads the server and finds every TelmerioDEC whose ParentID equals the server's
        /// ObjectID. Each child is marked for deletion and added to the server's Container; then
        /// the server itself is marked and persisted once under the current operator. Returns the
        /// PersistObject result, or null when the key does not resolve to a TelmerioDES.
        /// </summary>
        private ServerResult DeleteTelmerioDES(ObjectKey objectKey)
        {

            ServerResult ret = null;
            if (ClientServerConnection.Instance.FindObject(objectKey) is CalmeLio.Common.PelnoLix.Objects.TelmerioDES deviceServerToDelete)
            {

                // The "?" placeholder is filled from param, so a server with ObjectID 42 selects
                // the DEC objects with ParentID 42.
                string where = "ParentID = ?";
                object[] param = new object[1] { deviceServerToDelete.ObjectID };
                IDataServiceCollection dECdevices = ClientServerConnection.Instance.FindCollection(typeof(CalmeLio.Common.PelnoLix.Objects.TelmerioDEC), where, param) as IDataServiceCollection; ;

                // A null or empty collection skips the child step; the server is still marked and
                // persisted.
                if (dECdevices != null && dECdevices.Count > 0)
                {
                    foreach (CalmeLio.Common.PelnoLix.Objects.TelmerioDEC deviceHolder in dECdevices)
                    {
                        deviceHolder.MarkForDeletion = true;
                        // Adding each child to the server's Container is how the single
                        // PersistObject call below takes the children's deletion marks with it.
                        deviceServerToDelete.Container.Add(deviceHolder as IDataServiceObject);
                    }
                }

                deviceServerToDelete.MarkForDeletion = true;
                // The current operator's data service object is passed along with the save.
                ret = ClientServerConnection.Instance.PersistObject(deviceServerToDelete, ClientComponentsManager.TheCurrentOperator.DataServiceObject);

            }
            return ret;
        }
        #endregion

        private void _workerThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // lock(this) serializes dialog updates. Entries are added under the index they were
            // reported with.
            lock (this)
            {
                // With a result already on the dialog, reports are dropped and the worker is asked
                // to cancel at its next key.
                if (_errorDialog.DialogResult == System.Windows.Forms.DialogResult.None)
                {
                    if (e.UserState is Exception)
                    {
                        Exception ex = e.UserState as Exception;
                        _errorDialog.AddExceptionError(e.ProgressPercentage, ex);
                    }
                    else
                        _errorDialog.AddError(e.ProgressPercentage, e.UserState as string);

                    // Updating ProgressValue releases the DoWork throttle wait.
                    _errorDialog.ProgressValue = e.ProgressPercentage;
                }
                else
                    _workerThread.CancelAsync();
            }
        }

        private void _workerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Nulling _workerThread ends both Execute wait loops. Stop stays disabled while OK is
            // enabled to close the dialog.
            _workerThread.Dispose();
            _workerThread = null;
            _errorDialog.EnableCancelButton = false;
            _errorDialog.EnableOKButton = true;
        }
    }
}
