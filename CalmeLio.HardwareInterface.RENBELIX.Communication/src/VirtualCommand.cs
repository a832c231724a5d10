/*
 * Drives the panel through simulated key presses and waits for screen text that matches given
 * patterns. InvokeVirtualCommand runs one call at a time under a lock: it stores the compiled
 * patterns, resets the signal, types the command and waits up to ten seconds. OnReceiveLCDMessage,
 * which other code feeds with each LCD text, stores the first matching message and sets the
 * signal, and that text is returned. If no match arrives in time, an exception is thrown.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;

namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
    public class VirtualCommand
    {
        private readonly object _lockerInvokeVirtualCommand = new object();

        private System.Threading.ManualResetEvent _signalInvokeVirtualCommand = new ManualResetEvent(false);
        private string _commandResponse;
        private PresentationLayerHandler _presentationLayer;

        private Regex[] _regexes;

        public string CurrentLCD
        {
            get;
            private set;
        }

        public VirtualCommand(PresentationLayerHandler presentationLayer)
        {
            _presentationLayer = presentationLayer;
            CurrentLCD = "";
        }

        public void SendVirtualCMD(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                char key = str[i];
                SendShortKeyPress(key);
            }
        }

        public void SendShortKeyPress(char c)
        {
            _presentationLayer.KeyPressd(c);
            // Every key is followed by a '^' press through the same KeyPressd path.
            _presentationLayer.KeyPressd('^');
        }

        public void OnReceiveLCDMessage(string message)
        {
            CurrentLCD = message;
            // The patterns stay set after an invocation returns, so later messages can set the
            // signal again; the Reset before the next typing clears that.
            if (_regexes != null)
            {
                for (int i = 0; i < _regexes.Length; i++)
                {
                    if (_regexes[i].IsMatch(message))
                    {
                        _commandResponse = message;
                        RENBELIXCommunicationTrace.Trace.TraceInfo("_signalInvokeVirtualCommand.Set()");
                        _signalInvokeVirtualCommand.Set();
                        break;
                    }
                }
            }
         
        }

        

        public string InvokeVirtualCommand(string command, string pattern)
        {
            return InvokeVirtualCommand(command, new string[] { pattern });
        }       
        public string InvokeVirtualCommand(string command,params string[] patterns)
        {
            lock (_lockerInvokeVirtualCommand)
            {                
                // An invalid pattern throws here, before any key is sent; with no patterns nothing
                // can match, and the call ends in the timeout exception.
                Regex[] regexes = new Regex[patterns.Length];
                for (int i = 0; i < patterns.Length; i++)
                {
                    regexes[i] = new Regex(patterns[i]);   
                }
                _regexes = regexes;
                RENBELIXCommunicationTrace.Trace.TraceInfo("_signalInvokeVirtualCommand.WaitOne(10000)");
                _signalInvokeVirtualCommand.Reset();
                SendVirtualCMD(command);
                if (!_signalInvokeVirtualCommand.WaitOne(10000))
                {
                    throw new Exception("Can't get response for virtual command: " + command);
                }
                return _commandResponse;
            }           
        }
    }
}
