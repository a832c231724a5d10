/*
 * Connects to the panel over TCP at a fixed IPv4 address and port and moves raw bytes for the
 * layers above. StartService makes the first connection, and Read, SendByte and SendBytes use
 * whatever socket is current. Any failure, including the panel closing the connection, makes
 * ReStart close that socket, open a new one and connect again before the original exception is
 * rethrown. Dispose and ReStart share one lock, so a reconnect cannot run alongside disposal.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.IO;
namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
    public class TcpPhysicalLayerHandler : IPhysicalLayerHandler
    {

        private readonly object _disposeLocker = new object();
        private bool _disposed;
        /// <summary>
        /// Set before Dispose takes the lock, so a ReStart already waiting on the lock sees it and
        /// throws instead of reconnecting.
        /// </summary>
        private bool _isBeginDispose;
        /// <summary>
        /// Replaced by a new socket on every ReStart; a closed socket is never reused.
        /// </summary>
        private Socket _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        private IPAddress _ipAdress;
        private int _port;

        public TcpPhysicalLayerHandler(IPAddress ipAdress, int port)
        {
            _ipAdress = ipAdress;
            _port = port;
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            _isBeginDispose = true;
            lock (_disposeLocker)
            {
                if (!_disposed)
                {
                    if (disposing)
                    {
                        try
                        {
                            // Disconnect errors are only logged, so Dispose always finishes and
                            // marks the handler disposed.
                            _socket.Disconnect(false);
                        }
                        catch (Exception ex)
                        {
                            RENBELIXCommunicationTrace.Trace.TraceError(ex.ToString());
                        }                      

                    }
                    _disposed = true;
                }
            }
        }

        public bool IsConnected
        {
            get
            {
                // Reflects the socket's state as of its last operation, for whichever socket is
                // current at the time of the call.
                return _socket.Connected;

            }
        }

        /// <summary>
        /// Client IP:PORT
        /// </summary>
        public string Name
        {
            get
            {
                return _socket.RemoteEndPoint.ToString();
            }
        }

        public int Read(byte[] buffer)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }
            try
            {
                int count = _socket.Receive(buffer);
                // 0 means the panel closed the connection: treated as a failure, so it reconnects.
                if (count == 0)
                {
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
                return count;
            }
            catch
            {
                // Reconnects before rethrowing; if ReStart itself throws, its exception replaces
                // the original one.
                ReStart();
                throw;
            }
        }

        public void SendByte(byte data)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }
            try
            {
                _socket.Send(new byte[] { data });
            }
            catch
            {
                ReStart();
                throw;
            }
        }

        public void SendBytes(byte[] data)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }
            try
            {
                _socket.Send(data);
            }
            catch
            {
                ReStart();
                throw;
            }
        }



        public void StartService()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }
            // Connects only when not already connected, so a second call after success does
            // nothing; Connect blocks until it succeeds or throws.
            if (!_socket.Connected)
            {
                _socket.Connect(_ipAdress,_port);
            }
        }

        /// <summary>
        /// Runs under the dispose lock and throws ObjectDisposedException once disposal has begun.
        /// Errors from Close are only logged, but a failing Connect throws out to the Read or Send
        /// that called ReStart.
        /// </summary>
        private void ReStart()
        {
            lock (_disposeLocker)
            {
                RENBELIXCommunicationTrace.Trace.TraceInfo("TcpPhysicalLayerHandler begin ReStart: " + (_ipAdress == null ? "" : _ipAdress.ToString()) + " " + _port.ToString());

                if (_disposed || _isBeginDispose)
                {
                    throw new ObjectDisposedException(ToString());
                }
                try
                {
                    _socket.Close();
                }
                catch (Exception ex)
                {
                    RENBELIXCommunicationTrace.Trace.TraceError(ex.ToString());
                }
                 

                _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                _socket.Connect(_ipAdress, _port);
                RENBELIXCommunicationTrace.Trace.TraceInfo("TcpPhysicalLayerHandler end ReStart: " + (_ipAdress == null ? "" : _ipAdress.ToString()) + " " + _port.ToString());
            }
       
        }
    
    }
}
