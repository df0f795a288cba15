/*
 * Drives the fiscalization and parameters tabs against a DeviceHost, and checks FP framing,
 * resending and error reporting against a scripted raw socket. Settings.Default is shared by all
 * tests, so each test that changes it sets it again in a finally block.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Normevio;
using ServiceTool.Controls;
using ServiceTool.Properties;
using Xunit;

namespace ServiceTool.Tests
{
    public class FiscalDeviceTests
    {
        /// <summary>
        /// Registers an answer through TestUtil.Answer that types the password into the next
        /// FormPassword and closes it with OK; it is called before the click that opens the dialog.
        /// </summary>
        private static void Password(string password)
        {
            TestUtil.Answer<FormPassword>(f => { f.utbPassword.Text = password; f.DialogResult = DialogResult.OK; });
        }

        [Fact]
        public void FiscalizationTabDownloadsUploadsAndFiscalizes()
        {
            using (DeviceHost host = new DeviceHost())
            {
                UCFiscalization uc = new UCFiscalization();
                ToolStripStatusLabel tssl = TestUtil.Get<ToolStripStatusLabel>(uc, "tssl");
                // Before Connect, the download must only report that no device is connected.
                TestUtil.Click(uc, "btnDownload_Click");
                Assert.Contains("not connected", tssl.Text);

                host.Connect();
                TestUtil.Click(uc, "btnDownload_Click");
                Normevio.Controls.UTextBox sn = TestUtil.Get<Normevio.Controls.UTextBox>(uc, "utbSerialNumber");
                Normevio.Controls.UTextBox vat = TestUtil.Get<Normevio.Controls.UTextBox>(uc, "utbVAT");
                Assert.Equal("FD00000001", sn.Text);
                Assert.Equal("1234567890", vat.Text);

                vat.Text = "9876543210";
                Password("0000");
                // The wrong password must stop the save before anything reaches the device, so the
                // device still holds the old VAT number.
                TestUtil.Click(uc, "btnSave_Click");
                Assert.Contains("Wrong password", tssl.Text);
                Assert.Equal("1234567890", host.Device.Vat);

                Password("1234");
                TestUtil.Click(uc, "btnSave_Click");
                Assert.Equal("9876543210", host.Device.Vat);
                Assert.DoesNotContain("<- @", host.Printout.ToString());
                Assert.False(uc.IsTabChanged);
                // This is a second save with nothing changed: across both saves, the printout must
                // hold exactly one A1234;1; command.
                Password("1234");
                TestUtil.Click(uc, "btnSave_Click");
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(host.Printout.ToString(), "<- A1234;1;"));

                Password("1234");
                TestUtil.Click(uc, "btnFiscalization_Click");
                Assert.True(host.Device.Fiscalized);
            }
        }

        [Fact]
        public void ParametersTabReloadsAndUploadsInMatrMode()
        {
            // IsMatr is shared across the application, so finally sets it back even when an
            // assertion fails.
            Settings.Default.IsMatr = true;
            try
            {
                using (DeviceHost host = new DeviceHost())
                {
                    UCParameters uc = new UCParameters();
                    host.Connect();
                    uc.Reload();
                    Assert.True(uc.isLoaded);
                    Assert.Equal("1", uc.sPOSNumber);
                    Assert.Equal(Program.NA, TestUtil.Get<Normevio.Controls.UTextBox>(uc, "utbAutoLogOff").Text);

                    TestUtil.Get<Normevio.Controls.UTextBox>(uc, "utbNoPOS").Text = "42";
                    TestUtil.Get<Normevio.Controls.UComboBox>(uc, "ucbPrintLogo").SelectedIndex = 0;
                    Assert.True(uc.IsTabChanged);
                    uc.UploadToDevice();
                    Assert.Equal("Parameters set successful.", TestUtil.Get<ToolStripStatusLabel>(uc, "tssl").Text);
                    // The upload must put the edited POS number 42 first in ParamsP.
                    Assert.Equal(new[] { "42", "1000", "20", "21", "0" }, host.Device.ParamsP);
                    Assert.Equal("0", host.Device.Paramsp[0]);

                    // Reloading reads the values back from the device and must clear the changed
                    // flag.
                    uc.Reload();
                    Assert.Equal("42", TestUtil.Get<Normevio.Controls.UTextBox>(uc, "utbNoPOS").Text);
                    Assert.False(uc.IsTabChanged);
                }
            }
            finally
            {
                Settings.Default.IsMatr = false;
            }
        }

        /// <summary>
        /// A raw device on a loopback socket that answers each frame with what the script says.
        /// </summary>
        private static FP ScriptedDevice(Func<int, byte[], byte[]> script)
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The thread accepts a single connection and treats each Receive as one frame, so the
            // counter the script gets counts reads, not protocol frames. A null answer leaves the
            // device silent. As a background thread it does not keep the process alive, and it
            // stops the listener once the client disconnects.
            new Thread(() =>
            {
                using (Socket s = listener.AcceptSocket())
                {
                    byte[] buf = new byte[4096];
                    int n, frame = 0;
                    while ((n = s.Receive(buf)) > 0)
                    {
                        byte[] got = new byte[n];
                        Array.Copy(buf, got, n);
                        byte[] answer = script(frame++, got);
                        if (answer != null)
                            s.Send(answer);
                    }
                }
                listener.Stop();
            }) { IsBackground = true }.Start();
            Socket c = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Connect can finish before AcceptSocket runs, because the started listener already
            // queues the connection.
            c.Connect(IPAddress.Loopback, port);
            return new FP(new FPPort(c)) { Timeout = 500 };
        }

        private static byte[] Reply(FP fp, string text)
        {
            // The frame is built by the FP under test so that its framing matches what that FP
            // expects; it is then prefixed with ACK.
            byte[] frame = fp.BuildFrame(System.Text.Encoding.ASCII.GetBytes(text));
            byte[] r = new byte[frame.Length + 1];
            r[0] = FP.ACK;
            frame.CopyTo(r, 1);
            return r;
        }

        [Fact]
        public void FramesCarryStartByteLengthAndLrc()
        {
            Settings.Default.StartByte = 2;
            try
            {
                FP fp = ScriptedDevice((i, f) => null);
                byte[] frame = fp.BuildFrame(new byte[] { 0x61, 0x62 });
                // Worked: start byte 2, length 00 02 for two data bytes, then 0x61 0x62 and the
                // LRC 0x02 ^ 0x61 ^ 0x62 = 0x01.
                Assert.Equal(new byte[] { 2, 0, 2, 0x61, 0x62, 0x02 ^ 0x61 ^ 0x62 }, frame);
            }
            finally
            {
                // Sets the shared start byte to 12 for the other tests.
                Settings.Default.StartByte = 12;
            }
        }

        [Fact]
        public void NakIsResentThenRefusedAndSilenceTimesOut()
        {
            FP fp = null;
            // The lambda reads fp only when a frame arrives, after the assignment, so Reply uses
            // the FP it answers. The first two frames get NAK and the third the real reply, so two
            // resends must be tolerated.
            fp = ScriptedDevice((i, f) => i < 2 ? new byte[] { FP.NAK } : Reply(fp, "0SNX1"));
            Assert.Equal("X1", fp.GetFactoryNumber());

            FP always = ScriptedDevice((i, f) => new byte[] { FP.NAK });
            // A device that always answers NAK must end in a NACK error rather than endless
            // resends. One that never answers must time out. A reply with its last byte flipped
            // must fail the check.
            Assert.Contains("NACK", Assert.Throws<Exception>(() => always.SendCommandGetString("a")).Message);

            FP silent = ScriptedDevice((i, f) => null);
            Assert.Contains("TIMEOUT", Assert.Throws<Exception>(() => silent.SendCommandGetString("a")).Message);

            FP badLrc = null;
            badLrc = ScriptedDevice((i, f) => { byte[] r = Reply(badLrc, "0x"); r[r.Length - 1] ^= 1; return r; });
            Assert.Contains("CRC", Assert.Throws<Exception>(() => badLrc.SendCommandGetString("a")).Message);
        }

        [Fact]
        public void RefusedCommandThrowsWithTheDevicesText()
        {
            using (DeviceHost host = new DeviceHost())
            {
                FP fp = host.Connect();
                Assert.Equal("Unknown command.", Assert.Throws<Exception>(() => fp.SendCommandGetString("?")).Message);
                // With false, the same refused command is expected not to throw.
                fp.SendCommand(false, "?");
                Assert.Equal(new[] { "ZK", "" }.Length, fp.SendCommandGetArray("ZK;2").Length);
            }
        }
    }
}
