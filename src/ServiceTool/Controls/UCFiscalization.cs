/*
 * Reads a serial number and a VAT number from the device behind Program.fp, lets the user edit
 * them, and writes back only the fields that were edited; a third button sends a fiscalization
 * command. Every action first checks that Program.fp is not null and reports its outcome in the
 * status label. The two text boxes' TextChanged handlers raise the dirty flags btbSN and btbVAT.
 * Download and upload clear those flags. Upload and fiscalization first ask for a password through
 * FormPassword.
 */
using System;
using System.Windows.Forms;

namespace ServiceTool.Controls
{
    public partial class UCFiscalization : UserControl
    {
        /// <summary>
        /// Set by utbSerialNumber_TextChanged; cleared by Reload and by a successful serial-number
        /// upload.
        /// </summary>
        bool btbSN = false;
        bool btbVAT = false;
        /// <summary>
        /// Holds whatever was typed into the last password dialog, even when that dialog was
        /// cancelled.
        /// </summary>
        string Password;
        /// <summary>
        /// True once either field has changed since the last download or upload, even if it was
        /// retyped to the same value.
        /// </summary>
        public bool IsTabChanged
        {
            get { return btbSN || btbVAT; }
        }
        public UCFiscalization()
        {
            InitializeComponent();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            tssl.Text = "";
            tssl.BackColor = System.Drawing.Color.Transparent;
            Reload();

        }

        private void Reload()
        {
            if (Program.fp == null)
            {
                tssl.Text = "Device not connected to the server.";
                tssl.BackColor = System.Drawing.Color.Pink;
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string sn = Program.fp.SendCommandGetString("{0}", '`');              
                string vat = Program.fp.SendCommandGetString("a");
                // Takes the first ';'-separated part and drops its first two characters, so a
                // reply "XY123;Z" gives "123". A first part shorter than two characters throws,
                // and the error is reported as a communication error.
                utbSerialNumber.Text = sn.Split(';')[0].Substring(2);
                utbVAT.Text = vat.Split(';')[0];
                // Cleared after both Text assignments, so any flag those assignments set is reset
                // and the loaded values count as unchanged.
                btbVAT = btbSN = false;
                tssl.Text = "Serial number and VAT have been download successfully.";
                tssl.BackColor = System.Drawing.Color.LightGreen;
            }
            catch (Exception exc)
            {
                tssl.Text = "Communication error. " + exc.Message;
                tssl.BackColor = System.Drawing.Color.Pink;
                // The return skips the cursor reset at the end, so the cursor is restored here.
                Cursor.Current = Cursors.Default;
                return;
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clicking the status strip dismisses the current message.
        /// </summary>
        private void statusStrip1_Click(object sender, EventArgs e)
        {
            tssl.Text = "";
            tssl.BackColor = System.Drawing.Color.Transparent;
        }

        private void utbSerialNumber_TextChanged(object sender, EventArgs e)
        {
            btbSN = true;
        }

        private void utbVAT_TextChanged(object sender, EventArgs e)
        {
            btbVAT = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            FormPassword fp = new FormPassword();
            DialogResult res = fp.ShowDialog();
            // The text is read before the dialog is disposed and before its result is checked.
            Password = fp.utbPassword.Text;
            fp.Dispose();
            if (res != DialogResult.OK)
            {
                return;
            }
            if (Program.fp == null)
            {
                tssl.Text = "Device not connected to the server.";
                tssl.BackColor = System.Drawing.Color.Pink;
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Only fields edited since the last download or upload are written. A flag is
                // cleared once its field has been sent.
                if (btbSN)
                {
                    // If this send succeeds and the VAT send then throws, btbSN is already cleared
                    // and btbVAT stays set, so a retry resends only the VAT number.
                    Program.fp.SendCommandGetString("{0}{1};{2}", '@', Password, utbSerialNumber.Text);
                    btbSN = false;
                }
                if (btbVAT)
                {
                    Program.fp.SendCommandGetString("{0}{1};{2};{3}", 'A', Password, "1", utbVAT.Text);
                    btbVAT = false;
                }
                tssl.Text = "Records have been uploaded successfully.";
                tssl.BackColor = System.Drawing.Color.LightGreen;
            }
            catch (Exception exc)
            {
                tssl.Text = "Communication error. " + exc.Message;
                tssl.BackColor = System.Drawing.Color.Pink;
                Cursor.Current = Cursors.Default;
                return;
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnFiscalization_Click(object sender, EventArgs e)
        {
            FormPassword fp = new FormPassword();
            DialogResult res = fp.ShowDialog();
            Password = fp.utbPassword.Text;
            fp.Dispose();
            if (res != DialogResult.OK)
                return;
            if (Program.fp == null)
            {
                tssl.Text = "Device not connected to the server.";
                tssl.BackColor = System.Drawing.Color.Pink;
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            try
            {                
                // Uses the same command character as the VAT upload, with "2" in place of "1" and
                // no field value; on success the status label is left as it was.
                Program.fp.SendCommandGetString("{0}{1};{2}", 'A', Password, "2");
            }
            catch (Exception exc)
            {
                tssl.Text = "Fiscalization error. " + exc.Message;
                tssl.BackColor = System.Drawing.Color.Pink;
                Cursor.Current = Cursors.Default;
                return;
            }
            Cursor.Current = Cursors.Default;
        }
    }
}
