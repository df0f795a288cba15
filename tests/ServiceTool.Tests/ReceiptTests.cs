/*
 * Drives the GMP3 sale tab's private button handlers against an in-process fiscal device, checking
 * the status label and the text the device prints. Each test builds a DeviceHost, whose Connect
 * sets the shared Program.fp driver, and then clicks handlers through TestUtil in the order a user
 * would: open a receipt, sell, pay, close or cancel. Modal forms raised by a click are answered
 * through TestUtil.Answer, which has to be queued before that click. Disposing the host clears
 * Program.fp, so each test starts with no driver.
 */
using System;
using System.Windows.Forms;
using Normevio;
using ServiceTool.Controls;
using Xunit;

namespace ServiceTool.Tests
{
    /// <summary>
    /// The sample sale group of the GMP3 tab against the fiscal device stand-in.
    /// </summary>
    public class ReceiptTests
    {
        /// <summary>
        /// Connects first so Program.fp points at this host's device before any of the tab's
        /// handlers runs.
        /// </summary>
        private static UCGmp3Couple Tab(DeviceHost host)
        {
            host.Connect();
            return new UCGmp3Couple();
        }

        private static string Status(UCGmp3Couple uc)
        {
            // The handlers report success or refusal on the status strip label tssl.
            return TestUtil.Get<ToolStripStatusLabel>(uc, "tssl").Text;
        }

        private static void Set(UCGmp3Couple uc, string box, string text)
        {
            TestUtil.Get<TextBox>(uc, box).Text = text;
        }

        private static void OpenSale(UCGmp3Couple uc)
        {
            TestUtil.Click(uc, "btnGeneratRecNum_Click");
            // The answer is queued before btnTestSale_Click because a click that shows a modal
            // form only returns once that form is closed.
            TestUtil.Answer<Form>(f => f.Close());
            TestUtil.Click(uc, "btnTestSale_Click");
        }

        [Fact]
        public void SaleOfArticlesAndDepartmentPaidAndClosed()
        {
            using (DeviceHost host = new DeviceHost())
            {
                UCGmp3Couple uc = Tab(host);
                TestUtil.Click(uc, "btnSellArticle_Click");
                // Selling with no receipt open is refused on the status label, not by an
                // exception.
                Assert.Equal("No receipt is open.", Status(uc));

                OpenSale(uc);
                Assert.StartsWith("Open fiscal receipt unique number: ", Status(uc));
                // With cbPerc checked the 10 discount is a percentage, so 10% of 10.00 prints as
                // -1.00 and the article comes to 9.00.
                Set(uc, "tbArtPrice", "10");
                Set(uc, "tbDiscount", "10");
                TestUtil.Get<CheckBox>(uc, "cbPerc").Checked = true;
                TestUtil.Click(uc, "btnSellArticle_Click");
                // Two units at 2.50 add 5.00, bringing the total to 9.00 + 5.00 = 14.00.
                Set(uc, "tbDepPrice", "2.5");
                Set(uc, "tbDepQty", "2");
                TestUtil.Click(uc, "btnSellDep_Click");
                Assert.Equal("Department sold successful.", Status(uc));
                // Pays 10.00 with payment type 1, printed as credit card, leaving 14.00 - 10.00 =
                // 4.00 due.
                Set(uc, "tbPayment", "10");
                TestUtil.Get<ComboBox>(uc, "cbPayType").SelectedIndex = 1;
                TestUtil.Click(uc, "butPayment_Click");
                // Closing straight through the driver while 4.00 is still due throws, and the
                // receipt stays open for the tab's own close.
                Assert.Contains("Payment is short by 4.00", Assert.Throws<Exception>(() => Program.fp.CloseFiscalReceipt()).Message);

                // The tab's close settles the 4.00 remainder in cash, as the printed payment lines
                // show.
                TestUtil.Click(uc, "btnCloseRec_Click");
                string printout = host.Printout.ToString();
                Assert.Contains("DISCOUNT 10% -1.00", printout);
                Assert.Contains("DEPARTMENT 1  %1  2 x 2.50 = 5.00", printout);
                Assert.Contains("PAYMENT Credit card 10.00", printout);
                Assert.Contains("PAYMENT Cash 4.00", printout);
                Assert.Contains("TOTAL 14.00", printout);

                TestUtil.Click(uc, "butDuplicate_Click");
                Assert.Contains("*** DUPLICATE ***", host.Printout.ToString());
                TestUtil.Click(uc, "butReadPayments_Click");
                // Reading the payments refills cbPayType with names prefixed by their index, so
                // item 3 is USD and item 13 Voucher.
                Assert.Equal("3. USD", TestUtil.Get<ComboBox>(uc, "cbPayType").Items[3]);
                Assert.Equal("13. Voucher", TestUtil.Get<ComboBox>(uc, "cbPayType").Items[13]);
            }
        }

        [Fact]
        public void PaymentsAndReceiptsAreCancelled()
        {
            using (DeviceHost host = new DeviceHost())
            {
                UCGmp3Couple uc = Tab(host);
                OpenSale(uc);
                TestUtil.Click(uc, "butCancelLastPayment_Click");
                // Cancelling the last payment before any was made is refused with a status
                // message.
                Assert.Equal("No payment to cancel.", Status(uc));
                TestUtil.Click(uc, "btnSellArticle_Click");
                // Two payments of 1 leave one in place after the last is cancelled, so cancelling
                // all still has something to cancel.
                Set(uc, "tbPayment", "1");
                TestUtil.Click(uc, "butPayment_Click");
                TestUtil.Click(uc, "butPayment_Click");
                TestUtil.Click(uc, "butCancelLastPayment_Click");
                Assert.Equal("Cancel payment successful.", Status(uc));
                TestUtil.Click(uc, "butCancelAllPayments_Click");
                Assert.Equal("Cancel payments successful.", Status(uc));
                Set(uc, "tbFreeText", "Thank you");
                TestUtil.Click(uc, "butPrintFreeText_Click");
                TestUtil.Click(uc, "butCancelReceipt_Click");
                Assert.Contains("*** RECEIPT CANCELLED ***", host.Printout.ToString());
                // Free text printed on the receipt stays in the printout after the cancellation,
                // prefixed by a bar.
                Assert.Contains("| Thank you", host.Printout.ToString());
                // With the receipt already cancelled, a second cancel finds no open receipt.
                TestUtil.Click(uc, "butCancelReceipt_Click");
                Assert.Equal("No receipt is open.", Status(uc));
            }
        }

        [Fact]
        public void ParkingAndFoodReceiptsCloseAsNonFiscal()
        {
            using (DeviceHost host = new DeviceHost())
            {
                UCGmp3Couple uc = Tab(host);
                // A parking receipt is non-fiscal, so the fiscal close refuses it and only
                // btnCloseNonFiscRec_Click closes it.
                TestUtil.Click(uc, "butOpenParkingReceipt_Click");
                Assert.Contains("**** CAR PARK ****", host.Printout.ToString());
                TestUtil.Click(uc, "btnCloseRec_Click");
                Assert.Equal("The open receipt is not fiscal.", Status(uc));
                TestUtil.Click(uc, "btnCloseNonFiscRec_Click");

                // The food receipt asks for its total in a FormInput; non-numeric input is refused
                // and no non-fiscal receipt is left open.
                TestUtil.Answer<FormInput>(f => { TestUtil.Get<TextBox>(f, "tb").Text = "abc"; TestUtil.Click(f, "butOk_Click"); });
                TestUtil.Click(uc, "butOpenFoodReceipt_Click");
                Assert.Equal("Invalid total amount!", Status(uc));
                Assert.False(Program.fp.GetStatus().OpenNonFiscalReceipt);

                // A valid total of 12 prints with two decimals as 12.00.
                TestUtil.Answer<FormInput>(f => { TestUtil.Get<TextBox>(f, "tb").Text = "12"; TestUtil.Click(f, "butOk_Click"); });
                TestUtil.Click(uc, "butOpenFoodReceipt_Click");
                Assert.Contains("**** FOOD ****", host.Printout.ToString());
                Assert.Contains("AMOUNT 12.00", host.Printout.ToString());
                TestUtil.Click(uc, "btnCloseNonFiscRec_Click");
                Assert.Equal("Non-fiscal receipt closed successful.", Status(uc));
                Assert.False(Program.fp.GetStatus().OpenNonFiscalReceipt);
            }
        }

        /// <summary>
        /// Queues an answer for the next FormDeviceInput that types the input and presses OK; if
        /// the form refuses, it is still shown, so a second answer is queued to close it and the
        /// form's error label text is thrown.
        /// </summary>
        private static void Dialog(string input)
        {
            TestUtil.Answer<FormDeviceInput>(f =>
            {
                TestUtil.Get<Normevio.Controls.UTextBox>(f, "utbInput").Text = input;
                TestUtil.Click(f, "butOk_Click");
                if (f.DialogResult != DialogResult.OK)
                {
                    TestUtil.Answer<FormDeviceInput>(g => g.Close());
                    throw new Exception(TestUtil.Get<Label>(f, "lblError").Text);
                }
            });
        }

        [Fact]
        public void DialogsOpenTheirReceiptsAndLogIn()
        {
            using (DeviceHost host = new DeviceHost())
            {
                UCGmp3Couple uc = Tab(host);
                Dialog("A-17");
                TestUtil.Click(uc, "btnInvoice_Click");
                Assert.Equal("Invoice opened successfully.", Status(uc));
                Assert.Contains("**** INVOICE ****", host.Printout.ToString());
                Assert.Contains("NO A-17", host.Printout.ToString());
                // Cancelled through the driver so the next dialog finds no receipt open.
                Program.fp.CancelFiscalReceipt();

                Dialog("25");
                TestUtil.Click(uc, "btnAdvance_Click");
                Assert.Contains("AMOUNT 25.00", host.Printout.ToString());
                Program.fp.CloseReceiptInCash();

                Dialog("B9");
                TestUtil.Click(uc, "btnBill_Click");
                Assert.Contains("**** BILL ****", host.Printout.ToString());

                // The bill stays open, so a second bill form, confirmed without being shown, is
                // refused with its error label set and no OK result.
                FormBill again = new FormBill();
                TestUtil.Get<Normevio.Controls.UTextBox>(again, "utbInput").Text = "B10";
                TestUtil.Click(again, "butOk_Click");
                Assert.Equal("A receipt is open already.", TestUtil.Get<Label>(again, "lblError").Text);
                Assert.NotEqual(DialogResult.OK, again.DialogResult);

                FormServTechLogin login = new FormServTechLogin();
                TestUtil.Get<Normevio.Controls.UTextBox>(login, "utbInput").Text = "ALI";
                TestUtil.Click(login, "butOk_Click");
                Assert.Equal(DialogResult.OK, login.DialogResult);
                // The printout must carry this exact line for the login, with the typed name
                // padded as shown.
                Assert.Contains("<- Z5;3;0;00;ALI                 ;", host.Printout.ToString());
            }
        }
    }
}
