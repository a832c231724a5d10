/*
 * Plays the panel on a loopback port chosen by the system. A background thread reads the one
 * accepted connection, splits the byte stream at CRLF and queues each frame, checksum included,
 * into Received. Tests take frames with Next or NextCommand and answer with Send, which appends
 * the checksum and CRLF, or with SendRaw for exact bytes. Sending waits until the driver has
 * connected; Dispose stops the listener and closes the socket, which ends the reading thread.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RENBELIX.Driver.Tests
{
    /// <summary>
    /// A listening socket the test holds in place of the panel: frames the driver sends are queued,
    /// frames the test writes get their checksum and CRLF added.
    /// </summary>
    public sealed class PanelSocket : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Port reports once Start has run.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private Socket _socket;
        public readonly BlockingCollection<string> Received = new BlockingCollection<string>();

        public PanelSocket()
        {
            _listener.Start();
            // Only one accept is begun, so only the first connection is taken.
            _listener.BeginAcceptSocket(Accepted, null);
        }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        private void Accepted(IAsyncResult ar)
        {
            // Stopping the listener before anyone connects ends the accept with
            // ObjectDisposedException, which is ignored.
            try
            {
                _socket = _listener.EndAcceptSocket(ar);
                new Thread(Read) { IsBackground = true }.Start();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Read()
        {
            var buffer = new byte[1024];
            var text = new StringBuilder();
            // A receive error, such as the socket being closed by Dispose, ends the thread
            // quietly, and so does a zero-byte read.
            try
            {
                int n;
                while ((n = _socket.Receive(buffer)) > 0)
                {
                    text.Append(Encoding.ASCII.GetString(buffer, 0, n));
                    int end;
                    // A frame may span several reads and one read may hold several frames, so the
                    // loop takes every complete line and keeps the remainder for the next read.
                    while ((end = text.ToString().IndexOf("\r\n", StringComparison.Ordinal)) >= 0)
                    {
                        Received.Add(text.ToString(0, end));
                        text.Remove(0, end + 2);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public static string Checksum(string s)
        {
            // Adds the ASCII bytes in a byte, so the total wraps modulo 256, and prints it as two
            // upper-case hex digits: 001 adds to 145, giving 91.
            byte sum = 0;
            foreach (var b in Encoding.ASCII.GetBytes(s))
            {
                sum += b;
            }
            return sum.ToString("X2");
        }

        public void SendRaw(string raw)
        {
            // Waits up to 200 × 100 ms, or 20 seconds, for the driver to connect; if it never
            // does, _socket is still null at the Send.
            for (int i = 0; i < 200 && _socket == null; i++)
            {
                Thread.Sleep(100);
            }
            _socket.Send(Encoding.ASCII.GetBytes(raw));
        }

        public void Send(string codeAndData)
        {
            SendRaw(codeAndData + Checksum(codeAndData) + "\r\n");
        }

        /// <summary>
        /// The next frame the driver sent, without checksum check; fails after the timeout.
        /// </summary>
        public string Next(int timeoutMs = 20000)
        {
            string frame;
            if (!Received.TryTake(out frame, timeoutMs))
            {
                throw new TimeoutException("no frame from the driver");
            }
            return frame;
        }

        /// <summary>
        /// Skips polls and acknowledges them, returns the first other frame.
        /// </summary>
        public string NextCommand(int timeoutMs = 20000)
        {
            // One deadline covers every skipped poll, so the whole call stays within timeoutMs;
            // Math.Max keeps each wait at 1 ms or more, so an expired deadline still ends in
            // Next's TimeoutException.
            var deadline = DateTime.Now.AddMilliseconds(timeoutMs);
            while (true)
            {
                var frame = Next(Math.Max(1, (int)(deadline - DateTime.Now).TotalMilliseconds));
                // Frames starting with 000 are polls, and each is answered with 500 carrying 000
                // as its acknowledgement.
                if (frame.StartsWith("000"))
                {
                    Send("500000");
                    continue;
                }
                return frame;
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            if (_socket != null)
            {
                _socket.Close();
            }
        }
    }
}
