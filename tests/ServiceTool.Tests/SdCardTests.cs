/*
 * Exercises the SD card change tab: preparing a new card by hand through a batch file, refusing
 * badly formed serials and drive letters, and stepping a serial to the next number. Tests call the
 * tab's private handlers through TestUtil and read the status label tssl.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ServiceTool.Controls;
using Xunit;

namespace ServiceTool.Tests
{
    public class SdCardTests
    {
        private static UCChangeSD Tab()
        {
            UCChangeSD uc = new UCChangeSD();
            TestUtil.Get<CheckBox>(uc, "cbSD").Checked = true;
            return uc;
        }

        /// <summary>
        /// Types a drive and serial, runs the manual handler and returns the status it leaves.
        /// </summary>
        private static string Manual(UCChangeSD uc, string drive, string serial)
        {
            TestUtil.Get<TextBox>(uc, "tbNewSDDrive").Text = drive;
            TestUtil.Get<TextBox>(uc, "tbNewSD").Text = serial;
            TestUtil.Click(uc, "btnNewSD1_Click");
            return TestUtil.Get<ToolStripStatusLabel>(uc, "tssl").Text;
        }

        [Fact]
        public void ManualModePreparesTheNewCardThroughTheBatch()
        {
            // Drive E: maps to folder E under a fresh temp directory through SERVICETOOL_DRIVES,
            // and stubs/cmd, five levels above the test output, goes first on PATH so its commands
            // are found before the system's.
            string drives = TestUtil.TempDir();
            Directory.CreateDirectory(Path.Combine(drives, "E"));
            Environment.SetEnvironmentVariable("SERVICETOOL_DRIVES", drives);
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/cmd"))
                + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
            // sd.bat and BlankFile.txt land in the working directory, set here to the executable's
            // folder, and are deleted in finally.
            Directory.SetCurrentDirectory(exeDir);
            try
            {
                Manual(Tab(), "E:", "TR0123456789_0042");
                string card = Path.Combine(drives, "E", "TR0123456789_0042");
                // The batch runs on its own, so the card folder is polled up to 100 times at 50
                // ms, five seconds, for BlankFile.txt.
                for (int i = 0; i < 100 && !File.Exists(Path.Combine(card, "BlankFile.txt")); i++)
                    Thread.Sleep(50);
                Assert.True(File.Exists(Path.Combine(card, "BlankFile.txt")));
            }
            finally
            {
                File.Delete(Path.Combine(exeDir, "sd.bat"));
                File.Delete(Path.Combine(exeDir, "BlankFile.txt"));
            }
        }

        [Fact]
        public void WrongSerialsAndDrivesAreRefused()
        {
            UCChangeSD uc = Tab();
            Assert.Equal("Please, enter a serial number.", Manual(uc, "E:", ""));
            // Refused serials have a three-digit suffix, a prefix other than TR, a hyphen for the
            // underscore, or a dot among the digits; a drive must be one letter and a colon.
            foreach (string serial in new[] { "TR0123456789_004", "XX0123456789_0042", "TR0123456789-0042", "TR01234567.9_0042" })
                Assert.Equal("Please, enter a serial number (TR0000000000_0000).", Manual(uc, "E:", serial));
            foreach (string drive in new[] { "E", "EE", "1:" })
                Assert.Equal("Please, enter a device letter (D:).", Manual(uc, drive, "TR0123456789_0042"));
        }

        [Fact]
        public void NextSerialNumberCountsUpToNineThousandNineHundredNinetyNine()
        {
            UCChangeSD uc = new UCChangeSD();
            // 9999 has no next four-digit number, so it is refused.
            TestUtil.Get<TextBox>(uc, "tbSD").Text = "TR0123456789_9999";
            TestUtil.Click(uc, "btnNewSD_Click");
            Assert.Equal("Serial number is incorrect.", TestUtil.Get<ToolStripStatusLabel>(uc, "tssl").Text);

            // A card folder that is not letters and digits never reaches sd.bat.
            TestUtil.Get<TextBox>(uc, "tbSD").Text = "TR01234567.9_0041";
            TestUtil.Click(uc, "btnNewSD_Click");
            Assert.Equal("Serial number is incorrect.", TestUtil.Get<ToolStripStatusLabel>(uc, "tssl").Text);

            TestUtil.Get<TextBox>(uc, "tbSD").Text = "TR0123456789_0041";
            TestUtil.Get<TextBox>(uc, "tbDrive").Text = "E:\\";
            // Past the new number the handler looks at drive E:, which this machine does not have.
            Assert.ThrowsAny<ArgumentException>(() => TestUtil.Click(uc, "btnNewSD_Click"));
            // 0041 steps to 0042 in tbNewSD before the drive check throws, so the new number is in
            // place although the click fails.
            Assert.Equal("TR0123456789_0042", TestUtil.Get<TextBox>(uc, "tbNewSD").Text);
        }
    }
}
