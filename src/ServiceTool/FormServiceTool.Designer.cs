namespace ServiceTool
{
    partial class FormServiceTool
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelConnection = new System.Windows.Forms.Panel();
            this.lblPort = new System.Windows.Forms.Label();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.lblBaud = new System.Windows.Forms.Label();
            this.tbBaud = new System.Windows.Forms.TextBox();
            this.butSerial = new System.Windows.Forms.Button();
            this.lblIP = new System.Windows.Forms.Label();
            this.tbIP = new System.Windows.Forms.TextBox();
            this.lblTCP = new System.Windows.Forms.Label();
            this.tbTCP = new System.Windows.Forms.TextBox();
            this.chPcClient = new System.Windows.Forms.CheckBox();
            this.butTcp = new System.Windows.Forms.Button();
            this.butDisconnect = new System.Windows.Forms.Button();
            this.lblStartByte = new System.Windows.Forms.Label();
            this.cbStartByte = new System.Windows.Forms.ComboBox();
            this.lblKind = new System.Windows.Forms.Label();
            this.cbKind = new System.Windows.Forms.ComboBox();
            this.chTurkish = new System.Windows.Forms.CheckBox();
            this.lblState = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpGmp3 = new System.Windows.Forms.TabPage();
            this.ucGmp3Couple = new ServiceTool.Controls.UCGmp3Couple();
            this.tpParameters = new System.Windows.Forms.TabPage();
            this.ucParameters = new ServiceTool.Controls.UCParameters();
            this.tpOperators = new System.Windows.Forms.TabPage();
            this.ucOperators = new ServiceTool.Controls.UCOperators();
            this.tpFiscalization = new System.Windows.Forms.TabPage();
            this.ucFiscalization = new ServiceTool.Controls.UCFiscalization();
            this.tpSD = new System.Windows.Forms.TabPage();
            this.ucChangeSD = new ServiceTool.Controls.UCChangeSD();
            this.tpFileTransfer = new System.Windows.Forms.TabPage();
            this.ucFileTransferBB = new ServiceTool.Controls.UCFileTransferBB();
            this.panelConnection.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(4, 9);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(30, 20);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "Port";
            this.panelConnection.Controls.Add(this.lblPort);
            // 
            // cbPort
            // 
            this.cbPort.Location = new System.Drawing.Point(40, 6);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(80, 23);
            this.cbPort.TabIndex = 1;
            this.panelConnection.Controls.Add(this.cbPort);
            // 
            // lblBaud
            // 
            this.lblBaud.Location = new System.Drawing.Point(126, 9);
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Size = new System.Drawing.Size(35, 20);
            this.lblBaud.TabIndex = 2;
            this.lblBaud.Text = "Baud";
            this.panelConnection.Controls.Add(this.lblBaud);
            // 
            // tbBaud
            // 
            this.tbBaud.Location = new System.Drawing.Point(167, 6);
            this.tbBaud.Name = "tbBaud";
            this.tbBaud.Size = new System.Drawing.Size(55, 20);
            this.tbBaud.TabIndex = 3;
            this.panelConnection.Controls.Add(this.tbBaud);
            // 
            // butSerial
            // 
            this.butSerial.Location = new System.Drawing.Point(228, 6);
            this.butSerial.Name = "butSerial";
            this.butSerial.Size = new System.Drawing.Size(60, 23);
            this.butSerial.TabIndex = 4;
            this.butSerial.Text = "Serial";
            this.butSerial.UseVisualStyleBackColor = true;
            this.butSerial.Click += new System.EventHandler(this.butSerial_Click);
            this.panelConnection.Controls.Add(this.butSerial);
            // 
            // lblIP
            // 
            this.lblIP.Location = new System.Drawing.Point(294, 9);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(20, 20);
            this.lblIP.TabIndex = 5;
            this.lblIP.Text = "IP";
            this.panelConnection.Controls.Add(this.lblIP);
            // 
            // tbIP
            // 
            this.tbIP.Location = new System.Drawing.Point(320, 6);
            this.tbIP.Name = "tbIP";
            this.tbIP.Size = new System.Drawing.Size(100, 20);
            this.tbIP.TabIndex = 6;
            this.panelConnection.Controls.Add(this.tbIP);
            // 
            // lblTCP
            // 
            this.lblTCP.Location = new System.Drawing.Point(426, 9);
            this.lblTCP.Name = "lblTCP";
            this.lblTCP.Size = new System.Drawing.Size(30, 20);
            this.lblTCP.TabIndex = 7;
            this.lblTCP.Text = "TCP";
            this.panelConnection.Controls.Add(this.lblTCP);
            // 
            // tbTCP
            // 
            this.tbTCP.Location = new System.Drawing.Point(462, 6);
            this.tbTCP.Name = "tbTCP";
            this.tbTCP.Size = new System.Drawing.Size(50, 20);
            this.tbTCP.TabIndex = 8;
            this.panelConnection.Controls.Add(this.tbTCP);
            // 
            // chPcClient
            // 
            this.chPcClient.Location = new System.Drawing.Point(518, 9);
            this.chPcClient.Name = "chPcClient";
            this.chPcClient.Size = new System.Drawing.Size(90, 20);
            this.chPcClient.TabIndex = 9;
            this.chPcClient.Text = "PC is client";
            this.panelConnection.Controls.Add(this.chPcClient);
            // 
            // butTcp
            // 
            this.butTcp.Location = new System.Drawing.Point(614, 6);
            this.butTcp.Name = "butTcp";
            this.butTcp.Size = new System.Drawing.Size(50, 23);
            this.butTcp.TabIndex = 10;
            this.butTcp.Text = "TCP";
            this.butTcp.UseVisualStyleBackColor = true;
            this.butTcp.Click += new System.EventHandler(this.butTcp_Click);
            this.panelConnection.Controls.Add(this.butTcp);
            // 
            // butDisconnect
            // 
            this.butDisconnect.Location = new System.Drawing.Point(670, 6);
            this.butDisconnect.Name = "butDisconnect";
            this.butDisconnect.Size = new System.Drawing.Size(75, 23);
            this.butDisconnect.TabIndex = 11;
            this.butDisconnect.Text = "Disconnect";
            this.butDisconnect.UseVisualStyleBackColor = true;
            this.butDisconnect.Click += new System.EventHandler(this.butDisconnect_Click);
            this.panelConnection.Controls.Add(this.butDisconnect);
            // 
            // lblStartByte
            // 
            this.lblStartByte.Location = new System.Drawing.Point(4, 37);
            this.lblStartByte.Name = "lblStartByte";
            this.lblStartByte.Size = new System.Drawing.Size(60, 20);
            this.lblStartByte.TabIndex = 12;
            this.lblStartByte.Text = "Start byte";
            this.panelConnection.Controls.Add(this.lblStartByte);
            // 
            // cbStartByte
            // 
            this.cbStartByte.Location = new System.Drawing.Point(70, 34);
            this.cbStartByte.Name = "cbStartByte";
            this.cbStartByte.Size = new System.Drawing.Size(150, 23);
            this.cbStartByte.TabIndex = 13;
            this.cbStartByte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.panelConnection.Controls.Add(this.cbStartByte);
            // 
            // lblKind
            // 
            this.lblKind.Location = new System.Drawing.Point(226, 37);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(45, 20);
            this.lblKind.TabIndex = 14;
            this.lblKind.Text = "Device";
            this.panelConnection.Controls.Add(this.lblKind);
            // 
            // cbKind
            // 
            this.cbKind.Location = new System.Drawing.Point(277, 34);
            this.cbKind.Name = "cbKind";
            this.cbKind.Size = new System.Drawing.Size(60, 23);
            this.cbKind.TabIndex = 15;
            this.cbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.panelConnection.Controls.Add(this.cbKind);
            // 
            // chTurkish
            // 
            this.chTurkish.Location = new System.Drawing.Point(343, 37);
            this.chTurkish.Name = "chTurkish";
            this.chTurkish.Size = new System.Drawing.Size(140, 20);
            this.chTurkish.TabIndex = 16;
            this.chTurkish.Text = "Turkish (next start)";
            this.panelConnection.Controls.Add(this.chTurkish);
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(489, 37);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(400, 20);
            this.lblState.TabIndex = 17;
            this.lblState.Text = "";
            this.panelConnection.Controls.Add(this.lblState);
            // 
            // panelConnection
            // 
            this.panelConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelConnection.Name = "panelConnection";
            this.panelConnection.Size = new System.Drawing.Size(1100, 62);
            this.panelConnection.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpGmp3);
            this.tabControl1.Controls.Add(this.tpParameters);
            this.tabControl1.Controls.Add(this.tpOperators);
            this.tabControl1.Controls.Add(this.tpFiscalization);
            this.tabControl1.Controls.Add(this.tpSD);
            this.tabControl1.Controls.Add(this.tpFileTransfer);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpGmp3
            // 
            this.tpGmp3.Controls.Add(this.ucGmp3Couple);
            this.tpGmp3.Name = "tpGmp3";
            this.tpGmp3.TabIndex = 0;
            this.tpGmp3.Text = "GMP3";
            this.tpGmp3.UseVisualStyleBackColor = true;
            // 
            // ucGmp3Couple
            // 
            this.ucGmp3Couple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGmp3Couple.Name = "ucGmp3Couple";
            this.ucGmp3Couple.TabIndex = 0;
            // 
            // tpParameters
            // 
            this.tpParameters.Controls.Add(this.ucParameters);
            this.tpParameters.Name = "tpParameters";
            this.tpParameters.TabIndex = 1;
            this.tpParameters.Text = "Parameters";
            this.tpParameters.UseVisualStyleBackColor = true;
            // 
            // ucParameters
            // 
            this.ucParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucParameters.Name = "ucParameters";
            this.ucParameters.TabIndex = 0;
            // 
            // tpOperators
            // 
            this.tpOperators.Controls.Add(this.ucOperators);
            this.tpOperators.Name = "tpOperators";
            this.tpOperators.TabIndex = 2;
            this.tpOperators.Text = "Operators";
            this.tpOperators.UseVisualStyleBackColor = true;
            // 
            // ucOperators
            // 
            this.ucOperators.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOperators.Name = "ucOperators";
            this.ucOperators.TabIndex = 0;
            // 
            // tpFiscalization
            // 
            this.tpFiscalization.Controls.Add(this.ucFiscalization);
            this.tpFiscalization.Name = "tpFiscalization";
            this.tpFiscalization.TabIndex = 3;
            this.tpFiscalization.Text = "Fiscalization";
            this.tpFiscalization.UseVisualStyleBackColor = true;
            // 
            // ucFiscalization
            // 
            this.ucFiscalization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFiscalization.Name = "ucFiscalization";
            this.ucFiscalization.TabIndex = 0;
            // 
            // tpSD
            // 
            this.tpSD.Controls.Add(this.ucChangeSD);
            this.tpSD.Name = "tpSD";
            this.tpSD.TabIndex = 4;
            this.tpSD.Text = "SD card";
            this.tpSD.UseVisualStyleBackColor = true;
            // 
            // ucChangeSD
            // 
            this.ucChangeSD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChangeSD.Name = "ucChangeSD";
            this.ucChangeSD.TabIndex = 0;
            // 
            // tpFileTransfer
            // 
            this.tpFileTransfer.Controls.Add(this.ucFileTransferBB);
            this.tpFileTransfer.Name = "tpFileTransfer";
            this.tpFileTransfer.TabIndex = 5;
            this.tpFileTransfer.Text = "File transfer";
            this.tpFileTransfer.UseVisualStyleBackColor = true;
            // 
            // ucFileTransferBB
            // 
            this.ucFileTransferBB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFileTransferBB.Name = "ucFileTransferBB";
            this.ucFileTransferBB.TabIndex = 0;
            // 
            // FormServiceTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 680);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelConnection);
            this.Name = "FormServiceTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ServiceTool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormServiceTool_FormClosing);
            this.Load += new System.EventHandler(this.FormServiceTool_Load);
            this.panelConnection.ResumeLayout(false);
            this.panelConnection.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelConnection;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cbPort;
        private System.Windows.Forms.Label lblBaud;
        private System.Windows.Forms.TextBox tbBaud;
        private System.Windows.Forms.Button butSerial;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox tbIP;
        private System.Windows.Forms.Label lblTCP;
        private System.Windows.Forms.TextBox tbTCP;
        private System.Windows.Forms.CheckBox chPcClient;
        private System.Windows.Forms.Button butTcp;
        private System.Windows.Forms.Button butDisconnect;
        private System.Windows.Forms.Label lblStartByte;
        private System.Windows.Forms.ComboBox cbStartByte;
        private System.Windows.Forms.Label lblKind;
        private System.Windows.Forms.ComboBox cbKind;
        private System.Windows.Forms.CheckBox chTurkish;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpGmp3;
        private ServiceTool.Controls.UCGmp3Couple ucGmp3Couple;
        private System.Windows.Forms.TabPage tpParameters;
        private ServiceTool.Controls.UCParameters ucParameters;
        private System.Windows.Forms.TabPage tpOperators;
        private ServiceTool.Controls.UCOperators ucOperators;
        private System.Windows.Forms.TabPage tpFiscalization;
        private ServiceTool.Controls.UCFiscalization ucFiscalization;
        private System.Windows.Forms.TabPage tpSD;
        private ServiceTool.Controls.UCChangeSD ucChangeSD;
        private System.Windows.Forms.TabPage tpFileTransfer;
        private ServiceTool.Controls.UCFileTransferBB ucFileTransferBB;
    }
}
