/*
 * Exercises the GMP3 coupling tab against a DeviceHost: serial number, echo, service coupling with
 * password and certificates, coupling by check box, exclusive use when this PC listens, the
 * coupled PC slots, message encoding and password changes. GMP3Library and FormServiceTool keep
 * static state. The constructor, which xUnit runs before every test, clears that state, and
 * Dispose sets IsPcClient back to true after every test. Dialogs are answered ahead of clicks
 * through TestUtil.Answer, and the tests search host.Printout for the traffic.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GMP3Coupling;
using Normevio;
using ServiceTool.Controls;
using ServiceTool.Properties;
using Xunit;

namespace ServiceTool.Tests
{
    /// <summary>
    /// The coupling part of the GMP3 tab against the fiscal device stand-in.
    /// </summary>
    public class Gmp3Tests : IDisposable
    {
        /// <summary>
        /// Root.crt and Subroot.crt are read from the Data folder beside the test binaries.
        /// </summary>
        private static readonly string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        public Gmp3Tests()
        {
            FormServiceTool.inst = null;
            GMP3Library.ClearCouplingMessages();
            GMP3Library.IsGMP3Coupled = false;
        }

        public void Dispose()
        {
            Settings.Default.IsPcClient = true;
        }

        /// <summary>
        /// Connects first, so the serial number read on the new tab comes from the device.
        /// </summary>
        private static UCGmp3Couple Tab(DeviceHost host)
        {
            host.Connect();
            UCGmp3Couple uc = new UCGmp3Couple();
            TestUtil.Click(uc, "btnReadSN_Click");
            return uc;
        }

        private static string Box(UCGmp3Couple uc, string name)
        {
            return TestUtil.Get<TextBox>(uc, name).Text;
        }

        private static string Status(UCGmp3Couple uc)
        {
            return TestUtil.Get<ToolStripStatusLabel>(uc, "tssl").Text;
        }

        private static void Password(string password)
        {
            // Registers an answer that enters the given password into the next FormPassword and
            // confirms it.
            TestUtil.Answer<FormPassword>(f => { f.utbPassword.Text = password; f.DialogResult = DialogResult.OK; });
        }

        /// <summary>
        /// Fills the PC id, vendor, model and both certificate paths, answers the password dialog
        /// with the saved password, then starts the procedure.
        /// </summary>
        private static void StartCoupling(UCGmp3Couple uc, string root, string subRoot)
        {
            TestUtil.Get<TextBox>(uc, "tbPcId").Text = "PC-77";
            TestUtil.Get<TextBox>(uc, "tbPcVendor").Text = "Vendor";
            TestUtil.Get<TextBox>(uc, "tbPcModel").Text = "Model";
            TestUtil.Get<TextBox>(uc, "tbRoot").Text = root;
            TestUtil.Get<TextBox>(uc, "tbSubRoot").Text = subRoot;
            Password(Settings.Default.Password);
            TestUtil.Click(uc, "btnStartProcedure_Click");
        }

        [Fact]
        public void EchoReturnsTheDataAndAWrongSerialIsRefused()
        {
            using (DeviceHost host = new DeviceHost())
            {
                UCGmp3Couple uc = Tab(host);
                Assert.Equal("FD00000001", Box(uc, "tbSN"));
                TestUtil.Click(uc, "btnEcho_Click");
                Assert.Equal("GMP3 echo successful.", Status(uc));
                Assert.Equal("OK", Box(uc, "tbEchoResp"));
                Assert.Equal(new byte[] { 0x15 }, GMP3Library.GMP3EchoResponse.GetBytes("Data"));

                // With a serial number the device does not have, the request is still built but
                // the response box stays empty.
                TestUtil.Get<TextBox>(uc, "tbSN").Text = "FD00000002";
                TestUtil.Click(uc, "btnEcho_Click");
                Assert.Contains("Wrong serial number.", Status(uc));
                Assert.Equal("OK", Box(uc, "tbEchoReq"));
                Assert.Equal("", Box(uc, "tbEchoResp"));
            }
        }

        [Fact]
        public void ServiceCouplingNeedsThePasswordAndTwoCertificates()
        {
            using (DeviceHost host = new DeviceHost())
            {
                UCGmp3Couple uc = Tab(host);
                Password("wrong");
                // After the wrong password a further form opens, and this answer closes it;
                // nothing of the coupling may reach the device.
                TestUtil.Answer<Form>(f => f.Close());
                TestUtil.Click(uc, "btnStartProcedure_Click");
                Assert.Equal("Invalid password!", Status(uc));
                Assert.DoesNotContain("InitRequest", host.Printout.ToString());

                // A missing sub-root file stops the procedure after the init exchange and before
                // the key request.
                StartCoupling(uc, Path.Combine(data, "Root.crt"), Path.Combine(data, "missing.crt"));
                Assert.Contains("The certificate file can not be read.", Status(uc));
                Assert.Equal("OK", Box(uc, "tbInitResp"));
                Assert.Equal("", Box(uc, "tbKeyReq"));

                string notACert = Path.Combine(TestUtil.TempDir(), "text.crt");
                File.WriteAllText(notACert, "not a certificate");
                StartCoupling(uc, Path.Combine(data, "Root.crt"), notACert);
                Assert.Contains("SubRootCertificate is not a valid certificate.", Status(uc));
                // Slot 0 staying null shows that no coupling was stored for a file that is not a
                // certificate.
                Assert.Null(host.Device.Slots[0]);

                StartCoupling(uc, Path.Combine(data, "Root.crt"), Path.Combine(data, "Subroot.crt"));
                Assert.Equal("GMP3 coupling successful.", Status(uc));
                // All three exchanges, init, key and close, must show OK in both directions.
                Assert.Equal(new[] { "OK", "OK", "OK", "OK", "OK", "OK" },
                    new[] { "tbInitReq", "tbInitResp", "tbKeyReq", "tbKeyResp", "tbCloseReq", "tbCloseResp" }.Select(b => Box(uc, b)));
                // The slot keeps id, model, vendor and an empty fourth entry, so model comes
                // before vendor here.
                Assert.Equal(new[] { "PC-77", "Model", "Vendor", "" }, host.Device.Slots[0]);
                // Coupling through this procedure must not set IsGMP3Coupled; the check box path
                // below does set it.
                Assert.False(GMP3Library.IsGMP3Coupled);

                // The viewer gets the init message and a null; the null must show as not
                // available, and (6) is the length of Vendor.
                FormGMP3coupleMsgViewer all = new FormGMP3coupleMsgViewer(new GMP3CouplingMessage[] { GMP3Library.GMP3InitMsg, null }, true);
                string shown = TestUtil.Get<TextBox>(all, "tbLog").Text;
                Assert.Contains("PC side of the link: server", shown);
                Assert.Contains("Message type: InitRequest", shown);
                Assert.Contains("Vendor (6): Vendor", shown);
                Assert.Contains("Message not available.", shown);
            }
        }

        [Fact]
        public void CouplingByCheckBoxLetsGmp3CommandsThrough()
        {
            using (DeviceHost host = new DeviceHost())
            {
                UCGmp3Couple uc = Tab(host);
                // With GMP3 set before coupling, a command must fail with the not-coupled message;
                // it is cleared again before the check box couples.
                Program.fp.GMP3 = true;
                Assert.Equal("This PC is not coupled.", Assert.Throws<Exception>(() => Program.fp.GetStatus()).Message);
                Program.fp.GMP3 = false;

                TestUtil.Get<CheckBox>(uc, "chGmp3").Checked = true;
                Assert.Equal("GMP3 coupling successful.", Status(uc));
                Assert.True(GMP3Library.IsGMP3Coupled);
                // Coupling by check box stores this PC's unique id in slot 0 and must let GMP3
                // commands through, after which no further coupling is required.
                Assert.Equal(GMP3Helper.GetPcUniqueId(), host.Device.Slots[0][0]);
                TestUtil.Click(uc, "btnGeneratRecNum_Click");
                Assert.StartsWith("Random number generated successfully", Status(uc));
                Assert.Contains("<- GMP3 Command", host.Printout.ToString());
                Assert.False(Program.fp.CheckIfGMP3CouplingIsRequired());
            }
        }

        [Fact]
        public void ListeningPcAsksForExclusiveUse()
        {
            // With IsPcClient false this PC is the listening side, which asks the device for
            // exclusive use; Dispose sets it back.
            Settings.Default.IsPcClient = false;
            using (DeviceHost host = new DeviceHost(busy: true))
            {
                UCGmp3Couple uc = Tab(host);
                TestUtil.Get<CheckBox>(uc, "chGmp3").Checked = true;
                // A busy device refuses; the check box must be unchecked again and the exclusive
                // session still ended.
                Assert.Contains("Another PC is using the device in exclusive mode.", Status(uc));
                Assert.False(TestUtil.Get<CheckBox>(uc, "chGmp3").Checked);
                Assert.Contains("exclusive mode ended (0x1A)", host.Printout.ToString());
            }
            using (DeviceHost host = new DeviceHost())
            {
                UCGmp3Couple uc = Tab(host);
                TestUtil.Get<CheckBox>(uc, "chGmp3").Checked = true;
                Assert.Equal("GMP3 coupling successful.", Status(uc));
                // Here the request is granted, coupling completes, and the session is ended
                // afterwards.
                Assert.Contains("granted (0x11)", host.Printout.ToString());
                Assert.Contains("exclusive mode ended (0x19)", host.Printout.ToString());
                Assert.Equal(GMP3Helper.GetPcUniqueId(), host.Device.Slots[0][0]);
            }
        }

        [Fact]
        public void CoupledPcsAreReadPrintedAndDeleted()
        {
            using (DeviceHost host = new DeviceHost())
            {
                Tab(host);
                // Slot index 1 is shown as the second PC, printed as 2. and deleted with
                // Delete(2). Slot 0 was never filled, so the first panel stays empty. Each Answer
                // closes the form that reading and deleting open.
                host.Device.Slots[1] = new[] { "PC-2", "M2", "V2", "U2" };
                FormExternalDeviceInfo info = new FormExternalDeviceInfo();
                TestUtil.Answer<Form>(f => f.Close());
                TestUtil.Click(info, "butRead_Click");
                Assert.Equal("PC-2", TestUtil.Get<TextBox>(TestUtil.Get<UCEdInfo>(info, "ucEdInfo2"), "tbPcId1").Text);
                Assert.Equal("", TestUtil.Get<TextBox>(TestUtil.Get<UCEdInfo>(info, "ucEdInfo1"), "tbPcId1").Text);
                TestUtil.Click(info, "butPrint_Click");
                Assert.Contains("2. PC-2 M2 V2", host.Printout.ToString());
                TestUtil.Answer<Form>(f => f.Close());
                info.Delete(2);
                Assert.Null(host.Device.Slots[1]);
                Assert.Equal("", TestUtil.Get<TextBox>(TestUtil.Get<UCEdInfo>(info, "ucEdInfo2"), "tbPcId1").Text);
            }
        }

        [Fact]
        public void MessagesRoundTripAndBrokenOnesAreRefused()
        {
            GMP3CouplingMessage m = new GMP3CouplingMessage(GMP3MessageType.KeyRequest);
            m.Set("RootCertificate", new byte[300]);
            m.Set("PcId", "ŞPC");
            // A leading 0x30 byte makes FromBytes start at offset 1. The 300-byte certificate is
            // longer than one byte can count, and Ş checks a non-ASCII character.
            byte[] bytes = new byte[] { 0x30 }.Concat(m.ToBytes()).ToArray();
            GMP3CouplingMessage back = GMP3CouplingMessage.FromBytes(bytes, 1);
            Assert.Equal(GMP3MessageType.KeyRequest, back.MessageType);
            Assert.Equal(300, back.GetBytes("RootCertificate").Length);
            Assert.Equal("ŞPC", back.GetString("PcId"));
            Assert.Null(back.GetBytes("Other"));
            // Dropping the last byte must make parsing fail with GMP3Exception.
            Assert.Throws<GMP3Exception>(() => GMP3CouplingMessage.FromBytes(bytes.Take(bytes.Length - 1).ToArray(), 1));
        }

        [Fact]
        public void CouplingPasswordChangesWhenRepeated()
        {
            // Save writes the password to the user settings, so finally restores and saves the old
            // value even when an assertion fails.
            string old = Settings.Default.Password;
            UCGmp3Couple uc = new UCGmp3Couple();
            try
            {
                // Answers are registered in the order the dialogs open: the current password, then
                // the new one, whose handler registers the confirmation and a close for the
                // message form.
                Password(old);
                TestUtil.Answer<FormPassword>(f =>
                {
                    f.utbPassword.Text = "5555";
                    f.DialogResult = DialogResult.OK;
                    // 5556 differs from 5555, so the change must be refused.
                    Password("5556");
                    TestUtil.Answer<Form>(g => g.Close());
                });
                TestUtil.Click(uc, "butChangePass_Click");
                Assert.Equal("Password is not the same!", Status(uc));
                Assert.Equal(old, Settings.Default.Password);

                Password(old);
                TestUtil.Answer<FormPassword>(f =>
                {
                    f.utbPassword.Text = "5555";
                    f.DialogResult = DialogResult.OK;
                    Password("5555");
                    TestUtil.Answer<Form>(g => g.Close());
                });
                TestUtil.Click(uc, "butChangePass_Click");
                Assert.Equal("5555", Settings.Default.Password);

                // The current password is now 5555; cancelling the new-password dialog, and the
                // one registered after it, must leave it unchanged.
                TestUtil.Answer<FormPassword>(f =>
                {
                    f.utbPassword.Text = "5555";
                    f.DialogResult = DialogResult.OK;
                    TestUtil.Answer<FormPassword>(g =>
                    {
                        g.DialogResult = DialogResult.Cancel;
                        TestUtil.Answer<FormPassword>(h => h.DialogResult = DialogResult.Cancel);
                    });
                });
                TestUtil.Click(uc, "butChangePass_Click");
                Assert.Equal("5555", Settings.Default.Password);
            }
            finally
            {
                Settings.Default.Password = old;
                Settings.Default.Save();
            }
        }
    }
}
