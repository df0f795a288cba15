namespace ServiceTool.Controls
{
    partial class UCParameters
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnReload = new System.Windows.Forms.ToolStripButton();
            this.btnUpload = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnNew = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.tbSearch = new System.Windows.Forms.ToolStripTextBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.ucbExtendedReport = new Normevio.Controls.UComboBox();
            this.ucbPrintLogo = new Normevio.Controls.UComboBox();
            this.ucbEJFont = new Normevio.Controls.UComboBox();
            this.utbAutoLogOff = new Normevio.Controls.UTextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssl = new System.Windows.Forms.ToolStripStatusLabel();
            this.utbInvLimit = new Normevio.Controls.UTextBox();
            this.utbNoPOS = new Normevio.Controls.UTextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ucbExtendedReport);
            this.splitContainer1.Panel2.Controls.Add(this.ucbPrintLogo);
            this.splitContainer1.Panel2.Controls.Add(this.ucbEJFont);
            this.splitContainer1.Panel2.Controls.Add(this.utbAutoLogOff);
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.utbInvLimit);
            this.splitContainer1.Panel2.Controls.Add(this.utbNoPOS);
            this.splitContainer1.Size = new System.Drawing.Size(975, 464);
            this.splitContainer1.SplitterDistance = 34;
            this.splitContainer1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReload,
            this.btnUpload,
            this.btnSave,
            this.btnNew,
            this.btnDelete,
            this.tbSearch,
            this.btnSearch});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(975, 33);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnReload
            // 
            this.btnReload.AutoSize = false;
            this.btnReload.BackgroundImage = global::ServiceTool.Properties.Resources.replace2;
            this.btnReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnReload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(30, 30);
            this.btnReload.Text = "Reload";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.AutoSize = false;
            this.btnUpload.BackgroundImage = global::ServiceTool.Properties.Resources.pda_write;
            this.btnUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(30, 30);
            this.btnUpload.Text = "Send current logo to device's SD card";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = false;
            this.btnSave.BackgroundImage = global::ServiceTool.Properties.Resources.disk_blue;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(30, 30);
            this.btnSave.Text = "Save";
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.AutoSize = false;
            this.btnNew.BackgroundImage = global::ServiceTool.Properties.Resources.add2;
            this.btnNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(30, 30);
            this.btnNew.Text = "New";
            this.btnNew.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSize = false;
            this.btnDelete.BackgroundImage = global::ServiceTool.Properties.Resources.delete;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 30);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Visible = false;
            // 
            // tbSearch
            // 
            this.tbSearch.BackColor = System.Drawing.Color.FromArgb(50, 230, 255);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(300, 33);
            this.tbSearch.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.AutoSize = false;
            this.btnSearch.BackgroundImage = global::ServiceTool.Properties.Resources.view;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(30, 30);
            this.btnSearch.Text = "Search";
            this.btnSearch.Visible = false;
            // 
            // ucbExtendedReport
            // 
            this.ucbExtendedReport.BindingObject = null;
            this.ucbExtendedReport.CodeEnabled = true;
            this.ucbExtendedReport.CodeVisible = true;
            this.ucbExtendedReport.DataBind = null;
            this.ucbExtendedReport.DataSource = null;
            this.ucbExtendedReport.DisplayMember = "";
            this.ucbExtendedReport.Location = new System.Drawing.Point(20, 146);
            this.ucbExtendedReport.MaxDropDownItems = 12;
            this.ucbExtendedReport.Name = "ucbExtendedReport";
            this.ucbExtendedReport.ResetStateEvenIfNoPermsSet = false;
            this.ucbExtendedReport.SelectedIndex = -1;
            this.ucbExtendedReport.SelectedItem = null;
            this.ucbExtendedReport.SelectedText = "";
            this.ucbExtendedReport.SelectedValue = null;
            this.ucbExtendedReport.Size = new System.Drawing.Size(159, 36);
            this.ucbExtendedReport.TabIndex = 3;
            this.ucbExtendedReport.uDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ucbExtendedReport.UEnabled = true;
            this.ucbExtendedReport.uLText = "Extended report";
            this.ucbExtendedReport.uText = "";
            this.ucbExtendedReport.UVisible = true;
            this.ucbExtendedReport.ValueMember = "";
            this.ucbExtendedReport.SelectedIndexChanged += new System.EventHandler(this.ucbExtendedReport_SelectedIndexChanged);
            // 
            // ucbPrintLogo
            // 
            this.ucbPrintLogo.BindingObject = null;
            this.ucbPrintLogo.CodeEnabled = true;
            this.ucbPrintLogo.CodeVisible = true;
            this.ucbPrintLogo.DataBind = null;
            this.ucbPrintLogo.DataSource = null;
            this.ucbPrintLogo.DisplayMember = "";
            this.ucbPrintLogo.Location = new System.Drawing.Point(20, 104);
            this.ucbPrintLogo.MaxDropDownItems = 12;
            this.ucbPrintLogo.Name = "ucbPrintLogo";
            this.ucbPrintLogo.ResetStateEvenIfNoPermsSet = false;
            this.ucbPrintLogo.SelectedIndex = -1;
            this.ucbPrintLogo.SelectedItem = null;
            this.ucbPrintLogo.SelectedText = "";
            this.ucbPrintLogo.SelectedValue = null;
            this.ucbPrintLogo.Size = new System.Drawing.Size(159, 36);
            this.ucbPrintLogo.TabIndex = 2;
            this.ucbPrintLogo.uDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ucbPrintLogo.UEnabled = true;
            this.ucbPrintLogo.uLText = "Print logo";
            this.ucbPrintLogo.uText = "";
            this.ucbPrintLogo.UVisible = true;
            this.ucbPrintLogo.ValueMember = "";
            this.ucbPrintLogo.SelectedIndexChanged += new System.EventHandler(this.ucbPrintLogo_SelectedIndexChanged);
            // 
            // ucbEJFont
            // 
            this.ucbEJFont.BindingObject = null;
            this.ucbEJFont.CodeEnabled = true;
            this.ucbEJFont.CodeVisible = true;
            this.ucbEJFont.DataBind = null;
            this.ucbEJFont.DataSource = null;
            this.ucbEJFont.DisplayMember = "";
            this.ucbEJFont.Location = new System.Drawing.Point(20, 62);
            this.ucbEJFont.MaxDropDownItems = 12;
            this.ucbEJFont.Name = "ucbEJFont";
            this.ucbEJFont.ResetStateEvenIfNoPermsSet = false;
            this.ucbEJFont.SelectedIndex = -1;
            this.ucbEJFont.SelectedItem = null;
            this.ucbEJFont.SelectedText = "";
            this.ucbEJFont.SelectedValue = null;
            this.ucbEJFont.Size = new System.Drawing.Size(159, 36);
            this.ucbEJFont.TabIndex = 1;
            this.ucbEJFont.uDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ucbEJFont.UEnabled = true;
            this.ucbEJFont.uLText = "EJ small font";
            this.ucbEJFont.uText = "";
            this.ucbEJFont.UVisible = true;
            this.ucbEJFont.ValueMember = "";
            this.ucbEJFont.SelectedIndexChanged += new System.EventHandler(this.ucbEJFont_SelectedIndexChanged);
            // 
            // utbAutoLogOff
            // 
            this.utbAutoLogOff.BindingObject = null;
            this.utbAutoLogOff.CodeEnabled = true;
            this.utbAutoLogOff.CodeVisible = true;
            this.utbAutoLogOff.DataBind = null;
            this.utbAutoLogOff.Location = new System.Drawing.Point(20, 188);
            this.utbAutoLogOff.MaxLength = 4;
            this.utbAutoLogOff.MinLength = 0;
            this.utbAutoLogOff.Name = "utbAutoLogOff";
            this.utbAutoLogOff.ReadOnly = false;
            this.utbAutoLogOff.ResetStateEvenIfNoPermsSet = false;
            this.utbAutoLogOff.Size = new System.Drawing.Size(159, 36);
            this.utbAutoLogOff.TabIndex = 4;
            this.utbAutoLogOff.TbBackColor = System.Drawing.Color.White;
            this.utbAutoLogOff.UEnabled = true;
            this.utbAutoLogOff.uLText = "Auto sleep (minutes)";
            this.utbAutoLogOff.UVisible = true;
            this.utbAutoLogOff.TextChanged += new System.EventHandler(this.utbAutoLogOff_TextChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl});
            this.statusStrip1.Location = new System.Drawing.Point(0, 404);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(975, 22);
            this.statusStrip1.TabIndex = 21;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // tssl
            // 
            this.tssl.Name = "tssl";
            this.tssl.Size = new System.Drawing.Size(19, 17);
            this.tssl.Text = "    ";
            // 
            // utbInvLimit
            // 
            this.utbInvLimit.BindingObject = null;
            this.utbInvLimit.CodeEnabled = true;
            this.utbInvLimit.CodeVisible = true;
            this.utbInvLimit.DataBind = null;
            this.utbInvLimit.Location = new System.Drawing.Point(20, 230);
            this.utbInvLimit.MaxLength = 10;
            this.utbInvLimit.MinLength = 0;
            this.utbInvLimit.Name = "utbInvLimit";
            this.utbInvLimit.ReadOnly = false;
            this.utbInvLimit.ResetStateEvenIfNoPermsSet = false;
            this.utbInvLimit.Size = new System.Drawing.Size(159, 36);
            this.utbInvLimit.TabIndex = 5;
            this.utbInvLimit.TbBackColor = System.Drawing.Color.White;
            this.utbInvLimit.uDigs = Normevio.Controls.Digits.Two;
            this.utbInvLimit.UEnabled = true;
            this.utbInvLimit.uLText = "Receipt amount limit (10)";
            this.utbInvLimit.UVisible = true;
            this.utbInvLimit.Visible = false;
            this.utbInvLimit.TextChanged += new System.EventHandler(this.utbInvLimit_TextChanged);
            // 
            // utbNoPOS
            // 
            this.utbNoPOS.BindingObject = null;
            this.utbNoPOS.CodeEnabled = true;
            this.utbNoPOS.CodeVisible = true;
            this.utbNoPOS.DataBind = null;
            this.utbNoPOS.Location = new System.Drawing.Point(20, 20);
            this.utbNoPOS.MaxLength = 15;
            this.utbNoPOS.MinLength = 0;
            this.utbNoPOS.Name = "utbNoPOS";
            this.utbNoPOS.ReadOnly = false;
            this.utbNoPOS.ResetStateEvenIfNoPermsSet = false;
            this.utbNoPOS.Size = new System.Drawing.Size(159, 36);
            this.utbNoPOS.TabIndex = 0;
            this.utbNoPOS.TbBackColor = System.Drawing.Color.White;
            this.utbNoPOS.UEnabled = true;
            this.utbNoPOS.uLText = "POS number (15)";
            this.utbNoPOS.UVisible = true;
            this.utbNoPOS.TextChanged += new System.EventHandler(this.utbNoPOS_TextChanged);
            // 
            // UCParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UCParameters";
            this.Size = new System.Drawing.Size(975, 464);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private Normevio.Controls.UTextBox utbInvLimit;
        private Normevio.Controls.UTextBox utbNoPOS;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssl;
        private Normevio.Controls.UTextBox utbAutoLogOff;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnReload;
        private System.Windows.Forms.ToolStripButton btnNew;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripTextBox tbSearch;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private Normevio.Controls.UComboBox ucbEJFont;
        private Normevio.Controls.UComboBox ucbPrintLogo;
        private Normevio.Controls.UComboBox ucbExtendedReport;
        private System.Windows.Forms.ToolStripButton btnUpload;
    }
}
