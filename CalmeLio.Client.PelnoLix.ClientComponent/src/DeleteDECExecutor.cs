/*
 * Deletes the selected TelmerioDEC objects from the server on a BackgroundWorker, while a
 * MultipleErrorDialog shows progress and errors for each item. Execute(EventArgs) asks the
 * operator to confirm, builds and shows the dialog, and starts the worker. workerThread_DoWork
 * walks the component's DataObjectKeys, sends one DeleteObject service request per key and reports
 * each outcome through ReportProgress. _workerThread_ProgressChanged writes those reports into the
 * dialog, and _workerThread_RunWorkerCompleted releases the worker and enables the dialog's OK
 * button. The fields _component, _errorDialog, _objectIndex and _workerThread carry state between
 * these steps, so ClientComponent must be set before Execute runs.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;

using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using SoftwareHouse.CrossFire.Client.ClientComponents;

namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    public class DeleteDECExecutor : IExecutor
    {
        /// <summary>
        /// Supplies the DataObjectKeys and ObjectClass used for the prompts and the delete loop. It
        /// is read by the worker thread as well as the UI thread.
        /// </summary>
        IClientComponent _component;
        /// <summary>
        /// Created anew on each confirmed run. Its DialogResult also acts as the stop signal: once
        /// it is anything but None, the worker loop breaks and further progress reports cancel the
        /// worker.
        /// </summary>
        MultipleErrorDialog _errorDialog;
        /// <summary>
        /// Position of the key being processed, counted from 1. It is reset to 0 before each run,
        /// incremented by the worker before each key, and passed as the progress value.
        /// </summary>
        int _objectIndex;
        /// <summary>
        /// _workerThread_RunWorkerCompleted sets this to null, which is why every loop that waits
        /// on it checks for null first.
        /// </summary>
        BackgroundWorker _workerThread;
        private System.Threading.Mutex _progressBusyMutex = new System.Threading.Mutex();

        /// <summary>
        /// Controlled by the switch name "Delete executor". TraceVerbose gates the message written
        /// at the start of Execute.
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
                // The value is stored before the check, so assigning null leaves _component null
                // and then throws ArgumentException.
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
            // The first open form, if there is one, becomes the owner of the progress dialog. With
            // no open forms, the dialog is shown without an owner.
            System.Windows.Forms.Form parent = null;
            if (System.Windows.Forms.Application.OpenForms.Count > 0)
            {
                parent = System.Windows.Forms.Application.OpenForms[0];
            }

            if(_trace.TraceVerbose)System.Diagnostics.Trace.WriteLine("Executing delete");
            
            // Only the first selected key is checked for online status. If it does not resolve to
            // a TelmerioDEC or is not online, no extra warning appears. Choosing Cancel ends
            // Execute before the permission check.
            CalmeLio.Common.PelnoLix.Objects.TelmerioDEC deviceHolderToDelete = ClientServerConnection.Instance.FindObject(ClientComponent.DataObjectKeys[0] as ObjectKey) as CalmeLio.Common.PelnoLix.Objects.TelmerioDEC;
            if (deviceHolderToDelete != null && deviceHolderToDelete.OnlineStatus == CalmeLio.Common.PelnoLix.Objects.TelmerioOnlineStatus.Online)
            {
                string title = string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.DeletingTitle, CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass));
                System.Windows.Forms.DialogResult confirmResult = System.Windows.Forms.MessageBox.Show(CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.MessageDeleteOnlineDECConfirm, title,
                    System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation);
                if (confirmResult == System.Windows.Forms.DialogResult.Cancel)
                    return null;
            }

            // When the current operator may not run this executor, nothing is shown or deleted and
            // null is returned.
            if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                // Right-to-left cultures get right-aligned, RTL-reading message boxes; otherwise 0
                // (no options) is passed.
                System.Windows.Forms.MessageBoxOptions mboptions = System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ? System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading : 0;

                // The prompt is formatted with the key count and the translated class name, so
                // three selected keys give {0} = 3. Answering No returns before any dialog or
                // worker is created.
                if (_component.DataObjectKeys.Count > 1)
                {
                    string title = string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.MessageDeleteDECConfirm, _component.DataObjectKeys.Count, CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass));
                    if (System.Windows.Forms.MessageBox.Show(title, string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.DeletingTitle, CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass)), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, mboptions) == System.Windows.Forms.DialogResult.No)
                        return null;
                }
                else if (_component.DataObjectKeys.Count == 1)
                {
                    string title = string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.MessageDeleteDECConfirm, _component.DataObjectKeys.Count, CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass));
                    if (System.Windows.Forms.MessageBox.Show(title, string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.DeletingTitle, CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass)), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, mboptions) == System.Windows.Forms.DialogResult.No)
                        return null;
                }
                // Both buttons start disabled, and Cancel is relabelled Stop and overlaps OK. Only
                // RunWorkerCompleted later enables OK.
                _errorDialog = new MultipleErrorDialog();
                _errorDialog.EnableCancelButton = false;
                _errorDialog.CancelButtonText = CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.Stop;
                _errorDialog.EnableOKButton = false;
                _errorDialog.OverLapCancelAndOKButtons = true;

                // Shown modeless so this thread keeps running and can handle the worker's events.
                // ItemCount gets the key count, which matches the highest _objectIndex the worker
                // reports.
                _errorDialog.Show(parent);
                _errorDialog.ItemCount = _component.DataObjectKeys.Count;
                _errorDialog.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.DeletingTitle, CoreUtilities.GetTranslatedNameFromType((_component.DataObjectKeys[0] as ObjectKey).ClassType));

                // A worker left from an earlier run is asked to cancel and waited on. DoEvents
                // lets its ProgressChanged and RunWorkerCompleted events run on this thread, and
                // RunWorkerCompleted may null _workerThread during the wait, hence the repeated
                // null checks.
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

                // Reset before the new worker starts, because DoWork counts up from this value.
                _objectIndex = 0;
                _workerThread = new BackgroundWorker();
                _workerThread.DoWork += new DoWorkEventHandler(this.workerThread_DoWork);
                _workerThread.ProgressChanged += new ProgressChangedEventHandler(this._workerThread_ProgressChanged);
                // Both flags must be true, or ReportProgress and CancelAsync throw
                // InvalidOperationException.
                _workerThread.WorkerReportsProgress = true;
                _workerThread.WorkerSupportsCancellation = true;
                _workerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._workerThread_RunWorkerCompleted);
                // With a Windows Forms synchronization context on the calling thread,
                // ProgressChanged and RunWorkerCompleted are raised back on that thread, not on
                // the worker.
                _workerThread.RunWorkerAsync();
            }
            // Every path returns null; the delete results reach the operator only through the
            // dialog.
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
            // After starting the run, this overload pumps messages until the worker finishes. It
            // then disposes the worker and the component and clears the fields, so ClientComponent
            // must be assigned again before another Execute.
            Execute(args);
            //block until background thread is complete
            while (_workerThread != null && _workerThread.IsBusy)
            {
                Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
            }

            // _workerThread is usually already null here, because RunWorkerCompleted has disposed
            // and cleared it.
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
            // Runs on a thread-pool thread. Its priority is lowered below normal for the length of
            // the loop.
            System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.BelowNormal;
            foreach (ObjectKey obj in _component.DataObjectKeys)
            {
                // Incremented before the stop check, so three keys report 1, 2 and 3. A break
                // leaves _objectIndex one past the last key processed.
                _objectIndex++;
                // Stops when CancelAsync has been called or the dialog holds any DialogResult
                // other than None.
                if (_workerThread.CancellationPending == true || _errorDialog.DialogResult != System.Windows.Forms.DialogResult.None)
                    break;
                try
                {
                    // Keys that no longer resolve to a TelmerioDEC are skipped without a progress
                    // report, so the dialog's ProgressValue falls behind _objectIndex for them.
                    CalmeLio.Common.PelnoLix.Objects.TelmerioDEC telmerioDEC = ClientServerConnection.Instance.FindObject(obj, false) as CalmeLio.Common.PelnoLix.Objects.TelmerioDEC;
                    if (telmerioDEC == null)
                        continue;

                    string name;
                    // A "Name" tag on the key is preferred for messages; otherwise the class type
                    // name is used.
                    if (obj.Tag.ContainsKey("Name"))
                        name = (string)obj.Tag["Name"];
                    else
                        name = obj.ClassType.Name;

                    _workerThread.ReportProgress(_objectIndex, string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.ObjectDeleting, name));
                    // One DeleteObject request per key. The ServerResult holds an Exception, a
                    // Fault, or neither on success, and the branches below map each case to a
                    // dialog entry.
                    ServerResult ret = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName, "DeleteObject", new object[] { obj });

                    if (ret.Exception != null)
                    {
                        Exception ex = new System.Exception(CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.OperationFailure, ret.Exception);
                        _workerThread.ReportProgress(_objectIndex, ex);
                    }
                    else if (ret.Fault != null)
                    {
                        Exception serverFaultException = new System.Exception(string.Format(CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.DeleteExecutorUnableToDelete, ret.Fault.Message));
                        _workerThread.ReportProgress(_objectIndex, serverFaultException);
                    }
                    else
                        _workerThread.ReportProgress(_objectIndex, string.Format(System.Globalization.CultureInfo.CurrentCulture, CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.ObjectDeleted, name));

                    // When the dialog lags by more than 5, for example ProgressValue 4 with
                    // _objectIndex 10, the worker waits in 50 ms steps until ProgressValue reaches
                    // 10 or the dialog gets a result. A lag of 5 or less does not wait.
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
                    // A socket failure is reported once and ends the whole run. Argument and
                    // invalid-operation failures below are reported, and the loop moves on to the
                    // next key.
                    Exception ex = new System.Exception(CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.RemotingError, socketException);
                    _workerThread.ReportProgress(_objectIndex, ex);
                    break;
                }
                catch (System.ArgumentException argumentException)
                {
                    Exception ex = new System.Exception(CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.OperationFailure, argumentException);
                    _workerThread.ReportProgress(_objectIndex, ex);
                }
                catch (System.InvalidOperationException invalidOperationException)
                {
                    Exception ex = new System.Exception(CalmeLio.Client.PelnoLix.ClientComponent.Properties.Resources.OperationFailure, invalidOperationException);
                    _workerThread.ReportProgress(_objectIndex, ex);
                }

            }
        }

        #endregion
        private void _workerThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // lock(this) serializes the dialog updates. Each message or exception is added under
            // the index it was reported with.
            lock (this)
            {
                // Once the dialog has a result, reports are dropped and the worker is asked to
                // cancel. DoWork sees this at its next key.
                if (_errorDialog.DialogResult == System.Windows.Forms.DialogResult.None)
                {
                    if (e.UserState is System.Exception)
                    {
                        System.Exception ex = e.UserState as System.Exception;
                        _errorDialog.AddExceptionError(e.ProgressPercentage, ex);
                    }
                    else
                        _errorDialog.AddError(e.ProgressPercentage, e.UserState as string);

                    // ProgressValue is the value the DoWork throttle waits on, so updating it here
                    // releases that wait.
                    _errorDialog.ProgressValue = e.ProgressPercentage;
                }
                else
                    _workerThread.CancelAsync();
            }
        }

        private void _workerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clearing _workerThread ends the wait loops in both Execute overloads. Stop stays
            // disabled and OK is enabled so the operator can close the dialog.
            _workerThread.Dispose();
            _workerThread = null;
            _errorDialog.EnableCancelButton = false;
            _errorDialog.EnableOKButton = true;
        }

    }
}
