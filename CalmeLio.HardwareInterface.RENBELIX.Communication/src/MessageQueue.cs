/*
 * Hands queued items to a callback on a single worker thread, one at a time in arrival order.
 * Enqueue adds under a lock on the queue and sets a manual-reset signal; the worker clears the
 * signal only when it finds the queue empty under that same lock, then waits, dequeues under the
 * lock and runs the callback outside it. Nothing is processed until Start is called, and items
 * enqueued before then wait. Dispose aborts the worker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
    class MessageQueue<T>
    {
        private VoidFunc<T> _processCallBack;
        private Thread _thProcess;
        private string _name;
        private Queue<T> _queue = new Queue<T>();

        /// <summary>
        /// 收到报文信号
        /// </summary>
        private ManualResetEvent _hasMessageSignal = new ManualResetEvent(false);

        public MessageQueue(string name, VoidFunc<T> processCallBack)
        {
            _name = name;
            _processCallBack = processCallBack;
            // Created unstarted; a second Start call throws, because a thread can be started only
            // once.
            _thProcess = new Thread(Process);
        }

        public void Start()
        {
            _thProcess.Start();
        }

        private void Process()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        T message;

                        lock (_queue)
                        {
                            // The emptiness check and Reset share the lock with Enqueue's Set, so
                            // an item added just after this check leaves the signal set and is not
                            // missed.
                            if (_queue.Count == 0)
                            {
                                _hasMessageSignal.Reset();
                            }
                        }

                        _hasMessageSignal.WaitOne();

                        RENBELIXCommunicationTrace.Trace.TraceInfo(_name + " _queue count:" + _queue.Count);

                        //为了使锁能尽快释放,避免死锁
                        //多线程读写同一集合会抛错
                        lock (_queue)
                        {

                            message = _queue.Dequeue();
                        }

                        // Runs outside the lock so a slow callback does not hold up Enqueue. An
                        // exception here is caught below and traced, and the loop goes on to the
                        // next item, so the failed item is lost.
                        _processCallBack(message);


                        //让CPU足量切换给其他线程
                        Thread.Sleep(0);
                    }
                    catch (ThreadAbortException e)
                    {
                        RENBELIXCommunicationTrace.Trace.TraceError(_name + "Thread aborted:" + e.Message);
                        // ResetAbort keeps the abort from being raised again at the end of the
                        // catch, and break ends the worker.
                        Thread.ResetAbort();
                        break;
                    }
                    catch (Exception e)
                    {
                        RENBELIXCommunicationTrace.Trace.TraceError(_name + " PacketReceivedStart() " + e.ToString());
                    }
                }
                RENBELIXCommunicationTrace.Trace.TraceInfo(_name + " End PacketReceivedStart");
            }
            catch (ThreadAbortException e)
            {
                RENBELIXCommunicationTrace.Trace.TraceError("Thread aborted:" + e.Message);
                Thread.ResetAbort();
            }
            catch (Exception e)
            {
                RENBELIXCommunicationTrace.Trace.TraceError(_name + " PacketReceivedStart() " + e.ToString());
            }
        }

        public void Enqueue(T message)
        {
            lock (_queue)
            {
                _queue.Enqueue(message);

                _hasMessageSignal.Set();
            }
        }

        #region dispose

        private bool _disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only a call from Dispose aborts the worker; from the finalizer nothing is released and
        /// the instance is only marked disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_thProcess != null)
                    {
                        _thProcess.Abort();
                    }
                    if (_hasMessageSignal != null)
                    {
                        _hasMessageSignal.Set();
                    }
                }

                _disposed = true;
            }
        }

        ~MessageQueue()
        {
            Dispose(false);
        }
        #endregion
    }
}
