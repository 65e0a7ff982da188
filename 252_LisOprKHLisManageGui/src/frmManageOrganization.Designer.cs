namespace Lis.Opr.KHLisManage.Gui
{
    partial class frmManageOrganization
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_dgvOrg = new System.Windows.Forms.DataGridView();
            this.colOrgid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrgName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_pnlOrg = new System.Windows.Forms.Panel();
            this.lblOrgid = new System.Windows.Forms.Label();
            this.m_txtOrgid = new System.Windows.Forms.TextBox();
            this.lblOrgName = new System.Windows.Forms.Label();
            this.m_txtOrgName = new System.Windows.Forms.TextBox();
            this.lblOrgComment = new System.Windows.Forms.Label();
            this.m_txtOrgComment = new System.Windows.Forms.TextBox();
            this.m_cmdNew = new System.Windows.Forms.Button();
            this.m_cmdSaveOrg = new System.Windows.Forms.Button();
            this.m_cmdDelOrg = new System.Windows.Forms.Button();
            this.m_cmdClose = new System.Windows.Forms.Button();
            this.m_grpAllItem = new System.Windows.Forms.GroupBox();
            this.m_dgvAllItem = new System.Windows.Forms.DataGridView();
            this.colAllItemid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAllItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAllItemPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_pnlItemButtons = new System.Windows.Forms.Panel();
            this.m_cmdAddItem = new System.Windows.Forms.Button();
            this.m_cmdRemoveItem = new System.Windows.Forms.Button();
            this.m_grpOrgItem = new System.Windows.Forms.GroupBox();
            this.m_dgvOrgItem = new System.Windows.Forms.DataGridView();
            this.colItemid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvOrg)).BeginInit();
            this.m_pnlOrg.SuspendLayout();
            this.m_grpAllItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAllItem)).BeginInit();
            this.m_pnlItemButtons.SuspendLayout();
            this.m_grpOrgItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvOrgItem)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dgvOrg
            // 
            this.m_dgvOrg.AllowUserToAddRows = false;
            this.m_dgvOrg.AllowUserToDeleteRows = false;
            this.m_dgvOrg.AutoGenerateColumns = false;
            this.m_dgvOrg.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvOrg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrgid,
            this.colOrgName,
            this.colComment});
            this.m_dgvOrg.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_dgvOrg.MultiSelect = false;
            this.m_dgvOrg.Name = "m_dgvOrg";
            this.m_dgvOrg.ReadOnly = true;
            this.m_dgvOrg.RowHeadersVisible = false;
            this.m_dgvOrg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvOrg.Size = new System.Drawing.Size(330, 600);
            this.m_dgvOrg.TabIndex = 0;
            this.m_dgvOrg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvOrg_CellClick);
            // 
            // colOrgid
            // 
            this.colOrgid.DataPropertyName = "orgid_vchr";
            this.colOrgid.HeaderText = "机构编号";
            this.colOrgid.Name = "colOrgid";
            this.colOrgid.Width = 80;
            // 
            // colOrgName
            // 
            this.colOrgName.DataPropertyName = "org_name_vchr";
            this.colOrgName.HeaderText = "机构名称";
            this.colOrgName.Name = "colOrgName";
            this.colOrgName.Width = 130;
            // 
            // colComment
            // 
            this.colComment.DataPropertyName = "comment_vchr";
            this.colComment.HeaderText = "备注";
            this.colComment.Name = "colComment";
            this.colComment.Width = 110;
            // 
            // m_pnlOrg
            // 
            this.m_pnlOrg.Controls.Add(this.lblOrgid);
            this.m_pnlOrg.Controls.Add(this.m_txtOrgid);
            this.m_pnlOrg.Controls.Add(this.lblOrgName);
            this.m_pnlOrg.Controls.Add(this.m_txtOrgName);
            this.m_pnlOrg.Controls.Add(this.lblOrgComment);
            this.m_pnlOrg.Controls.Add(this.m_txtOrgComment);
            this.m_pnlOrg.Controls.Add(this.m_cmdNew);
            this.m_pnlOrg.Controls.Add(this.m_cmdSaveOrg);
            this.m_pnlOrg.Controls.Add(this.m_cmdDelOrg);
            this.m_pnlOrg.Controls.Add(this.m_cmdClose);
            this.m_pnlOrg.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlOrg.Name = "m_pnlOrg";
            this.m_pnlOrg.Size = new System.Drawing.Size(670, 110);
            this.m_pnlOrg.TabIndex = 1;
            // 
            // lblOrgid
            // 
            this.lblOrgid.AutoSize = true;
            this.lblOrgid.Location = new System.Drawing.Point(10, 14);
            this.lblOrgid.Name = "lblOrgid";
            this.lblOrgid.Text = "机构编号";
            // 
            // m_txtOrgid
            // 
            this.m_txtOrgid.Location = new System.Drawing.Point(80, 10);
            this.m_txtOrgid.Name = "m_txtOrgid";
            this.m_txtOrgid.ReadOnly = true;
            this.m_txtOrgid.Size = new System.Drawing.Size(120, 23);
            this.m_txtOrgid.TabStop = false;
            // 
            // lblOrgName
            // 
            this.lblOrgName.AutoSize = true;
            this.lblOrgName.Location = new System.Drawing.Point(214, 14);
            this.lblOrgName.Name = "lblOrgName";
            this.lblOrgName.Text = "机构名称";
            // 
            // m_txtOrgName
            // 
            this.m_txtOrgName.Location = new System.Drawing.Point(284, 10);
            this.m_txtOrgName.Name = "m_txtOrgName";
            this.m_txtOrgName.Size = new System.Drawing.Size(240, 23);
            this.m_txtOrgName.TabIndex = 0;
            // 
            // lblOrgComment
            // 
            this.lblOrgComment.AutoSize = true;
            this.lblOrgComment.Location = new System.Drawing.Point(10, 46);
            this.lblOrgComment.Name = "lblOrgComment";
            this.lblOrgComment.Text = "备注";
            // 
            // m_txtOrgComment
            // 
            this.m_txtOrgComment.Location = new System.Drawing.Point(80, 42);
            this.m_txtOrgComment.Name = "m_txtOrgComment";
            this.m_txtOrgComment.Size = new System.Drawing.Size(444, 23);
            this.m_txtOrgComment.TabIndex = 1;
            // 
            // m_cmdNew
            // 
            this.m_cmdNew.Location = new System.Drawing.Point(80, 74);
            this.m_cmdNew.Name = "m_cmdNew";
            this.m_cmdNew.Size = new System.Drawing.Size(75, 28);
            this.m_cmdNew.TabIndex = 2;
            this.m_cmdNew.Text = "新增";
            this.m_cmdNew.Click += new System.EventHandler(this.m_cmdNew_Click);
            // 
            // m_cmdSaveOrg
            // 
            this.m_cmdSaveOrg.Location = new System.Drawing.Point(165, 74);
            this.m_cmdSaveOrg.Name = "m_cmdSaveOrg";
            this.m_cmdSaveOrg.Size = new System.Drawing.Size(75, 28);
            this.m_cmdSaveOrg.TabIndex = 3;
            this.m_cmdSaveOrg.Text = "保存";
            this.m_cmdSaveOrg.Click += new System.EventHandler(this.m_cmdSaveOrg_Click);
            // 
            // m_cmdDelOrg
            // 
            this.m_cmdDelOrg.Location = new System.Drawing.Point(250, 74);
            this.m_cmdDelOrg.Name = "m_cmdDelOrg";
            this.m_cmdDelOrg.Size = new System.Drawing.Size(75, 28);
            this.m_cmdDelOrg.TabIndex = 4;
            this.m_cmdDelOrg.Text = "删除";
            this.m_cmdDelOrg.Click += new System.EventHandler(this.m_cmdDelOrg_Click);
            // 
            // m_cmdClose
            // 
            this.m_cmdClose.Location = new System.Drawing.Point(335, 74);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Size = new System.Drawing.Size(75, 28);
            this.m_cmdClose.TabIndex = 5;
            this.m_cmdClose.Text = "关闭";
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            // 
            // m_grpAllItem
            // 
            this.m_grpAllItem.Controls.Add(this.m_dgvAllItem);
            this.m_grpAllItem.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_grpAllItem.Name = "m_grpAllItem";
            this.m_grpAllItem.Size = new System.Drawing.Size(300, 490);
            this.m_grpAllItem.TabIndex = 2;
            this.m_grpAllItem.TabStop = false;
            this.m_grpAllItem.Text = "全部项目";
            // 
            // m_dgvAllItem
            // 
            this.m_dgvAllItem.AllowUserToAddRows = false;
            this.m_dgvAllItem.AllowUserToDeleteRows = false;
            this.m_dgvAllItem.AutoGenerateColumns = false;
            this.m_dgvAllItem.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvAllItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAllItemid,
            this.colAllItemName,
            this.colAllItemPrice});
            this.m_dgvAllItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvAllItem.Name = "m_dgvAllItem";
            this.m_dgvAllItem.ReadOnly = true;
            this.m_dgvAllItem.RowHeadersVisible = false;
            this.m_dgvAllItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvAllItem.TabIndex = 0;
            // 
            // colAllItemid
            // 
            this.colAllItemid.DataPropertyName = "itemid_vchr";
            this.colAllItemid.HeaderText = "项目编号";
            this.colAllItemid.Name = "colAllItemid";
            this.colAllItemid.Width = 80;
            // 
            // colAllItemName
            // 
            this.colAllItemName.DataPropertyName = "item_name_vchr";
            this.colAllItemName.HeaderText = "项目名称";
            this.colAllItemName.Name = "colAllItemName";
            this.colAllItemName.Width = 130;
            // 
            // colAllItemPrice
            // 
            this.colAllItemPrice.DataPropertyName = "item_price_vchr";
            this.colAllItemPrice.HeaderText = "价格";
            this.colAllItemPrice.Name = "colAllItemPrice";
            this.colAllItemPrice.Width = 60;
            // 
            // m_pnlItemButtons
            // 
            this.m_pnlItemButtons.Controls.Add(this.m_cmdAddItem);
            this.m_pnlItemButtons.Controls.Add(this.m_cmdRemoveItem);
            this.m_pnlItemButtons.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pnlItemButtons.Name = "m_pnlItemButtons";
            this.m_pnlItemButtons.Size = new System.Drawing.Size(70, 490);
            this.m_pnlItemButtons.TabIndex = 3;
            // 
            // m_cmdAddItem
            // 
            this.m_cmdAddItem.Location = new System.Drawing.Point(6, 120);
            this.m_cmdAddItem.Name = "m_cmdAddItem";
            this.m_cmdAddItem.Size = new System.Drawing.Size(58, 30);
            this.m_cmdAddItem.TabIndex = 0;
            this.m_cmdAddItem.Text = "添加>";
            this.m_cmdAddItem.Click += new System.EventHandler(this.m_cmdAddItem_Click);
            // 
            // m_cmdRemoveItem
            // 
            this.m_cmdRemoveItem.Location = new System.Drawing.Point(6, 164);
            this.m_cmdRemoveItem.Name = "m_cmdRemoveItem";
            this.m_cmdRemoveItem.Size = new System.Drawing.Size(58, 30);
            this.m_cmdRemoveItem.TabIndex = 1;
            this.m_cmdRemoveItem.Text = "<移除";
            this.m_cmdRemoveItem.Click += new System.EventHandler(this.m_cmdRemoveItem_Click);
            // 
            // m_grpOrgItem
            // 
            this.m_grpOrgItem.Controls.Add(this.m_dgvOrgItem);
            this.m_grpOrgItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grpOrgItem.Name = "m_grpOrgItem";
            this.m_grpOrgItem.TabIndex = 4;
            this.m_grpOrgItem.TabStop = false;
            this.m_grpOrgItem.Text = "外送项目";
            // 
            // m_dgvOrgItem
            // 
            this.m_dgvOrgItem.AllowUserToAddRows = false;
            this.m_dgvOrgItem.AllowUserToDeleteRows = false;
            this.m_dgvOrgItem.AutoGenerateColumns = false;
            this.m_dgvOrgItem.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvOrgItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItemid,
            this.colItemName,
            this.colItemPrice});
            this.m_dgvOrgItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvOrgItem.Name = "m_dgvOrgItem";
            this.m_dgvOrgItem.ReadOnly = true;
            this.m_dgvOrgItem.RowHeadersVisible = false;
            this.m_dgvOrgItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvOrgItem.TabIndex = 0;
            // 
            // colItemid
            // 
            this.colItemid.DataPropertyName = "itemid_vchr";
            this.colItemid.HeaderText = "项目编号";
            this.colItemid.Name = "colItemid";
            this.colItemid.Width = 80;
            // 
            // colItemName
            // 
            this.colItemName.DataPropertyName = "item_name_vchr";
            this.colItemName.HeaderText = "项目名称";
            this.colItemName.Name = "colItemName";
            this.colItemName.Width = 130;
            // 
            // colItemPrice
            // 
            this.colItemPrice.DataPropertyName = "item_price_vchr";
            this.colItemPrice.HeaderText = "价格";
            this.colItemPrice.Name = "colItemPrice";
            this.colItemPrice.Width = 60;
            // 
            // frmManageOrganization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.m_grpOrgItem);
            this.Controls.Add(this.m_pnlItemButtons);
            this.Controls.Add(this.m_grpAllItem);
            this.Controls.Add(this.m_pnlOrg);
            this.Controls.Add(this.m_dgvOrg);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmManageOrganization";
            this.Text = "外送机构维护";
            this.Load += new System.EventHandler(this.frmManageOrganization_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvOrg)).EndInit();
            this.m_pnlOrg.ResumeLayout(false);
            this.m_pnlOrg.PerformLayout();
            this.m_grpAllItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAllItem)).EndInit();
            this.m_pnlItemButtons.ResumeLayout(false);
            this.m_grpOrgItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvOrgItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.DataGridView m_dgvOrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrgid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrgName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComment;
        private System.Windows.Forms.Panel m_pnlOrg;
        private System.Windows.Forms.Label lblOrgid;
        internal System.Windows.Forms.TextBox m_txtOrgid;
        private System.Windows.Forms.Label lblOrgName;
        internal System.Windows.Forms.TextBox m_txtOrgName;
        private System.Windows.Forms.Label lblOrgComment;
        internal System.Windows.Forms.TextBox m_txtOrgComment;
        private System.Windows.Forms.Button m_cmdNew;
        internal System.Windows.Forms.Button m_cmdSaveOrg;
        private System.Windows.Forms.Button m_cmdDelOrg;
        private System.Windows.Forms.Button m_cmdClose;
        private System.Windows.Forms.GroupBox m_grpAllItem;
        internal System.Windows.Forms.DataGridView m_dgvAllItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAllItemid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAllItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAllItemPrice;
        private System.Windows.Forms.Panel m_pnlItemButtons;
        private System.Windows.Forms.Button m_cmdAddItem;
        private System.Windows.Forms.Button m_cmdRemoveItem;
        private System.Windows.Forms.GroupBox m_grpOrgItem;
        internal System.Windows.Forms.DataGridView m_dgvOrgItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemPrice;
    }
}
