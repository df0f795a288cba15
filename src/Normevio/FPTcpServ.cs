using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Net;

namespace Normevio
{
    /// <summary>
    /// Keeps one TCP link to the device, either listening for it (sniffing mode) or connecting out
    /// to it, and reports connects and drops through events.
    /// </summary>
    class FPTcpServ : IDisposable
    {
        #region Socket related flags, events, variables and constant

        /// <summary>
        /// TcpServerEventDlgt(object sender, Socket clientSock)
        /// </summary>
        /// <param name="sender">FPTcpServID</param>
        /// <param name="clientSock">client Socket object</param>
        public delegate void TcpServerEventDlgt(object sender, Socket clientSock);
        public event TcpServerEventDlgt Connected;
        public event TcpServerEventDlgt Disconnected;
        private delegate void SocketEventHandler(Socket socket);
        private List<SocketEventHandler> onCloseHandlers = new List<SocketEventHandler>();
        private Socket clientSock, sock;
        private IPEndPoint ipep;
        private IAsyncResult res;
        public bool IsSocketConnected { get; private set; } // flag for goEPC / client

        private const int INTERVAL = 200; //ms
        private System.Timers.Timer timer;
        public bool IsRunning { get; private set; } // flag for FP TCP server
        public bool IsInSniffingMode { get; private set; } // flag for FP TCP server
        public bool AutoReconnect { get; private set; } // flag for FP TCP server

        #endregion

        /// <summary>
        /// Stops and disposes the connection check timer
        /// </summary>
        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FPTcpServ()
        {
            // The timer starts at construction and polls every 200 ms for a drop, whether or not a
            // link exists yet.
            timer = new System.Timers.Timer() { Interval = INTERVAL };
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Tick);
            timer.Enabled = true;
        }

        /// <summary>
        /// Polls the socket for a disconnection
        /// </summary>
        /// <returns>true if socket is connected</returns>
        private bool socketIsConnected(Socket clSock)
        {
            // Poll reports readable on data, on a close by the peer, or on a reset; readable with
            // nothing available means the peer has gone. Any exception is also treated as a drop.
            try
            { return !(clSock.Poll(1, SelectMode.SelectRead) && clSock.Available == 0); }
            catch { return false; }
        }

        /// <summary>
        /// Timer event handler method
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (IsSocketConnected && clientSock != null)
                if (!socketIsConnected(clientSock))
                {
                    // Handlers run on a timer thread, not the UI thread.
                    // A copy, because a reconnect in a handler changes the list.
                    foreach (var item in onCloseHandlers.ToList())
                        item(clientSock);
                    // Set after the handlers, so FPTcpServ_SocketClosed still sees true and raises
                    // Disconnected once.
                    IsSocketConnected = false;
                }
        }

        /// <summary>
        /// Connection close even
        /// </summary>
        private event SocketEventHandler SocketClosed
        {
            add { onCloseHandlers.Add(value); }
            remove { onCloseHandlers.Remove(value); }
        }

        /// <summary>
        /// Starts central-side socket listening on a given port and waits until device connects to it
        /// </summary>
        public void Listen(int port)
        {
            if (IsRunning)
                throw new Exception("already started");

            // set flag for MainTCP server
            IsInSniffingMode = true;

            IPEndPoint ipep = new IPEndPoint(IPAddress.Any, port);
            sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            sock.Bind(ipep);
            sock.Listen(10);
            sock.BeginAccept(new AsyncCallback(AcceptConnection), null);
            // Each start adds the close handler again; Stop removes only one copy, so repeated
            // starts without Stop stack handlers.
            SocketClosed += FPTcpServ_SocketClosed;

            // set flag for device
            IsRunning = true;
        }


        /// <summary>
        /// Attemps connection until a timeout occurs.
        /// </summary>
        /// <param name="ip">IP Address</param>
        /// <param name="tcpPort">TCP Port</param>
        /// <param name="connectTimeoutMs">Timeout time in miliseconds</param>
        /// <returns>false if the connection failed to be established</returns>
        public bool Connect(IPAddress ip, int tcpPort, int connectTimeoutMs)
        {
            if (IsRunning)
                throw new Exception("already started");

            IsInSniffingMode = false;
            ipep = new IPEndPoint(ip, tcpPort);
            sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IAsyncResult res = sock.BeginConnect(ipep, new AsyncCallback(AcceptConnection), null);
            // IsRunning is true only if the connect succeeded within the timeout. Otherwise the
            // socket is closed, which ends the pending connect and its retries.
            IsRunning = res.AsyncWaitHandle.WaitOne(connectTimeoutMs) && sock.Connected;
            if (IsRunning)
            {
                SocketClosed += FPTcpServ_SocketClosed;
                // Called directly to finish the accept once the wait succeeds; the async callback
                // may also run it, which is why AcceptConnection locks and takes the link once.
                AcceptConnection(res);
            }
            else
                KillSoc(sock);
            return IsRunning;
        }

        /// <summary>
        /// Connect asynchronously
        /// </summary>
        /// <param name="ip">IP Address</param>
        /// <param name="tcpPort">TCP Port</param>
        public void ConnectAsync(IPAddress ip, int tcpPort)
        {
            ConnectAsync(ip, tcpPort, false);
        }

        /// <summary>
        /// Connect asynchronously
        /// </summary>
        /// <param name="ip">IP Address</param>
        /// <param name="tcpPort">TCP Port</param>
        /// <param name="reconnectOnDisconnect">Auto reconnect after failed connect to the cash device or after device disconnect</param>
        public void ConnectAsync(IPAddress ip, int tcpPort, bool reconnectOnDisconnect)
        {
            // Unlike Connect, this does not check IsRunning, so the reconnect path can call it
            // again while running.
            AutoReconnect = reconnectOnDisconnect;
            IsInSniffingMode = false;
            ipep = new IPEndPoint(ip, tcpPort);
            sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            SocketClosed -= FPTcpServ_SocketClosed;
            SocketClosed += FPTcpServ_SocketClosed;
            res = sock.BeginConnect(ipep, new AsyncCallback(AcceptConnection), null);
            IsRunning = true;
        }

        /// <summary>
        /// Invokes Disconnected event and tries to reconnect if "reconnectOnDisconnect" flag is set to true
        /// </summary>
        private void FPTcpServ_SocketClosed(Socket socket)
        {
            if (IsSocketConnected)
            {
                if (Disconnected != null)
                    Disconnected(this, socket);
                IsSocketConnected = false;
                KillSoc(socket);
                if (AutoReconnect)
                {
                    // Blocks the timer thread for this delay, so no further drop checks run until
                    // the reconnect starts.
                    Thread.Sleep(2222); //give some time for the cash to establish its tcp server
                    //try to rconnect
                    ConnectAsync(ipep.Address, ipep.Port, AutoReconnect);
                }
            }
        }

        /// <summary>
        /// Stops central/client-side socket and closes all opened connections
        /// </summary>
        public void Stop()
        {
            // Unsubscribed before the IsRunning check, so the handler is removed even when this
            // throws.
            SocketClosed -= FPTcpServ_SocketClosed;
            if (!IsRunning)
                throw new Exception("Socket already stopped");

            KillSoc(sock);
            if (clientSock != null)
                KillSoc(clientSock);
            IsSocketConnected = false; // flag for goEPC / client
            AutoReconnect = false;
            IsRunning = false;     // flag for FP TCP server
        }

        /// <summary>
        /// Brutally kills opened socket
        /// </summary>
        private void KillSoc(Socket ss)
        {
            // Each step is tried alone, so a failure in one (for example EndConnect with null)
            // never stops the later Close.
            try { ss.EndConnect(null); }
            catch { }
            try { ss.Shutdown(SocketShutdown.Both); }
            catch { }
            try { ss.Disconnect(false); }
            catch { }
            try { ss.Close(); }
            catch { }
        }
        /// <summary>
        /// Accepts socket connection when device connects to central / 
        ///         connects to device server and accepts connection when device is Tcp server
        /// </summary>
        protected void AcceptConnection(IAsyncResult res)
        {
            // Serialises the timeout path of Connect with the async callbacks that can run on
            // other threads.
            lock (this)
            {
                if (sock == null || (!IsInSniffingMode && IsSocketConnected))
                    return;

                //Connects to device tcp server and accepts connection
                try
                {
                    // In listen mode the accepted socket is the client; in connect mode the
                    // connecting socket itself is used.
                    if (IsInSniffingMode)
                        clientSock = sock.EndAccept(res);
                    else
                        clientSock = sock;
                }
                catch
                {
                    // A failed accept is armed again, so a later device can still connect; once
                    // the listening socket is closed BeginAccept throws and accepting ends.
                    if (IsInSniffingMode)
                        try { sock.BeginAccept(new AsyncCallback(AcceptConnection), null); }
                        catch { }
                    return;
                }

                // In listen mode accepting starts again at once, so a later device connect
                // replaces clientSock.
                if (IsInSniffingMode)
                    sock.BeginAccept(new AsyncCallback(AcceptConnection), null);
                else
                    if (sock == null || !sock.Connected)
                    {
                        // When the connect has not succeeded it is retried with no limit, about
                        // once per millisecond plus connect time, until it succeeds or the socket
                        // is closed.
                        Thread.Sleep(1);
                        try { res = sock.BeginConnect(ipep, new AsyncCallback(AcceptConnection), sock); }
                        catch { }
                        return;
                    }

                IsSocketConnected = true;
            }
            // With no subscriber to Connected, the new link is closed at once, although
            // IsSocketConnected has already been set.
            if (Connected == null)
            {
                clientSock.Close();
                return;
            }
            Connected(this, clientSock);

        }
    }
}
