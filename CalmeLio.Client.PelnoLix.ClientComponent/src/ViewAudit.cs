/*
 * A broadcast verb for a component with exactly one selected object. It raises ExecuteInvoked,
 * asking for the framework ViewExecutor on that object's class type, and whoever handles the event
 * does the actual showing. ClientComponent must be set before Execute runs, or nothing happens.
 * The event's add and remove accessors change the handler list without locks, using a
 * compare-exchange retry loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Client.Core;
using CalmeLio.Client.PelnoLix.ClientComponent.Properties;


namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    public class ViewAudit : IBroadcastExecutor
    {
        public string DisplayName
        {
            get { return Resources.ViewAuditVerbName; }
        }

        public System.Drawing.Icon DisplayIcon
        {
            get { return null; }
        }

        public bool Separator
        {
            get
            {
                // Returning true asks the menu to show a separator next to this verb.
                return true;
            }
        }

        private IClientComponent _component;

        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                _component = value;
            }
        }
        
        public object Execute(EventArgs args)
        {
            // With no component, no selected keys or more than one, nothing is broadcast.
            if (_component != null && _component.DataObjectKeys.Count == 1)
            {
                BroadcastExecutorEventArgs broadcastArgs = new BroadcastExecutorEventArgs("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewExecutor",
                    (_component.DataObjectKeys[0] as ObjectKey).ClassType);
                // The backing delegate is called directly, so at least one handler must be
                // subscribed before Execute runs.
                _ExecuteInvoked(_component, broadcastArgs);
            }

            // The result is always null, whether or not anything was broadcast.
            return null;
        }
        public void Execute(object sender, EventArgs args)
        {
            // The sender is ignored, and only args is passed on.
            Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get { return true; }
        }
        private EventHandler<BroadcastExecutorEventArgs> _ExecuteInvoked;

        public event EventHandler<BroadcastExecutorEventArgs>
            ExecuteInvoked
        {
            add
            {
                EventHandler<BroadcastExecutorEventArgs> handler;
                // Reads the current list, builds a combined list and swaps it in only if the field
                // still holds what was read. If another thread changed it in between, the loop
                // retries with the newer value.
                EventHandler<BroadcastExecutorEventArgs> oldValue = _ExecuteInvoked;
                do
                {
                    handler = oldValue;
                    EventHandler<BroadcastExecutorEventArgs> newValue = (EventHandler<BroadcastExecutorEventArgs>)
                        System.Delegate.Combine(handler, value);
                    oldValue = System.Threading.Interlocked.CompareExchange<EventHandler<BroadcastExecutorEventArgs>>(
                        ref _ExecuteInvoked, newValue, handler);
                }
                while (oldValue != handler);
            }
            remove
            {
                EventHandler<BroadcastExecutorEventArgs> handler;
                EventHandler<BroadcastExecutorEventArgs> oldValue = _ExecuteInvoked;
                do
                {
                    // Same retry loop as add. Delegate.Remove drops the last matching entry, and
                    // removing a handler that was never added leaves the list unchanged.
                    handler = oldValue;
                    EventHandler<BroadcastExecutorEventArgs> newValue = (EventHandler<BroadcastExecutorEventArgs>)
                        System.Delegate.Remove(handler, value);
                    oldValue = System.Threading.Interlocked.CompareExchange<EventHandler<BroadcastExecutorEventArgs>>(
                        ref _ExecuteInvoked, newValue, handler);
                }
                while (oldValue != handler);
            }
        }
    }       

}
