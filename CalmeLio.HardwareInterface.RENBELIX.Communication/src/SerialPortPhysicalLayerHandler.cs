/*
 * Owns one SerialPort for the link layer: opens it, writes bytes under a lock, and blocks in Read
 * until data arrives. A failed write or read closes the port and replaces it with a new SerialPort
 * carrying the same name and line settings, then rethrows so the caller still sees the error.
 * Restart and disposal share a lock, and Read remembers which port it was reading so that a
 * failure caused by another thread's restart does not start a second restart.
 */
using System;
using System.IO.Ports;

namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
    public sealed class SerialPortPhysicalLayerHandler : IPhysicalLayerHandler
    {
        #region field  
        private SerialPort _serialPort;

        private bool _disposed;
        /// <summary>
        /// Set before Dispose takes the lock, so a ReStart that gets the lock afterwards throws
        /// instead of reopening a port that is being disposed.
        /// </summary>
        private bool _isBeginDispose;

        private readonly object _sendLocker = new object();
        private readonly object _disposeLocker = new object(); 
        #endregion

        #region construct
        public SerialPortPhysicalLayerHandler(SerialPort serialPort)
        {
            _serialPort = serialPort;
        } 
        #endregion

        #region public function

        /// <summary>
        /// Sets the rate on the port held now, without taking the send lock; a later ReStart copies
        /// this rate to the new port.
        /// </summary>
        public void ChangeBaudrate(int baudrate)
        {
            _serialPort.BaudRate = baudrate;
        }

        public void StartService()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(this.ToString());
            }
            if (!_serialPort.IsOpen)
            {
                _serialPort.Open();
            }
        }

        /// <summary>
        /// Copies only name, baud rate, stop bits, data bits, handshake and parity; timeouts and
        /// other settings on the new port are SerialPort defaults. If Open throws, _serialPort
        /// already refers to the new, closed port, and the exception reaches the caller in place of
        /// the one that led here.
        /// </summary>
        private void ReStart()
        {
            lock (_disposeLocker)
            {
                RENBELIXCommunicationTrace.Trace.TraceInfo("SerialPortPhysicalLayerHandler begin ReStart: " + _serialPort.PortName);

                if (_disposed || _isBeginDispose)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                try
                {
                    _serialPort.Close();
                }
                catch (Exception e)
                {
                    RENBELIXCommunicationTrace.Trace.TraceError(e.ToString());
                }

                var newSerialPort = new SerialPort(_serialPort.PortName);

                newSerialPort.BaudRate = _serialPort.BaudRate;
                newSerialPort.StopBits = _serialPort.StopBits;
                newSerialPort.DataBits = _serialPort.DataBits;

                newSerialPort.Handshake = _serialPort.Handshake;
                newSerialPort.Parity = _serialPort.Parity;

                _serialPort = newSerialPort;

                _serialPort.Open();

                RENBELIXCommunicationTrace.Trace.TraceInfo("SerialPortPhysicalLayerHandler end ReStart: " + _serialPort.PortName);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// From the finalizer the port is not closed; only the flag is set.
        /// </summary>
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
                            _serialPort.Close();
                        }
                        catch (Exception e)
                        {
                            RENBELIXCommunicationTrace.Trace.TraceError(e.ToString());
                        }
                    }
                    this._disposed = true;
                }
            }
        }

        ~SerialPortPhysicalLayerHandler()
        {
            this.Dispose(false);
        }

        public void SendByte(byte data)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(this.ToString());
            }
            CheckComportIsOpen();
            lock (_sendLocker)
            {
                try
                {
                    byte[] buffer = new byte[] { data };
                    _serialPort.Write(buffer, 0, 1);
                }
                catch
                {
                    // Rethrown after the restart, so the caller sees the failure and its next
                    // write goes to the new port.
                    ReStart();
                    throw;
                }
            }
        }

        private void CheckComportIsOpen()
        {
        }

        public void SendBytes(byte[] data)
        {

            if (_disposed)
            {
                throw new ObjectDisposedException(this.ToString());
            }
            CheckComportIsOpen();
            lock (_sendLocker)
            {
                try
                {
                    _serialPort.Write(data, 0, data.Length);
                }
                catch
                {
                    ReStart();
                    throw;
                }
            }
        }

        public int Read(byte[] buffer)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(this.ToString());
            }

            CheckComportIsOpen();

            int bytesRead = -1;
            // Kept in a local so that, if another thread restarts while this read is blocked, a
            // failure of the old port can be told apart from one on the current port.
            var port = _serialPort;
            try
            {
                while (true)
                {
                    try
                    {
                        bytesRead = port.Read(buffer, 0, buffer.Length);
                        break;
                    }
                    catch (TimeoutException)
                    {
                        if (_disposed)
                        {
                            throw new ObjectDisposedException(this.ToString());
                        }
                    }
                }
                return bytesRead;
            }
            catch
            {
                ReStartIfCurrent(port);
                throw;
            }
        }

        /// <summary>
        /// A restart triggered by a failed write closes the port a blocked Read is using, and that
        /// Read then fails; without the reference check, this failure would close and replace the
        /// freshly opened port again. After Dispose the check still passes, so ReStart throws
        /// ObjectDisposedException in place of the read error.
        /// </summary>
        private void ReStartIfCurrent(SerialPort port)
        {
            lock (_disposeLocker)
            {
                if (ReferenceEquals(port, _serialPort))
                {
                    ReStart();
                }
            }
        } 
        #endregion

        #region properties
        /// <summary>
        /// Reflects the port held now, so it reads false while a restart is between closing the old
        /// port and opening the new one.
        /// </summary>
        public bool IsConnected
        {
            get { return _serialPort.IsOpen; }
        }

        /// <summary>
        /// LinkLayerHandler uses this as the name of its received-message queue, so it appears in
        /// that queue's trace lines.
        /// </summary>
        public string Name
        {
            get { return _serialPort.PortName; }
        } 
        #endregion
    }
}
