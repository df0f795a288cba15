namespace ServiceTool.Controls
{
    partial class UCGmp3Couple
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssl = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnStartProcedure = new System.Windows.Forms.Button();
            this.tbInitReq = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbInitResp = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbKeyResp = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbKeyReq = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbCloseResp = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbCloseReq = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbPcId = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnTestSale = new System.Windows.Forms.Button();
            this.chGmp3 = new System.Windows.Forms.CheckBox();
            this.tbPcVendor = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbPcModel = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbSN = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnReadSN = new System.Windows.Forms.Button();
            this.tbDepPrice = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.btnSellDep = new System.Windows.Forms.Button();
            this.btnCloseRec = new System.Windows.Forms.Button();
            this.tbDepQty = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tbDepTaxGr = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbArtMeasure = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbArtQty = new System.Windows.Forms.TextBox();
            this.tbArtPrice = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnSellArticle = new System.Windows.Forms.Button();
            this.tbArtName = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tbArtProductGroup = new System.Windows.Forms.TextBox();
            this.tbArtPlu = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.btnGeneratRecNum = new System.Windows.Forms.Button();
            this.tbAppExe = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.butSelectExe = new System.Windows.Forms.Button();
            this.butChangePass = new System.Windows.Forms.Button();
            this.butReadPCId = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.btnCloseNonFiscRec = new System.Windows.Forms.Button();
            this.butOpenParkingReceipt = new System.Windows.Forms.Button();
            this.butOpenFoodReceipt = new System.Windows.Forms.Button();
            this.tbPayment = new System.Windows.Forms.TextBox();
            this.butPayment = new System.Windows.Forms.Button();
            this.cbPayType = new System.Windows.Forms.ComboBox();
            this.cbReceiptNumber = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.butReadPayments = new System.Windows.Forms.Button();
            this.tbFreeText = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.butPrintFreeText = new System.Windows.Forms.Button();
            this.butViewInitMsg = new System.Windows.Forms.Button();
            this.butViewInitResp = new System.Windows.Forms.Button();
            this.butViewKeyReq = new System.Windows.Forms.Button();
            this.butViewKeyResp = new System.Windows.Forms.Button();
            this.butViewCloseReq = new System.Windows.Forms.Button();
            this.butViewCloseResp = new System.Windows.Forms.Button();
            this.chFakeCryptoB = new System.Windows.Forms.CheckBox();
            this.chFakeSN = new System.Windows.Forms.CheckBox();
            this.butShowFullLog = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.butSelectRoot = new System.Windows.Forms.Button();
            this.tbRoot = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.butSelectSubRoot = new System.Windows.Forms.Button();
            this.tbSubRoot = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.chFakeFFs = new System.Windows.Forms.CheckBox();
            this.chFakePublicKey = new System.Windows.Forms.CheckBox();
            this.tbLibVersion = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.tbExpirationDays = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.dtpExpiration = new System.Windows.Forms.DateTimePicker();
            this.butDeleteKeys = new System.Windows.Forms.Button();
            this.btnInvoice = new System.Windows.Forms.Button();
            this.btnAdvance = new System.Windows.Forms.Button();
            this.btnBill = new System.Windows.Forms.Button();
            this.butCancelLastPayment = new System.Windows.Forms.Button();
            this.butCancelAllPayments = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.butDuplicate = new System.Windows.Forms.Button();
            this.butCancelReceipt = new System.Windows.Forms.Button();
            this.tbDiscount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbPerc = new System.Windows.Forms.CheckBox();
            this.gbSale = new System.Windows.Forms.GroupBox();
            this.gbCoupling = new System.Windows.Forms.GroupBox();
            this.btnEcho = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.gbResults = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbEchoReq = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.tbEchoResp = new System.Windows.Forms.TextBox();
            this.butViewEchoResp = new System.Windows.Forms.Button();
            this.buViewEchoReq = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.butShowAllMsgs = new System.Windows.Forms.Button();
            this.gbTubitakTests = new System.Windows.Forms.GroupBox();
            this.chFakeRsaSignature = new System.Windows.Forms.CheckBox();
            this.chFakeCryptoA = new System.Windows.Forms.CheckBox();
            this.chFakeCertificateDevSN = new System.Windows.Forms.CheckBox();
            this.chUseFakeCert = new System.Windows.Forms.CheckBox();
            this.chUseFakeLrc = new System.Windows.Forms.CheckBox();
            this.chUnknownTag = new System.Windows.Forms.CheckBox();
            this.chFakeTagData = new System.Windows.Forms.CheckBox();
            this.chUseFakeTagLen = new System.Windows.Forms.CheckBox();
            this.chUseInvalidMessageType = new System.Windows.Forms.CheckBox();
            this.butShowKeys = new System.Windows.Forms.Button();
            this.chUseFakeKenc = new System.Windows.Forms.CheckBox();
            this.chWithoutUniqueValue = new System.Windows.Forms.CheckBox();
            this.statusStrip1.SuspendLayout();
            this.gbSale.SuspendLayout();
            this.gbCoupling.SuspendLayout();
            this.gbResults.SuspendLayout();
            this.gbTubitakTests.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl});
            this.statusStrip1.Location = new System.Drawing.Point(0, 542);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1090, 22);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // tssl
            // 
            this.tssl.Name = "tssl";
            this.tssl.Size = new System.Drawing.Size(28, 17);
            this.tssl.Text = "       ";
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(361, 22);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(111, 23);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnStartProcedure
            // 
            this.btnStartProcedure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnStartProcedure.Location = new System.Drawing.Point(135, 202);
            this.btnStartProcedure.Name = "btnStartProcedure";
            this.btnStartProcedure.Size = new System.Drawing.Size(300, 27);
            this.btnStartProcedure.TabIndex = 12;
            this.btnStartProcedure.Text = "Start GMP3 coupling procedure";
            this.btnStartProcedure.UseVisualStyleBackColor = true;
            this.btnStartProcedure.Click += new System.EventHandler(this.btnStartProcedure_Click);
            // 
            // tbInitReq
            // 
            this.tbInitReq.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbInitReq.Location = new System.Drawing.Point(136, 18);
            this.tbInitReq.Name = "tbInitReq";
            this.tbInitReq.ReadOnly = true;
            this.tbInitReq.Size = new System.Drawing.Size(51, 20);
            this.tbInitReq.TabIndex = 5;
            this.tbInitReq.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Initial message request";
            // 
            // tbInitResp
            // 
            this.tbInitResp.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbInitResp.Location = new System.Drawing.Point(274, 18);
            this.tbInitResp.Name = "tbInitResp";
            this.tbInitResp.ReadOnly = true;
            this.tbInitResp.Size = new System.Drawing.Size(51, 20);
            this.tbInitResp.TabIndex = 6;
            this.tbInitResp.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(225, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "response";
            // 
            // tbKeyResp
            // 
            this.tbKeyResp.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbKeyResp.Location = new System.Drawing.Point(274, 40);
            this.tbKeyResp.Name = "tbKeyResp";
            this.tbKeyResp.ReadOnly = true;
            this.tbKeyResp.Size = new System.Drawing.Size(51, 20);
            this.tbKeyResp.TabIndex = 8;
            this.tbKeyResp.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(225, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "response";
            // 
            // tbKeyReq
            // 
            this.tbKeyReq.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbKeyReq.Location = new System.Drawing.Point(136, 40);
            this.tbKeyReq.Name = "tbKeyReq";
            this.tbKeyReq.ReadOnly = true;
            this.tbKeyReq.Size = new System.Drawing.Size(51, 20);
            this.tbKeyReq.TabIndex = 7;
            this.tbKeyReq.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 13);
            this.label6.TabIndex = 30;
            this.label6.Text = "Key message request";
            // 
            // tbCloseResp
            // 
            this.tbCloseResp.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbCloseResp.Location = new System.Drawing.Point(274, 62);
            this.tbCloseResp.Name = "tbCloseResp";
            this.tbCloseResp.ReadOnly = true;
            this.tbCloseResp.Size = new System.Drawing.Size(51, 20);
            this.tbCloseResp.TabIndex = 10;
            this.tbCloseResp.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 13);
            this.label7.TabIndex = 36;
            this.label7.Text = "Close message request";
            // 
            // tbCloseReq
            // 
            this.tbCloseReq.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbCloseReq.Location = new System.Drawing.Point(136, 62);
            this.tbCloseReq.Name = "tbCloseReq";
            this.tbCloseReq.ReadOnly = true;
            this.tbCloseReq.Size = new System.Drawing.Size(51, 20);
            this.tbCloseReq.TabIndex = 9;
            this.tbCloseReq.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(225, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 34;
            this.label9.Text = "response";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label10.Location = new System.Drawing.Point(28, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(299, 20);
            this.label10.TabIndex = 37;
            this.label10.Text = "Service technician login (not used for BB)";
            // 
            // tbPcId
            // 
            this.tbPcId.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbPcId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbPcId.Location = new System.Drawing.Point(135, 76);
            this.tbPcId.MaxLength = 64;
            this.tbPcId.Name = "tbPcId";
            this.tbPcId.Size = new System.Drawing.Size(300, 20);
            this.tbPcId.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label12.Location = new System.Drawing.Point(5, 80);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 13);
            this.label12.TabIndex = 40;
            this.label12.Text = "External device";
            // 
            // btnTestSale
            // 
            this.btnTestSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnTestSale.Location = new System.Drawing.Point(108, 78);
            this.btnTestSale.Name = "btnTestSale";
            this.btnTestSale.Size = new System.Drawing.Size(108, 23);
            this.btnTestSale.TabIndex = 13;
            this.btnTestSale.Text = "Fiscal";
            this.btnTestSale.UseVisualStyleBackColor = true;
            this.btnTestSale.Click += new System.EventHandler(this.btnTestSale_Click);
            // 
            // chGmp3
            // 
            this.chGmp3.AutoSize = true;
            this.chGmp3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.chGmp3.Location = new System.Drawing.Point(341, 23);
            this.chGmp3.Name = "chGmp3";
            this.chGmp3.Size = new System.Drawing.Size(116, 17);
            this.chGmp3.TabIndex = 47;
            this.chGmp3.Text = "Do GMP3 coupling";
            this.chGmp3.UseVisualStyleBackColor = true;
            this.chGmp3.CheckedChanged += new System.EventHandler(this.chGmp3_CheckedChanged);
            // 
            // tbPcVendor
            // 
            this.tbPcVendor.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbPcVendor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbPcVendor.Location = new System.Drawing.Point(135, 97);
            this.tbPcVendor.MaxLength = 64;
            this.tbPcVendor.Name = "tbPcVendor";
            this.tbPcVendor.Size = new System.Drawing.Size(415, 20);
            this.tbPcVendor.TabIndex = 8;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label16.Location = new System.Drawing.Point(5, 101);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 13);
            this.label16.TabIndex = 53;
            this.label16.Text = "External device";
            // 
            // tbPcModel
            // 
            this.tbPcModel.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbPcModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbPcModel.Location = new System.Drawing.Point(135, 118);
            this.tbPcModel.MaxLength = 64;
            this.tbPcModel.Name = "tbPcModel";
            this.tbPcModel.Size = new System.Drawing.Size(416, 20);
            this.tbPcModel.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label17.Location = new System.Drawing.Point(5, 122);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 13);
            this.label17.TabIndex = 55;
            this.label17.Text = "External device";
            // 
            // tbSN
            // 
            this.tbSN.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSN.Location = new System.Drawing.Point(135, 55);
            this.tbSN.MaxLength = 12;
            this.tbSN.Name = "tbSN";
            this.tbSN.Size = new System.Drawing.Size(300, 20);
            this.tbSN.TabIndex = 5;
            this.tbSN.Text = "SC";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label18.Location = new System.Drawing.Point(5, 59);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(107, 13);
            this.label18.TabIndex = 57;
            this.label18.Text = "Fiscal device number";
            // 
            // btnReadSN
            // 
            this.btnReadSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnReadSN.Location = new System.Drawing.Point(441, 52);
            this.btnReadSN.Name = "btnReadSN";
            this.btnReadSN.Size = new System.Drawing.Size(110, 23);
            this.btnReadSN.TabIndex = 6;
            this.btnReadSN.Text = "Read from device";
            this.btnReadSN.UseVisualStyleBackColor = true;
            this.btnReadSN.Click += new System.EventHandler(this.btnReadSN_Click);
            // 
            // tbDepPrice
            // 
            this.tbDepPrice.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbDepPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbDepPrice.Location = new System.Drawing.Point(199, 140);
            this.tbDepPrice.MaxLength = 11;
            this.tbDepPrice.Name = "tbDepPrice";
            this.tbDepPrice.Size = new System.Drawing.Size(49, 20);
            this.tbDepPrice.TabIndex = 64;
            this.tbDepPrice.TabStop = false;
            this.tbDepPrice.Text = "2";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label21.Location = new System.Drawing.Point(19, 143);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 13);
            this.label21.TabIndex = 63;
            this.label21.Text = "Sell department";
            // 
            // btnSellDep
            // 
            this.btnSellDep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnSellDep.Location = new System.Drawing.Point(340, 138);
            this.btnSellDep.Name = "btnSellDep";
            this.btnSellDep.Size = new System.Drawing.Size(111, 23);
            this.btnSellDep.TabIndex = 14;
            this.btnSellDep.Text = "Sell";
            this.btnSellDep.UseVisualStyleBackColor = true;
            this.btnSellDep.Click += new System.EventHandler(this.btnSellDep_Click);
            // 
            // btnCloseRec
            // 
            this.btnCloseRec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnCloseRec.Location = new System.Drawing.Point(108, 366);
            this.btnCloseRec.Name = "btnCloseRec";
            this.btnCloseRec.Size = new System.Drawing.Size(108, 23);
            this.btnCloseRec.TabIndex = 16;
            this.btnCloseRec.Text = "Fiscal";
            this.btnCloseRec.UseVisualStyleBackColor = true;
            this.btnCloseRec.Click += new System.EventHandler(this.btnCloseRec_Click);
            // 
            // tbDepQty
            // 
            this.tbDepQty.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbDepQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbDepQty.Location = new System.Drawing.Point(283, 140);
            this.tbDepQty.MaxLength = 11;
            this.tbDepQty.Name = "tbDepQty";
            this.tbDepQty.Size = new System.Drawing.Size(51, 20);
            this.tbDepQty.TabIndex = 66;
            this.tbDepQty.TabStop = false;
            this.tbDepQty.Text = "1";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label14.Location = new System.Drawing.Point(254, 143);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 13);
            this.label14.TabIndex = 67;
            this.label14.Text = "QTY";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label20.Location = new System.Drawing.Point(105, 143);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 13);
            this.label20.TabIndex = 69;
            this.label20.Text = "Num";
            // 
            // tbDepTaxGr
            // 
            this.tbDepTaxGr.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbDepTaxGr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbDepTaxGr.Location = new System.Drawing.Point(133, 140);
            this.tbDepTaxGr.MaxLength = 2;
            this.tbDepTaxGr.Name = "tbDepTaxGr";
            this.tbDepTaxGr.Size = new System.Drawing.Size(31, 20);
            this.tbDepTaxGr.TabIndex = 68;
            this.tbDepTaxGr.TabStop = false;
            this.tbDepTaxGr.Text = "1";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label22.Location = new System.Drawing.Point(254, 169);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(26, 13);
            this.label22.TabIndex = 76;
            this.label22.Text = "Unit";
            // 
            // tbArtMeasure
            // 
            this.tbArtMeasure.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbArtMeasure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbArtMeasure.Location = new System.Drawing.Point(283, 166);
            this.tbArtMeasure.MaxLength = 3;
            this.tbArtMeasure.Name = "tbArtMeasure";
            this.tbArtMeasure.Size = new System.Drawing.Size(51, 20);
            this.tbArtMeasure.TabIndex = 75;
            this.tbArtMeasure.TabStop = false;
            this.tbArtMeasure.Text = "pcs";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label23.Location = new System.Drawing.Point(234, 221);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(46, 13);
            this.label23.TabIndex = 74;
            this.label23.Text = "Quantity";
            // 
            // tbArtQty
            // 
            this.tbArtQty.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbArtQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbArtQty.Location = new System.Drawing.Point(282, 218);
            this.tbArtQty.MaxLength = 11;
            this.tbArtQty.Name = "tbArtQty";
            this.tbArtQty.Size = new System.Drawing.Size(52, 20);
            this.tbArtQty.TabIndex = 73;
            this.tbArtQty.TabStop = false;
            this.tbArtQty.Text = "1";
            // 
            // tbArtPrice
            // 
            this.tbArtPrice.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbArtPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbArtPrice.Location = new System.Drawing.Point(138, 218);
            this.tbArtPrice.MaxLength = 11;
            this.tbArtPrice.Name = "tbArtPrice";
            this.tbArtPrice.Size = new System.Drawing.Size(52, 20);
            this.tbArtPrice.TabIndex = 72;
            this.tbArtPrice.TabStop = false;
            this.tbArtPrice.Text = "2";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label24.Location = new System.Drawing.Point(19, 169);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(55, 13);
            this.label24.TabIndex = 71;
            this.label24.Text = "Sell article";
            // 
            // btnSellArticle
            // 
            this.btnSellArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnSellArticle.Location = new System.Drawing.Point(340, 241);
            this.btnSellArticle.Name = "btnSellArticle";
            this.btnSellArticle.Size = new System.Drawing.Size(111, 23);
            this.btnSellArticle.TabIndex = 15;
            this.btnSellArticle.Text = "Sell";
            this.btnSellArticle.UseVisualStyleBackColor = true;
            this.btnSellArticle.Click += new System.EventHandler(this.btnSellArticle_Click);
            // 
            // tbArtName
            // 
            this.tbArtName.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbArtName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbArtName.Location = new System.Drawing.Point(108, 166);
            this.tbArtName.MaxLength = 36;
            this.tbArtName.Name = "tbArtName";
            this.tbArtName.Size = new System.Drawing.Size(140, 20);
            this.tbArtName.TabIndex = 77;
            this.tbArtName.TabStop = false;
            this.tbArtName.Text = "Article 1";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label25.Location = new System.Drawing.Point(105, 221);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(31, 13);
            this.label25.TabIndex = 78;
            this.label25.Text = "Price";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label26.Location = new System.Drawing.Point(202, 195);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(74, 13);
            this.label26.TabIndex = 80;
            this.label26.Text = "Product group";
            // 
            // tbArtProductGroup
            // 
            this.tbArtProductGroup.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbArtProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbArtProductGroup.Location = new System.Drawing.Point(282, 192);
            this.tbArtProductGroup.MaxLength = 4;
            this.tbArtProductGroup.Name = "tbArtProductGroup";
            this.tbArtProductGroup.Size = new System.Drawing.Size(52, 20);
            this.tbArtProductGroup.TabIndex = 79;
            this.tbArtProductGroup.TabStop = false;
            this.tbArtProductGroup.Text = "1111";
            // 
            // tbArtPlu
            // 
            this.tbArtPlu.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbArtPlu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbArtPlu.Location = new System.Drawing.Point(138, 192);
            this.tbArtPlu.MaxLength = 5;
            this.tbArtPlu.Name = "tbArtPlu";
            this.tbArtPlu.Size = new System.Drawing.Size(52, 20);
            this.tbArtPlu.TabIndex = 81;
            this.tbArtPlu.TabStop = false;
            this.tbArtPlu.Text = "12345";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label28.Location = new System.Drawing.Point(19, 54);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(79, 13);
            this.label28.TabIndex = 83;
            this.label28.Text = "Unique number";
            // 
            // btnGeneratRecNum
            // 
            this.btnGeneratRecNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnGeneratRecNum.Location = new System.Drawing.Point(340, 49);
            this.btnGeneratRecNum.Name = "btnGeneratRecNum";
            this.btnGeneratRecNum.Size = new System.Drawing.Size(111, 23);
            this.btnGeneratRecNum.TabIndex = 85;
            this.btnGeneratRecNum.Text = "Generate";
            this.btnGeneratRecNum.UseVisualStyleBackColor = true;
            this.btnGeneratRecNum.Click += new System.EventHandler(this.btnGeneratRecNum_Click);
            // 
            // tbAppExe
            // 
            this.tbAppExe.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbAppExe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbAppExe.Location = new System.Drawing.Point(135, 204);
            this.tbAppExe.MaxLength = 64;
            this.tbAppExe.Name = "tbAppExe";
            this.tbAppExe.Size = new System.Drawing.Size(300, 20);
            this.tbAppExe.TabIndex = 87;
            this.tbAppExe.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label29.Location = new System.Drawing.Point(5, 208);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(119, 13);
            this.label29.TabIndex = 88;
            this.label29.Text = "External application exe";
            this.label29.Visible = false;
            // 
            // butSelectExe
            // 
            this.butSelectExe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butSelectExe.Location = new System.Drawing.Point(441, 202);
            this.butSelectExe.Name = "butSelectExe";
            this.butSelectExe.Size = new System.Drawing.Size(110, 23);
            this.butSelectExe.TabIndex = 89;
            this.butSelectExe.Text = "Choose file";
            this.butSelectExe.UseVisualStyleBackColor = true;
            this.butSelectExe.Visible = false;
            this.butSelectExe.Click += new System.EventHandler(this.butSelectExe_Click);
            // 
            // butChangePass
            // 
            this.butChangePass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butChangePass.Location = new System.Drawing.Point(134, 27);
            this.butChangePass.Name = "butChangePass";
            this.butChangePass.Size = new System.Drawing.Size(188, 23);
            this.butChangePass.TabIndex = 90;
            this.butChangePass.Text = "Change GMP3 coupling password";
            this.butChangePass.UseVisualStyleBackColor = true;
            this.butChangePass.Click += new System.EventHandler(this.butChangePass_Click);
            // 
            // butReadPCId
            // 
            this.butReadPCId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butReadPCId.Location = new System.Drawing.Point(441, 74);
            this.butReadPCId.Name = "butReadPCId";
            this.butReadPCId.Size = new System.Drawing.Size(110, 23);
            this.butReadPCId.TabIndex = 92;
            this.butReadPCId.Text = "Get this PC Id";
            this.butReadPCId.UseVisualStyleBackColor = true;
            this.butReadPCId.Click += new System.EventHandler(this.butReadPCId_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label30.Location = new System.Drawing.Point(19, 83);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(68, 13);
            this.label30.TabIndex = 93;
            this.label30.Text = "Open receipt";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label31.Location = new System.Drawing.Point(19, 372);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(68, 13);
            this.label31.TabIndex = 94;
            this.label31.Text = "Close receipt";
            // 
            // btnCloseNonFiscRec
            // 
            this.btnCloseNonFiscRec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnCloseNonFiscRec.Location = new System.Drawing.Point(226, 366);
            this.btnCloseNonFiscRec.Name = "btnCloseNonFiscRec";
            this.btnCloseNonFiscRec.Size = new System.Drawing.Size(108, 23);
            this.btnCloseNonFiscRec.TabIndex = 95;
            this.btnCloseNonFiscRec.Text = "Non-Fiscal";
            this.btnCloseNonFiscRec.UseVisualStyleBackColor = true;
            this.btnCloseNonFiscRec.Click += new System.EventHandler(this.btnCloseNonFiscRec_Click);
            // 
            // butOpenParkingReceipt
            // 
            this.butOpenParkingReceipt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butOpenParkingReceipt.Location = new System.Drawing.Point(340, 78);
            this.butOpenParkingReceipt.Name = "butOpenParkingReceipt";
            this.butOpenParkingReceipt.Size = new System.Drawing.Size(111, 23);
            this.butOpenParkingReceipt.TabIndex = 96;
            this.butOpenParkingReceipt.Text = "Parking";
            this.butOpenParkingReceipt.UseVisualStyleBackColor = true;
            this.butOpenParkingReceipt.Click += new System.EventHandler(this.butOpenParkingReceipt_Click);
            // 
            // butOpenFoodReceipt
            // 
            this.butOpenFoodReceipt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butOpenFoodReceipt.Location = new System.Drawing.Point(226, 78);
            this.butOpenFoodReceipt.Name = "butOpenFoodReceipt";
            this.butOpenFoodReceipt.Size = new System.Drawing.Size(108, 23);
            this.butOpenFoodReceipt.TabIndex = 97;
            this.butOpenFoodReceipt.Text = "Food";
            this.butOpenFoodReceipt.UseVisualStyleBackColor = true;
            this.butOpenFoodReceipt.Click += new System.EventHandler(this.butOpenFoodReceipt_Click);
            // 
            // tbPayment
            // 
            this.tbPayment.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbPayment.Location = new System.Drawing.Point(138, 299);
            this.tbPayment.MaxLength = 5;
            this.tbPayment.Name = "tbPayment";
            this.tbPayment.Size = new System.Drawing.Size(52, 20);
            this.tbPayment.TabIndex = 98;
            this.tbPayment.TabStop = false;
            this.tbPayment.Text = "5";
            // 
            // butPayment
            // 
            this.butPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butPayment.Location = new System.Drawing.Point(340, 296);
            this.butPayment.Name = "butPayment";
            this.butPayment.Size = new System.Drawing.Size(111, 23);
            this.butPayment.TabIndex = 100;
            this.butPayment.Text = "Pay";
            this.butPayment.UseVisualStyleBackColor = true;
            this.butPayment.Click += new System.EventHandler(this.butPayment_Click);
            // 
            // cbPayType
            // 
            this.cbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayType.DropDownWidth = 150;
            this.cbPayType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.cbPayType.FormattingEnabled = true;
            this.cbPayType.Location = new System.Drawing.Point(235, 297);
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Size = new System.Drawing.Size(99, 21);
            this.cbPayType.TabIndex = 101;
            // 
            // cbReceiptNumber
            // 
            this.cbReceiptNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReceiptNumber.DropDownWidth = 150;
            this.cbReceiptNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.cbReceiptNumber.FormattingEnabled = true;
            this.cbReceiptNumber.Location = new System.Drawing.Point(108, 51);
            this.cbReceiptNumber.Name = "cbReceiptNumber";
            this.cbReceiptNumber.Size = new System.Drawing.Size(226, 21);
            this.cbReceiptNumber.TabIndex = 106;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label33.Location = new System.Drawing.Point(169, 143);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(31, 13);
            this.label33.TabIndex = 107;
            this.label33.Text = "Price";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label27.Location = new System.Drawing.Point(105, 195);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(29, 13);
            this.label27.TabIndex = 108;
            this.label27.Text = "Num";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label32.Location = new System.Drawing.Point(19, 301);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(48, 13);
            this.label32.TabIndex = 109;
            this.label32.Text = "Payment";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label34.Location = new System.Drawing.Point(202, 301);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(31, 13);
            this.label34.TabIndex = 110;
            this.label34.Text = "Type";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label35.Location = new System.Drawing.Point(105, 301);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(34, 13);
            this.label35.TabIndex = 111;
            this.label35.Text = "Value";
            // 
            // butReadPayments
            // 
            this.butReadPayments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butReadPayments.Location = new System.Drawing.Point(199, 18);
            this.butReadPayments.Name = "butReadPayments";
            this.butReadPayments.Size = new System.Drawing.Size(135, 23);
            this.butReadPayments.TabIndex = 112;
            this.butReadPayments.Text = "Read payment names";
            this.butReadPayments.UseVisualStyleBackColor = true;
            this.butReadPayments.Click += new System.EventHandler(this.butReadPayments_Click);
            // 
            // tbFreeText
            // 
            this.tbFreeText.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbFreeText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbFreeText.Location = new System.Drawing.Point(108, 271);
            this.tbFreeText.MaxLength = 36;
            this.tbFreeText.Name = "tbFreeText";
            this.tbFreeText.Size = new System.Drawing.Size(226, 20);
            this.tbFreeText.TabIndex = 114;
            this.tbFreeText.TabStop = false;
            this.tbFreeText.Text = "Some parking or food note...";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label36.Location = new System.Drawing.Point(19, 274);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(69, 13);
            this.label36.TabIndex = 113;
            this.label36.Text = "Print free text";
            // 
            // butPrintFreeText
            // 
            this.butPrintFreeText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butPrintFreeText.Location = new System.Drawing.Point(340, 270);
            this.butPrintFreeText.Name = "butPrintFreeText";
            this.butPrintFreeText.Size = new System.Drawing.Size(111, 23);
            this.butPrintFreeText.TabIndex = 115;
            this.butPrintFreeText.Text = "Print";
            this.butPrintFreeText.UseVisualStyleBackColor = true;
            this.butPrintFreeText.Click += new System.EventHandler(this.butPrintFreeText_Click);
            // 
            // butViewInitMsg
            // 
            this.butViewInitMsg.BackgroundImage = ServiceTool.Properties.Resources.view;
            this.butViewInitMsg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butViewInitMsg.Location = new System.Drawing.Point(193, 16);
            this.butViewInitMsg.Name = "butViewInitMsg";
            this.butViewInitMsg.Size = new System.Drawing.Size(26, 23);
            this.butViewInitMsg.TabIndex = 116;
            this.butViewInitMsg.UseVisualStyleBackColor = true;
            this.butViewInitMsg.Click += new System.EventHandler(this.butViewInitMsg_Click);
            // 
            // butViewInitResp
            // 
            this.butViewInitResp.BackgroundImage = ServiceTool.Properties.Resources.view;
            this.butViewInitResp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butViewInitResp.Location = new System.Drawing.Point(331, 16);
            this.butViewInitResp.Name = "butViewInitResp";
            this.butViewInitResp.Size = new System.Drawing.Size(26, 23);
            this.butViewInitResp.TabIndex = 117;
            this.butViewInitResp.UseVisualStyleBackColor = true;
            this.butViewInitResp.Click += new System.EventHandler(this.butViewInitResp_Click);
            // 
            // butViewKeyReq
            // 
            this.butViewKeyReq.BackgroundImage = ServiceTool.Properties.Resources.view;
            this.butViewKeyReq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butViewKeyReq.Location = new System.Drawing.Point(193, 38);
            this.butViewKeyReq.Name = "butViewKeyReq";
            this.butViewKeyReq.Size = new System.Drawing.Size(26, 23);
            this.butViewKeyReq.TabIndex = 118;
            this.butViewKeyReq.UseVisualStyleBackColor = true;
            this.butViewKeyReq.Click += new System.EventHandler(this.butViewKeyReq_Click);
            // 
            // butViewKeyResp
            // 
            this.butViewKeyResp.BackgroundImage = ServiceTool.Properties.Resources.view;
            this.butViewKeyResp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butViewKeyResp.Location = new System.Drawing.Point(331, 38);
            this.butViewKeyResp.Name = "butViewKeyResp";
            this.butViewKeyResp.Size = new System.Drawing.Size(26, 23);
            this.butViewKeyResp.TabIndex = 119;
            this.butViewKeyResp.UseVisualStyleBackColor = true;
            this.butViewKeyResp.Click += new System.EventHandler(this.butViewKeyResp_Click);
            // 
            // butViewCloseReq
            // 
            this.butViewCloseReq.BackgroundImage = ServiceTool.Properties.Resources.view;
            this.butViewCloseReq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butViewCloseReq.Location = new System.Drawing.Point(193, 60);
            this.butViewCloseReq.Name = "butViewCloseReq";
            this.butViewCloseReq.Size = new System.Drawing.Size(26, 23);
            this.butViewCloseReq.TabIndex = 120;
            this.butViewCloseReq.UseVisualStyleBackColor = true;
            this.butViewCloseReq.Click += new System.EventHandler(this.butViewCloseReq_Click);
            // 
            // butViewCloseResp
            // 
            this.butViewCloseResp.BackgroundImage = ServiceTool.Properties.Resources.view;
            this.butViewCloseResp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butViewCloseResp.Location = new System.Drawing.Point(331, 60);
            this.butViewCloseResp.Name = "butViewCloseResp";
            this.butViewCloseResp.Size = new System.Drawing.Size(26, 23);
            this.butViewCloseResp.TabIndex = 121;
            this.butViewCloseResp.UseVisualStyleBackColor = true;
            this.butViewCloseResp.Click += new System.EventHandler(this.butViewCloseResp_Click);
            // 
            // chFakeCryptoB
            // 
            this.chFakeCryptoB.AutoSize = true;
            this.chFakeCryptoB.Location = new System.Drawing.Point(16, 167);
            this.chFakeCryptoB.Name = "chFakeCryptoB";
            this.chFakeCryptoB.Size = new System.Drawing.Size(134, 17);
            this.chFakeCryptoB.TabIndex = 122;
            this.chFakeCryptoB.Text = "Use fake cryptogram B";
            this.chFakeCryptoB.UseVisualStyleBackColor = true;
            this.chFakeCryptoB.CheckedChanged += new System.EventHandler(this.cbFakeCryptoB_CheckedChanged);
            // 
            // chFakeSN
            // 
            this.chFakeSN.AutoSize = true;
            this.chFakeSN.Location = new System.Drawing.Point(16, 55);
            this.chFakeSN.Name = "chFakeSN";
            this.chFakeSN.Size = new System.Drawing.Size(134, 17);
            this.chFakeSN.TabIndex = 123;
            this.chFakeSN.Text = "Use fake serial number";
            this.chFakeSN.UseVisualStyleBackColor = true;
            this.chFakeSN.CheckedChanged += new System.EventHandler(this.cbFakeSN_CheckedChanged);
            // 
            // butShowFullLog
            // 
            this.butShowFullLog.BackgroundImage = ServiceTool.Properties.Resources.view;
            this.butShowFullLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butShowFullLog.Location = new System.Drawing.Point(193, 108);
            this.butShowFullLog.Name = "butShowFullLog";
            this.butShowFullLog.Size = new System.Drawing.Size(26, 23);
            this.butShowFullLog.TabIndex = 125;
            this.butShowFullLog.UseVisualStyleBackColor = true;
            this.butShowFullLog.Click += new System.EventHandler(this.butShowFullLog_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 113);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(170, 13);
            this.label38.TabIndex = 126;
            this.label38.Text = "Show GMP3 coupling detailed log:";
            // 
            // butSelectRoot
            // 
            this.butSelectRoot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butSelectRoot.Location = new System.Drawing.Point(441, 158);
            this.butSelectRoot.Name = "butSelectRoot";
            this.butSelectRoot.Size = new System.Drawing.Size(110, 23);
            this.butSelectRoot.TabIndex = 129;
            this.butSelectRoot.Text = "Choose file";
            this.butSelectRoot.UseVisualStyleBackColor = true;
            this.butSelectRoot.Click += new System.EventHandler(this.butSelectRoot_Click);
            // 
            // tbRoot
            // 
            this.tbRoot.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbRoot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbRoot.Location = new System.Drawing.Point(135, 160);
            this.tbRoot.MaxLength = 64;
            this.tbRoot.Name = "tbRoot";
            this.tbRoot.Size = new System.Drawing.Size(300, 20);
            this.tbRoot.TabIndex = 127;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label39.Location = new System.Drawing.Point(5, 164);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(79, 13);
            this.label39.TabIndex = 128;
            this.label39.Text = "Root certificate";
            // 
            // butSelectSubRoot
            // 
            this.butSelectSubRoot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butSelectSubRoot.Location = new System.Drawing.Point(441, 180);
            this.butSelectSubRoot.Name = "butSelectSubRoot";
            this.butSelectSubRoot.Size = new System.Drawing.Size(110, 23);
            this.butSelectSubRoot.TabIndex = 132;
            this.butSelectSubRoot.Text = "Choose file";
            this.butSelectSubRoot.UseVisualStyleBackColor = true;
            this.butSelectSubRoot.Click += new System.EventHandler(this.butSelectSubRoot_Click);
            // 
            // tbSubRoot
            // 
            this.tbSubRoot.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbSubRoot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSubRoot.Location = new System.Drawing.Point(135, 181);
            this.tbSubRoot.MaxLength = 64;
            this.tbSubRoot.Name = "tbSubRoot";
            this.tbSubRoot.Size = new System.Drawing.Size(300, 20);
            this.tbSubRoot.TabIndex = 130;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label40.Location = new System.Drawing.Point(5, 185);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(93, 13);
            this.label40.TabIndex = 131;
            this.label40.Text = "Subroot certificate";
            // 
            // chFakeFFs
            // 
            this.chFakeFFs.AutoSize = true;
            this.chFakeFFs.Location = new System.Drawing.Point(16, 83);
            this.chFakeFFs.Name = "chFakeFFs";
            this.chFakeFFs.Size = new System.Drawing.Size(168, 17);
            this.chFakeFFs.TabIndex = 133;
            this.chFakeFFs.Text = "Use fake 0xFFFF... encryption";
            this.chFakeFFs.UseVisualStyleBackColor = true;
            this.chFakeFFs.CheckedChanged += new System.EventHandler(this.cbFakeFFs_CheckedChanged);
            // 
            // chFakePublicKey
            // 
            this.chFakePublicKey.AutoSize = true;
            this.chFakePublicKey.Location = new System.Drawing.Point(16, 125);
            this.chFakePublicKey.Name = "chFakePublicKey";
            this.chFakePublicKey.Size = new System.Drawing.Size(169, 17);
            this.chFakePublicKey.TabIndex = 134;
            this.chFakePublicKey.Text = "Use fake certificate public key";
            this.chFakePublicKey.UseVisualStyleBackColor = true;
            this.chFakePublicKey.CheckedChanged += new System.EventHandler(this.cbFakePublicKey_CheckedChanged);
            // 
            // tbLibVersion
            // 
            this.tbLibVersion.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbLibVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbLibVersion.Location = new System.Drawing.Point(135, 139);
            this.tbLibVersion.MaxLength = 64;
            this.tbLibVersion.Name = "tbLibVersion";
            this.tbLibVersion.ReadOnly = true;
            this.tbLibVersion.Size = new System.Drawing.Size(416, 20);
            this.tbLibVersion.TabIndex = 135;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label41.Location = new System.Drawing.Point(5, 143);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(118, 13);
            this.label41.TabIndex = 136;
            this.label41.Text = "GMP3Library.dll version";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label42.Location = new System.Drawing.Point(6, 273);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(103, 13);
            this.label42.TabIndex = 137;
            this.label42.Text = "Keys expiration days";
            this.label42.Visible = false;
            // 
            // tbExpirationDays
            // 
            this.tbExpirationDays.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbExpirationDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbExpirationDays.Location = new System.Drawing.Point(135, 269);
            this.tbExpirationDays.MaxLength = 3;
            this.tbExpirationDays.Name = "tbExpirationDays";
            this.tbExpirationDays.Size = new System.Drawing.Size(160, 20);
            this.tbExpirationDays.TabIndex = 138;
            this.tbExpirationDays.Text = "700";
            this.tbExpirationDays.Visible = false;
            this.tbExpirationDays.TextChanged += new System.EventHandler(this.tbExpirationDays_TextChanged);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label43.Location = new System.Drawing.Point(318, 273);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(117, 13);
            this.label43.TabIndex = 139;
            this.label43.Text = "Keys will expire on date";
            this.label43.Visible = false;
            // 
            // dtpExpiration
            // 
            this.dtpExpiration.CalendarMonthBackground = System.Drawing.Color.FromArgb(255, 255, 192);
            this.dtpExpiration.Enabled = false;
            this.dtpExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.dtpExpiration.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpExpiration.Location = new System.Drawing.Point(443, 270);
            this.dtpExpiration.Name = "dtpExpiration";
            this.dtpExpiration.Size = new System.Drawing.Size(109, 20);
            this.dtpExpiration.TabIndex = 140;
            this.dtpExpiration.Visible = false;
            // 
            // butDeleteKeys
            // 
            this.butDeleteKeys.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butDeleteKeys.Location = new System.Drawing.Point(331, 27);
            this.butDeleteKeys.Name = "butDeleteKeys";
            this.butDeleteKeys.Size = new System.Drawing.Size(219, 22);
            this.butDeleteKeys.TabIndex = 141;
            this.butDeleteKeys.Text = "Defined PC info";
            this.butDeleteKeys.UseVisualStyleBackColor = true;
            this.butDeleteKeys.Click += new System.EventHandler(this.butDeleteKeys_Click);
            // 
            // btnInvoice
            // 
            this.btnInvoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnInvoice.Location = new System.Drawing.Point(108, 107);
            this.btnInvoice.Name = "btnInvoice";
            this.btnInvoice.Size = new System.Drawing.Size(108, 23);
            this.btnInvoice.TabIndex = 142;
            this.btnInvoice.Text = "Invoice";
            this.btnInvoice.UseVisualStyleBackColor = true;
            this.btnInvoice.Click += new System.EventHandler(this.btnInvoice_Click);
            // 
            // btnAdvance
            // 
            this.btnAdvance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnAdvance.Location = new System.Drawing.Point(226, 107);
            this.btnAdvance.Name = "btnAdvance";
            this.btnAdvance.Size = new System.Drawing.Size(108, 23);
            this.btnAdvance.TabIndex = 143;
            this.btnAdvance.Text = "Advance payment";
            this.btnAdvance.UseVisualStyleBackColor = true;
            this.btnAdvance.Click += new System.EventHandler(this.btnAdvance_Click);
            // 
            // btnBill
            // 
            this.btnBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnBill.Location = new System.Drawing.Point(340, 107);
            this.btnBill.Name = "btnBill";
            this.btnBill.Size = new System.Drawing.Size(111, 23);
            this.btnBill.TabIndex = 144;
            this.btnBill.Text = "Bill";
            this.btnBill.UseVisualStyleBackColor = true;
            this.btnBill.Click += new System.EventHandler(this.btnBill_Click);
            // 
            // butCancelLastPayment
            // 
            this.butCancelLastPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butCancelLastPayment.Location = new System.Drawing.Point(108, 334);
            this.butCancelLastPayment.Name = "butCancelLastPayment";
            this.butCancelLastPayment.Size = new System.Drawing.Size(168, 23);
            this.butCancelLastPayment.TabIndex = 145;
            this.butCancelLastPayment.Text = "Cancel last payment";
            this.butCancelLastPayment.UseVisualStyleBackColor = true;
            this.butCancelLastPayment.Click += new System.EventHandler(this.butCancelLastPayment_Click);
            // 
            // butCancelAllPayments
            // 
            this.butCancelAllPayments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butCancelAllPayments.Location = new System.Drawing.Point(283, 334);
            this.butCancelAllPayments.Name = "butCancelAllPayments";
            this.butCancelAllPayments.Size = new System.Drawing.Size(168, 23);
            this.butCancelAllPayments.TabIndex = 146;
            this.butCancelAllPayments.Text = "Cancel all payments";
            this.butCancelAllPayments.UseVisualStyleBackColor = true;
            this.butCancelAllPayments.Click += new System.EventHandler(this.butCancelAllPayments_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label1.Location = new System.Drawing.Point(19, 401);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 147;
            this.label1.Text = "Duplicate";
            // 
            // butDuplicate
            // 
            this.butDuplicate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butDuplicate.Location = new System.Drawing.Point(108, 396);
            this.butDuplicate.Name = "butDuplicate";
            this.butDuplicate.Size = new System.Drawing.Size(226, 23);
            this.butDuplicate.TabIndex = 148;
            this.butDuplicate.Text = "Print duplicate of last receipt";
            this.butDuplicate.UseVisualStyleBackColor = true;
            this.butDuplicate.Click += new System.EventHandler(this.butDuplicate_Click);
            // 
            // butCancelReceipt
            // 
            this.butCancelReceipt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.butCancelReceipt.Location = new System.Drawing.Point(341, 366);
            this.butCancelReceipt.Name = "butCancelReceipt";
            this.butCancelReceipt.Size = new System.Drawing.Size(110, 23);
            this.butCancelReceipt.TabIndex = 149;
            this.butCancelReceipt.Text = "Cancel receipt";
            this.butCancelReceipt.UseVisualStyleBackColor = true;
            this.butCancelReceipt.Click += new System.EventHandler(this.butCancelReceipt_Click);
            // 
            // tbDiscount
            // 
            this.tbDiscount.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbDiscount.Location = new System.Drawing.Point(138, 243);
            this.tbDiscount.MaxLength = 11;
            this.tbDiscount.Name = "tbDiscount";
            this.tbDiscount.Size = new System.Drawing.Size(52, 20);
            this.tbDiscount.TabIndex = 150;
            this.tbDiscount.TabStop = false;
            this.tbDiscount.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label2.Location = new System.Drawing.Point(105, 246);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 151;
            this.label2.Text = "Disc.";
            // 
            // cbPerc
            // 
            this.cbPerc.AutoSize = true;
            this.cbPerc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.cbPerc.Location = new System.Drawing.Point(228, 244);
            this.cbPerc.Name = "cbPerc";
            this.cbPerc.Size = new System.Drawing.Size(106, 17);
            this.cbPerc.TabIndex = 152;
            this.cbPerc.Text = "Percent discount";
            this.cbPerc.UseVisualStyleBackColor = true;
            // 
            // gbSale
            // 
            this.gbSale.Controls.Add(this.tbDiscount);
            this.gbSale.Controls.Add(this.tbArtPlu);
            this.gbSale.Controls.Add(this.tbPayment);
            this.gbSale.Controls.Add(this.tbArtPrice);
            this.gbSale.Controls.Add(this.tbDepPrice);
            this.gbSale.Controls.Add(this.tbDepQty);
            this.gbSale.Controls.Add(this.tbDepTaxGr);
            this.gbSale.Controls.Add(this.tbArtQty);
            this.gbSale.Controls.Add(this.tbArtMeasure);
            this.gbSale.Controls.Add(this.tbArtName);
            this.gbSale.Controls.Add(this.tbArtProductGroup);
            this.gbSale.Controls.Add(this.tbFreeText);
            this.gbSale.Controls.Add(this.butReadPayments);
            this.gbSale.Controls.Add(this.btnTestSale);
            this.gbSale.Controls.Add(this.cbPerc);
            this.gbSale.Controls.Add(this.chGmp3);
            this.gbSale.Controls.Add(this.btnSellDep);
            this.gbSale.Controls.Add(this.label2);
            this.gbSale.Controls.Add(this.label21);
            this.gbSale.Controls.Add(this.butCancelReceipt);
            this.gbSale.Controls.Add(this.btnCloseRec);
            this.gbSale.Controls.Add(this.butDuplicate);
            this.gbSale.Controls.Add(this.label14);
            this.gbSale.Controls.Add(this.label1);
            this.gbSale.Controls.Add(this.label20);
            this.gbSale.Controls.Add(this.butCancelAllPayments);
            this.gbSale.Controls.Add(this.btnSellArticle);
            this.gbSale.Controls.Add(this.butCancelLastPayment);
            this.gbSale.Controls.Add(this.label24);
            this.gbSale.Controls.Add(this.btnBill);
            this.gbSale.Controls.Add(this.label23);
            this.gbSale.Controls.Add(this.btnAdvance);
            this.gbSale.Controls.Add(this.label22);
            this.gbSale.Controls.Add(this.btnInvoice);
            this.gbSale.Controls.Add(this.label25);
            this.gbSale.Controls.Add(this.label26);
            this.gbSale.Controls.Add(this.label28);
            this.gbSale.Controls.Add(this.btnGeneratRecNum);
            this.gbSale.Controls.Add(this.label30);
            this.gbSale.Controls.Add(this.label31);
            this.gbSale.Controls.Add(this.btnCloseNonFiscRec);
            this.gbSale.Controls.Add(this.butOpenParkingReceipt);
            this.gbSale.Controls.Add(this.butOpenFoodReceipt);
            this.gbSale.Controls.Add(this.butPayment);
            this.gbSale.Controls.Add(this.cbPayType);
            this.gbSale.Controls.Add(this.cbReceiptNumber);
            this.gbSale.Controls.Add(this.label33);
            this.gbSale.Controls.Add(this.label27);
            this.gbSale.Controls.Add(this.label32);
            this.gbSale.Controls.Add(this.label34);
            this.gbSale.Controls.Add(this.label35);
            this.gbSale.Controls.Add(this.butPrintFreeText);
            this.gbSale.Controls.Add(this.label36);
            this.gbSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.gbSale.Location = new System.Drawing.Point(21, 48);
            this.gbSale.Name = "gbSale";
            this.gbSale.Size = new System.Drawing.Size(465, 433);
            this.gbSale.TabIndex = 153;
            this.gbSale.TabStop = false;
            this.gbSale.Text = "Sample sale demo";
            // 
            // gbCoupling
            // 
            this.gbCoupling.Controls.Add(this.butSelectRoot);
            this.gbCoupling.Controls.Add(this.btnEcho);
            this.gbCoupling.Controls.Add(this.label13);
            this.gbCoupling.Controls.Add(this.label11);
            this.gbCoupling.Controls.Add(this.label8);
            this.gbCoupling.Controls.Add(this.butChangePass);
            this.gbCoupling.Controls.Add(this.btnStartProcedure);
            this.gbCoupling.Controls.Add(this.label12);
            this.gbCoupling.Controls.Add(this.butDeleteKeys);
            this.gbCoupling.Controls.Add(this.tbPcId);
            this.gbCoupling.Controls.Add(this.dtpExpiration);
            this.gbCoupling.Controls.Add(this.label16);
            this.gbCoupling.Controls.Add(this.label43);
            this.gbCoupling.Controls.Add(this.tbPcVendor);
            this.gbCoupling.Controls.Add(this.tbExpirationDays);
            this.gbCoupling.Controls.Add(this.label17);
            this.gbCoupling.Controls.Add(this.label42);
            this.gbCoupling.Controls.Add(this.tbPcModel);
            this.gbCoupling.Controls.Add(this.tbLibVersion);
            this.gbCoupling.Controls.Add(this.label18);
            this.gbCoupling.Controls.Add(this.label41);
            this.gbCoupling.Controls.Add(this.tbSN);
            this.gbCoupling.Controls.Add(this.btnReadSN);
            this.gbCoupling.Controls.Add(this.label29);
            this.gbCoupling.Controls.Add(this.butSelectSubRoot);
            this.gbCoupling.Controls.Add(this.tbAppExe);
            this.gbCoupling.Controls.Add(this.tbSubRoot);
            this.gbCoupling.Controls.Add(this.butSelectExe);
            this.gbCoupling.Controls.Add(this.label40);
            this.gbCoupling.Controls.Add(this.butReadPCId);
            this.gbCoupling.Controls.Add(this.label39);
            this.gbCoupling.Controls.Add(this.tbRoot);
            this.gbCoupling.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.gbCoupling.Location = new System.Drawing.Point(498, 22);
            this.gbCoupling.Name = "gbCoupling";
            this.gbCoupling.Size = new System.Drawing.Size(567, 234);
            this.gbCoupling.TabIndex = 154;
            this.gbCoupling.TabStop = false;
            this.gbCoupling.Text = "GMP3 Service coupling procedure";
            // 
            // btnEcho
            // 
            this.btnEcho.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.btnEcho.Location = new System.Drawing.Point(441, 202);
            this.btnEcho.Name = "btnEcho";
            this.btnEcho.Size = new System.Drawing.Size(109, 27);
            this.btnEcho.TabIndex = 145;
            this.btnEcho.Text = "Echo";
            this.btnEcho.UseVisualStyleBackColor = true;
            this.btnEcho.Click += new System.EventHandler(this.btnEcho_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label13.Location = new System.Drawing.Point(82, 122);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 13);
            this.label13.TabIndex = 144;
            this.label13.Text = "Model";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label11.Location = new System.Drawing.Point(82, 101);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 143;
            this.label11.Text = "Vendor";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label8.Location = new System.Drawing.Point(82, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 13);
            this.label8.TabIndex = 142;
            this.label8.Text = "Id";
            // 
            // gbResults
            // 
            this.gbResults.Controls.Add(this.label19);
            this.gbResults.Controls.Add(this.tbEchoReq);
            this.gbResults.Controls.Add(this.label37);
            this.gbResults.Controls.Add(this.tbEchoResp);
            this.gbResults.Controls.Add(this.butViewEchoResp);
            this.gbResults.Controls.Add(this.buViewEchoReq);
            this.gbResults.Controls.Add(this.label15);
            this.gbResults.Controls.Add(this.butShowAllMsgs);
            this.gbResults.Controls.Add(this.label3);
            this.gbResults.Controls.Add(this.tbInitReq);
            this.gbResults.Controls.Add(this.label4);
            this.gbResults.Controls.Add(this.tbInitResp);
            this.gbResults.Controls.Add(this.tbKeyReq);
            this.gbResults.Controls.Add(this.label5);
            this.gbResults.Controls.Add(this.label38);
            this.gbResults.Controls.Add(this.tbKeyResp);
            this.gbResults.Controls.Add(this.butShowFullLog);
            this.gbResults.Controls.Add(this.label9);
            this.gbResults.Controls.Add(this.tbCloseReq);
            this.gbResults.Controls.Add(this.label7);
            this.gbResults.Controls.Add(this.tbCloseResp);
            this.gbResults.Controls.Add(this.butViewCloseResp);
            this.gbResults.Controls.Add(this.label6);
            this.gbResults.Controls.Add(this.butViewCloseReq);
            this.gbResults.Controls.Add(this.butViewInitMsg);
            this.gbResults.Controls.Add(this.butViewKeyResp);
            this.gbResults.Controls.Add(this.butViewInitResp);
            this.gbResults.Controls.Add(this.butViewKeyReq);
            this.gbResults.Location = new System.Drawing.Point(498, 262);
            this.gbResults.Name = "gbResults";
            this.gbResults.Size = new System.Drawing.Size(362, 142);
            this.gbResults.TabIndex = 155;
            this.gbResults.TabStop = false;
            this.gbResults.Text = "GMP3 coupling results:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(225, 87);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(50, 13);
            this.label19.TabIndex = 131;
            this.label19.Text = "response";
            // 
            // tbEchoReq
            // 
            this.tbEchoReq.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbEchoReq.Location = new System.Drawing.Point(136, 84);
            this.tbEchoReq.Name = "tbEchoReq";
            this.tbEchoReq.ReadOnly = true;
            this.tbEchoReq.Size = new System.Drawing.Size(51, 20);
            this.tbEchoReq.TabIndex = 129;
            this.tbEchoReq.TabStop = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 87);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(115, 13);
            this.label37.TabIndex = 132;
            this.label37.Text = "Echo message request";
            // 
            // tbEchoResp
            // 
            this.tbEchoResp.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.tbEchoResp.Location = new System.Drawing.Point(274, 84);
            this.tbEchoResp.Name = "tbEchoResp";
            this.tbEchoResp.ReadOnly = true;
            this.tbEchoResp.Size = new System.Drawing.Size(51, 20);
            this.tbEchoResp.TabIndex = 130;
            this.tbEchoResp.TabStop = false;
            // 
            // butViewEchoResp
            // 
            this.butViewEchoResp.BackgroundImage = ServiceTool.Properties.Resources.view;
            this.butViewEchoResp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butViewEchoResp.Location = new System.Drawing.Point(331, 82);
            this.butViewEchoResp.Name = "butViewEchoResp";
            this.butViewEchoResp.Size = new System.Drawing.Size(26, 23);
            this.butViewEchoResp.TabIndex = 134;
            this.butViewEchoResp.UseVisualStyleBackColor = true;
            this.butViewEchoResp.Click += new System.EventHandler(this.butViewEchoResp_Click);
            // 
            // buViewEchoReq
            // 
            this.buViewEchoReq.BackgroundImage = ServiceTool.Properties.Resources.view;
            this.buViewEchoReq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buViewEchoReq.Location = new System.Drawing.Point(193, 82);
            this.buViewEchoReq.Name = "buViewEchoReq";
            this.buViewEchoReq.Size = new System.Drawing.Size(26, 23);
            this.buViewEchoReq.TabIndex = 133;
            this.buViewEchoReq.UseVisualStyleBackColor = true;
            this.buViewEchoReq.Click += new System.EventHandler(this.buViewEchoReq_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(228, 112);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 13);
            this.label15.TabIndex = 128;
            this.label15.Text = "All messages";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // butShowAllMsgs
            // 
            this.butShowAllMsgs.BackgroundImage = ServiceTool.Properties.Resources.view;
            this.butShowAllMsgs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butShowAllMsgs.Location = new System.Drawing.Point(331, 107);
            this.butShowAllMsgs.Name = "butShowAllMsgs";
            this.butShowAllMsgs.Size = new System.Drawing.Size(26, 23);
            this.butShowAllMsgs.TabIndex = 127;
            this.butShowAllMsgs.UseVisualStyleBackColor = true;
            this.butShowAllMsgs.Click += new System.EventHandler(this.butShowAllMsgs_Click);
            // 
            // gbTubitakTests
            // 
            this.gbTubitakTests.Controls.Add(this.chFakeRsaSignature);
            this.gbTubitakTests.Controls.Add(this.chFakeCryptoB);
            this.gbTubitakTests.Controls.Add(this.chFakeCryptoA);
            this.gbTubitakTests.Controls.Add(this.chFakeCertificateDevSN);
            this.gbTubitakTests.Controls.Add(this.chFakePublicKey);
            this.gbTubitakTests.Controls.Add(this.chUseFakeCert);
            this.gbTubitakTests.Controls.Add(this.chUseFakeLrc);
            this.gbTubitakTests.Controls.Add(this.chFakeFFs);
            this.gbTubitakTests.Controls.Add(this.chUnknownTag);
            this.gbTubitakTests.Controls.Add(this.chFakeSN);
            this.gbTubitakTests.Controls.Add(this.chFakeTagData);
            this.gbTubitakTests.Controls.Add(this.chUseFakeTagLen);
            this.gbTubitakTests.Controls.Add(this.chUseInvalidMessageType);
            this.gbTubitakTests.Location = new System.Drawing.Point(866, 262);
            this.gbTubitakTests.Name = "gbTubitakTests";
            this.gbTubitakTests.Size = new System.Drawing.Size(200, 219);
            this.gbTubitakTests.TabIndex = 156;
            this.gbTubitakTests.TabStop = false;
            this.gbTubitakTests.Text = "Tubitak tests:";
            this.gbTubitakTests.Visible = false;
            // 
            // chFakeRsaSignature
            // 
            this.chFakeRsaSignature.AutoSize = true;
            this.chFakeRsaSignature.Location = new System.Drawing.Point(16, 181);
            this.chFakeRsaSignature.Name = "chFakeRsaSignature";
            this.chFakeRsaSignature.Size = new System.Drawing.Size(139, 17);
            this.chFakeRsaSignature.TabIndex = 143;
            this.chFakeRsaSignature.Text = "Use fake signature data";
            this.chFakeRsaSignature.UseVisualStyleBackColor = true;
            this.chFakeRsaSignature.CheckedChanged += new System.EventHandler(this.chFakeRsaSignature_CheckedChanged);
            // 
            // chFakeCryptoA
            // 
            this.chFakeCryptoA.AutoSize = true;
            this.chFakeCryptoA.Location = new System.Drawing.Point(16, 153);
            this.chFakeCryptoA.Name = "chFakeCryptoA";
            this.chFakeCryptoA.Size = new System.Drawing.Size(134, 17);
            this.chFakeCryptoA.TabIndex = 141;
            this.chFakeCryptoA.Text = "Use fake cryptogram A";
            this.chFakeCryptoA.UseVisualStyleBackColor = true;
            this.chFakeCryptoA.CheckedChanged += new System.EventHandler(this.cbFakeCryptoA_CheckedChanged);
            // 
            // chFakeCertificateDevSN
            // 
            this.chFakeCertificateDevSN.AutoSize = true;
            this.chFakeCertificateDevSN.Location = new System.Drawing.Point(16, 139);
            this.chFakeCertificateDevSN.Name = "chFakeCertificateDevSN";
            this.chFakeCertificateDevSN.Size = new System.Drawing.Size(156, 17);
            this.chFakeCertificateDevSN.TabIndex = 140;
            this.chFakeCertificateDevSN.Text = "Use fake serial in certificate";
            this.chFakeCertificateDevSN.UseVisualStyleBackColor = true;
            this.chFakeCertificateDevSN.CheckedChanged += new System.EventHandler(this.chFakeCertificateDevSN_CheckedChanged);
            // 
            // chUseFakeCert
            // 
            this.chUseFakeCert.AutoSize = true;
            this.chUseFakeCert.Location = new System.Drawing.Point(16, 111);
            this.chUseFakeCert.Name = "chUseFakeCert";
            this.chUseFakeCert.Size = new System.Drawing.Size(166, 17);
            this.chUseFakeCert.TabIndex = 142;
            this.chUseFakeCert.Text = "Use fake certificate (DFEF01)";
            this.chUseFakeCert.UseVisualStyleBackColor = true;
            this.chUseFakeCert.CheckedChanged += new System.EventHandler(this.chUseFakeCert_CheckedChanged);
            // 
            // chUseFakeLrc
            // 
            this.chUseFakeLrc.AutoSize = true;
            this.chUseFakeLrc.Location = new System.Drawing.Point(16, 97);
            this.chUseFakeLrc.Name = "chUseFakeLrc";
            this.chUseFakeLrc.Size = new System.Drawing.Size(101, 17);
            this.chUseFakeLrc.TabIndex = 137;
            this.chUseFakeLrc.Text = "Use wrong LRC";
            this.chUseFakeLrc.UseVisualStyleBackColor = true;
            this.chUseFakeLrc.CheckedChanged += new System.EventHandler(this.chUseFakeLrc_CheckedChanged);
            // 
            // chUnknownTag
            // 
            this.chUnknownTag.AutoSize = true;
            this.chUnknownTag.Location = new System.Drawing.Point(16, 69);
            this.chUnknownTag.Name = "chUnknownTag";
            this.chUnknownTag.Size = new System.Drawing.Size(110, 17);
            this.chUnknownTag.TabIndex = 136;
            this.chUnknownTag.Text = "Use unknown tag";
            this.chUnknownTag.UseVisualStyleBackColor = true;
            this.chUnknownTag.CheckedChanged += new System.EventHandler(this.chUnknownTag_CheckedChanged);
            // 
            // chFakeTagData
            // 
            this.chFakeTagData.AutoSize = true;
            this.chFakeTagData.Location = new System.Drawing.Point(16, 41);
            this.chFakeTagData.Name = "chFakeTagData";
            this.chFakeTagData.Size = new System.Drawing.Size(111, 17);
            this.chFakeTagData.TabIndex = 135;
            this.chFakeTagData.Text = "Use fake tag data";
            this.chFakeTagData.UseVisualStyleBackColor = true;
            this.chFakeTagData.CheckedChanged += new System.EventHandler(this.cbFakeTagData_CheckedChanged);
            // 
            // chUseFakeTagLen
            // 
            this.chUseFakeTagLen.AutoSize = true;
            this.chUseFakeTagLen.Location = new System.Drawing.Point(16, 27);
            this.chUseFakeTagLen.Name = "chUseFakeTagLen";
            this.chUseFakeTagLen.Size = new System.Drawing.Size(119, 17);
            this.chUseFakeTagLen.TabIndex = 138;
            this.chUseFakeTagLen.Text = "Use fake tag length";
            this.chUseFakeTagLen.UseVisualStyleBackColor = true;
            this.chUseFakeTagLen.CheckedChanged += new System.EventHandler(this.chUseFakeTagLen_CheckedChanged);
            // 
            // chUseInvalidMessageType
            // 
            this.chUseInvalidMessageType.AutoSize = true;
            this.chUseInvalidMessageType.Location = new System.Drawing.Point(16, 13);
            this.chUseInvalidMessageType.Name = "chUseInvalidMessageType";
            this.chUseInvalidMessageType.Size = new System.Drawing.Size(123, 17);
            this.chUseInvalidMessageType.TabIndex = 139;
            this.chUseInvalidMessageType.Text = "Use invalid message";
            this.chUseInvalidMessageType.UseVisualStyleBackColor = true;
            this.chUseInvalidMessageType.CheckedChanged += new System.EventHandler(this.chUseInvalidMessageType_CheckedChanged);
            // 
            // butShowKeys
            // 
            this.butShowKeys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.butShowKeys.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butShowKeys.Location = new System.Drawing.Point(498, 409);
            this.butShowKeys.Name = "butShowKeys";
            this.butShowKeys.Size = new System.Drawing.Size(357, 23);
            this.butShowKeys.TabIndex = 157;
            this.butShowKeys.Text = "Show GMP3 Encryption keys (Tubitak test)";
            this.butShowKeys.UseVisualStyleBackColor = true;
            this.butShowKeys.Visible = false;
            this.butShowKeys.Click += new System.EventHandler(this.butShowKeys_Click);
            // 
            // chUseFakeKenc
            // 
            this.chUseFakeKenc.AutoSize = true;
            this.chUseFakeKenc.Location = new System.Drawing.Point(498, 435);
            this.chUseFakeKenc.Name = "chUseFakeKenc";
            this.chUseFakeKenc.Size = new System.Drawing.Size(97, 17);
            this.chUseFakeKenc.TabIndex = 142;
            this.chUseFakeKenc.Text = "Use fake Kenc";
            this.chUseFakeKenc.UseVisualStyleBackColor = true;
            this.chUseFakeKenc.Visible = false;
            this.chUseFakeKenc.CheckedChanged += new System.EventHandler(this.cbUseFakeKenc_CheckedChanged);
            // 
            // chWithoutUniqueValue
            // 
            this.chWithoutUniqueValue.AutoSize = true;
            this.chWithoutUniqueValue.Location = new System.Drawing.Point(634, 435);
            this.chWithoutUniqueValue.Name = "chWithoutUniqueValue";
            this.chWithoutUniqueValue.Size = new System.Drawing.Size(171, 17);
            this.chWithoutUniqueValue.TabIndex = 158;
            this.chWithoutUniqueValue.Text = "Work without unique value tag";
            this.chWithoutUniqueValue.UseVisualStyleBackColor = true;
            this.chWithoutUniqueValue.Visible = false;
            this.chWithoutUniqueValue.CheckedChanged += new System.EventHandler(this.chWithoutUniqueValue_CheckedChanged);
            // 
            // UCGmp3Couple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chWithoutUniqueValue);
            this.Controls.Add(this.gbCoupling);
            this.Controls.Add(this.chUseFakeKenc);
            this.Controls.Add(this.butShowKeys);
            this.Controls.Add(this.gbTubitakTests);
            this.Controls.Add(this.gbResults);
            this.Controls.Add(this.gbSale);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.statusStrip1);
            this.Name = "UCGmp3Couple";
            this.Size = new System.Drawing.Size(1090, 564);
            this.Load += new System.EventHandler(this.UCGmp3Couple_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbSale.ResumeLayout(false);
            this.gbSale.PerformLayout();
            this.gbCoupling.ResumeLayout(false);
            this.gbCoupling.PerformLayout();
            this.gbResults.ResumeLayout(false);
            this.gbResults.PerformLayout();
            this.gbTubitakTests.ResumeLayout(false);
            this.gbTubitakTests.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssl;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnStartProcedure;
        private System.Windows.Forms.TextBox tbInitReq;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbInitResp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbKeyResp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbKeyReq;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbCloseResp;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbCloseReq;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbPcId;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnTestSale;
        private System.Windows.Forms.CheckBox chGmp3;
        private System.Windows.Forms.TextBox tbPcVendor;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbPcModel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbSN;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnReadSN;
        private System.Windows.Forms.TextBox tbDepPrice;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnSellDep;
        private System.Windows.Forms.Button btnCloseRec;
        private System.Windows.Forms.TextBox tbDepQty;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbDepTaxGr;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbArtMeasure;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tbArtQty;
        private System.Windows.Forms.TextBox tbArtPrice;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnSellArticle;
        private System.Windows.Forms.TextBox tbArtName;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbArtProductGroup;
        private System.Windows.Forms.TextBox tbArtPlu;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnGeneratRecNum;
        private System.Windows.Forms.TextBox tbAppExe;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button butSelectExe;
        private System.Windows.Forms.Button butChangePass;
        private System.Windows.Forms.Button butReadPCId;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button btnCloseNonFiscRec;
        private System.Windows.Forms.Button butOpenParkingReceipt;
        private System.Windows.Forms.Button butOpenFoodReceipt;
        private System.Windows.Forms.TextBox tbPayment;
        private System.Windows.Forms.Button butPayment;
        private System.Windows.Forms.ComboBox cbPayType;
        private System.Windows.Forms.ComboBox cbReceiptNumber;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button butReadPayments;
        private System.Windows.Forms.TextBox tbFreeText;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Button butPrintFreeText;
        private System.Windows.Forms.Button butViewInitMsg;
        private System.Windows.Forms.Button butViewInitResp;
        private System.Windows.Forms.Button butViewKeyReq;
        private System.Windows.Forms.Button butViewKeyResp;
        private System.Windows.Forms.Button butViewCloseReq;
        private System.Windows.Forms.Button butViewCloseResp;
        private System.Windows.Forms.CheckBox chFakeCryptoB;
        private System.Windows.Forms.CheckBox chFakeSN;
        private System.Windows.Forms.Button butShowFullLog;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button butSelectRoot;
        private System.Windows.Forms.TextBox tbRoot;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button butSelectSubRoot;
        private System.Windows.Forms.TextBox tbSubRoot;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.CheckBox chFakeFFs;
        private System.Windows.Forms.CheckBox chFakePublicKey;
        private System.Windows.Forms.TextBox tbLibVersion;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox tbExpirationDays;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.DateTimePicker dtpExpiration;
        private System.Windows.Forms.Button butDeleteKeys;
        private System.Windows.Forms.Button btnInvoice;
        private System.Windows.Forms.Button btnAdvance;
        private System.Windows.Forms.Button btnBill;
        private System.Windows.Forms.Button butCancelLastPayment;
        private System.Windows.Forms.Button butCancelAllPayments;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button butDuplicate;
        private System.Windows.Forms.Button butCancelReceipt;
        private System.Windows.Forms.TextBox tbDiscount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbPerc;
        private System.Windows.Forms.GroupBox gbSale;
        private System.Windows.Forms.GroupBox gbCoupling;
        private System.Windows.Forms.GroupBox gbResults;
        private System.Windows.Forms.GroupBox gbTubitakTests;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chFakeTagData;
        private System.Windows.Forms.CheckBox chUnknownTag;
        private System.Windows.Forms.CheckBox chUseFakeLrc;
        private System.Windows.Forms.CheckBox chUseFakeTagLen;
        private System.Windows.Forms.CheckBox chUseInvalidMessageType;
        private System.Windows.Forms.CheckBox chFakeCertificateDevSN;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button butShowAllMsgs;
        private System.Windows.Forms.Button butShowKeys;
        private System.Windows.Forms.CheckBox chFakeCryptoA;
        private System.Windows.Forms.CheckBox chUseFakeKenc;
        private System.Windows.Forms.CheckBox chUseFakeCert;
        private System.Windows.Forms.CheckBox chWithoutUniqueValue;
        private System.Windows.Forms.Button btnEcho;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbEchoReq;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox tbEchoResp;
        private System.Windows.Forms.Button butViewEchoResp;
        private System.Windows.Forms.Button buViewEchoReq;
        private System.Windows.Forms.CheckBox chFakeRsaSignature;
    }
}
