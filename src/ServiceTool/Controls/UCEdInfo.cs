/*
 * A WinForms user control that shows one coupling record (PC ID, vendor, model and unique value)
 * in read-only boxes, for the slot held in num. Read and Delete both throw when Program.fp is
 * null. Read fetches the four strings through ref parameters into the boxes. Delete removes the
 * slot's record on the device and then blanks the boxes. Setting Number changes which slot later
 * calls use and updates the number label.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ServiceTool.Controls
{
    public class UCEdInfo : UserControl
    {
        private System.ComponentModel.IContainer components;
        private TextBox tbPcModel1;
        private Label label4;
        private TextBox tbPcVendor1;
        private Label label3;
        private TextBox tbPcId1;
        private Label label1;
        private Label lblNum;
        private Label label2;
        private RichTextBox tbUniqueValue;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbPcModel1 = new TextBox();
            this.label4 = new Label();
            this.tbPcVendor1 = new TextBox();
            this.label3 = new Label();
            this.tbPcId1 = new TextBox();
            this.label1 = new Label();
            this.lblNum = new Label();
            this.label2 = new Label();
            this.tbUniqueValue = new RichTextBox();
            this.SuspendLayout();
            // 
            // tbPcModel1
            // 
            this.tbPcModel1.BackColor = Color.WhiteSmoke;
            this.tbPcModel1.Location = new Point(424, 4);
            this.tbPcModel1.Name = "tbPcModel1";
            this.tbPcModel1.ReadOnly = true;
            this.tbPcModel1.Size = new Size(128, 20);
            this.tbPcModel1.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(377, 7);
            this.label4.Name = "label4";
            this.label4.Size = new Size(36, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Model";
            // 
            // tbPcVendor1
            // 
            this.tbPcVendor1.BackColor = Color.WhiteSmoke;
            this.tbPcVendor1.Location = new Point(239, 4);
            this.tbPcVendor1.Name = "tbPcVendor1";
            this.tbPcVendor1.ReadOnly = true;
            this.tbPcVendor1.Size = new Size(128, 20);
            this.tbPcVendor1.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(192, 7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Vendor";
            // 
            // tbPcId1
            // 
            this.tbPcId1.BackColor = Color.WhiteSmoke;
            this.tbPcId1.Location = new Point(58, 4);
            this.tbPcId1.Name = "tbPcId1";
            this.tbPcId1.ReadOnly = true;
            this.tbPcId1.Size = new Size(128, 20);
            this.tbPcId1.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(17, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "PC ID";
            // 
            // lblNum
            //
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0xcc)));
            this.lblNum.Location = new Point(4, 7);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new Size(18, 13);
            this.lblNum.TabIndex = 17;
            this.lblNum.Text = "1.";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(17, 27);
            this.label2.Name = "label2";
            this.label2.Size = new Size(22, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "UV";
            //
            // tbUniqueValue
            //
            this.tbUniqueValue.BackColor = Color.WhiteSmoke;
            this.tbUniqueValue.BorderStyle = BorderStyle.FixedSingle;
            this.tbUniqueValue.Location = new Point(58, 26);
            this.tbUniqueValue.Name = "tbUniqueValue";
            this.tbUniqueValue.ReadOnly = true;
            this.tbUniqueValue.Size = new Size(494, 44);
            this.tbUniqueValue.TabIndex = 19;
            this.tbUniqueValue.Text = "";
            // 
            // UCEdInfo
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tbUniqueValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPcModel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbPcVendor1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbPcId1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblNum);
            this.Name = "UCEdInfo";
            this.Size = new Size(555, 73);
            this.Load += new EventHandler(UCEdInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Slot index passed to the device calls. It defaults to 1, matching the label's initial
        /// "1." text.
        /// </summary>
        private int num = 1; //ED memory number

        public UCEdInfo()
        {
            InitializeComponent();
        }

        public void ShowError(string text)
        {
            MessageBox.Show(this, Turkish.Tr(text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowSuccess(string text)
        {
            MessageBox.Show(this, Turkish.Tr(text), "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public int Number
        {
            set
            {
                num = value;
                // The label shows the bare number, so 3 displays "3", without the trailing dot of
                // the designer text.
                lblNum.Text = num.ToString();
            }

            get
            {
                return num;
            }
        }

        public void Delete()
        {
            if (Program.fp == null)
                throw new Exception("Device PC connection is not active!");

            // The boxes are cleared only after this call returns, so if it throws, the old values
            // stay visible.
            Program.fp.DeleteGMP3CouplingInformation(num);
            ClearTbs();
        }

        public void ClearTbs()
        {
            tbPcId1.Text = "";
            tbPcModel1.Text = "";
            tbPcVendor1.Text = "";
            tbUniqueValue.Text = "";
        }

        public void Read()
        {
            if (Program.fp == null)
                throw new Exception("Device PC connection is not active!");

            // C# requires ref arguments to be definitely assigned before the call.
            string pcId = "", pcModel = "", pcVendor = "", pcUniqueValue = "";

            Program.fp.GetGMP3CouplingInformation(num, ref pcId, ref pcModel, ref pcVendor, ref pcUniqueValue);

            tbPcId1.Text = pcId;
            tbPcModel1.Text = pcModel;
            tbPcVendor1.Text = pcVendor;
            tbUniqueValue.Text = pcUniqueValue;
        }

        private void UCEdInfo_Load(object sender, EventArgs e)
        {
            // This runs on Load, after InitializeComponent has created the child controls that get
            // translated.
            if (Properties.Settings.Default.Turkish)
                this.TranslateChildren();
        }
    }
}
