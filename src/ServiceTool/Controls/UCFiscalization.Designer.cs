namespace ServiceTool.Controls
{
    partial class UCFiscalization
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnFiscalization = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssl = new System.Windows.Forms.ToolStripStatusLabel();
            this.utbVAT = new Normevio.Controls.UTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.utbSerialNumber = new Normevio.Controls.UTextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnFiscalization);
            this.splitContainer1.Panel1.Controls.Add(this.btnDownload);
            this.splitContainer1.Panel1.Controls.Add(this.btnSave);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.utbVAT);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.utbSerialNumber);
            this.splitContainer1.Size = new System.Drawing.Size(975, 464);
            this.splitContainer1.SplitterDistance = 33;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnFiscalization
            // 
            this.btnFiscalization.Location = new System.Drawing.Point(265, 3);
            this.btnFiscalization.Name = "btnFiscalization";
            this.btnFiscalization.Size = new System.Drawing.Size(123, 24);
            this.btnFiscalization.TabIndex = 31;
            this.btnFiscalization.Text = "Fiscalization";
            this.btnFiscalization.UseVisualStyleBackColor = true;
            this.btnFiscalization.Click += new System.EventHandler(this.btnFiscalization_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(136, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(123, 24);
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "Upload";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(3, 3);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(127, 24);
            this.btnDownload.TabIndex = 29;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl});
            this.statusStrip1.Location = new System.Drawing.Point(0, 405);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(975, 22);
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Click += new System.EventHandler(this.statusStrip1_Click);
            // 
            // tssl
            // 
            this.tssl.Name = "tssl";
            this.tssl.Size = new System.Drawing.Size(0, 17);
            // 
            // utbVAT
            // 
            this.utbVAT.BindingObject = null;
            this.utbVAT.CodeEnabled = true;
            this.utbVAT.CodeVisible = true;
            this.utbVAT.DataBind = null;
            this.utbVAT.Location = new System.Drawing.Point(30, 55);
            this.utbVAT.MaxLength = 32;
            this.utbVAT.MinLength = ((short)(0));
            this.utbVAT.Name = "utbVAT";
            this.utbVAT.ReadOnly = false;
            this.utbVAT.ResetStateEvenIfNoPermsSet = false;
            this.utbVAT.Size = new System.Drawing.Size(229, 36);
            this.utbVAT.TabIndex = 17;
            this.utbVAT.TbBackColor = System.Drawing.Color.White;
            this.utbVAT.UEnabled = true;
            this.utbVAT.uLText = "VAT number";
            this.utbVAT.UVisible = true;
            this.utbVAT.TextChanged += new System.EventHandler(this.utbVAT_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "TR";
            // 
            // utbSerialNumber
            // 
            this.utbSerialNumber.BindingObject = null;
            this.utbSerialNumber.CodeEnabled = true;
            this.utbSerialNumber.CodeVisible = true;
            this.utbSerialNumber.DataBind = null;
            this.utbSerialNumber.Location = new System.Drawing.Point(30, 13);
            this.utbSerialNumber.MaxLength = 32;
            this.utbSerialNumber.MinLength = ((short)(0));
            this.utbSerialNumber.Name = "utbSerialNumber";
            this.utbSerialNumber.ReadOnly = false;
            this.utbSerialNumber.ResetStateEvenIfNoPermsSet = false;
            this.utbSerialNumber.Size = new System.Drawing.Size(229, 36);
            this.utbSerialNumber.TabIndex = 15;
            this.utbSerialNumber.TbBackColor = System.Drawing.Color.White;
            this.utbSerialNumber.UEnabled = true;
            this.utbSerialNumber.uLText = "Serial number";
            this.utbSerialNumber.UVisible = true;
            this.utbSerialNumber.TextChanged += new System.EventHandler(this.utbSerialNumber_TextChanged);
            // 
            // UCFiscalization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UCFiscalization";
            this.Size = new System.Drawing.Size(975, 464);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Label label1;
        private Normevio.Controls.UTextBox utbSerialNumber;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnFiscalization;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssl;
        private Normevio.Controls.UTextBox utbVAT;

    }
}
