namespace ServiceTool.Controls
{
    partial class UCOperators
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
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.ucbRole = new Normevio.Controls.UComboBox();
            this.utbPassword = new Normevio.Controls.UTextBox();
            this.utbName = new Normevio.Controls.UTextBox();
            this.dgvOperators = new Normevio.Controls.UDataGridView();
            this.dgv_Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssl = new System.Windows.Forms.ToolStripStatusLabel();
            this.ep1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.bsOperators = new System.Windows.Forms.BindingSource(this.components);
            this.dgv_password = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_userName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_role = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isChangedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.deletedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperators)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ep1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOperators)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvOperators);
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(975, 464);
            this.splitContainer1.SplitterDistance = 88;
            this.splitContainer1.TabIndex = 3;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btnReload);
            this.splitContainer2.Panel1.Controls.Add(this.btnSearch);
            this.splitContainer2.Panel1.Controls.Add(this.tbSearch);
            this.splitContainer2.Panel1.Controls.Add(this.btnDelete);
            this.splitContainer2.Panel1.Controls.Add(this.btnSave);
            this.splitContainer2.Panel1.Controls.Add(this.btnNew);
            this.splitContainer2.Panel1.Controls.Add(this.btnUpload);
            this.splitContainer2.Panel1.Controls.Add(this.btnDownload);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ucbRole);
            this.splitContainer2.Panel2.Controls.Add(this.utbPassword);
            this.splitContainer2.Panel2.Controls.Add(this.utbName);
            this.splitContainer2.Size = new System.Drawing.Size(975, 88);
            this.splitContainer2.SplitterDistance = 35;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // btnReload
            // 
            this.btnReload.Location = new System.Drawing.Point(368, 6);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(70, 24);
            this.btnReload.TabIndex = 8;
            this.btnReload.Text = "Reload";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(896, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 24);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tbSearch
            // 
            this.tbSearch.Location = new System.Drawing.Point(694, 7);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(196, 20);
            this.tbSearch.TabIndex = 11;
            this.tbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyDown);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(520, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 24);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(596, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 24);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(444, 6);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(70, 24);
            this.btnNew.TabIndex = 9;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(128, 6);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(99, 24);
            this.btnUpload.TabIndex = 7;
            this.btnUpload.Text = "Upload operators";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(9, 6);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(116, 24);
            this.btnDownload.TabIndex = 6;
            this.btnDownload.Text = "Download operators";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // ucbRole
            // 
            this.ucbRole.BindingObject = this.bsOperators;
            this.ucbRole.CodeEnabled = true;
            this.ucbRole.CodeVisible = true;
            this.ucbRole.DataBind = new System.Windows.Forms.Binding("SelectedValue", this.bsOperators, "Role", true);
            this.ucbRole.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsOperators, "Role", true));
            this.ucbRole.DataSource = null;
            this.ucbRole.DisplayMember = "";
            this.ucbRole.Location = new System.Drawing.Point(415, 7);
            this.ucbRole.MaxDropDownItems = 12;
            this.ucbRole.Name = "ucbRole";
            this.ucbRole.ResetStateEvenIfNoPermsSet = false;
            this.ucbRole.SelectedIndex = -1;
            this.ucbRole.SelectedItem = null;
            this.ucbRole.SelectedText = "";
            this.ucbRole.SelectedValue = null;
            this.ucbRole.Size = new System.Drawing.Size(162, 37);
            this.ucbRole.TabIndex = 3;
            this.ucbRole.uDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ucbRole.UEnabled = true;
            this.ucbRole.uLText = "Role";
            this.ucbRole.uText = "";
            this.ucbRole.UVisible = true;
            this.ucbRole.ValueMember = "";
            this.ucbRole.Validating += new System.ComponentModel.CancelEventHandler(this.ucbRole_Validating);
            this.ucbRole.Leave += new System.EventHandler(this.ucbRole_Leave);
            // 
            // utbPassword
            // 
            this.utbPassword.BindingObject = this.bsOperators;
            this.utbPassword.CodeEnabled = true;
            this.utbPassword.CodeVisible = true;
            this.utbPassword.DataBind = new System.Windows.Forms.Binding("Text", this.bsOperators, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "");
            this.utbPassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsOperators, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.utbPassword.Location = new System.Drawing.Point(12, 6);
            this.utbPassword.MaxLength = 8;
            this.utbPassword.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.utbPassword.MinLength = ((short)(0));
            this.utbPassword.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.utbPassword.Name = "utbPassword";
            this.utbPassword.ReadOnly = false;
            this.utbPassword.ResetStateEvenIfNoPermsSet = false;
            this.utbPassword.ShowEmpty = true;
            this.utbPassword.Size = new System.Drawing.Size(94, 36);
            this.utbPassword.TabIndex = 1;
            this.utbPassword.TbBackColor = System.Drawing.Color.White;
            this.utbPassword.uDigs = Normevio.Controls.Digits.Numbers;
            this.utbPassword.UEnabled = true;
            this.utbPassword.uLText = "Password";
            this.utbPassword.UVisible = true;
            this.utbPassword.Validating += new System.ComponentModel.CancelEventHandler(this.utbPassword_Validating);
            this.utbPassword.Leave += new System.EventHandler(this.utbControl_Leave);
            this.utbPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.utbControl_KeyDown);
            // 
            // utbName
            // 
            this.utbName.BindingObject = this.bsOperators;
            this.utbName.CodeEnabled = true;
            this.utbName.CodeVisible = true;
            this.utbName.DataBind = new System.Windows.Forms.Binding("Text", this.bsOperators, "UserName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "");
            this.utbName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsOperators, "UserName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.utbName.Location = new System.Drawing.Point(122, 6);
            this.utbName.MaxLength = 20;
            this.utbName.MinLength = ((short)(0));
            this.utbName.Name = "utbName";
            this.utbName.ReadOnly = false;
            this.utbName.ResetStateEvenIfNoPermsSet = false;
            this.utbName.Size = new System.Drawing.Size(277, 36);
            this.utbName.TabIndex = 2;
            this.utbName.TbBackColor = System.Drawing.Color.White;
            this.utbName.UEnabled = true;
            this.utbName.uLText = "Name";
            this.utbName.UVisible = true;
            this.utbName.Leave += new System.EventHandler(this.utbControl_Leave);
            this.utbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.utbControl_KeyDown);
            // 
            // dgvOperators
            // 
            this.dgvOperators.AllowUserToAddRows = false;
            this.dgvOperators.AllowUserToDeleteRows = false;
            this.dgvOperators.AutoGenerateColumns = false;
            this.dgvOperators.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOperators.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_password,
            this.dgv_userName,
            this.dgv_role,
            this.dgv_Column1,
            this.isChangedDataGridViewCheckBoxColumn,
            this.deletedDataGridViewCheckBoxColumn});
            this.dgvOperators.DataSource = this.bsOperators;
            this.dgvOperators.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOperators.Location = new System.Drawing.Point(0, 0);
            this.dgvOperators.Name = "dgvOperators";
            this.dgvOperators.ReadOnly = true;
            this.dgvOperators.Size = new System.Drawing.Size(975, 350);
            this.dgvOperators.TabIndex = 1;
            // 
            // dgv_Column1
            // 
            this.dgv_Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_Column1.HeaderText = "";
            this.dgv_Column1.Name = "dgv_Column1";
            this.dgv_Column1.ReadOnly = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl});
            this.statusStrip1.Location = new System.Drawing.Point(0, 350);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(975, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Click += new System.EventHandler(this.statusStrip1_Click);
            // 
            // tssl
            // 
            this.tssl.Name = "tssl";
            this.tssl.Size = new System.Drawing.Size(0, 17);
            // 
            // ep1
            // 
            this.ep1.ContainerControl = this;
            // 
            // bsOperators
            // 
            this.bsOperators.DataSource = typeof(Normevio.ServiceTool.BObjects.Operators.TOperator);
            this.bsOperators.CurrentChanged += new System.EventHandler(this.bsOperators_CurrentChanged);
            // 
            // dgv_password
            // 
            this.dgv_password.DataPropertyName = "Password";
            this.dgv_password.HeaderText = "Password";
            this.dgv_password.Name = "dgv_password";
            this.dgv_password.ReadOnly = true;
            // 
            // dgv_userName
            // 
            this.dgv_userName.DataPropertyName = "UserName";
            this.dgv_userName.HeaderText = "UserName";
            this.dgv_userName.Name = "dgv_userName";
            this.dgv_userName.ReadOnly = true;
            this.dgv_userName.Width = 200;
            // 
            // dgv_role
            // 
            this.dgv_role.DataPropertyName = "Role";
            this.dgv_role.HeaderText = "Role";
            this.dgv_role.Name = "dgv_role";
            this.dgv_role.ReadOnly = true;
            this.dgv_role.Width = 150;
            // 
            // isChangedDataGridViewCheckBoxColumn
            // 
            this.isChangedDataGridViewCheckBoxColumn.DataPropertyName = "IsChanged";
            this.isChangedDataGridViewCheckBoxColumn.HeaderText = "IsChanged";
            this.isChangedDataGridViewCheckBoxColumn.Name = "isChangedDataGridViewCheckBoxColumn";
            this.isChangedDataGridViewCheckBoxColumn.ReadOnly = true;
            this.isChangedDataGridViewCheckBoxColumn.Visible = false;
            // 
            // deletedDataGridViewCheckBoxColumn
            // 
            this.deletedDataGridViewCheckBoxColumn.DataPropertyName = "Deleted";
            this.deletedDataGridViewCheckBoxColumn.HeaderText = "Deleted";
            this.deletedDataGridViewCheckBoxColumn.Name = "deletedDataGridViewCheckBoxColumn";
            this.deletedDataGridViewCheckBoxColumn.ReadOnly = true;
            this.deletedDataGridViewCheckBoxColumn.Visible = false;
            // 
            // UCOperators
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UCOperators";
            this.Size = new System.Drawing.Size(975, 464);
            this.Load += new System.EventHandler(this.UCOperators_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperators)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ep1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOperators)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnDownload;
        private Normevio.Controls.UComboBox ucbRole;
        private Normevio.Controls.UTextBox utbPassword;
        private Normevio.Controls.UTextBox utbName;
        private System.Windows.Forms.BindingSource bsOperators;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssl;
        private System.Windows.Forms.ErrorProvider ep1;
        private Normevio.Controls.UDataGridView dgvOperators;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_password;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_userName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_role;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isChangedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn deletedDataGridViewCheckBoxColumn;
    }
}
