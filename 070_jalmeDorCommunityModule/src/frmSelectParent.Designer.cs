namespace jalmeDor.CommunityModule
{
    partial class frmSelectParent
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectParent));
            this.m_dgvResult = new System.Windows.Forms.DataGridView();
            this.m_colInhabitantCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colFamilyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colBirthDat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colIDCard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLinkAddRess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colFamilyAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colReAdd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvResult)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dgvResult
            // 
            this.m_dgvResult.AllowUserToAddRows = false;
            this.m_dgvResult.AllowUserToDeleteRows = false;
            this.m_dgvResult.BackgroundColor = System.Drawing.SystemColors.Info;
            this.m_dgvResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colInhabitantCode,
            this.m_colFamilyCode,
            this.m_colName,
            this.m_colSex,
            this.m_colBirthDat,
            this.m_colIDCard,
            this.m_colLinkAddRess,
            this.m_colFamilyAddress,
            this.m_colReAdd});
            this.m_dgvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvResult.Location = new System.Drawing.Point(0, 0);
            this.m_dgvResult.Name = "m_dgvResult";
            this.m_dgvResult.ReadOnly = true;
            this.m_dgvResult.RowHeadersVisible = false;
            this.m_dgvResult.RowTemplate.Height = 23;
            this.m_dgvResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvResult.Size = new System.Drawing.Size(498, 236);
            this.m_dgvResult.TabIndex = 1;
            this.m_dgvResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dgvResult_MouseDoubleClick);
            this.m_dgvResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvResult_KeyDown);
            // 
            // m_colInhabitantCode
            // 
            this.m_colInhabitantCode.DataPropertyName = "inhabitantcode_chr";
            this.m_colInhabitantCode.HeaderText = "居民编码";
            this.m_colInhabitantCode.Name = "m_colInhabitantCode";
            this.m_colInhabitantCode.ReadOnly = true;
            // 
            // m_colFamilyCode
            // 
            this.m_colFamilyCode.DataPropertyName = "familycode_chr";
            this.m_colFamilyCode.HeaderText = "家庭编号";
            this.m_colFamilyCode.Name = "m_colFamilyCode";
            this.m_colFamilyCode.ReadOnly = true;
            // 
            // m_colName
            // 
            this.m_colName.DataPropertyName = "inhabitantname_vchr";
            this.m_colName.HeaderText = "姓名";
            this.m_colName.Name = "m_colName";
            this.m_colName.ReadOnly = true;
            this.m_colName.Width = 90;
            // 
            // m_colSex
            // 
            this.m_colSex.DataPropertyName = "sex";
            this.m_colSex.HeaderText = "性别";
            this.m_colSex.Name = "m_colSex";
            this.m_colSex.ReadOnly = true;
            this.m_colSex.Width = 50;
            // 
            // m_colBirthDat
            // 
            this.m_colBirthDat.DataPropertyName = "birthdate_dat";
            this.m_colBirthDat.HeaderText = "出生日期";
            this.m_colBirthDat.Name = "m_colBirthDat";
            this.m_colBirthDat.ReadOnly = true;
            // 
            // m_colIDCard
            // 
            this.m_colIDCard.DataPropertyName = "idcard_vchr";
            this.m_colIDCard.HeaderText = "身份证号";
            this.m_colIDCard.Name = "m_colIDCard";
            this.m_colIDCard.ReadOnly = true;
            // 
            // m_colLinkAddRess
            // 
            this.m_colLinkAddRess.DataPropertyName = "linkaddress_vchr";
            this.m_colLinkAddRess.HeaderText = "联系地址";
            this.m_colLinkAddRess.Name = "m_colLinkAddRess";
            this.m_colLinkAddRess.ReadOnly = true;
            this.m_colLinkAddRess.Width = 150;
            // 
            // m_colFamilyAddress
            // 
            this.m_colFamilyAddress.DataPropertyName = "familyaddress_vchr";
            this.m_colFamilyAddress.HeaderText = "家庭地址";
            this.m_colFamilyAddress.Name = "m_colFamilyAddress";
            this.m_colFamilyAddress.ReadOnly = true;
            this.m_colFamilyAddress.Width = 150;
            // 
            // m_colReAdd
            // 
            this.m_colReAdd.DataPropertyName = "registaddress_vchr";
            this.m_colReAdd.HeaderText = "户口地址";
            this.m_colReAdd.Name = "m_colReAdd";
            this.m_colReAdd.ReadOnly = true;
            this.m_colReAdd.Width = 150;
            // 
            // frmSelectParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(498, 236);
            this.Controls.Add(this.m_dgvResult);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSelectParent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择父母";
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvResult)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView m_dgvResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colInhabitantCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colFamilyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colSex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colBirthDat;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colIDCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colLinkAddRess;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colFamilyAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colReAdd;
    }
}
