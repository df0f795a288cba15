/*
 * A Windows Forms dialog that shows five UCEdInfo panels stacked vertically, each with its own
 * Delete button, plus buttons that read all panels and print. Every device action first checks
 * Program.fp, and when it is null it shows an error and stops. Exceptions thrown by the panels or
 * by Program.fp are caught and shown as error message boxes, so the dialog stays open. The
 * constructor renumbers the panels 1 to 5 after InitializeComponent has set each of them to 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace ServiceTool.Controls
{
    public class FormExternalDeviceInfo : Form
    {
        private System.ComponentModel.IContainer components;
        private Button butRead;
        private Button butPrint;
        private Button butDelete1;
        private Button butDelete2;
        private Button butDelete3;
        private Button butDelete4;
        private Button butDelete5;
        private UCEdInfo ucEdInfo2;
        private UCEdInfo ucEdInfo3;
        private UCEdInfo ucEdInfo4;
        private UCEdInfo ucEdInfo5;
        private UCEdInfo ucEdInfo1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            butRead = new Button();
            butPrint = new Button();
            butDelete1 = new Button();
            butDelete2 = new Button();
            butDelete3 = new Button();
            butDelete4 = new Button();
            butDelete5 = new Button();
            ucEdInfo5 = new UCEdInfo();
            ucEdInfo4 = new UCEdInfo();
            ucEdInfo3 = new UCEdInfo();
            ucEdInfo2 = new UCEdInfo();
            ucEdInfo1 = new UCEdInfo();
            SuspendLayout();
            // butRead
            butRead.Location = new Point(70, 12);
            butRead.Name = "butRead";
            butRead.Size = new Size(268, 23);
            butRead.TabIndex = 7;
            butRead.Text = "Read external device coupling information";
            butRead.UseVisualStyleBackColor = true;
            butRead.Click += new EventHandler(butRead_Click);
            // butPrint
            butPrint.Location = new Point(353, 12);
            butPrint.Name = "butPrint";
            butPrint.Size = new Size(295, 23);
            butPrint.TabIndex = 8;
            butPrint.Text = "Print external device coupling information";
            butPrint.UseVisualStyleBackColor = true;
            butPrint.Click += new EventHandler(butPrint_Click);
            // butDelete1
            butDelete1.Location = new Point(573, 47);
            butDelete1.Name = "butDelete1";
            butDelete1.Size = new Size(75, 23);
            butDelete1.TabIndex = 9;
            butDelete1.Text = "Delete";
            butDelete1.UseVisualStyleBackColor = true;
            butDelete1.Click += new EventHandler(butDelete1_Click);
            // butDelete2
            butDelete2.Location = new Point(573, 127);
            butDelete2.Name = "butDelete2";
            butDelete2.Size = new Size(75, 23);
            butDelete2.TabIndex = 16;
            butDelete2.Text = "Delete";
            butDelete2.UseVisualStyleBackColor = true;
            butDelete2.Click += new EventHandler(butDelete2_Click);
            // butDelete3
            butDelete3.Location = new Point(573, 206);
            butDelete3.Name = "butDelete3";
            butDelete3.Size = new Size(75, 23);
            butDelete3.TabIndex = 23;
            butDelete3.Text = "Delete";
            butDelete3.UseVisualStyleBackColor = true;
            butDelete3.Click += new EventHandler(butDelete3_Click);
            // butDelete4
            butDelete4.Location = new Point(573, 285);
            butDelete4.Name = "butDelete4";
            butDelete4.Size = new Size(75, 23);
            butDelete4.TabIndex = 30;
            butDelete4.Text = "Delete";
            butDelete4.UseVisualStyleBackColor = true;
            butDelete4.Click += new EventHandler(butDelete4_Click);
            // butDelete5
            butDelete5.Location = new Point(573, 363);
            butDelete5.Name = "butDelete5";
            butDelete5.Size = new Size(75, 23);
            butDelete5.TabIndex = 37;
            butDelete5.Text = "Delete";
            butDelete5.UseVisualStyleBackColor = true;
            butDelete5.Click += new EventHandler(butDelete5_Click);
            // ucEdInfo5
            ucEdInfo5.Location = new Point(12, 361);
            ucEdInfo5.Name = "ucEdInfo5";
            ucEdInfo5.Number = 1;
            ucEdInfo5.Size = new Size(555, 73);
            ucEdInfo5.TabIndex = 42;
            // ucEdInfo4
            ucEdInfo4.Location = new Point(12, 282);
            ucEdInfo4.Name = "ucEdInfo4";
            ucEdInfo4.Number = 1;
            ucEdInfo4.Size = new Size(555, 73);
            ucEdInfo4.TabIndex = 41;
            // ucEdInfo3
            ucEdInfo3.Location = new Point(12, 203);
            ucEdInfo3.Name = "ucEdInfo3";
            ucEdInfo3.Number = 1;
            ucEdInfo3.Size = new Size(555, 73);
            ucEdInfo3.TabIndex = 40;
            // ucEdInfo2
            ucEdInfo2.Location = new Point(12, 124);
            ucEdInfo2.Name = "ucEdInfo2";
            ucEdInfo2.Number = 1;
            ucEdInfo2.Size = new Size(555, 73);
            ucEdInfo2.TabIndex = 39;
            // ucEdInfo1
            ucEdInfo1.Location = new Point(12, 45);
            ucEdInfo1.Name = "ucEdInfo1";
            ucEdInfo1.Number = 1;
            ucEdInfo1.Size = new Size(555, 73);
            ucEdInfo1.TabIndex = 38;
            // FormExternalDeviceInfo
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(666, 450);
            Controls.Add(ucEdInfo5);
            Controls.Add(ucEdInfo4);
            Controls.Add(ucEdInfo3);
            Controls.Add(ucEdInfo2);
            Controls.Add(ucEdInfo1);
            Controls.Add(butDelete5);
            Controls.Add(butDelete4);
            Controls.Add(butDelete3);
            Controls.Add(butDelete2);
            Controls.Add(butDelete1);
            Controls.Add(butPrint);
            Controls.Add(butRead);
            Name = "FormExternalDeviceInfo";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "External device info";
            Load += new EventHandler(FormExternalDeviceInfo_Load);
            ResumeLayout(false);
        }

        public FormExternalDeviceInfo()
        {
            InitializeComponent();

            // InitializeComponent sets every panel's Number to 1. These assignments give each
            // panel its own number from 1 to 5, matching the num that the Delete button at the
            // same index passes to Delete.
            ucEdInfo1.Number = 1;
            ucEdInfo2.Number = 2;
            ucEdInfo3.Number = 3;
            ucEdInfo4.Number = 4;
            ucEdInfo5.Number = 5;
        }
        /// <summary>
        /// Both message helpers pass the text and the caption through Turkish.Tr, then show a modal
        /// box owned by this form.
        /// </summary>
        public void ShowError(string text)
        {
            MessageBox.Show(this, Turkish.Tr(text), Turkish.Tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public void ShowSuccess(string text)
        {
            MessageBox.Show(this, Turkish.Tr(text), Turkish.Tr("Success"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void butRead_Click(object sender, EventArgs e)
        {
            if (Program.fp == null)
            {
                ShowError("Device PC connection is not active!");
                return;
            }
            // The cursor is reset before the success box appears, and again in finally so it is
            // also restored after an exception.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // All panels are cleared first and then read in order 1 to 5. If panel 3 throws,
                // panels 3 to 5 keep their cleared boxes and the exception message is shown.
                ucEdInfo1.ClearTbs();
                ucEdInfo2.ClearTbs();
                ucEdInfo3.ClearTbs();
                ucEdInfo4.ClearTbs();
                ucEdInfo5.ClearTbs();

                ucEdInfo1.Read();
                ucEdInfo2.Read();
                ucEdInfo3.Read();
                ucEdInfo4.Read();
                ucEdInfo5.Read();

                Cursor.Current = Cursors.Default;
                ShowSuccess("Reading successful.");
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void butPrint_Click(object sender, EventArgs e)
        {
            if (Program.fp == null)
            {
                ShowError("Device PC connection is not active!");
                return;
            }
            try
            {
                Program.fp.PrintGMP3CouplingInformation();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }
        /// <summary>
        /// Maps num 1 to 5 onto the matching panel's Delete. Any other value, such as Delete(6),
        /// returns without showing any message.
        /// </summary>
        public void Delete(int num)
        {
            if (Program.fp == null)
            {
                ShowError("Device PC connection is not active!");
                return;
            }
            try
            {
                switch (num)
                {
                    case 1: ucEdInfo1.Delete(); break;
                    case 2: ucEdInfo2.Delete(); break;
                    case 3: ucEdInfo3.Delete(); break;
                    case 4: ucEdInfo4.Delete(); break;
                    case 5: ucEdInfo5.Delete(); break;
                    default: return;
                }

                ShowSuccess("Delete successful.");
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }
        private void butDelete1_Click(object sender, EventArgs e)
        {
            Delete(1);
        }
        private void butDelete2_Click(object sender, EventArgs e)
        {
            Delete(2);
        }
        private void butDelete3_Click(object sender, EventArgs e)
        {
            Delete(3);
        }
        private void butDelete4_Click(object sender, EventArgs e)
        {
            Delete(4);
        }
        private void butDelete5_Click(object sender, EventArgs e)
        {
            Delete(5);
        }
        private void FormExternalDeviceInfo_Load(object sender, EventArgs e)
        {
            // Children are translated only when the Turkish setting is on, and the form title is
            // translated separately through Turkish.Tr.
            if (Properties.Settings.Default.Turkish)
            {
                this.TranslateChildren();
                Text = Turkish.Tr(Text);
            }
        }
    }
}
