/*
 * Code-behind for a user control that runs GMP3 coupling and a demo sale through the object in
 * Program.fp, and reports every outcome in one status-strip label. Most device handlers share one
 * shape: they stop with an error when Program.fp is null, often copy the chGmp3 checkbox into
 * Program.fp.GMP3, make one or more calls, and then show either success or the exception message.
 * The coupling, echo and checkbox handlers then read the request and response messages held as
 * static properties of GMP3Library and write "OK" beside each one that is non-null. The view
 * buttons open those same stored messages. A demo receipt is opened with a unique number from
 * btnGeneratRecNum, then sold into, paid and closed, but only btnTestSale checks that a number is
 * selected. Certificate paths and the password live in Settings.Default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ServiceTool;
using ServiceTool.Properties;
using Normevio;
using Normevio.FP;

namespace ServiceTool.Controls
{
    public partial class UCGmp3Couple : UserControl
    {
        /// <summary>
        /// One log window instance is created with the control and shared by btnStartProcedure,
        /// chGmp3_CheckedChanged and butShowFullLog. Coupling runs therefore add to the same log
        /// instead of opening a new window each time.
        /// </summary>
        public FormGMP3coupleMsgViewer formLog = new FormGMP3coupleMsgViewer(false);
        

        public UCGmp3Couple()
        {
            // The payment list has to be filled after InitializeComponent, because cbPayType does
            // not exist before that call.
            InitializeComponent();

            // Each item's position must equal its payment type number. butPayment_Click casts
            // SelectedIndex straight to FPPaymentType, and butReadPayments_Click overwrites items
            // by index. For example, index 2 ("2. Coupon") is sent as payment type 2. Inserting or
            // reordering items would send the wrong type.
            cbPayType.Items.Add("0. Cash");
            cbPayType.Items.Add("1. Card ");
            cbPayType.Items.Add("2. Coupon");
            cbPayType.Items.Add("3. Currency1");
            cbPayType.Items.Add("4. Currency2");
            cbPayType.Items.Add("5. Currency3");
            cbPayType.Items.Add("6. Currency4");
            cbPayType.Items.Add("7. Currency5");
            cbPayType.Items.Add("8. Currency6");
            cbPayType.Items.Add("9. P1");
            cbPayType.Items.Add("10. P2");
            cbPayType.Items.Add("11. P3");
            cbPayType.Items.Add("12. P4");
            cbPayType.Items.Add("13. P5");
            cbPayType.Items.Add("14. P6");
            // Index 9 selects "9. P1" as the starting payment type. cbPayType is a DropDownList,
            // so the user can only pick one of these 15 entries.
            cbPayType.SelectedIndex = 9;

            this.butShowKeys.Image = ServiceTool.Properties.Resources.view.Resize(18,16);
            
        }

        /// <summary>
        /// Turns the sale group on or off together with three buttons that sit outside it:
        /// btnReadSN, btnLogin and butDeleteKeys. Every other coupling control keeps its current
        /// state.
        /// </summary>
        public void EnableDisableSale(bool enable)
        {
            gbSale.Enabled = enable;
            btnReadSN.Enabled = enable;
            btnLogin.Enabled = enable;
            butDeleteKeys.Enabled = enable;
        }

        /// <summary>
        /// Clicking the status strip clears the message and its colour, which resets whatever
        /// SetError, SetSuccess or SetInfo last showed.
        /// </summary>
        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            tssl.Text = string.Empty;
            tssl.BackColor = Color.Transparent;
            statusStrip1.Invalidate();
            statusStrip1.Refresh();

        }

        /// <summary>
        /// Carriage returns and line feeds are replaced with spaces, so a multi-line exception
        /// message stays on the single-line status label. The text passes through Turkish.Tr both
        /// before and after that replacement. Invalidate followed by Refresh repaints at once,
        /// which matters because callers usually go on to block the UI thread with a device call.
        /// </summary>
        private void SetError(string text)
        {
            tssl.Text = Turkish.Tr(Turkish.Tr(text).Replace('\r', ' ').Replace('\n', ' '));
            tssl.BackColor = Color.Pink;
            statusStrip1.Invalidate();
            statusStrip1.Refresh();
        }

        /// <summary>
        /// Uses the same text handling as SetError but with a light green background. The forced
        /// repaint shows the result before any later blocking work.
        /// </summary>
        private void SetSuccess(string text)
        {
            tssl.Text = Turkish.Tr(Turkish.Tr(text).Replace('\r', ' ').Replace('\n', ' '));
            tssl.BackColor = Color.LightGreen;
            statusStrip1.Invalidate();
            statusStrip1.Refresh();
        }

        /// <summary>
        /// Uses the same text handling with a transparent background. Callers use it for "please
        /// wait" notices, and the immediate Refresh is what makes the notice visible before the
        /// long call that follows.
        /// </summary>
        private void SetInfo(string text)
        {
            tssl.Text = Turkish.Tr(Turkish.Tr(text).Replace('\r', ' ').Replace('\n', ' '));
            tssl.BackColor = Color.Transparent;
            statusStrip1.Invalidate();
            statusStrip1.Refresh();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The login form is shown modally with FormServiceTool.inst as owner. Nothing else on
            // this control reads its result.
            new FormServTechLogin().ShowDialog(FormServiceTool.inst);
        }

        private void btnReadSN_Click(object sender, EventArgs e)
        {
            // The notice is painted before the read starts, because SetInfo refreshes the strip
            // synchronously.
            SetInfo("Reading fiscal device serial number... please wait...");

            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }

                // The field is cleared before the read. If GetFactoryNumber throws, tbSN is left
                // empty instead of showing an older serial number.
                tbSN.Text = "";
                tbSN.Text = Program.fp.GetFactoryNumber();
                
                SetSuccess("Fiscal device serial number read successfully.");
            }
            catch (Exception exc)
            {
                SetError("Error while reading device's serial number. " + exc.Message);
            }
        }

        private void btnEcho_Click(object sender, EventArgs e)
        {
            // The wait cursor is reset after the try/finally. Every exception is caught, so the
            // reset is reached on both success and failure.
            Cursor.Current = Cursors.WaitCursor;
            SetInfo("GMP3 Echo message... please wait...");

            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device PC connection is not active!");
                }
                
                // The two result boxes are cleared so that a failed echo does not leave "OK" from
                // an earlier run.
                tbEchoReq.Text = "";
                tbEchoResp.Text = "";
                // The echo uses the serial number and library-version text typed on this control,
                // a fixed one-byte array, and the inverse of Settings.Default.IsPcClient.
                Program.fp.DoGMP3Echo(tbSN.Text, tbLibVersion.Text, new byte[]{0x15}, !Settings.Default.IsPcClient);
                
                SetSuccess("GMP3 echo successful.");
            }
            catch (Exception exc)
            {
                SetError("GMP echo ended with error. " + exc.Message);
            }
            finally
            {
                // This runs even after a failure. Each echo message the library has stored gets
                // "OK", so a request without a response shows how far the exchange went.
                if (Normevio.GMP3Library.GMP3EchoRequest != null)
                {
                    tbEchoReq.Text = "OK";
                }

                if (Normevio.GMP3Library.GMP3EchoResponse != null)
                {
                    tbEchoResp.Text = "OK";
                }
            }

            Cursor.Current = Cursors.Default;
        }

        private void btnStartProcedure_Click(object sender, EventArgs e)
        {
            // All six result boxes are cleared first, so only messages from this run are marked
            // afterwards.
            tbInitReq.Text = "";
            tbInitResp.Text = "";
            tbKeyReq.Text = "";
            tbKeyResp.Text = "";
            tbCloseReq.Text = "";
            tbCloseResp.Text = "";

           
            // The password is checked before anything is sent to the device. Cancel returns
            // without any message, while a wrong entry gives both a status error and a message
            // box.
            FormPassword pf = new FormPassword();
            string Password = pf.ShowF(FormServiceTool.inst);

            if (pf.DialogResult == DialogResult.Cancel)
                return;

            if (Password != Settings.Default.Password)
            {
                SetError("Invalid password!");
                MessageBox.Show("Invalid password!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            SetInfo("GMP3 Coupling... please wait...");

            // Hide followed by Show(owner) brings the shared log window to the front with the main
            // form as its owner. DoEvents and the 50 ms sleep let it paint before the coupling
            // call blocks the UI thread.
            formLog.Hide();
            formLog.Show(FormServiceTool.inst);
            Application.DoEvents();
            Thread.Sleep(50);

            try
            {
                formLog.Add("Checking device PC connection...");
                if (Program.fp == null)
                {
                    throw new Exception("Device PC connection is not active!");
                }

                // Every coupling input comes from this control's text boxes: serial number,
                // vendor, model, ID, and the root and subroot certificate paths. An empty string
                // and the inverse of IsPcClient are also passed.
                Program.fp.DoGMP3ServiceCoupling(tbSN.Text, tbPcVendor.Text, tbPcModel.Text, tbPcId.Text, tbRoot.Text, tbSubRoot.Text, string.Empty, !Settings.Default.IsPcClient);

                // Coupling state is reset, and IsGMP3Coupled is set to false, only after
                // DoGMP3ServiceCoupling returns without throwing. A failed run skips both lines
                // and goes straight to the catch.
                Normevio.GMP3Library.ResetCouplingVariables();
                Normevio.GMP3Library.IsGMP3Coupled = false;

                SetSuccess("GMP3 coupling successful.");
            }
            catch (Exception exc)
            {
                // The error goes both to the status strip and to the log window. The empty Add
                // call writes a blank separator line after it.
                SetError("GMP pairing ended with error. " + exc.Message);
                formLog.Add("GMP pairing ended with error. Error:", exc.Message);
                formLog.Add("");
            }
            finally
            {
                // Whether coupling succeeded or failed, each of the six stored protocol messages
                // that is non-null is marked "OK". The marks are in request/response pairs: init,
                // key request, close.
                if (Normevio.GMP3Library.GMP3InitMsg != null)
                {
                    tbInitReq.Text = "OK";
                }

                if (Normevio.GMP3Library.GMP3InitMsgResponse != null)
                {
                    tbInitResp.Text = "OK";
                }

                if (Normevio.GMP3Library.GMP3KeyReqMsg != null)
                {
                    tbKeyReq.Text = "OK";
                }

                if (Normevio.GMP3Library.GMP3KeyReqResp != null)
                {
                    tbKeyResp.Text = "OK";
                }

                if (Normevio.GMP3Library.GMP3CloseRequest != null)
                {
                    tbCloseReq.Text = "OK";
                }

                if (Normevio.GMP3Library.GMP3CloseResponse != null)
                {
                    tbCloseResp.Text = "OK";
                }
            }

            Cursor.Current = Cursors.Default;
        }

        private void btnGetCpuId_Click(object sender, EventArgs e)
        {
            tbPcId.Text = GMP3Coupling.GMP3Helper.GetPcUniqueId();
        }

        /// <summary>
        /// Only checking the box starts work. Unchecking does nothing, and that is what stops the
        /// resets to Checked = false further down from starting a second attempt.
        /// </summary>
        private void chGmp3_CheckedChanged(object sender, EventArgs e)
        {
            if (chGmp3.Checked)
            {
                if (Program.fp != null)
                {
                    // GMP3 mode is set on Program.fp before coupling, and it stays set even if
                    // coupling then fails.
                    Program.fp.GMP3 = true;
                    tbInitReq.Text = "";
                    tbInitResp.Text = "";
                    tbKeyReq.Text = "";
                    tbKeyResp.Text = "";
                    tbCloseReq.Text = "";
                    tbCloseResp.Text = "";

                    Cursor.Current = Cursors.WaitCursor;
                    SetInfo("GMP3 Coupling... please wait...");

                    try
                    {
                        // In PC-client mode coupling is run directly with false as the last
                        // argument. Otherwise it runs only when CheckIfGMP3CouplingIsRequired
                        // reports that it is needed.
                        if (Settings.Default.IsPcClient)
                        {
                            Program.fp.DoGMP3Coupling(tbSN.Text, false);
                            SetSuccess("GMP3 coupling successful.");
                        }
                        else
                        {
                            if (Program.fp.CheckIfGMP3CouplingIsRequired())
                            {
                                int lastByte;
                                try
                                {
                                    // One byte is written and one byte is read back before
                                    // coupling. A reply of 0x11 or any value other than 0x18 goes
                                    // on to coupling. Only 0x18 aborts, with
                                    // GMP3Error.AlreadySomePcInExclusiveMode.
                                    Program.fp.port.Write(new byte[] { 0x16 }, 0, 1);
                                    lastByte = Program.fp.port.ReadByte();
                                    if (lastByte != 0x11)
                                    {
                                        if (lastByte == 0x18)
                                            throw new Normevio.GMP3Exception(GMP3Error.AlreadySomePcInExclusiveMode);
                                    }
                                    Program.fp.DoGMP3Coupling(tbSN.Text, !Settings.Default.IsPcClient);

                                    // After successful coupling, a closing byte is written and the
                                    // thread sleeps for 2 seconds before success is reported.
                                    Program.fp.port.Write(new byte[] { 0x19 }, 0, 1);
                                    Thread.Sleep(2000);
                                }
                                catch (Exception exc)
                                {
                                    // On any failure inside this block, a different byte is
                                    // written, the same 2-second sleep follows, and the exception
                                    // is rethrown to the outer catch, which reports it.
                                    Program.fp.port.Write(new byte[] { 0x1A }, 0, 1);
                                    Thread.Sleep(2000);
                                    throw exc;
                                }
                                SetSuccess("GMP3 coupling successful.");
                            }
                            else
                            {
                                SetSuccess("GMP3 coupling is already done");
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        SetError("GMP pairing ended with error. " + exc.Message);
                        formLog.Add("GMP pairing ended with error. Error:", exc.Message);
                        formLog.Add("");
                        // Unchecking raises CheckedChanged again, but that call finds Checked
                        // false and returns, so the failure does not loop.
                        chGmp3.Checked = false;
                    }
                    finally
                    {
                        // The six result boxes are marked exactly as in btnStartProcedure_Click,
                        // from whatever messages the library holds after this attempt.
                        if (Normevio.GMP3Library.GMP3InitMsg != null)
                        {
                            tbInitReq.Text = "OK";
                        }

                        if (Normevio.GMP3Library.GMP3InitMsgResponse != null)
                        {
                            tbInitResp.Text = "OK";
                        }

                        if (Normevio.GMP3Library.GMP3KeyReqMsg != null)
                        {
                            tbKeyReq.Text = "OK";
                        }

                        if (Normevio.GMP3Library.GMP3KeyReqResp != null)
                        {
                            tbKeyResp.Text = "OK";
                        }

                        if (Normevio.GMP3Library.GMP3CloseRequest != null)
                        {
                            tbCloseReq.Text = "OK";
                        }

                        if (Normevio.GMP3Library.GMP3CloseResponse != null)
                        {
                            tbCloseResp.Text = "OK";
                        }
                    }

                }
                else
                {
                    // Without Program.fp the box cannot stay checked. It is unchecked again, which
                    // raises a CheckedChanged call that does nothing.
                    SetError("Device PC connection is not active!");
                    try
                    {
                        if (chGmp3 != null)
                            chGmp3.Checked = false;
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void btnGeneratRecNum_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }

                // The GMP3 flag is copied before the command so that the request is sent in the
                // mode the checkbox shows.
                Program.fp.GMP3 = chGmp3.Checked;
                // The unique number is element 1 of the array returned for the "ZK;2" command. A
                // response with fewer than two elements throws, and the catch reports that
                // message.
                string randomNumber = Program.fp.SendCommandGetArray("ZK;2")[1];
                SetSuccess("Random number generated successfully " + randomNumber);
                // Each generated number is added to the list and selected. Several can be queued,
                // and btnTestSale_Click uses the selected one.
                cbReceiptNumber.Items.Add(randomNumber);
                cbReceiptNumber.SelectedItem = randomNumber;

            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }

        }

        private void btnTestSale_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SetInfo("Openning fiscal receipt, please wait...");
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }

                Program.fp.GMP3 = chGmp3.Checked;

                // A fiscal receipt is opened only with a generated unique number. Without one, the
                // user is asked to generate it first.
                if(cbReceiptNumber.SelectedItem == null)
                {
                    throw new Exception("Generate unique number first!");
                }

                // Any fiscal receipt already open is cancelled, so the open call below starts from
                // a clean state.
                Status stat = Program.fp.GetStatus();
                if (stat.OpenFiscalReceipt == true)
                    Program.fp.CancelFiscalReceipt();

                Program.fp.SendCommand(true, "Z5;" + "3" + ";0;00;GMP 3               ;");

                // The selected unique number is passed as the last argument. The returned string
                // is shown as the receipt's unique number.
                string s = Program.fp.OpenFiscalReceipt(1, "0000", 1, false, 1, "" , 0, 0, cbReceiptNumber.SelectedItem.ToString());
                // The number is removed after a successful open, so it cannot be offered for a
                // second receipt. If OpenFiscalReceipt throws, it stays in the list.
                cbReceiptNumber.Items.Remove(cbReceiptNumber.SelectedItem);
                MessageBox.Show(Turkish.Tr("Unique number:\r\n") + s);
                SetSuccess(Turkish.Tr("Open fiscal receipt unique number: ") + s);
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        private void btnInvoice_Click(object sender, EventArgs e)
        {
            // The dialog's result decides the status. Any result other than OK, including closing
            // the form, is reported as cancelled by the user.
            if (new FormInvoice().ShowF() == DialogResult.OK)
            {
                SetSuccess("Invoice opened successfully.");
            }
            else
            {
                SetInfo("Operation canceled by user");
            }
        }

        private void btnAdvance_Click(object sender, EventArgs e)
        {
            if (new FormAdvancePayment().ShowF() == DialogResult.OK)
            {
                SetSuccess("Advance payment successful.");
            }
            else
            {
                SetInfo("Operation canceled by user");
            }
        }

        private void btnBill_Click(object sender, EventArgs e)
        {
            if (new FormBill().ShowF() == DialogResult.OK)
            {
                SetSuccess("Bill receipt generated successful.");
            }
            else
            {
                SetInfo("Operation canceled by user");
            }
        }

        private void butOpenParkingReceipt_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }
                Program.fp.GMP3 = chGmp3.Checked;

                // Any fiscal receipt already open is cancelled before the parking receipt is
                // opened.
                Status stat = Program.fp.GetStatus();
                if (stat.OpenFiscalReceipt == true)
                    Program.fp.CancelFiscalReceipt();

                // The "Z5;3" command is sent only when Program.IsMatr is true. It comes before the
                // open command.
                if (Program.IsMatr)
                {
                    Program.fp.SendCommand(true, "Z5;" + "3" + ";0;00;technician name      ;");
                }

                // The parking receipt is opened with a fixed command string. No unique number or
                // amount is involved.
                Program.fp.SendCommand(true, "000;0000;8;0;1");
                SetSuccess("Open parking receipt successful.");
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }
        }

        private void butOpenFoodReceipt_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }
                Program.fp.GMP3 = chGmp3.Checked;

                Status stat = Program.fp.GetStatus();
                if (stat.OpenFiscalReceipt == true)
                    Program.fp.CancelFiscalReceipt();

                if (Program.IsMatr)
                {
                    Program.fp.SendCommand(true, "Z5;" + "3" + ";0;00;technician name      ;");
                }

                // The food total is read through FormInput. Any parse failure becomes "Invalid
                // total amount!", and so does a null result, because the bare catch also catches
                // the NullReferenceException from o.ToString().
                FormInput fi = new FormInput("Enter food receipt total amount");
                Object o = fi.Start();
                decimal total = 0;
                try
                {
                    total = decimal.Parse(o.ToString());
                }
                catch
                {
                    throw new Exception("Invalid total amount!");
                }

                // decimal.ToString uses the current culture, so a comma separator is swapped for a
                // dot. For example, 12,5 becomes "12.5", giving the command "001;0000;9;0;1;12.5".
                Program.fp.SendCommand(true, "001;" + "0000" + ";9;0;1;" + total.ToString().Replace(',', '.'));
                SetSuccess("Open food receipt successful.");
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }
        }

        private void butDuplicate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SetInfo("Printing duplicate, please wait...");

            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }

                Program.fp.PrintDuplicate();
                SetSuccess("Duplicate printed successful.");
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        private void btnCloseRec_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SetInfo("Closing fiscal receipt, please wait...");
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }

                // CloseFiscalReceipt is tried first. Any exception from it triggers
                // CloseReceiptInCash. An error is shown only if that second close also throws.
                try
                {
                    Program.fp.CloseFiscalReceipt();
                }
                catch
                {
                    Program.fp.CloseReceiptInCash();
                }
                SetSuccess("Fiscal receipt closed successful.");
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }
            Cursor.Current = Cursors.Default;
        }

        private void butCancelReceipt_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SetInfo("Canceling receipt, please wait...");
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }
                // Cancels whichever fiscal receipt is open. The error from Program.fp is shown
                // when there is nothing to cancel.
                Program.fp.CancelFiscalReceipt();
                SetSuccess("Recipt canceled successful.");
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnCloseNonFiscRec_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SetInfo("Closing non-fiscal receipt, please wait...");
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }

                Program.fp.CloseNonFiscalReceipt();
                SetSuccess("Non-fiscal receipt closed successful.");
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        private void btnSellDep_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }

                // decimal.Parse and int.Parse use the current culture. Text that does not parse
                // throws FormatException, and its message appears in the status strip with no
                // command sent.
                decimal quantity = decimal.Parse(tbDepQty.Text);
                decimal price = decimal.Parse(tbDepPrice.Text);

                int taxgroup = int.Parse(tbDepTaxGr.Text);
                // The tax code is one byte, 0x80 plus the group number, decoded with code page
                // 1254. For example, group 1 gives byte 0x81, which becomes a single character.
                byte c = (byte)(taxgroup + 0x80);
                string taxcode = Encoding.GetEncoding(1254).GetString(new byte[] { c }, 0, 1);
                // Format: "4", then "DEPARTMENT <group>" padded to 36 characters, then ";" and the
                // tax code, then ";" and the price with a dot separator. For group 1 and price 2
                // this is "4DEPARTMENT 1" plus padding, ";", the character, ";2".
                string command = string.Format("{0}{1};{2};{3}", "4", ("DEPARTMENT " + taxgroup).PadRight(36, ' '), taxcode, price.ToString().Replace(",", "."));

                // Quantity is appended as "*qty" only when it is not 1. For example, 2.5 adds
                // "*2.5", while the default 1 adds nothing.
                if (quantity != 1)
                {
                    command += "*" + quantity.ToString().Replace(",", ".");
                }

                Program.fp.SendCommand(true, command);

                SetSuccess("Department sold successful.");
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }
        }

        private void btnSellArticle_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }

                // All four decimal fields are parsed before SellItem is called. A bad price,
                // quantity or discount stops the sale with the parse error. cbPerc decides whether
                // the discount is passed as a percentage.
                Program.fp.SellItem(tbArtName.Text, tbArtProductGroup.Text, tbArtPlu.Text, tbArtMeasure.Text, decimal.Parse(tbArtPrice.Text), decimal.Parse(tbArtQty.Text), decimal.Parse(tbDiscount.Text), cbPerc.Checked);
                SetSuccess("Article sold successful.");
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }
        }

        private void butPayment_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }

                // The selected index is cast directly to FPPaymentType. The amount is parsed with
                // the current culture, and any change is requested as cash.
                Program.fp.Payment((FPPaymentType)cbPayType.SelectedIndex, decimal.Parse(tbPayment.Text), false, FPChangeType.Cash);
                SetSuccess("Payment successful.");
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }
        }

        private void butCancelLastPayment_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }

                // Removes only the most recent payment. butCancelAllPayments_Click removes all of
                // them.
                Program.fp.TCancelLastPayment();
                SetSuccess("Cancel payment successful.");
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }
        }

        private void butCancelAllPayments_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }

                Program.fp.TCancelAllPayments();
                SetSuccess("Cancel payments successful.");
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }
        }

        private void butPrintFreeText_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }

                // The text is sent as it is typed. The text box limits it to 36 characters.
                Program.fp.PrintText(tbFreeText.Text);
                SetSuccess("Free text printed successful.");
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }
        }

        private void butReadPayments_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SetInfo("Reading payments, please wait...");
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }

                // Types 0 to 8 must all be read. Any failure aborts the refresh and shows the
                // error. Currency types show their abbreviation and the others show their name,
                // for example "3. " followed by the abbreviation.
                for (int payType = 0; payType < 9; payType++)
                {
                    TPayType tPayType;
                    tPayType = Program.fp.TGetPayType(payType);

                    cbPayType.Items[payType] = payType.ToString() + ". " + (tPayType.IsCurrency ? tPayType.CurrencyAbbr : tPayType.Name);
                }

                // Types 9 to 13 are read inside a catch that swallows errors, so a device that
                // lacks them keeps the default labels. Item 14 ("14. P6") is outside both loops
                // and keeps its default text.
                try
                {
                    for (int payType = 9; payType < 14; payType++)
                    {
                        TPayType tPayType;
                        tPayType = Program.fp.TGetPayType(payType);

                        cbPayType.Items[payType] = payType.ToString() + ". " + tPayType.Name;
                    }
                }
                catch
                {
                }

                // Success is shown even when the second loop failed part-way.
                SetSuccess("Payment read successful.");
            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        private void Test()
        {
            try
            {
                if (Program.fp == null)
                {
                    throw new Exception("Device's PC connection is not active!");
                }
                Program.fp.GMP3 = chGmp3.Checked;

                Status stat = Program.fp.GetStatus();
                if (stat.OpenFiscalReceipt == true)
                    Program.fp.CancelFiscalReceipt();

                if (Program.IsMatr)
                {
                    Program.fp.SendCommand(true, "Z5;" + "3" + ";0;00;technician name      ;");
                }

                decimal quantity = decimal.Parse(tbArtQty.Text);
                decimal price = decimal.Parse(tbArtPrice.Text);

                // wrongcrc is always true here, so OpenFiscalReceipt receives 2 instead of 1 as
                // its fifth argument.
                bool wrongcrc = true;

                DateTime start = DateTime.Now;


              
                // A fresh unique number comes from "ZK;2" element 1, as in btnGeneratRecNum_Click,
                // and goes straight into the open call.
                string s = Program.fp.SendCommandGetArray("ZK;2")[1];

                Program.fp.OpenFiscalReceipt(1, "0000", 1, false, wrongcrc ? 2 : 1, "", 0, 0, s);

                // Forty items named "Article 1" to "Article 40" are sold, with the price and
                // quantity from the article fields. The receipt is closed in cash and the total
                // time is written to the console in milliseconds.
                for (int i = 0; i < 40; i++)
                {
                    Program.fp.SellItem("Article " + (i + 1), "1111", "1", "pcs", price, quantity, 0, false);
                }

                Program.fp.CloseReceiptInCash();
                Console.WriteLine((DateTime.Now - start).TotalMilliseconds);


            }
            catch (Exception exc)
            {
                SetError(exc.Message);
            }
        }

        private void butSelectExe_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = ".xml";
            ofd.Filter = "EXE files|*.exe;|All Files|*.*";
            ofd.AutoUpgradeEnabled = false;
            ofd.Multiselect = false;
            ofd.Title = "Choose executable file";

            if (ofd.ShowDialog() == DialogResult.OK)
            {

                // The chosen path is shown and stored in Settings.Default.tbFileApp, which
                // UCGmp3Couple_Load reads back. The version box is then refreshed.
                tbAppExe.Text = ofd.FileName;
                Settings.Default.tbFileApp = ofd.FileName;
                RefreshVerTB();
            }
        }

        public void RefreshVerTB()
        {
            try
            {
                // If GetVersion throws, the exception is swallowed and the box keeps its previous
                // text.
                tbLibVersion.Text = "GMP3Library:" + Normevio.GMP3Library.GetVersion();
            }
            catch
            {
            }
        }

        private void butSelectRoot_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = ".crt";
            ofd.Filter = "Certificate files|*.crt;*.cer;|All Files|*.*";
            ofd.AutoUpgradeEnabled = false;
            ofd.Multiselect = false;
            ofd.Title = "Choose Root file";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The path is stored in Settings.Default.tbFileRoot, which UCGmp3Couple_Load uses
                // to fill tbRoot. The file is not opened here; the path is passed to coupling as
                // text.
                tbRoot.Text = ofd.FileName;
                Settings.Default.tbFileRoot = ofd.FileName;
            }
        }

        private void butSelectSubRoot_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = ".crt";
            ofd.Filter = "Certificate files|*.crt;*.cer;|All Files|*.*";
            ofd.AutoUpgradeEnabled = false;
            ofd.Multiselect = false;
            ofd.Title = "Choose SubRoot file";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The path is stored in Settings.Default.tbFileSubroot, the same way as the root
                // path, and is passed to DoGMP3ServiceCoupling as text.
                tbSubRoot.Text = ofd.FileName;
                Settings.Default.tbFileSubroot = ofd.FileName;
            }
        }

        private void butChangePass_Click(object sender, EventArgs e)
        {

            // The old password must match Settings.Default.Password, and the dialog must have
            // returned OK. Failing either shows the same "Invalid password!" error.
            FormPassword pf = new FormPassword("Enter the old password");
            string Password = pf.ShowF();

            if (Password != Settings.Default.Password || pf.DialogResult != DialogResult.OK)
            {
                SetError("Invalid password!");
                MessageBox.Show(Turkish.Tr("Invalid password!"), Turkish.Tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FormPassword np = new FormPassword("Enter the new password");
            string Password1 = np.ShowF();

            FormPassword rp = new FormPassword("Repeat the new password");
            string Password2 = rp.ShowF();

            // A cancelled new or repeated entry changes nothing.
            if (np.DialogResult != DialogResult.OK || rp.DialogResult != DialogResult.OK)
                return;

            // The two new entries are compared exactly, so they must match character for
            // character. An empty new password is accepted if both entries are empty.
            if (Password1 == Password2)
            {
                try
                {
                    // The new password is written and saved. An exception from Set or Save is
                    // swallowed, so neither the status text nor the message box appears.
                    Settings.Default.Password = Password2;
                    Settings.Default.Save();
                    SetInfo("Password changed successfully.");
                    MessageBox.Show(Turkish.Tr("Password changed successfully."), Turkish.Tr("OK"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {

                }
            }
            else
            {
                SetError("Password is not the same!");
                MessageBox.Show(Turkish.Tr("Password is not the same!"), Turkish.Tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void butReadPCId_Click(object sender, EventArgs e)
        {
            // The ID field is filled from GetPcUniqueId. It feeds the ID argument of
            // DoGMP3ServiceCoupling.
            tbPcId.Text = GMP3Coupling.GMP3Helper.GetPcUniqueId();
        }

        private void butViewInitMsg_Click(object sender, EventArgs e)
        {
            // Each view button opens a modal viewer on one stored library message. The viewer also
            // receives the inverse of IsPcClient, like the coupling calls do. The message is
            // whatever the latest run left, which may be null.
            FormGMP3coupleMsgViewer frm = new FormGMP3coupleMsgViewer(Normevio.GMP3Library.GMP3InitMsg, !Settings.Default.IsPcClient);
            frm.ShowDialog(FormServiceTool.inst);
        }

        private void butViewInitResp_Click(object sender, EventArgs e)
        {
            FormGMP3coupleMsgViewer frm = new FormGMP3coupleMsgViewer(Normevio.GMP3Library.GMP3InitMsgResponse, !Settings.Default.IsPcClient);
            frm.ShowDialog(FormServiceTool.inst);
        }

        private void butViewKeyReq_Click(object sender, EventArgs e)
        {
            FormGMP3coupleMsgViewer frm = new FormGMP3coupleMsgViewer(Normevio.GMP3Library.GMP3KeyReqMsg, !Settings.Default.IsPcClient);
            frm.ShowDialog(FormServiceTool.inst);
        }

        private void butViewKeyResp_Click(object sender, EventArgs e)
        {
            FormGMP3coupleMsgViewer frm = new FormGMP3coupleMsgViewer(Normevio.GMP3Library.GMP3KeyReqResp, !Settings.Default.IsPcClient);
            frm.ShowDialog(FormServiceTool.inst);
        }
        
        private void butViewCloseReq_Click(object sender, EventArgs e)
        {
            FormGMP3coupleMsgViewer frm = new FormGMP3coupleMsgViewer(Normevio.GMP3Library.GMP3CloseRequest, !Settings.Default.IsPcClient);
            frm.ShowDialog(FormServiceTool.inst);
        }

        private void butViewCloseResp_Click(object sender, EventArgs e)
        {
            FormGMP3coupleMsgViewer frm = new FormGMP3coupleMsgViewer(Normevio.GMP3Library.GMP3CloseResponse, !Settings.Default.IsPcClient);
            frm.ShowDialog(FormServiceTool.inst);
        }

        private void buViewEchoReq_Click(object sender, EventArgs e)
        {
            FormGMP3coupleMsgViewer frm = new FormGMP3coupleMsgViewer(Normevio.GMP3Library.GMP3EchoRequest, !Settings.Default.IsPcClient);
            frm.ShowDialog(FormServiceTool.inst);
        }

        private void butViewEchoResp_Click(object sender, EventArgs e)
        {
            FormGMP3coupleMsgViewer frm = new FormGMP3coupleMsgViewer(Normevio.GMP3Library.GMP3EchoResponse, !Settings.Default.IsPcClient);
            frm.ShowDialog(FormServiceTool.inst);
        }

        private void butShowAllMsgs_Click(object sender, EventArgs e)
        {
            // The array holds the six coupling messages in protocol order: init, init response,
            // key request, key response, close request, close response. The echo messages are not
            // included.
            FormGMP3coupleMsgViewer frm = new FormGMP3coupleMsgViewer(new GMP3Coupling.GMP3CouplingMessage[6]{
                Normevio.GMP3Library.GMP3InitMsg,
                Normevio.GMP3Library.GMP3InitMsgResponse,
                Normevio.GMP3Library.GMP3KeyReqMsg,
                Normevio.GMP3Library.GMP3KeyReqResp,
                Normevio.GMP3Library.GMP3CloseRequest,
                Normevio.GMP3Library.GMP3CloseResponse},
                !Settings.Default.IsPcClient);
            frm.ShowDialog(FormServiceTool.inst);
        }
        
        private void butShowFullLog_Click(object sender, EventArgs e)
        {
            // Hide followed by Show(owner) reopens the shared log window with its existing
            // content.
            formLog.Hide();
            formLog.Show(FormServiceTool.inst);
        }

        private void UCGmp3Couple_Load(object sender, EventArgs e)
        {
            // Paths saved in settings are restored. Empty values fall back to ServiceTool.exe,
            // Root.crt and Subroot.crt in the application's startup folder.
            tbAppExe.Text = Settings.Default.tbFileApp;
            tbRoot.Text = Settings.Default.tbFileRoot;
            tbSubRoot.Text = Settings.Default.tbFileSubroot;

            if (tbAppExe.Text == "")
                tbAppExe.Text = System.IO.Path.Combine(Application.StartupPath, "ServiceTool.exe");
            if (tbRoot.Text == "")
                tbRoot.Text = System.IO.Path.Combine(Application.StartupPath, "Root.crt");
            if (tbSubRoot.Text == "")
                tbSubRoot.Text = System.IO.Path.Combine(Application.StartupPath, "Subroot.crt");

             // The DesignMode check keeps the library version call from running when the control
             // is hosted in the designer.
             if (!DesignMode)
                 tbLibVersion.Text = "GMP3Library:" + Normevio.GMP3Library.GetVersion();

             // The designer already sets "700", so this assignment does not change the text and
             // raises no TextChanged. The picker is therefore set explicitly on the next line, for
             // example to today plus 700 days.
             tbExpirationDays.Text = "700";
             dtpExpiration.Value = DateTime.Now.AddDays(double.Parse(tbExpirationDays.Text));
        }

        private void tbExpirationDays_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any text that does not parse as a number, including empty text while typing,
                // leaves the date unchanged. The three-character limit caps the value at 999 days.
                dtpExpiration.Value = DateTime.Now.AddDays(double.Parse(tbExpirationDays.Text));
            }
            catch
            {

            }
        }

        private void butDeleteKeys_Click(object sender, EventArgs e)
        {
            // Opens FormExternalDeviceInfo modally without an owner. Its result is not read.
            new FormExternalDeviceInfo().ShowDialog();
        }

        #region GMP3 test data
        /// <summary>
        /// Every handler in this region, and the unique-value handler after it, has an empty body.
        /// Toggling these test checkboxes or pressing the keys button changes no state on this
        /// control.
        /// </summary>
        private void butShowKeys_Click(object sender, EventArgs e)
        {

        }

        private void chUseInvalidMessageType_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chUseFakeTagLen_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbFakeSN_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbFakeCryptoA_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbFakeCryptoB_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbFakeFFs_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbFakeTagData_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chUnknownTag_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chUseFakeLrc_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chUseFakeCert_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbFakePublicKey_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chFakeCertificateDevSN_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbUseFakeKenc_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chFakeRsaSignature_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion

        private void chWithoutUniqueValue_CheckedChanged(object sender, EventArgs e)
        {

        }

    }
}
