/*
 * Loads a device's parameters over its PC connection into the edit controls, tracks edits, and
 * writes them back. Reload sends the 'eP' and 'ep' reads and, when Program.IsBB is set, also reads
 * the auto-sleep time from the device registry over RAPI. UploadToDevice sends the matching 'EP'
 * and 'Ep' writes and, for the same case, writes the registry. The s and b fields hold the values
 * between those two calls. IsTabChanged is raised by every edit handler and cleared after a load
 * attempt or a successful upload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Normevio.ServiceTool;
using Normevio;
using System.Drawing;
using Microsoft.WindowsMobile.Rapi;

namespace ServiceTool.Controls
{
    public partial class UCParameters : UserControl
    {
        /// <summary>
        /// These device values have no edit control: Reload stores them as read so UploadToDevice
        /// can send them back unchanged; until a load succeeds, these quote-string defaults are
        /// what gets sent.
        /// </summary>
        private string sOpBCPrefix = "\"\"";
        private string sWtBCPrefix = "\"\"";

        private string sCashDrawer = "\"";
        private string sAutoCut = "\"";
        private string sTranspDisplay = "\"";
        private string sAutoLogOff = "\"";


        public string sPOSNumber;
        public string sRecLimit;
        public bool bEJFontLow;
        public bool bPrintLogo = true;
        public bool bExtendedReport = true;
        public int iAutoSleepTime;
        /// <summary>
        /// Becomes true only when every step of Reload has succeeded, and is cleared at the start
        /// of each Reload.
        /// </summary>
        public bool isLoaded = false;

        public bool IsTabChanged
        {
            get;
            private set;
        }

        public UCParameters()
        {
            InitializeComponent();

            // Each combo gets its own list, so the three selections do not move together, as they
            // would if one list were bound to several controls in the same BindingContext.
            List<YesNo> fontList = Enum.GetValues(typeof(YesNo)).OfType<YesNo>().ToList();
            List<YesNo> printLogoList = Enum.GetValues(typeof(YesNo)).OfType<YesNo>().ToList();
            List<YesNo> extndRepList = Enum.GetValues(typeof(YesNo)).OfType<YesNo>().ToList();
            ucbEJFont.DataSource = fontList;
            ucbPrintLogo.DataSource = printLogoList;
            ucbExtendedReport.DataSource = extndRepList;

            IsTabChanged = false;
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            Reload();
        }

        public void Reload()
        {
            // Cleared first, so a failed read leaves the control marked as not loaded.
            isLoaded = false;
            if (Program.fp == null)
            {
                SetError("Device's PC connection is not active!");
                return;
            }

            SetInfo("Reading parameters information...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The reply is split into an array whose element 0 is not used; fields 1 to 5 are
                // POS number, receipt limit, two barcode prefixes and the EJ font index.
                string[] resp = Program.fp.SendCommandGetArray("{0}{1}", 'e', 'P');
                sPOSNumber = resp[1];
                utbNoPOS.Text = sPOSNumber;
                sRecLimit = resp[2];
                utbInvLimit.Text = sRecLimit;
                sOpBCPrefix = resp[3];
                sWtBCPrefix = resp[4];
                // The device sends the combo index itself, and index 1 is read as true, so a reply
                // of "1" sets bEJFontLow.
                ucbEJFont.SelectedIndex = int.Parse(resp[5]);
                bEJFontLow = ucbEJFont.SelectedIndex == 1;


                string[] respxParamsEp = Program.fp.SendCommandGetArray("ep");

                ucbPrintLogo.SelectedIndex = int.Parse(respxParamsEp[1]);
                bPrintLogo = ucbPrintLogo.SelectedIndex == 1;

                sCashDrawer = respxParamsEp[2];
                sAutoCut = respxParamsEp[3];
                sTranspDisplay = respxParamsEp[4];

                ucbExtendedReport.SelectedIndex = int.Parse(respxParamsEp[5]);
                bExtendedReport = ucbExtendedReport.SelectedIndex == 1;

                sAutoLogOff = respxParamsEp[6];

                if (Program.IsBB)
                {
                    GetAutoSleep();
                    utbAutoLogOff.Text = iAutoSleepTime.ToString();
                }
                else
                    utbAutoLogOff.Text = Program.NA;

                isLoaded = true;

                SetSuccess("Parameters loaded successfully.");
            }
            catch (Exception ex)
            {
                SetError("Communication error while loading parameters. " + ex.Message.Replace("\r\n", ""));
            }

            // Filling the controls above fires their change handlers, which set IsTabChanged, so
            // it is cleared here; this also runs after a failed read.
            IsTabChanged = false;
            Cursor.Current = Cursors.Default;

        }

        private void utbNoPOS_TextChanged(object sender, EventArgs e)
        {
            // Reads uText rather than Text, so the stored value comes from the control's own text
            // property.
            sPOSNumber = utbNoPOS.uText;
            IsTabChanged = true;
        }

        private void utbInvLimit_TextChanged(object sender, EventArgs e)
        {
            sRecLimit = utbInvLimit.uText;
            IsTabChanged = true;
        }

        private void ucbEJFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            bEJFontLow = ucbEJFont.SelectedIndex == 1;
            IsTabChanged = true;
        }

        private void ucbPrintLogo_SelectedIndexChanged(object sender, EventArgs e)
        {
            bPrintLogo = ucbPrintLogo.SelectedIndex == 1;
            IsTabChanged = true;
        }


        private void ucbExtendedReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            bExtendedReport = ucbExtendedReport.SelectedIndex == 1;
            IsTabChanged = true;
        }

        private void utbAutoLogOff_TextChanged(object sender, EventArgs e)
        {
            // On other devices the box is forced back to Program.NA, so any typed text is
            // replaced.
            if (Program.IsBB)
                try
                {
                    iAutoSleepTime = int.Parse(utbAutoLogOff.Text);
                    IsTabChanged = true;
                }
                catch
                {
                    // Non-numeric input is replaced by the last valid minutes value; that
                    // assignment fires this handler again, where it parses and marks the tab
                    // changed.
                    utbAutoLogOff.Text = iAutoSleepTime.ToString();
                }
            else
                utbAutoLogOff.Text = Program.NA;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            UploadToDevice();
        }

        public void UploadToDevice()
        {
            Cursor.Current = Cursors.WaitCursor;

            if (Program.fp == null)
            {
                SetError("Device not connected to the server.");
                return;
            }

            try
            {
                // The POS number is padded with spaces to 15 characters, the control's MaxLength;
                // a literal quote is sent in the second field.
                Program.fp.SendCommand(true, "{0}{1};{2};{3};{4};{5};{6}", 'E', 'P'
                    , sPOSNumber.PadRight(15, ' ')
                    , "\""
                    , sOpBCPrefix
                    , sWtBCPrefix
                    , ucbEJFont.SelectedIndex.ToString());

                // Sends back the cash drawer, auto-cut, display and auto-log-off fields exactly as
                // Reload read them, with only the two combo indexes taken from the UI.
                Program.fp.SendCommand(true, "{0}{1};{2};{3};{4};{5};{6};{7}", 'E', 'p', 
                    ucbPrintLogo.SelectedIndex.ToString(),
                    sCashDrawer, sAutoCut, sTranspDisplay,
                    ucbExtendedReport.SelectedIndex.ToString(),
                    sAutoLogOff);

                if (Program.IsBB)
                {
                    // Parses the box text again instead of relying on the handler, so a
                    // non-numeric value throws and is reported as a communication error.
                    iAutoSleepTime = int.Parse(utbAutoLogOff.Text);
                    SetAutoSleep();
                }
                SetSuccess("Parameters set successful.");
                // Only a fully successful upload clears the change flag; on an exception it stays
                // as it was.
                IsTabChanged = false;
            }
            catch (Exception ex)
            {
                SetError("Communication error. " + ex.Message);
            }
            Cursor.Current = Cursors.Default;

        }


        private void GetAutoSleep()
        {
            RapiManager rapi = RapiManager.Instance;
            // Picks the connected device by the name "WindowsCE" and walks
            // HKLM\System\CurrentControlSet\Control\Power to reach the timeout values.
            using (Device device = rapi.Devices.GetByName("WindowsCE"))
            {
                device.Refresh();
                CERegistryKey localMachine = CERegistry.LocalMachine(device.Session);
                CERegistryKey system = localMachine.OpenSubKey("System");
                CERegistryKey currentControlSet = system.OpenSubKey("CurrentControlSet");
                CERegistryKey control = currentControlSet.OpenSubKey("Control");
                CERegistryKey power = control.OpenSubKey("Power");
                CERegistryKey timeouts = power.OpenSubKey("Timeouts");

                int battPowerOff = Convert.ToInt32(power.GetValue("BattPowerOff"));
                int battSuspendTimeout = Convert.ToInt32(timeouts.GetValue("BattSuspendTimeout"));
                // BattPowerOff is in seconds and is turned into whole minutes by integer division,
                // so 300 gives 5 and 90 gives 1.
                iAutoSleepTime = battPowerOff / 60;

                timeouts.Close();
                power.Close();
                control.Close();
                currentControlSet.Close();
                system.Close();
                localMachine.Close();
            }
        }

        public void SetAutoSleep()
        {
            RapiManager rapi = RapiManager.Instance;
            using (Device device = rapi.Devices.GetByName("WindowsCE"))
            {

                CERegistryKey localMachine = CERegistry.LocalMachine(device.Session);
                CERegistryKey system = localMachine.OpenSubKey("System");
                CERegistryKey currentControlSet = system.OpenSubKey("CurrentControlSet");
                CERegistryKey control = currentControlSet.OpenSubKey("Control");
                CERegistryKey power = control.OpenSubKey("Power");
                CERegistryKey timeouts = power.OpenSubKey("Timeouts");

                // Minutes are turned back into seconds for both the power-off and suspend
                // timeouts, so 5 minutes writes 300 to each.
                power.SetValue("BattPowerOff", iAutoSleepTime * 60);
                timeouts.SetValue("BattSuspendTimeout", iAutoSleepTime * 60);

                timeouts.Close();
                power.Close();
                control.Close();
                currentControlSet.Close();
                system.Close();
                localMachine.Close();
            }
        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clicking the status strip dismisses the current message and its colour.
            tssl.Text = string.Empty;
            tssl.BackColor = Color.Transparent;
            statusStrip1.Invalidate();statusStrip1.Refresh();
        }

        private void SetError(string text)
        {
            // Carriage returns and line feeds become spaces so the message stays on the strip's
            // single line; pink marks an error.
            tssl.Text = Turkish.Tr(Turkish.Tr(text).Replace("\r", " ").Replace("\n", " "));
            tssl.BackColor = Color.Pink;
            statusStrip1.Invalidate();statusStrip1.Refresh();
        }
        private void SetSuccess(string text)
        {
            // Same text handling as SetError, with a light green background for success.
            tssl.Text = Turkish.Tr(Turkish.Tr(text).Replace("\r", " ").Replace("\n", " "));
            tssl.BackColor = Color.LightGreen;
            statusStrip1.Invalidate();statusStrip1.Refresh();
        }
        private void SetInfo(string text)
        {
            // Same text handling, with no highlight, for progress messages shown before a device
            // call.
            tssl.Text = Turkish.Tr(Turkish.Tr(text).Replace("\r", " ").Replace("\n", " "));
            tssl.BackColor = Color.Transparent;
            statusStrip1.Invalidate();statusStrip1.Refresh();
        }


    }
}
