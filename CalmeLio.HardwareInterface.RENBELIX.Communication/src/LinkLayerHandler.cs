/*
 * Frames outgoing command strings with a checksum and CR LF, writes them through the physical
 * layer, and blocks the caller until a reply code arrives or the wait runs out, resending up to
 * three times. A dedicated high-priority thread reads bytes, splits them at CR LF, strips an
 * optional time prefix, checks the two-hex-digit checksum, and on 500 or 501 records the response
 * in a shared field and signals the waiting sender. Every frame that passes the checksum is then
 * handed to a MessageQueue whose thread calls the presentation layer. Dispose tears down the
 * queue, the physical layer and the receive thread.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
    internal class LinkLayerHandler
    {
        #region field
        private const bool _isEnableReadDataConsoleTrace = false;
        private IPhysicalLayerHandler _physicalLayerHandler;
        private IPresentationLayerHandler _presentationLayerHandler;

        /// <summary>
        /// Written by the receive thread and read by the sending thread after its wait; None means
        /// no 500 or 501 reply arrived.
        /// </summary>
        private CommadResponseType _commadResponseType;

        private int _resendTimes;

        /// <summary>
        /// Bytes of the frame being assembled; only the receive thread touches it, so it takes no
        /// lock. Emptied each time a CR LF completes a frame.
        /// </summary>
        private List<byte> _receivedBytes = new List<byte>();

        private MessageQueue<Message> _receivedMessageQueue;

        private Thread _threadReceive;

        /// <summary>
        /// Auto-reset, so one Set releases a single WaitOne and then clears itself; set by the
        /// receive thread on 500 or 501.
        /// </summary>
        private AutoResetEvent _eventSendCommand = new AutoResetEvent(false);
        private bool _disposed;
        private bool _isStarted;

        private readonly object _sendLocker = new object();
        private readonly object _startLocker = new object();

        /// <summary>
        /// Wait per try; with three tries, a command that gets no reply blocks its caller about 9
        /// seconds in all.
        /// </summary>
        private const int _commandWaitMilliseconds = 3000; 
        #endregion

        #region property
        /// <summary>
        /// True for the whole of a SendCommand call, including waits and resends; cleared in
        /// finally even if the send throws.
        /// </summary>
        public bool IsSendingCommand { get; private set; } 
        #endregion

        #region construct
        public LinkLayerHandler(IPresentationLayerHandler presentationLayer, IPhysicalLayerHandler physicalLayerHandler)
        {
            _presentationLayerHandler = presentationLayer;
            _physicalLayerHandler = physicalLayerHandler;
        } 
        #endregion

        #region public fnction

        /// <summary>
        /// Calls after the first do nothing, because the lock and _isStarted guard the setup. The
        /// port is started first so Read has an open port, and the queue is built before the
        /// receive thread starts because ProcessReceivedCommand enqueues into it.
        /// </summary>
        public void Start()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(this.ToString());
            }
            lock (_startLocker)
            {
                if (!_isStarted)
                {
                    _physicalLayerHandler.StartService();

                    _receivedMessageQueue = new MessageQueue<Message>(_physicalLayerHandler.Name, _presentationLayerHandler.ReceivedCommand);
                    _receivedMessageQueue.Start();

                    _threadReceive = new Thread(StartReceive);
                    _threadReceive.Priority = ThreadPriority.Highest;
                    _threadReceive.Start();

                    _isStarted = true;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The queue's worker is aborted first, then the port is closed, then the receive thread is
        /// aborted; its handler resets the abort and lets the thread end. A second call does
        /// nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_receivedMessageQueue != null)
                    {
                        _receivedMessageQueue.Dispose();
                    }
                    _physicalLayerHandler.Dispose();
                    if (_threadReceive != null)
                    {
                        _threadReceive.Abort();
                    }
                }
                _disposed = true;
            }
        }

        #region send
        /// <summary>
        /// Serialized by _sendLocker, so concurrent callers take turns. Resends only while the
        /// result stays None, so a 501 Error is returned at once. Example: no reply on tries 1 and
        /// 2 and a 500 on try 3 gives Acknowledge after about 6 seconds; no reply at all gives None
        /// after three tries. If Start was never called, nothing reads replies, so every call ends
        /// that way.
        /// </summary>
        public CommadResponseType SendCommand(string cmdStr)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(this.ToString());
            }
            lock (_sendLocker)
            {
                try
                {

                    IsSendingCommand = true;
                    _resendTimes = 0;
                    do
                    {
                        _resendTimes++;

                        SendCommandInner(cmdStr);

                        RENBELIXCommunicationTrace.Trace.TraceInfo("_commadResponseType " + _commadResponseType);

                    } while (_commadResponseType == CommadResponseType.None && _resendTimes < 3);

                    return _commadResponseType;
                }
                finally
                {
                    IsSendingCommand = false;
                }
            }
        }

        /// <summary>
        /// The packet is the command, two uppercase hex checksum digits and CR LF; for "000" the
        /// byte sum is 0x90, giving "00090\r\n". The result of the wait is only traced: the caller
        /// learns the outcome from _commadResponseType, which the receive thread sets before
        /// signalling.
        /// </summary>
        private void SendCommandInner(string cmdStr)
        {
            string checksum = ComputeChecksum(cmdStr);
            string packet = cmdStr + checksum + "\r\n";
            RENBELIXCommunicationTrace.Trace.TraceInfo("Send: " + packet);

            // Cleared before the write so a value left from an earlier command is not taken as
            // this one's reply.
            _commadResponseType = CommadResponseType.None;
            // Cleared, so a late reply to an earlier packet does not release this wait at once.
            _eventSendCommand.Reset();

            _physicalLayerHandler.SendBytes(Encoding.UTF8.GetBytes(packet)); 

             bool eventHanderRet = _eventSendCommand.WaitOne(_commandWaitMilliseconds);
            RENBELIXCommunicationTrace.Trace.TraceInfo("eventHanderRet " + eventHanderRet);
        }
        #endregion

        #region received
        /// <summary>
        /// Runs for the life of the handler. I/O and other errors are traced, the loop pauses 1
        /// second and reads again, so a failing port does not end the thread; only a thread abort,
        /// as sent by Dispose, breaks out.
        /// </summary>
        private void StartReceive()
        {
            try
            {
                while (true)
                {
                    // A fresh buffer per read; partial frames carry over in _receivedBytes, not
                    // here.
                    byte[] buffer = new byte[1024];

                    try
                    {
                        //Read()方法是阻塞方法， 如果没有任何数据读入就会进入堵塞状态
                        int ret = _physicalLayerHandler.Read(buffer);

                        //读取到数据，开始处理
                        for (int i = 0; i < ret; i++)
                        {
                            ProcessByte(buffer[i]);
                        }
                    }
                    catch (ThreadAbortException e)
                    {
                        RENBELIXCommunicationTrace.Trace.TraceError("Thread aborted:" + e.Message);
                        Thread.ResetAbort();
                        break;
                    }
                    catch (System.IO.IOException e)
                    {
                        RENBELIXCommunicationTrace.Trace.TraceError(e.Message);
                        Thread.Sleep(1000);
                    }
                    catch (System.Exception e)
                    {
                        RENBELIXCommunicationTrace.Trace.TraceError(e, "");
                        Thread.Sleep(1000);
                    }
                }
            }
            catch (ThreadAbortException e)
            {
                RENBELIXCommunicationTrace.Trace.TraceError("Thread aborted:" + e.Message);
                Thread.ResetAbort();
            }
            catch (System.Exception e)
            {
                RENBELIXCommunicationTrace.Trace.TraceError(e, "");
            }
        }

        /// <summary>
        /// A frame ends at the first CR LF pair, and a lone LF does not end it. The decoded string
        /// keeps the CR LF, which later steps rely on when they cut off the last four characters.
        /// </summary>
        private void ProcessByte(byte byteData)
        {
            _receivedBytes.Add(byteData);

            if (_receivedBytes.Count >= 2 && _receivedBytes[_receivedBytes.Count - 1] == '\n' && _receivedBytes[_receivedBytes.Count - 2] == '\r')
            {
                var fullReceivedMessage = Encoding.UTF8.GetString(_receivedBytes.ToArray());

                _receivedBytes.Clear();

                ProcessReceivedCommand(fullReceivedMessage);
            }
             
        }

        /// <summary>
        /// Frame layout: optional time prefix, three-character code, data, two checksum characters,
        /// CR LF. Example: "50000025\r\n" gives messageMaybeWithTime "500000" and checksum "25" (53
        /// + 48*5 = 293, wrapped to 37 = 0x25), then code "500" and data "000". A frame shorter
        /// than four characters, or a body shorter than three, throws in Substring or indexing and
        /// is only traced.
        /// </summary>
        private void ProcessReceivedCommand(string fullReceivedMessage)
        {
            try
            {
                string messageMaybeWithTime = GetmessageMaybeWithTime(fullReceivedMessage);

                string messageWithoutTime = GetMessageWithoutTime(messageMaybeWithTime);

                // The checksum sits just before the CR LF, and it is verified against the message
                // without time, so the time prefix is not covered by it.
                string checksum = fullReceivedMessage.Substring(fullReceivedMessage.Length - 4, 2);

                if (VerifyChecksum(messageWithoutTime, checksum))
                {
                    string commandCode = messageWithoutTime.Substring(0, 3);
                    string messageData = messageWithoutTime.Substring(3);

                    if (commandCode == CommandCode.CommandAcknowledge)
                    {
                        _commadResponseType = CommadResponseType.Acknowledge;

                        // The field is set before the signal, so the sender reads this value once
                        // it wakes.
                        _eventSendCommand.Set();
                    }
                    else if (commandCode == CommandCode.CommandError)
                    {
                        _commadResponseType = CommadResponseType.Error;

                        _eventSendCommand.Set();
                    }
                    else if (commandCode == CommandCode.BaudRateSet)
                    {
                        // The data is parsed as the enum's numeric value; the member's name with
                        // its first two characters dropped must then parse as the port rate. Any
                        // parse failure throws, the catch traces it, and this message is not
                        // queued.
                        BaudRate baudRate = (BaudRate)int.Parse(messageData);

                        int portBaudRate = int.Parse(baudRate.ToString().Substring(2));

                        // Only a serial physical layer can change rate; with any other layer the
                        // message is still queued but the link is not retuned.
                        if (_physicalLayerHandler is SerialPortPhysicalLayerHandler)
                        {
                            ((SerialPortPhysicalLayerHandler)_physicalLayerHandler).ChangeBaudrate(portBaudRate);
                        }
                    }

                    // Verified frames are queued whatever their code, including 500, 501 and 580;
                    // messageMaybeWithTime keeps the time prefix for the presentation layer.
                    Message m = new Message() { messageMaybeWithTime = messageMaybeWithTime, commandCode = commandCode, messageData = messageData };
                    _receivedMessageQueue.Enqueue(m);
                     
                }
                else
                {
                    // A checksum mismatch is only written to the console: the frame is dropped and
                    // no signal is set, so a waiting sender times out and resends.
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine("########## isValidChecksum = false ############");

                    Console.WriteLine("messageMaybeWithTime: " + messageMaybeWithTime);
                    Console.WriteLine("messageWithoutTime: " + messageWithoutTime);
                    Console.WriteLine("checksum: " + checksum);

                    Console.ForegroundColor = ConsoleColor.White;
                }
            }
            catch (Exception ex)
            {
                RENBELIXCommunicationTrace.Trace.TraceError(ex, "");
            }
        }

        /// <summary>
        /// Drops the two checksum characters and the CR LF, relying on the frame still ending in CR
        /// LF as ProcessByte leaves it.
        /// </summary>
        private static string GetmessageMaybeWithTime(string receiveMessage)
        {
            return receiveMessage.Substring(0, receiveMessage.Length - 4);
        }

        /// <summary>
        /// A ':' in the third position marks a nine-character time prefix, which is removed; such a
        /// body of nine characters or fewer yields an empty string, which then fails the
        /// three-character code cut. Without ':' the body is returned unchanged.
        /// </summary>
        private static string GetMessageWithoutTime(string messageMaybeWithTime)
        {
            string messageWithoutTime;
            if (messageMaybeWithTime[2] == ':')//time Broadcasting
            {

                if (messageMaybeWithTime.Length >= 10)
                {
                    messageWithoutTime = messageMaybeWithTime.Substring(9, messageMaybeWithTime.Length - 9);
                }
                else
                {
                    messageWithoutTime = "";
                }
            }
            else
            {
                messageWithoutTime = messageMaybeWithTime;
            }
            return messageWithoutTime;
        }

        private bool VerifyChecksum(string message, string checksum)
        {
            string actualChecksum = ComputeChecksum(message);

            return checksum == actualChecksum;
        }

        /// <summary>
        /// Sums the UTF-8 bytes in a byte, so the total wraps modulo 256 (293 becomes 0x25), and
        /// formats it as uppercase hex padded to two digits (5 becomes "05"). VerifyChecksum
        /// compares strings exactly, so a received checksum in lowercase hex does not match.
        /// </summary>
        private string ComputeChecksum(string cmdStr)
        {
            byte[] data = Encoding.UTF8.GetBytes(cmdStr);
            byte chk = 0;
            foreach (byte b in data)
            {
                chk += b;
            }
            return chk.ToString("X").PadLeft(2, '0');
        }
        #endregion

        #region inner type
        public enum CommadResponseType
        {
            None,
            Acknowledge,
            Error
        }
        #endregion  
        #endregion
    }
}
