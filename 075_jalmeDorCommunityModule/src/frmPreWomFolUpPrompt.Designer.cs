namespace jalmeDor.CommunityModule
{
    partial class frmPreWomFolUpPrompt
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

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.m_tabPrompt = new System.Windows.Forms.TabControl();
            this.m_tabPreFolUp = new System.Windows.Forms.TabPage();
            this.m_dgvPreFolUp = new System.Windows.Forms.DataGridView();
            this.m_tabPosFolUp = new System.Windows.Forms.TabPage();
            this.m_dgvPosFolUp = new System.Windows.Forms.DataGridView();
            this.m_tabPos42FolUp = new System.Windows.Forms.TabPage();
            this.m_dgvPos42FolUp = new System.Windows.Forms.DataGridView();
            this.m_cmdOK = new System.Windows.Forms.Button();
            this.m_cmdClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.m_tabPrompt.Location = new System.Drawing.Point(8, 8);
            this.m_tabPrompt.Name = "m_tabPrompt";
            this.m_tabPrompt.Size = new System.Drawing.Size(776, 420);
            this.m_tabPrompt.TabIndex = 0;
            this.m_tabPrompt.Controls.Add(this.m_tabPreFolUp);
            // 
            // m_tabPreFolUp
            // 
            this.m_tabPreFolUp.Controls.Add(this.m_dgvPreFolUp);
            this.m_tabPreFolUp.Name = "m_tabPreFolUp";
            this.m_tabPreFolUp.Text = "孕期复诊随访";
            this.m_dgvPreFolUp.AllowUserToAddRows = false;
            this.m_dgvPreFolUp.AllowUserToDeleteRows = false;
            this.m_dgvPreFolUp.ReadOnly = true;
            this.m_dgvPreFolUp.AutoGenerateColumns = false;
            this.m_dgvPreFolUp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvPreFolUp.MultiSelect = false;
            this.m_dgvPreFolUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvPreFolUp.Name = "m_dgvPreFolUp";
            this.m_dgvPreFolUp.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgv_CellDoubleClick);
            this.m_dgvPreFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "lastname_vchr", HeaderText = "姓名", Width = 80 });
            this.m_dgvPreFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "inhabitantcode_chr", HeaderText = "居民编号", Width = 100 });
            this.m_dgvPreFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "sex_chr", HeaderText = "性别", Width = 45 });
            this.m_dgvPreFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "birth_dat", HeaderText = "出生日期", Width = 90 });
            this.m_dgvPreFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "selfphone_vchr", HeaderText = "电话", Width = 100 });
            this.m_dgvPreFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "homeaddress_vchr", HeaderText = "地址", Width = 180 });
            this.m_dgvPreFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "recorddate_dat", HeaderText = "随访日期", Width = 90 });
            this.m_dgvPreFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "nextrecordate_dat", HeaderText = "下次随访日期", Width = 100 });
            this.m_dgvPreFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "communityname_vchr", HeaderText = "社区", Width = 100 });
            this.m_dgvPreFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "recorddocname_vchr", HeaderText = "随访医生", Width = 80 });
            this.m_tabPrompt.Controls.Add(this.m_tabPosFolUp);
            // 
            // m_tabPosFolUp
            // 
            this.m_tabPosFolUp.Controls.Add(this.m_dgvPosFolUp);
            this.m_tabPosFolUp.Name = "m_tabPosFolUp";
            this.m_tabPosFolUp.Text = "产后访视";
            this.m_dgvPosFolUp.AllowUserToAddRows = false;
            this.m_dgvPosFolUp.AllowUserToDeleteRows = false;
            this.m_dgvPosFolUp.ReadOnly = true;
            this.m_dgvPosFolUp.AutoGenerateColumns = false;
            this.m_dgvPosFolUp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvPosFolUp.MultiSelect = false;
            this.m_dgvPosFolUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvPosFolUp.Name = "m_dgvPosFolUp";
            this.m_dgvPosFolUp.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgv_CellDoubleClick);
            this.m_dgvPosFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "lastname_vchr", HeaderText = "姓名", Width = 80 });
            this.m_dgvPosFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "inhabitantcode_chr", HeaderText = "居民编号", Width = 100 });
            this.m_dgvPosFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "sex_chr", HeaderText = "性别", Width = 45 });
            this.m_dgvPosFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "birth_dat", HeaderText = "出生日期", Width = 90 });
            this.m_dgvPosFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "selfphone_vchr", HeaderText = "电话", Width = 100 });
            this.m_dgvPosFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "homeaddress_vchr", HeaderText = "地址", Width = 180 });
            this.m_dgvPosFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "recorddate_dat", HeaderText = "随访日期", Width = 90 });
            this.m_dgvPosFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "nextrecordate_dat", HeaderText = "下次随访日期", Width = 100 });
            this.m_dgvPosFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "communityname_vchr", HeaderText = "社区", Width = 100 });
            this.m_dgvPosFolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "recorddocname_vchr", HeaderText = "随访医生", Width = 80 });
            this.m_tabPrompt.Controls.Add(this.m_tabPos42FolUp);
            // 
            // m_tabPos42FolUp
            // 
            this.m_tabPos42FolUp.Controls.Add(this.m_dgvPos42FolUp);
            this.m_tabPos42FolUp.Name = "m_tabPos42FolUp";
            this.m_tabPos42FolUp.Text = "产后42天复查";
            this.m_dgvPos42FolUp.AllowUserToAddRows = false;
            this.m_dgvPos42FolUp.AllowUserToDeleteRows = false;
            this.m_dgvPos42FolUp.ReadOnly = true;
            this.m_dgvPos42FolUp.AutoGenerateColumns = false;
            this.m_dgvPos42FolUp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvPos42FolUp.MultiSelect = false;
            this.m_dgvPos42FolUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvPos42FolUp.Name = "m_dgvPos42FolUp";
            this.m_dgvPos42FolUp.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgv_CellDoubleClick);
            this.m_dgvPos42FolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "lastname_vchr", HeaderText = "姓名", Width = 80 });
            this.m_dgvPos42FolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "inhabitantcode_chr", HeaderText = "居民编号", Width = 100 });
            this.m_dgvPos42FolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "sex_chr", HeaderText = "性别", Width = 45 });
            this.m_dgvPos42FolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "birth_dat", HeaderText = "出生日期", Width = 90 });
            this.m_dgvPos42FolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "selfphone_vchr", HeaderText = "电话", Width = 100 });
            this.m_dgvPos42FolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "homeaddress_vchr", HeaderText = "地址", Width = 180 });
            this.m_dgvPos42FolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "recorddate_dat", HeaderText = "随访日期", Width = 90 });
            this.m_dgvPos42FolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "nextrecordate_dat", HeaderText = "下次随访日期", Width = 100 });
            this.m_dgvPos42FolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "communityname_vchr", HeaderText = "社区", Width = 100 });
            this.m_dgvPos42FolUp.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { DataPropertyName = "recorddocname_vchr", HeaderText = "随访医生", Width = 80 });
            this.m_cmdOK.Location = new System.Drawing.Point(628, 436);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(75, 25);
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            this.m_cmdClose.Location = new System.Drawing.Point(709, 436);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Size = new System.Drawing.Size(75, 25);
            this.m_cmdClose.Text = "关闭";
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            // 
            // frmPreWomFolUpPrompt
            // 
            this.CancelButton = this.m_cmdClose;
            this.ClientSize = new System.Drawing.Size(792, 470);
            this.Controls.Add(this.m_cmdClose);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_tabPrompt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPreWomFolUpPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "孕产妇随访提示";
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TabControl m_tabPrompt;
        private System.Windows.Forms.TabPage m_tabPreFolUp;
        internal System.Windows.Forms.DataGridView m_dgvPreFolUp;
        private System.Windows.Forms.TabPage m_tabPosFolUp;
        internal System.Windows.Forms.DataGridView m_dgvPosFolUp;
        private System.Windows.Forms.TabPage m_tabPos42FolUp;
        internal System.Windows.Forms.DataGridView m_dgvPos42FolUp;
        private System.Windows.Forms.Button m_cmdOK;
        private System.Windows.Forms.Button m_cmdClose;
    }
}
