using System;
using System.Windows.Forms;
using Normevio.ServiceTool;

namespace ServiceTool.Controls
{
    /// <summary>
    /// A dialog that asks for one value and does one thing with it on the fiscal device; it closes
    /// with OK only when the device accepted it, and shows the device's refusal otherwise.
    /// </summary>
    public partial class FormDeviceInput : Form
    {
        public FormDeviceInput()
        {
            InitializeComponent();
        }

        public DialogResult ShowF()
        {
            return ShowDialog(FormServiceTool.inst);
        }

        /// <summary>
        /// Does the dialog's job with the typed value; throws when the device refuses.
        /// </summary>
        protected virtual void Execute(string input)
        {
        }

        /// <summary>
        /// Opens a receipt of the type with a new unique number of the device.
        /// </summary>
        protected static void OpenReceipt(ReceiptType type, string info, decimal amount)
        {
            string unique = Program.fp.SendCommandGetArray("ZK;2")[1];
            Program.fp.OpenFiscalReceipt(1, "0000", (int)type, false, 1, info, amount, 0, unique);
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.fp == null)
                    throw new Exception("Device's PC connection is not active!");
                Execute(utbInput.Text);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                lblError.Text = Turkish.Tr(ex.Message);
            }
        }

        private void FormDeviceInput_Load(object sender, EventArgs e)
        {
            if (Turkish.On)
            {
                this.TranslateChildren();
                this.Text = Turkish.Tr(this.Text);
            }
        }
    }

    public class FormInvoice : FormDeviceInput
    {
        public FormInvoice()
        {
            Text = "Invoice";
            utbInput.uLText = "Invoice number";
        }

        protected override void Execute(string input)
        {
            OpenReceipt(ReceiptType.INVOICE, input, 0);
        }
    }

    public class FormAdvancePayment : FormDeviceInput
    {
        public FormAdvancePayment()
        {
            Text = "Advance payment";
            utbInput.uLText = "Advance amount";
            utbInput.uDigs = Normevio.Controls.Digits.Two;
        }

        protected override void Execute(string input)
        {
            decimal amount;
            if (!decimal.TryParse(input, out amount) || amount <= 0)
                throw new Exception("Invalid amount!");
            OpenReceipt(ReceiptType.ADVANCE, "", amount);
        }
    }

    public class FormBill : FormDeviceInput
    {
        public FormBill()
        {
            Text = "Bill";
            utbInput.uLText = "Bill number";
        }

        protected override void Execute(string input)
        {
            OpenReceipt(ReceiptType.BILL, input, 0);
        }
    }

    public class FormServTechLogin : FormDeviceInput
    {
        public FormServTechLogin()
        {
            Text = "Service technician login";
            utbInput.uLText = "Technician name";
            utbInput.MaxLength = 20;
        }

        protected override void Execute(string input)
        {
            Program.fp.SendCommand(true, "Z5;" + "3" + ";0;00;" + input.PadRight(20, ' ') + ";");
        }
    }
}
