/*
 * Tests the main window's TCP link to the fiscal device in both roles: the PC dialling out as
 * client to a DeviceHost, and the PC listening while a FiscalDevice.Device connects in. Window
 * fills the IP, port and client fields of a shown FormServiceTool; a test clicks butTcp, polls
 * with WaitFor until Program.fp appears or disappears, and reads lblState for the reported state.
 * Connecting saves the fields to Settings.Default, so each test resets them through Restore in its
 * finally block. Dispose clears FormServiceTool.inst. One test drives FPTcpServ directly for
 * refused, late, single and stopped connections.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ServiceTool.Properties;
using Xunit;

namespace ServiceTool.Tests
{
    public class MainWindowTests : IDisposable
    {
        public void Dispose()
        {
            // Cleared after each test, since the window behind it has already been disposed by the
            // test's using block.
            FormServiceTool.inst = null;
        }

        private static FormServiceTool Window(string ip, int port, bool pcIsClient)
        {
            FormServiceTool form = new FormServiceTool();
            form.Show();
            TestUtil.Get<TextBox>(form, "tbIP").Text = ip;
            TestUtil.Get<TextBox>(form, "tbTCP").Text = port.ToString();
            TestUtil.Get<CheckBox>(form, "chPcClient").Checked = pcIsClient;
            return form;
        }

        private static string State(FormServiceTool form)
        {
            return TestUtil.Get<Label>(form, "lblState").Text;
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Polls up to 100 times at 50 ms, about five seconds in all, and pumps the message
            // loop each round so queued window messages are handled. On timeout it returns quietly
            // and leaves the following Assert to fail.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// A loopback port that nothing listens on.
        /// </summary>
        private static int FreePort()
        {
            // Port 0 asks the operating system for a free port; stopping the listener releases it,
            // so connects to it are refused unless something later listens there.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static void Restore()
        {
            // Writes back fixed values, because connecting saves the window's fields into the user
            // settings.
            Settings.Default.IP = "192.168.55.101";
            Settings.Default.TCP = 59000;
            Settings.Default.IsPcClient = true;
            Settings.Default.Save();
        }

        [Fact]
        public void ConnectsAsClientAndDisconnects()
        {
            using (DeviceHost host = new DeviceHost())
            using (FormServiceTool form = Window("127.0.0.1", host.Port, true))
            {
                try
                {
                    TestUtil.Click(form, "butTcp_Click");
                    // The connection is not in place when the click returns, so the test polls
                    // instead of asserting at once.
                    WaitFor(() => Program.fp != null);
                    Assert.NotNull(Program.fp);
                    Assert.Equal("FD00000001", Program.fp.GetFactoryNumber());
                    Assert.Equal("127.0.0.1", Settings.Default.IP);
                    TestUtil.Click(form, "butDisconnect_Click");
                    // Disconnect takes effect before the click returns: fp is null straight after
                    // it.
                    Assert.Null(Program.fp);
                    Assert.Equal("Not connected.", State(form));

                    // The empty Password box of the Operators tab fails its check as Mono closes.
                    form.Close();
                    Assert.True(form.IsDisposed);
                }
                finally
                {
                    Restore();
                }
            }
        }

        [Fact]
        public void ListensForTheDeviceAndNoticesItsDrop()
        {
            int port = FreePort();
            using (FormServiceTool form = Window("127.0.0.1", port, false))
            {
                try
                {
                    TestUtil.Click(form, "butTcp_Click");
                    // In listen mode the click only starts waiting; no device is attached until
                    // one connects.
                    Assert.Null(Program.fp);
                    FiscalDevice.Device device = new FiscalDevice.Device(12, "1234", false, new StringWriter());
                    TcpClient client = new TcpClient("127.0.0.1", port);
                    // The device serves the stream on a background thread, so this thread stays
                    // free to pump window events in WaitFor.
                    new Thread(() => device.Serve(client.GetStream())) { IsBackground = true }.Start();
                    WaitFor(() => Program.fp != null);
                    Assert.Equal("FD00000001", Program.fp.GetFactoryNumber());

                    // Closing the device side must be noticed: the window drops fp and goes back
                    // to waiting.
                    client.Close();
                    WaitFor(() => Program.fp == null);
                    Assert.Null(Program.fp);
                    Assert.Contains("Waiting for the device", State(form));
                    TestUtil.Click(form, "butDisconnect_Click");
                }
                finally
                {
                    Restore();
                }
            }
        }

        [Fact]
        public void TcpLinkIsRefusedTakenOnceAndClosedOnStop()
        {
            int port = FreePort();
            using (Normevio.FPTcpServ refused = new Normevio.FPTcpServ())
            {
                // Nothing listens on this port, so Connect returns false within its timeout and
                // leaves the link not running.
                Assert.False(refused.Connect(IPAddress.Loopback, port, 3000));
                Assert.False(refused.IsRunning);
            }

            // A device that answers too late: its connect must not come through afterwards.
            TcpListener busy = new TcpListener(IPAddress.Loopback, 0);
            // With Start(0) and the queued client below, nobody accepts the next attempt, so the
            // 300 ms Connect gives up.
            busy.Start(0);
            int busyPort = ((IPEndPoint)busy.LocalEndpoint).Port;
            TcpClient queued = new TcpClient("127.0.0.1", busyPort);
            int connects = 0;
            using (Normevio.FPTcpServ late = new Normevio.FPTcpServ())
            {
                late.Connected += (s, sock) => Interlocked.Increment(ref connects);
                Assert.False(late.Connect(IPAddress.Loopback, busyPort, 300));
                // Accepting afterwards lets the abandoned attempt complete; two seconds later the
                // Connected handler must still not have fired.
                busy.AcceptTcpClient();
                Thread.Sleep(2000);
                Assert.Equal(0, connects);
            }
            queued.Close();
            busy.Stop();

            using (DeviceHost host = new DeviceHost())
            using (Normevio.FPTcpServ client = new Normevio.FPTcpServ())
            {
                client.Connected += (s, sock) => Interlocked.Increment(ref connects);
                // connects is still 0 here, so reading exactly 1 afterwards shows that Connected
                // fires once per successful connect.
                Assert.True(client.Connect(IPAddress.Loopback, host.Port, 3000));
                Thread.Sleep(300);
                Assert.Equal(1, connects);
                client.Stop();
            }

            Socket accepted = null;
            using (Normevio.FPTcpServ server = new Normevio.FPTcpServ())
            {
                server.Connected += (s, sock) => accepted = sock;
                server.Listen(port);
                TcpClient device = new TcpClient("127.0.0.1", port);
                WaitFor(() => accepted != null);
                server.Stop();
                device.ReceiveTimeout = 2000;
                // After Stop the server has closed the accepted socket, so the device's read
                // returns 0 (end of stream) before its 2 s timeout.
                Assert.Equal(0, device.GetStream().Read(new byte[1], 0, 1));
                device.Close();
            }
        }

        [Fact]
        public void WrongAddressOrClosedPortIsReported()
        {
            int port = FreePort();
            // The first click fails on the malformed address; the second, with a valid address and
            // a free port, fails on connect. Both leave butTcp enabled for a retry.
            using (FormServiceTool form = Window("127.0.0.x", port, true))
            {
                try
                {
                    TestUtil.Click(form, "butTcp_Click");
                    Assert.StartsWith("Connection error.", State(form));
                    TestUtil.Get<TextBox>(form, "tbIP").Text = "127.0.0.1";
                    TestUtil.Click(form, "butTcp_Click");
                    Assert.StartsWith("Connection error. Can not connect", State(form));
                    Assert.Null(Program.fp);
                    Assert.True(TestUtil.Get<Button>(form, "butTcp").Enabled);
                }
                finally
                {
                    Restore();
                }
            }
        }
    }
}
