namespace ServiceTool.Controls {
    partial class UCChangeSD {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnNewSD1 = new System.Windows.Forms.Button();
            this.gbChange_SD = new System.Windows.Forms.GroupBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssl = new System.Windows.Forms.ToolStripStatusLabel();
            this.cbSD = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNewSDDrive = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDrives = new System.Windows.Forms.Button();
            this.tbDrive = new System.Windows.Forms.TextBox();
            this.tbSD = new System.Windows.Forms.TextBox();
            this.tbNewSD = new System.Windows.Forms.TextBox();
            this.btnNewSD = new System.Windows.Forms.Button();
            this.gbChange_SD.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNewSD1
            // 
            this.btnNewSD1.Location = new System.Drawing.Point(17, 304);
            this.btnNewSD1.Name = "btnNewSD1";
            this.btnNewSD1.Size = new System.Drawing.Size(256, 34);
            this.btnNewSD1.TabIndex = 11;
            this.btnNewSD1.Text = "Put the new card and press the button";
            this.btnNewSD1.UseVisualStyleBackColor = true;
            this.btnNewSD1.Visible = false;
            this.btnNewSD1.Click += new System.EventHandler(this.btnNewSD1_Click);
            // 
            // gbChange_SD
            // 
            this.gbChange_SD.Controls.Add(this.statusStrip1);
            this.gbChange_SD.Controls.Add(this.btnNewSD1);
            this.gbChange_SD.Controls.Add(this.cbSD);
            this.gbChange_SD.Controls.Add(this.label4);
            this.gbChange_SD.Controls.Add(this.label3);
            this.gbChange_SD.Controls.Add(this.tbNewSDDrive);
            this.gbChange_SD.Controls.Add(this.label2);
            this.gbChange_SD.Controls.Add(this.label1);
            this.gbChange_SD.Controls.Add(this.btnDrives);
            this.gbChange_SD.Controls.Add(this.tbDrive);
            this.gbChange_SD.Controls.Add(this.tbSD);
            this.gbChange_SD.Controls.Add(this.tbNewSD);
            this.gbChange_SD.Controls.Add(this.btnNewSD);
            this.gbChange_SD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbChange_SD.Location = new System.Drawing.Point(0, 0);
            this.gbChange_SD.Name = "gbChange_SD";
            this.gbChange_SD.Size = new System.Drawing.Size(975, 464);
            this.gbChange_SD.TabIndex = 6;
            this.gbChange_SD.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl});
            this.statusStrip1.Location = new System.Drawing.Point(3, 439);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(969, 22);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // tssl
            // 
            this.tssl.Name = "tssl";
            this.tssl.Size = new System.Drawing.Size(22, 17);
            this.tssl.Text = "     ";
            // 
            // cbSD
            // 
            this.cbSD.AutoSize = true;
            this.cbSD.Location = new System.Drawing.Point(21, 18);
            this.cbSD.Name = "cbSD";
            this.cbSD.Size = new System.Drawing.Size(99, 17);
            this.cbSD.TabIndex = 10;
            this.cbSD.Text = "No old SD card";
            this.cbSD.UseVisualStyleBackColor = true;
            this.cbSD.CheckedChanged += new System.EventHandler(this.cbSD_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 250);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Serial number:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 211);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Device:";
            this.label3.Visible = false;
            // 
            // tbNewSDDrive
            // 
            this.tbNewSDDrive.Location = new System.Drawing.Point(17, 227);
            this.tbNewSDDrive.Name = "tbNewSDDrive";
            this.tbNewSDDrive.ReadOnly = true;
            this.tbNewSDDrive.Size = new System.Drawing.Size(359, 20);
            this.tbNewSDDrive.TabIndex = 7;
            this.tbNewSDDrive.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Serial number:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Device:";
            // 
            // btnDrives
            // 
            this.btnDrives.Location = new System.Drawing.Point(17, 42);
            this.btnDrives.Name = "btnDrives";
            this.btnDrives.Size = new System.Drawing.Size(256, 34);
            this.btnDrives.TabIndex = 0;
            this.btnDrives.Text = "Put the old card and press the button";
            this.btnDrives.UseVisualStyleBackColor = true;
            this.btnDrives.Click += new System.EventHandler(this.btnDrives_Click);
            // 
            // tbDrive
            // 
            this.tbDrive.Location = new System.Drawing.Point(17, 95);
            this.tbDrive.Name = "tbDrive";
            this.tbDrive.ReadOnly = true;
            this.tbDrive.Size = new System.Drawing.Size(359, 20);
            this.tbDrive.TabIndex = 4;
            // 
            // tbSD
            // 
            this.tbSD.Location = new System.Drawing.Point(17, 138);
            this.tbSD.Name = "tbSD";
            this.tbSD.ReadOnly = true;
            this.tbSD.Size = new System.Drawing.Size(361, 20);
            this.tbSD.TabIndex = 1;
            // 
            // tbNewSD
            // 
            this.tbNewSD.Location = new System.Drawing.Point(17, 266);
            this.tbNewSD.Name = "tbNewSD";
            this.tbNewSD.ReadOnly = true;
            this.tbNewSD.Size = new System.Drawing.Size(361, 20);
            this.tbNewSD.TabIndex = 3;
            // 
            // btnNewSD
            // 
            this.btnNewSD.Location = new System.Drawing.Point(17, 164);
            this.btnNewSD.Name = "btnNewSD";
            this.btnNewSD.Size = new System.Drawing.Size(256, 34);
            this.btnNewSD.TabIndex = 2;
            this.btnNewSD.Text = "Put the new card and press the button";
            this.btnNewSD.UseVisualStyleBackColor = true;
            this.btnNewSD.Click += new System.EventHandler(this.btnNewSD_Click);
            // 
            // UCChangeSD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbChange_SD);
            this.Name = "UCChangeSD";
            this.Size = new System.Drawing.Size(975, 464);
            this.gbChange_SD.ResumeLayout(false);
            this.gbChange_SD.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnNewSD1;
        private System.Windows.Forms.GroupBox gbChange_SD;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel tssl;
        private System.Windows.Forms.CheckBox cbSD;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbNewSDDrive;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDrives;
        private System.Windows.Forms.TextBox tbDrive;
        private System.Windows.Forms.TextBox tbSD;
        private System.Windows.Forms.TextBox tbNewSD;
        private System.Windows.Forms.Button btnNewSD;
    }
}
