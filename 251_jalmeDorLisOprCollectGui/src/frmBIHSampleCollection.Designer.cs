namespace jalmeDor.Lis.Opr.Collect.Gui
{
    partial class frmBIHSampleCollection
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_pnlQuery = new System.Windows.Forms.Panel();
            this.lblArea = new System.Windows.Forms.Label();
            this.m_cboArea = new System.Windows.Forms.ComboBox();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.m_dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblToDate = new System.Windows.Forms.Label();
            this.m_dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.lblStatus = new System.Windows.Forms.Label();
            this.m_cboStatus = new System.Windows.Forms.ComboBox();
            this.lblPatientName = new System.Windows.Forms.Label();
            this.m_txtPatientName = new System.Windows.Forms.TextBox();
            this.lblPatientCardID = new System.Windows.Forms.Label();
            this.m_txtPatientCardID = new System.Windows.Forms.TextBox();
            this.lblHosipitalNO = new System.Windows.Forms.Label();
            this.m_txtHosipitalNO = new System.Windows.Forms.TextBox();
            this.lblBedNo = new System.Windows.Forms.Label();
            this.m_txtBedNo = new System.Windows.Forms.TextBox();
            this.m_btnQuery = new System.Windows.Forms.Button();
            this.m_pnlButtons = new System.Windows.Forms.Panel();
            this.lblCollectionTime = new System.Windows.Forms.Label();
            this.m_dtpCollectionTime = new System.Windows.Forms.DateTimePicker();
            this.m_btnCollect = new System.Windows.Forms.Button();
            this.lblOrg = new System.Windows.Forms.Label();
            this.m_cboOrg = new System.Windows.Forms.ComboBox();
            this.m_btnSaveOrg = new System.Windows.Forms.Button();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_dgAppList = new System.Windows.Forms.DataGridView();
            this.m_colBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPatientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSampleType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCheckContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSampleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_pnlQuery.SuspendLayout();
            this.m_pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgAppList)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pnlQuery
            // 
            this.m_pnlQuery.Controls.Add(this.lblArea);
            this.m_pnlQuery.Controls.Add(this.m_cboArea);
            this.m_pnlQuery.Controls.Add(this.lblFromDate);
            this.m_pnlQuery.Controls.Add(this.m_dtpFromDate);
            this.m_pnlQuery.Controls.Add(this.lblToDate);
            this.m_pnlQuery.Controls.Add(this.m_dtpToDate);
            this.m_pnlQuery.Controls.Add(this.lblStatus);
            this.m_pnlQuery.Controls.Add(this.m_cboStatus);
            this.m_pnlQuery.Controls.Add(this.lblPatientName);
            this.m_pnlQuery.Controls.Add(this.m_txtPatientName);
            this.m_pnlQuery.Controls.Add(this.lblPatientCardID);
            this.m_pnlQuery.Controls.Add(this.m_txtPatientCardID);
            this.m_pnlQuery.Controls.Add(this.lblHosipitalNO);
            this.m_pnlQuery.Controls.Add(this.m_txtHosipitalNO);
            this.m_pnlQuery.Controls.Add(this.lblBedNo);
            this.m_pnlQuery.Controls.Add(this.m_txtBedNo);
            this.m_pnlQuery.Controls.Add(this.m_btnQuery);
            this.m_pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlQuery.Name = "m_pnlQuery";
            this.m_pnlQuery.Size = new System.Drawing.Size(1000, 76);
            this.m_pnlQuery.TabIndex = 0;
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(8, 12);
            this.lblArea.Name = "lblArea";
            this.lblArea.Text = "病区";
            // 
            // m_cboArea
            // 
            this.m_cboArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboArea.Location = new System.Drawing.Point(60, 8);
            this.m_cboArea.Name = "m_cboArea";
            this.m_cboArea.Size = new System.Drawing.Size(150, 22);
            this.m_cboArea.TabIndex = 1;
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new System.Drawing.Point(220, 12);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Text = "申请日期";
            // 
            // m_dtpFromDate
            // 
            this.m_dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtpFromDate.Location = new System.Drawing.Point(286, 8);
            this.m_dtpFromDate.Name = "m_dtpFromDate";
            this.m_dtpFromDate.Size = new System.Drawing.Size(110, 23);
            this.m_dtpFromDate.TabIndex = 2;
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.Location = new System.Drawing.Point(400, 12);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Text = "至";
            // 
            // m_dtpToDate
            // 
            this.m_dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtpToDate.Location = new System.Drawing.Point(422, 8);
            this.m_dtpToDate.Name = "m_dtpToDate";
            this.m_dtpToDate.Size = new System.Drawing.Size(110, 23);
            this.m_dtpToDate.TabIndex = 3;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(542, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "采集状态";
            // 
            // m_cboStatus
            // 
            this.m_cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboStatus.Items.AddRange(new object[] { "未采集", "已采集", "全部" });
            this.m_cboStatus.Location = new System.Drawing.Point(608, 8);
            this.m_cboStatus.Name = "m_cboStatus";
            this.m_cboStatus.Size = new System.Drawing.Size(90, 22);
            this.m_cboStatus.TabIndex = 4;
            // 
            // lblPatientName
            // 
            this.lblPatientName.AutoSize = true;
            this.lblPatientName.Location = new System.Drawing.Point(8, 46);
            this.lblPatientName.Name = "lblPatientName";
            this.lblPatientName.Text = "姓名";
            // 
            // m_txtPatientName
            // 
            this.m_txtPatientName.Location = new System.Drawing.Point(60, 42);
            this.m_txtPatientName.Name = "m_txtPatientName";
            this.m_txtPatientName.Size = new System.Drawing.Size(150, 23);
            this.m_txtPatientName.TabIndex = 5;
            // 
            // lblPatientCardID
            // 
            this.lblPatientCardID.AutoSize = true;
            this.lblPatientCardID.Location = new System.Drawing.Point(220, 46);
            this.lblPatientCardID.Name = "lblPatientCardID";
            this.lblPatientCardID.Text = "诊疗卡号";
            // 
            // m_txtPatientCardID
            // 
            this.m_txtPatientCardID.Location = new System.Drawing.Point(286, 42);
            this.m_txtPatientCardID.Name = "m_txtPatientCardID";
            this.m_txtPatientCardID.Size = new System.Drawing.Size(110, 23);
            this.m_txtPatientCardID.TabIndex = 6;
            // 
            // lblHosipitalNO
            // 
            this.lblHosipitalNO.AutoSize = true;
            this.lblHosipitalNO.Location = new System.Drawing.Point(400, 46);
            this.lblHosipitalNO.Name = "lblHosipitalNO";
            this.lblHosipitalNO.Text = "住院号";
            // 
            // m_txtHosipitalNO
            // 
            this.m_txtHosipitalNO.Location = new System.Drawing.Point(452, 42);
            this.m_txtHosipitalNO.Name = "m_txtHosipitalNO";
            this.m_txtHosipitalNO.Size = new System.Drawing.Size(110, 23);
            this.m_txtHosipitalNO.TabIndex = 7;
            // 
            // lblBedNo
            // 
            this.lblBedNo.AutoSize = true;
            this.lblBedNo.Location = new System.Drawing.Point(572, 46);
            this.lblBedNo.Name = "lblBedNo";
            this.lblBedNo.Text = "床号";
            // 
            // m_txtBedNo
            // 
            this.m_txtBedNo.Location = new System.Drawing.Point(608, 42);
            this.m_txtBedNo.Name = "m_txtBedNo";
            this.m_txtBedNo.Size = new System.Drawing.Size(90, 23);
            this.m_txtBedNo.TabIndex = 8;
            // 
            // m_btnQuery
            // 
            this.m_btnQuery.Location = new System.Drawing.Point(712, 8);
            this.m_btnQuery.Name = "m_btnQuery";
            this.m_btnQuery.Size = new System.Drawing.Size(80, 30);
            this.m_btnQuery.TabIndex = 9;
            this.m_btnQuery.Text = "查询";
            this.m_btnQuery.Click += new System.EventHandler(this.m_btnQuery_Click);
            // 
            // m_pnlButtons
            // 
            this.m_pnlButtons.Controls.Add(this.lblCollectionTime);
            this.m_pnlButtons.Controls.Add(this.m_dtpCollectionTime);
            this.m_pnlButtons.Controls.Add(this.m_btnCollect);
            this.m_pnlButtons.Controls.Add(this.lblOrg);
            this.m_pnlButtons.Controls.Add(this.m_cboOrg);
            this.m_pnlButtons.Controls.Add(this.m_btnSaveOrg);
            this.m_pnlButtons.Controls.Add(this.m_btnClose);
            this.m_pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlButtons.Name = "m_pnlButtons";
            this.m_pnlButtons.Size = new System.Drawing.Size(1000, 42);
            this.m_pnlButtons.TabIndex = 2;
            // 
            // lblCollectionTime
            // 
            this.lblCollectionTime.AutoSize = true;
            this.lblCollectionTime.Location = new System.Drawing.Point(8, 13);
            this.lblCollectionTime.Name = "lblCollectionTime";
            this.lblCollectionTime.Text = "采集时间";
            // 
            // m_dtpCollectionTime
            // 
            this.m_dtpCollectionTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_dtpCollectionTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpCollectionTime.Location = new System.Drawing.Point(74, 9);
            this.m_dtpCollectionTime.Name = "m_dtpCollectionTime";
            this.m_dtpCollectionTime.Size = new System.Drawing.Size(170, 23);
            this.m_dtpCollectionTime.TabIndex = 0;
            // 
            // m_btnCollect
            // 
            this.m_btnCollect.Location = new System.Drawing.Point(252, 6);
            this.m_btnCollect.Name = "m_btnCollect";
            this.m_btnCollect.Size = new System.Drawing.Size(80, 30);
            this.m_btnCollect.TabIndex = 1;
            this.m_btnCollect.Text = "采集";
            this.m_btnCollect.Click += new System.EventHandler(this.m_btnCollect_Click);
            // 
            // lblOrg
            // 
            this.lblOrg.AutoSize = true;
            this.lblOrg.Location = new System.Drawing.Point(350, 13);
            this.lblOrg.Name = "lblOrg";
            this.lblOrg.Text = "外送机构";
            // 
            // m_cboOrg
            // 
            this.m_cboOrg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboOrg.Location = new System.Drawing.Point(416, 9);
            this.m_cboOrg.Name = "m_cboOrg";
            this.m_cboOrg.Size = new System.Drawing.Size(150, 22);
            this.m_cboOrg.TabIndex = 2;
            // 
            // m_btnSaveOrg
            // 
            this.m_btnSaveOrg.Location = new System.Drawing.Point(574, 6);
            this.m_btnSaveOrg.Name = "m_btnSaveOrg";
            this.m_btnSaveOrg.Size = new System.Drawing.Size(80, 30);
            this.m_btnSaveOrg.TabIndex = 3;
            this.m_btnSaveOrg.Text = "外送";
            this.m_btnSaveOrg.Click += new System.EventHandler(this.m_btnSaveOrg_Click);
            // 
            // m_btnClose
            // 
            this.m_btnClose.Location = new System.Drawing.Point(662, 6);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(80, 30);
            this.m_btnClose.TabIndex = 4;
            this.m_btnClose.Text = "关闭";
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // m_dgAppList
            // 
            this.m_dgAppList.AllowUserToAddRows = false;
            this.m_dgAppList.AllowUserToDeleteRows = false;
            this.m_dgAppList.AutoGenerateColumns = false;
            this.m_dgAppList.BackgroundColor = System.Drawing.Color.White;
            this.m_dgAppList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colBarcode,
            this.m_colPatientName,
            this.m_colSampleType,
            this.m_colCheckContent,
            this.m_colSampleID,
            this.m_colStatus});
            this.m_dgAppList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgAppList.Name = "m_dgAppList";
            this.m_dgAppList.ReadOnly = true;
            this.m_dgAppList.RowHeadersVisible = false;
            this.m_dgAppList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgAppList.TabIndex = 1;
            // 
            // m_colBarcode
            // 
            this.m_colBarcode.DataPropertyName = "barcode_vchr";
            this.m_colBarcode.HeaderText = "条码";
            this.m_colBarcode.Name = "m_colBarcode";
            this.m_colBarcode.Width = 110;
            // 
            // m_colPatientName
            // 
            this.m_colPatientName.DataPropertyName = "patient_name_vchr";
            this.m_colPatientName.HeaderText = "姓名";
            this.m_colPatientName.Name = "m_colPatientName";
            this.m_colPatientName.Width = 80;
            // 
            // m_colSampleType
            // 
            this.m_colSampleType.DataPropertyName = "sample_type_desc_vchr";
            this.m_colSampleType.HeaderText = "标本类型";
            this.m_colSampleType.Name = "m_colSampleType";
            this.m_colSampleType.Width = 90;
            // 
            // m_colCheckContent
            // 
            this.m_colCheckContent.DataPropertyName = "check_content_vchr";
            this.m_colCheckContent.HeaderText = "检验内容";
            this.m_colCheckContent.Name = "m_colCheckContent";
            this.m_colCheckContent.Width = 240;
            // 
            // m_colSampleID
            // 
            this.m_colSampleID.DataPropertyName = "sample_id_chr";
            this.m_colSampleID.HeaderText = "标本ID";
            this.m_colSampleID.Name = "m_colSampleID";
            this.m_colSampleID.Visible = false;
            // 
            // m_colStatus
            // 
            this.m_colStatus.DataPropertyName = "status_int";
            this.m_colStatus.HeaderText = "状态";
            this.m_colStatus.Name = "m_colStatus";
            this.m_colStatus.Visible = false;
            // 
            // frmBIHSampleCollection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.m_dgAppList);
            this.Controls.Add(this.m_pnlButtons);
            this.Controls.Add(this.m_pnlQuery);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmBIHSampleCollection";
            this.Text = "住院标本采集";
            this.Load += new System.EventHandler(this.frmBIHSampleCollection_Load);
            this.m_pnlQuery.ResumeLayout(false);
            this.m_pnlQuery.PerformLayout();
            this.m_pnlButtons.ResumeLayout(false);
            this.m_pnlButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgAppList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel m_pnlQuery;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.ComboBox m_cboArea;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.DateTimePicker m_dtpFromDate;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.DateTimePicker m_dtpToDate;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox m_cboStatus;
        private System.Windows.Forms.Label lblPatientName;
        private System.Windows.Forms.TextBox m_txtPatientName;
        private System.Windows.Forms.Label lblPatientCardID;
        private System.Windows.Forms.TextBox m_txtPatientCardID;
        private System.Windows.Forms.Label lblHosipitalNO;
        private System.Windows.Forms.TextBox m_txtHosipitalNO;
        private System.Windows.Forms.Label lblBedNo;
        private System.Windows.Forms.TextBox m_txtBedNo;
        private System.Windows.Forms.Button m_btnQuery;
        private System.Windows.Forms.Panel m_pnlButtons;
        private System.Windows.Forms.Label lblCollectionTime;
        internal System.Windows.Forms.DateTimePicker m_dtpCollectionTime;
        private System.Windows.Forms.Button m_btnCollect;
        private System.Windows.Forms.Label lblOrg;
        private System.Windows.Forms.ComboBox m_cboOrg;
        private System.Windows.Forms.Button m_btnSaveOrg;
        private System.Windows.Forms.Button m_btnClose;
        internal System.Windows.Forms.DataGridView m_dgAppList;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colBarcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colPatientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colSampleType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCheckContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colSampleID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colStatus;
    }
}
