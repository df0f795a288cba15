/*
 * Guides the replacement of a device's SD card from a Windows Forms panel. It finds a ready
 * removable drive holding a folder named TR, ten characters, an underscore and four characters,
 * then derives the next name by adding one to the final four-character counter. It then fills the
 * resource template sd with that name, the drive and a blank file, writes it as sd.bat and runs it
 * hidden through cmd.exe. A checkbox switches to a manual flow where the drive and name are typed
 * instead of read from an old card. Both flows show messages in tssl and do not wait for the batch
 * to finish.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ServiceTool.Controls {
    public partial class UCChangeSD : UserControl {

        public UCChangeSD() {
            InitializeComponent();
        }

        /// <summary>
        /// The wildcard ? can also match fewer characters, so each folder is rechecked for exactly
        /// 17 characters, a TR prefix and an underscore at index 12, as in TR0123456789_0041. The
        /// break leaves only the folder loop, so later drives are still scanned and can overwrite
        /// or clear the fields.
        /// </summary>
        private void btnDrives_Click(object sender, EventArgs e) {
            var drives = DriveInfo.GetDrives().Where(drive => drive.IsReady && drive.DriveType == DriveType.Removable);
            foreach (var drive in drives) {
                var dir = new DirectoryInfo(drive.RootDirectory.FullName);
                var dir_sds = dir.GetDirectories("TR??????????_????");
                foreach (var dir_sd in dir_sds) {
                    if (dir_sd.Name.Length == 17 && dir_sd.Name.StartsWith("TR") && dir_sd.Name.Substring(12, 1) == "_") {
                        tbDrive.Text = dir.FullName;
                        tbSD.Text = dir_sd.Name;
                        tssl.Text = string.Empty;
                        break;
                    } else {
                        // A non-matching folder clears both boxes, so the message below appears
                        // unless a later folder on this drive matches.
                        tbSD.Text = string.Empty;
                        tbDrive.Text = string.Empty;
                    }
                }
                if (tbSD.Text == string.Empty) {
                    tssl.Text = "There are no SD cards.";
                }
            }
        }

        /// <summary>
        /// Looks at the drive from tbDrive, where the old card was found, and reports whether any
        /// folder there fits the wildcard; unlike the scan, it does not recheck the length or the
        /// underscore.
        /// </summary>
        bool HasDriveNormevioSerial() {
            var drive = new DriveInfo(tbDrive.Text);
            var dir = new DirectoryInfo(drive.RootDirectory.FullName);
            var dir_sds = dir.GetDirectories("TR??????????_????");
            if (dir_sds.Length > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Drops the character at index 12 and requires every other character to be a Unicode
        /// letter or digit; the string must be at least 13 characters long, or Remove throws.
        /// </summary>
        static bool IsSafeSerial(string serial) {
            return serial.Remove(12, 1).All(char.IsLetterOrDigit);
        }

        private void btnNewSD_Click(object sender, EventArgs e) {
            if (tbSD.Text.Length == 0)
                return;

            // Index 13 onward holds the four-character counter, and a failed parse becomes -1,
            // which the check below rejects.
            int c = int.TryParse(tbSD.Text.Substring(13, 4), out c) ? c : -1;
            // The name read from the old card goes into sd.bat, so, like a typed one, it may hold
            // only letters and digits besides the underscore.
            if (c > -1 && IsSafeSerial(tbSD.Text)) {
                // Incrementing and formatting with D4 keep the suffix at four digits: 0041 becomes
                // 0042, while 9999 would become 10000 and is refused.
                c++;
                if (c > 9999) {
                    tssl.Text = "Serial number is incorrect.";
                    return;
                }
                tbNewSD.Text = tbSD.Text.Substring(0, 13) + c.ToString("D4");
            } else {
                tssl.Text = "Serial number is incorrect.";
                return;
            }
            // This runs after tbNewSD is filled, so the derived name stays visible even when the
            // card is refused.
            if (HasDriveNormevioSerial()) {
                tssl.Text = "The new card contains data. Insert a blank card.";
                return;
            }

            // File.Create creates or truncates the file and returns an open stream, and disposing
            // that stream at once releases the handle.
            File.Create("BlankFile.txt").Dispose();
            var CurrentDirectoryPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            // Placeholders are replaced as plain text, and @Drive takes the first two characters
            // of the root path, so E:\ becomes E:.
            var sb = new StringBuilder(Properties.Resources.sd);
            sb.Replace("@SD_Dir", tbNewSD.Text);
            sb.Replace("@BlankFile", CurrentDirectoryPath + "\\BlankFile.txt");
            sb.Replace("@Drive", tbDrive.Text.Substring(0, 2));
            File.WriteAllText(CurrentDirectoryPath + "\\sd.bat", sb.ToString());

            // Process.Start returns immediately, so the handler ends while the batch may still be
            // running and reports no outcome.
            Process.Start(new ProcessStartInfo {
                WorkingDirectory = CurrentDirectoryPath,
                WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = false,
                FileName = "cmd.exe",
                Arguments = "/c sd.bat",
                CreateNoWindow = true,
            });
        }

        /// <summary>
        /// Toggles between the two flows. tbNewSD serves as read-only output in the scan flow and
        /// as editable input in the manual flow, and unchecking does not clear what was typed.
        /// </summary>
        private void cbSD_CheckedChanged(object sender, EventArgs e) {
            if (cbSD.Checked) {
                btnDrives.Visible = label1.Visible = tbDrive.Visible = label2.Visible = tbSD.Visible = btnNewSD.Visible = false;
                label3.Visible = tbNewSDDrive.Visible = btnNewSD1.Visible = true;
                tbNewSDDrive.ReadOnly = tbNewSD.ReadOnly = false;
                tbNewSDDrive.Text = tbNewSD.Text = "";
                tssl.Text = "Enter device (D:) and serial number (TR0000000000_0000) of the new SD card.";
            } else {
                btnDrives.Visible = label1.Visible = tbDrive.Visible = label2.Visible = tbSD.Visible = btnNewSD.Visible = true;
                label3.Visible = tbNewSDDrive.Visible = btnNewSD1.Visible = false;
                tbNewSDDrive.ReadOnly = tbNewSD.ReadOnly = true;
                tssl.Text = "";
            }
        }

        /// <summary>
        /// Checks in order that the name is non-empty, that it has the 17-character TR shape with
        /// only letters and digits around the underscore, and that the drive is one letter and a
        /// colon such as D:. Short-circuiting makes the length check run before IsSafeSerial, and
        /// the first failure sets its message and stops.
        /// </summary>
        private void btnNewSD1_Click(object sender, EventArgs e) {
            if (tbNewSD.Text.Length == 0) {
                tssl.Text = "Please, enter a serial number.";
                return;
            } else if (tbNewSD.Text.Length != 17 || !tbNewSD.Text.StartsWith("TR") || tbNewSD.Text.Substring(12, 1) != "_" || !IsSafeSerial(tbNewSD.Text)) {
                tssl.Text = "Please, enter a serial number (TR0000000000_0000).";
                return;
            } else if (tbNewSDDrive.Text.Length != 2 || tbNewSDDrive.Text.Substring(1) != ":" || !char.IsLetter(tbNewSDDrive.Text[0])) {
                tssl.Text = "Please, enter a device letter (D:).";
                return;
            }

            // From here the steps match btnNewSD_Click, except that the drive comes from the typed
            // box.
            File.Create("BlankFile.txt").Dispose();
            var CurrentDirectoryPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            var sb = new StringBuilder(Properties.Resources.sd);
            sb.Replace("@SD_Dir", tbNewSD.Text);
            sb.Replace("@BlankFile", CurrentDirectoryPath + "\\BlankFile.txt");
            sb.Replace("@Drive", tbNewSDDrive.Text.Substring(0, 2));
            File.WriteAllText(CurrentDirectoryPath + "\\sd.bat", sb.ToString());

            Process.Start(new ProcessStartInfo {
                WorkingDirectory = CurrentDirectoryPath, WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = false, FileName = "cmd.exe", Arguments = "/c sd.bat", CreateNoWindow = true,
            });
        }

        /// <summary>
        /// Any click on the strip clears the message and resets the colour, undoing SetError and
        /// SetSuccess.
        /// </summary>
        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            tssl.Text = string.Empty;
            tssl.BackColor = System.Drawing.Color.Transparent;
            statusStrip1.Invalidate();
            statusStrip1.Refresh();
        }

        /// <summary>
        /// Line breaks become spaces because the label shows a single line, and Refresh repaints at
        /// once so the text appears even if the UI thread stays busy afterwards.
        /// </summary>
        void SetError(string text) {
            tssl.Text = text.Replace("\r\n", " ");
            tssl.BackColor = System.Drawing.Color.Pink;
            statusStrip1.Invalidate();
            statusStrip1.Refresh();
        }

        /// <summary>
        /// Works like SetError but uses a green background.
        /// </summary>
        void SetSuccess(string text) {
            tssl.Text = text.Replace("\r\n", " ");
            tssl.BackColor = System.Drawing.Color.LightGreen;
            statusStrip1.Invalidate();
            statusStrip1.Refresh();

        }

        /// <summary>
        /// Works like SetError but uses the transparent background that a strip click also
        /// restores.
        /// </summary>
        void SetInfo(string text) {
            tssl.Text = text.Replace("\r\n", " ");
            tssl.BackColor = System.Drawing.Color.Transparent;
            statusStrip1.Invalidate();
            statusStrip1.Refresh();
        }
    }
}
