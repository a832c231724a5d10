using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

/// <summary>
/// What the client test projects share (each compiles this file next to its own part of Ui): the
/// host edit form the client components are opened in, a message pump, and the closing of the
/// message boxes and dialogs the code opens.
/// </summary>
static partial class Ui
{
    /// <summary>The host stand-in calls back on pool threads, which the dialogs hold (message boxes,
    /// Invoke); under CPU load Mono's pool adds threads only slowly: they are made ready at once.</summary>
    private static readonly bool PoolReady = ThreadPool.SetMinThreads(64, 64);

    /// <summary>Message boxes closed by the pump, as "caption: text".</summary>
    public static readonly List<string> MessageBoxes = new List<string>();

    /// <summary>Handlers of the next modal dialogs met (each returns true when it handled the dialog).</summary>
    public static readonly Queue<Func<Form, bool>> DialogHandlers = new Queue<Func<Form, bool>>();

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

    public static bool WaitFor(Func<bool> condition, int milliseconds = 20000)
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

    /// <summary>Runs an action that may open a modal message box or dialog on this thread, closing
    /// or handling them from a timer of this thread; after 20 s every modal form left is closed, so
    /// a dialog no handler takes does not hang the tests.</summary>
    public static void WithDialogs(Action action)
    {
        DateTime end = DateTime.Now.AddSeconds(20);
        using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                CloseDialogs();
                if (DateTime.Now > end)
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        form.Close();
            };
            timer.Start();
            action();
        }
    }

    static bool _handling;

    /// <summary>Closes the open message boxes (noting them) and hands other dialogs to the handlers.</summary>
    static void CloseDialogs()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            if (form.GetType().FullName.Contains("MessageBox"))
            {
                // Mono's message box draws its text itself: it is read from the box's string fields.
                string text = string.Join(" ", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form) as string).Where(t => !string.IsNullOrEmpty(t)));
                lock (MessageBoxes)
                    MessageBoxes.Add(form.Text + ": " + text);
                if (form.InvokeRequired)
                    form.BeginInvoke(new Action(form.Close));
                else
                    form.Close();
            }
            else if (form.Modal && DialogHandlers.Count > 0 && !_handling)
            {
                // A handler may open a nested modal (a message box): that one is closed here
                // while the handler runs, without handing the dialog to a handler again.
                _handling = true;
                try
                {
                    if (DialogHandlers.Peek()(form))
                        DialogHandlers.Dequeue();
                }
                finally
                {
                    _handling = false;
                }
            }
        }
    }
}
