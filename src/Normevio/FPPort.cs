/*
 * Wraps either a serial port or a connected socket behind one stream-like surface, so callers can
 * read, write, set timeouts and close without knowing which transport is in use. The constructor
 * chosen fixes IsWorkingOnSerial for the life of the object. Most members branch on that flag and
 * reach either serialPort or the NetworkStream ns built over clientSock. In serial mode Open must
 * be called before any reading or writing, while in socket mode Open does nothing. On a socket,
 * ReadByte polls Available instead of blocking, so ReadTimeout bounds single-byte reads in both
 * modes.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;

namespace Normevio
{
    public class FPPort : IDisposable
    {
        /// <summary>
        /// In socket mode the value is held by the NetworkStream, and ReadByte also uses it as its
        /// polling deadline in milliseconds.
        /// </summary>
        public int ReadTimeout
        {
            get
            {
                return IsWorkingOnSerial ? serialPort.ReadTimeout : ns.ReadTimeout;
            }
            set
            {
                if (IsWorkingOnSerial)
                {
                    serialPort.ReadTimeout = value;
                }
                else
                {
                    ns.ReadTimeout = value;
                }
            }
        }
        public int WriteTimeout
        {
            get
            {
                return IsWorkingOnSerial ? serialPort.WriteTimeout : ns.WriteTimeout;
            }
            set
            {
                if (IsWorkingOnSerial)
                {
                    serialPort.WriteTimeout = value;
                }
                else
                {
                    ns.WriteTimeout = value;
                }
            }
        }
        /// <summary>
        /// A socket is reported open unconditionally, so only the serial side reflects real port
        /// state.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return IsWorkingOnSerial ? serialPort.IsOpen : true;
            }
        }
        public bool IsWorkingOnSerial { get; private set; }
        /// <summary>
        /// Counts bytes already received and waiting: the serial driver's input count, or the
        /// socket's Available count.
        /// </summary>
        public int Available
        {
            get
            {
                if (IsWorkingOnSerial)
                    return serialPort.BytesToRead;
                else
                    return clientSock.Available;
            }
        }

        Socket clientSock;
        public SerialPort serialPort;
        NetworkStream ns;
        /// <summary>
        /// Scratch space for discarding socket input, and its 1024-byte length caps how much one
        /// DiscardInBuffer call removes.
        /// </summary>
        byte[] buf = new byte[1024];

        /// <summary>
        /// Serial mode creates the port but does not open it, so Open must follow before any I/O.
        /// </summary>
        public FPPort(string port_name, int baud_rate)
        {
            IsWorkingOnSerial = true;
            if ((clientSock != null) && (clientSock.Connected))
            {
                clientSock.Disconnect(false);
            }
            clientSock = null;
            serialPort = new SerialPort(port_name, baud_rate);
        }

        /// <summary>
        /// Socket mode builds the stream over the given socket and sets it to blocking, so reads on
        /// ns wait for data, bounded by ReadTimeout.
        /// </summary>
        public FPPort(Socket clientSocket)
        {
            IsWorkingOnSerial = false;
            if ((null != serialPort) && (serialPort.IsOpen))
            {
                serialPort.Close();
            }
            serialPort = null;
            clientSock = clientSocket;
            ns = new NetworkStream(clientSock);
            clientSock.Blocking = true;
        }

        public void Open()
        {
            if (IsWorkingOnSerial) serialPort.Open();
        }

        public void Close()
        {
            if (IsWorkingOnSerial)
            {
                serialPort.Close();
            }
            else
            {
                clientSock.Close();
                // Any exception from Disconnect is swallowed, so Close does not throw on the
                // socket path.
                try
                {
                    clientSock.Disconnect(false);
                }
                catch
                {
                    
                }
            }
        }

        public void DiscardInBuffer()
        {
            if (IsWorkingOnSerial)
            {
                serialPort.DiscardInBuffer();
            }
            else
            {
                // Removes only bytes that have already arrived, at most buf.Length in one Receive,
                // so bytes still in flight or beyond 1024 stay queued.
                if (clientSock.Available > 0) clientSock.Receive(buf);
            }

        }

        public void Write(byte[] data, int offset, int len)
        {
            if (IsWorkingOnSerial)
            {
                serialPort.Write(data, offset, len);
            }
            else
            {
                ns.Write(data, offset, len);
            }
        }

        public int Read(byte[] data, int offset, int len)
        {
            if (IsWorkingOnSerial)
            {
                return serialPort.Read(data, offset, len);
            }
            else
            {
                return ns.Read(data, offset, len);
            }
        }

        public int ReadByte()
        {
            if (IsWorkingOnSerial)
            {
                return serialPort.ReadByte();
            }
            else
            {
                // Polls every 50 ms until a byte is waiting, so the real wait can overshoot
                // ReadTimeout by up to one sleep; with ReadTimeout 1000 about 20 polls run before
                // giving up.
                DateTime start = DateTime.Now;
                while ((DateTime.Now - start).TotalMilliseconds < ReadTimeout)
                {
                    // Reading only once Available is positive means ns.ReadByte returns at once
                    // instead of blocking past the deadline.
                    if (clientSock.Available > 0) return ns.ReadByte();
                    Thread.Sleep(50);
                }
                // Throws the same exception type that SerialPort.ReadByte raises on timeout, so
                // callers catch one type for both transports.
                throw new TimeoutException("Socket read timeout");
            }
        }

        /// <summary>
        /// Closes the socket, or in serial mode the serial port.
        /// </summary>
        public void Dispose()
        {
            if (clientSock != null) clientSock.Close();
            if (serialPort != null) serialPort.Close();
        }
    }
}
