namespace jalmeDor.CommunityModule
{
    partial class frmSelectFamilyAtName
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectFamilyAtName));
            this.label1 = new System.Windows.Forms.Label();
            this.m_btnCreateInhabitant = new System.Windows.Forms.Button();
            this.m_dgvFamily = new System.Windows.Forms.DataGridView();
            this.SERIESID_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FAMILYRECORDID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.definerecordno_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HOUSEHOLDERNAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PROVINCE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CITY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COUNTRY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COMMITE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STREET = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADDRESS_ROAD_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PHONE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFamily)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(5, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(679, 14);
            this.label1.TabIndex = 9;
            this.label1.Text = "如果该家庭存在，双击则进行编辑。如果不存在，通过“点击创建户主档案”创建以他为户主的个人档案信息";
            // 
            // m_btnCreateInhabitant
            // 
            this.m_btnCreateInhabitant.Location = new System.Drawing.Point(444, 330);
            this.m_btnCreateInhabitant.Name = "m_btnCreateInhabitant";
            this.m_btnCreateInhabitant.Size = new System.Drawing.Size(157, 23);
            this.m_btnCreateInhabitant.TabIndex = 8;
            this.m_btnCreateInhabitant.Text = "点击创建户主档案";
            this.m_btnCreateInhabitant.UseVisualStyleBackColor = true;
            this.m_btnCreateInhabitant.Click += new System.EventHandler(this.m_btnCreateInhabitant_Click);
            // 
            // m_dgvFamily
            // 
            this.m_dgvFamily.AllowUserToAddRows = false;
            this.m_dgvFamily.AllowUserToResizeRows = false;
            this.m_dgvFamily.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvFamily.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SERIESID_INT,
            this.FAMILYRECORDID_CHR,
            this.definerecordno_vchr,
            this.HOUSEHOLDERNAME_VCHR,
            this.PROVINCE,
            this.CITY,
            this.COUNTRY,
            this.COMMITE,
            this.STREET,
            this.ADDRESS_ROAD_VCHR,
            this.PHONE_VCHR});
            this.m_dgvFamily.Location = new System.Drawing.Point(5, 37);
            this.m_dgvFamily.Name = "m_dgvFamily";
            this.m_dgvFamily.ReadOnly = true;
            this.m_dgvFamily.RowHeadersVisible = false;
            this.m_dgvFamily.RowTemplate.Height = 23;
            this.m_dgvFamily.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvFamily.Size = new System.Drawing.Size(746, 279);
            this.m_dgvFamily.TabIndex = 7;
            this.m_dgvFamily.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvFamily_CellDoubleClick);
            // 
            // SERIESID_INT
            // 
            this.SERIESID_INT.DataPropertyName = "SERIESID_INT";
            this.SERIESID_INT.HeaderText = "序列号";
            this.SERIESID_INT.Name = "SERIESID_INT";
            this.SERIESID_INT.ReadOnly = true;
            this.SERIESID_INT.Visible = false;
            // 
            // FAMILYRECORDID_CHR
            // 
            this.FAMILYRECORDID_CHR.DataPropertyName = "FAMILYRECORDID_CHR";
            this.FAMILYRECORDID_CHR.HeaderText = "家庭健康档案号";
            this.FAMILYRECORDID_CHR.Name = "FAMILYRECORDID_CHR";
            this.FAMILYRECORDID_CHR.ReadOnly = true;
            this.FAMILYRECORDID_CHR.Width = 135;
            // 
            // definerecordno_vchr
            // 
            this.definerecordno_vchr.DataPropertyName = "definerecordno_vchr";
            this.definerecordno_vchr.HeaderText = "自定义家庭号";
            this.definerecordno_vchr.Name = "definerecordno_vchr";
            this.definerecordno_vchr.ReadOnly = true;
            this.definerecordno_vchr.Visible = false;
            this.definerecordno_vchr.Width = 110;
            // 
            // HOUSEHOLDERNAME_VCHR
            // 
            this.HOUSEHOLDERNAME_VCHR.DataPropertyName = "HOUSEHOLDERNAME_VCHR";
            this.HOUSEHOLDERNAME_VCHR.HeaderText = "户主";
            this.HOUSEHOLDERNAME_VCHR.Name = "HOUSEHOLDERNAME_VCHR";
            this.HOUSEHOLDERNAME_VCHR.ReadOnly = true;
            this.HOUSEHOLDERNAME_VCHR.Width = 78;
            // 
            // PROVINCE
            // 
            this.PROVINCE.DataPropertyName = "PROVINCE";
            this.PROVINCE.HeaderText = "省份";
            this.PROVINCE.Name = "PROVINCE";
            this.PROVINCE.ReadOnly = true;
            this.PROVINCE.Width = 80;
            // 
            // CITY
            // 
            this.CITY.DataPropertyName = "CITY";
            this.CITY.HeaderText = "市";
            this.CITY.Name = "CITY";
            this.CITY.ReadOnly = true;
            this.CITY.Width = 80;
            // 
            // COUNTRY
            // 
            this.COUNTRY.DataPropertyName = "COUNTRY";
            this.COUNTRY.HeaderText = "区/县";
            this.COUNTRY.Name = "COUNTRY";
            this.COUNTRY.ReadOnly = true;
            this.COUNTRY.Width = 80;
            // 
            // COMMITE
            // 
            this.COMMITE.DataPropertyName = "committe";
            this.COMMITE.HeaderText = "居委会";
            this.COMMITE.Name = "COMMITE";
            this.COMMITE.ReadOnly = true;
            this.COMMITE.Width = 80;
            // 
            // STREET
            // 
            this.STREET.DataPropertyName = "STREET";
            this.STREET.HeaderText = "街道";
            this.STREET.Name = "STREET";
            this.STREET.ReadOnly = true;
            // 
            // ADDRESS_ROAD_VCHR
            // 
            this.ADDRESS_ROAD_VCHR.DataPropertyName = "ADDRESS_Place_VCHR";
            this.ADDRESS_ROAD_VCHR.HeaderText = "地址";
            this.ADDRESS_ROAD_VCHR.Name = "ADDRESS_ROAD_VCHR";
            this.ADDRESS_ROAD_VCHR.ReadOnly = true;
            // 
            // PHONE_VCHR
            // 
            this.PHONE_VCHR.DataPropertyName = "PHONE_VCHR";
            this.PHONE_VCHR.HeaderText = "电话";
            this.PHONE_VCHR.Name = "PHONE_VCHR";
            this.PHONE_VCHR.ReadOnly = true;
            this.PHONE_VCHR.Visible = false;
            this.PHONE_VCHR.Width = 78;
            // 
            // frmSelectFamilyAtName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(750, 365);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_btnCreateInhabitant);
            this.Controls.Add(this.m_dgvFamily);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSelectFamilyAtName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询";
            this.Load += new System.EventHandler(this.frmSelectFamilyAtName_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFamily)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button m_btnCreateInhabitant;
        internal System.Windows.Forms.DataGridView m_dgvFamily;
        private System.Windows.Forms.DataGridViewTextBoxColumn SERIESID_INT;
        private System.Windows.Forms.DataGridViewTextBoxColumn FAMILYRECORDID_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn definerecordno_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn HOUSEHOLDERNAME_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn PROVINCE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CITY;
        private System.Windows.Forms.DataGridViewTextBoxColumn COUNTRY;
        private System.Windows.Forms.DataGridViewTextBoxColumn COMMITE;
        private System.Windows.Forms.DataGridViewTextBoxColumn STREET;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADDRESS_ROAD_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn PHONE_VCHR;
    }
}
