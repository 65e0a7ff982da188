namespace jalmeDor.CommunityModule
{
    partial class frmQuickQuery
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQuickQuery));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tlsQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsClose = new System.Windows.Forms.ToolStripButton();
            this.gpbQueryResult = new System.Windows.Forms.GroupBox();
            this.m_dgvQuery = new System.Windows.Forms.DataGridView();
            this.inhabitantcode_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.patientcardid_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastname_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sex_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.birth_dat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idcard_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactpersonlastname_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactpersonphone_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.homeaddress_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.familycode_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Censusregister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.liveAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recorddate_dat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recorddocname_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JDR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdate_dat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xgr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifydate_dat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_chkDate = new System.Windows.Forms.CheckBox();
            this.m_dtpStartDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpEndDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.gbpTop = new System.Windows.Forms.GroupBox();
            this.m_txtDoctorName = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_dtpCSEndDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpCSStartDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_chkCSDate = new System.Windows.Forms.CheckBox();
            this.m_chkDoctor = new System.Windows.Forms.CheckBox();
            this.m_chkName = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            this.gpbQueryResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvQuery)).BeginInit();
            this.gbpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsQuery,
            this.toolStripSeparator1,
            this.tlsExport,
            this.toolStripSeparator2,
            this.tlsClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(955, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tlsQuery
            // 
            this.tlsQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlsQuery.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlsQuery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.tlsQuery.Image = ((System.Drawing.Image)(resources.GetObject("tlsQuery.Image")));
            this.tlsQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsQuery.Name = "tlsQuery";
            this.tlsQuery.Size = new System.Drawing.Size(66, 24);
            this.tlsQuery.Text = "查询(F5)";
            this.tlsQuery.Click += new System.EventHandler(this.tlsQuery_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // tlsExport
            // 
            this.tlsExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlsExport.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlsExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.tlsExport.Image = ((System.Drawing.Image)(resources.GetObject("tlsExport.Image")));
            this.tlsExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsExport.Name = "tlsExport";
            this.tlsExport.Size = new System.Drawing.Size(66, 24);
            this.tlsExport.Text = "导出(F3)";
            this.tlsExport.Click += new System.EventHandler(this.tlsExport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // tlsClose
            // 
            this.tlsClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlsClose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlsClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.tlsClose.Image = ((System.Drawing.Image)(resources.GetObject("tlsClose.Image")));
            this.tlsClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsClose.Name = "tlsClose";
            this.tlsClose.Size = new System.Drawing.Size(72, 24);
            this.tlsClose.Text = "关闭(Esc)";
            this.tlsClose.Click += new System.EventHandler(this.tlsClose_Click);
            // 
            // gpbQueryResult
            // 
            this.gpbQueryResult.BackColor = System.Drawing.Color.White;
            this.gpbQueryResult.Controls.Add(this.m_dgvQuery);
            this.gpbQueryResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbQueryResult.Location = new System.Drawing.Point(0, 132);
            this.gpbQueryResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpbQueryResult.Name = "gpbQueryResult";
            this.gpbQueryResult.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpbQueryResult.Size = new System.Drawing.Size(955, 385);
            this.gpbQueryResult.TabIndex = 16;
            this.gpbQueryResult.TabStop = false;
            this.gpbQueryResult.Text = "查询结果";
            // 
            // m_dgvQuery
            // 
            this.m_dgvQuery.AllowUserToAddRows = false;
            this.m_dgvQuery.AllowUserToDeleteRows = false;
            this.m_dgvQuery.AllowUserToResizeRows = false;
            this.m_dgvQuery.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvQuery.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvQuery.ColumnHeadersHeight = 30;
            this.m_dgvQuery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvQuery.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.inhabitantcode_chr,
            this.patientcardid_chr,
            this.lastname_vchr,
            this.sex_chr,
            this.birth_dat,
            this.idcard_chr,
            this.contactpersonlastname_vchr,
            this.contactpersonphone_vchr,
            this.homeaddress_vchr,
            this.familycode_chr,
            this.Censusregister,
            this.liveAttribute,
            this.recorddate_dat,
            this.recorddocname_vchr,
            this.JDR,
            this.createdate_dat,
            this.xgr,
            this.modifydate_dat});
            this.m_dgvQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_dgvQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvQuery.EnableHeadersVisualStyles = false;
            this.m_dgvQuery.Location = new System.Drawing.Point(3, 23);
            this.m_dgvQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvQuery.MultiSelect = false;
            this.m_dgvQuery.Name = "m_dgvQuery";
            this.m_dgvQuery.ReadOnly = true;
            this.m_dgvQuery.RowHeadersVisible = false;
            this.m_dgvQuery.RowTemplate.Height = 23;
            this.m_dgvQuery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvQuery.Size = new System.Drawing.Size(949, 358);
            this.m_dgvQuery.TabIndex = 16;
            this.m_dgvQuery.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dgvQuery_MouseDoubleClick);
            // 
            // inhabitantcode_chr
            // 
            this.inhabitantcode_chr.DataPropertyName = "inhabitantcode_chr";
            this.inhabitantcode_chr.HeaderText = "居民健康档案号";
            this.inhabitantcode_chr.Name = "inhabitantcode_chr";
            this.inhabitantcode_chr.ReadOnly = true;
            this.inhabitantcode_chr.Width = 115;
            // 
            // patientcardid_chr
            // 
            this.patientcardid_chr.DataPropertyName = "patientcardid_chr";
            this.patientcardid_chr.HeaderText = "诊疗卡号";
            this.patientcardid_chr.Name = "patientcardid_chr";
            this.patientcardid_chr.ReadOnly = true;
            this.patientcardid_chr.Width = 70;
            // 
            // lastname_vchr
            // 
            this.lastname_vchr.DataPropertyName = "lastname_vchr";
            this.lastname_vchr.HeaderText = "姓名";
            this.lastname_vchr.Name = "lastname_vchr";
            this.lastname_vchr.ReadOnly = true;
            this.lastname_vchr.Width = 70;
            // 
            // sex_chr
            // 
            this.sex_chr.DataPropertyName = "sex_chr";
            this.sex_chr.HeaderText = "性别";
            this.sex_chr.Name = "sex_chr";
            this.sex_chr.ReadOnly = true;
            this.sex_chr.Width = 45;
            // 
            // birth_dat
            // 
            this.birth_dat.DataPropertyName = "birth_dat";
            this.birth_dat.HeaderText = "出生日期";
            this.birth_dat.Name = "birth_dat";
            this.birth_dat.ReadOnly = true;
            this.birth_dat.Width = 80;
            // 
            // idcard_chr
            // 
            this.idcard_chr.DataPropertyName = "idcard_chr";
            this.idcard_chr.HeaderText = "身份证号";
            this.idcard_chr.Name = "idcard_chr";
            this.idcard_chr.ReadOnly = true;
            this.idcard_chr.Width = 90;
            // 
            // contactpersonlastname_vchr
            // 
            this.contactpersonlastname_vchr.DataPropertyName = "contactpersonlastname_vchr";
            this.contactpersonlastname_vchr.HeaderText = "联系人";
            this.contactpersonlastname_vchr.Name = "contactpersonlastname_vchr";
            this.contactpersonlastname_vchr.ReadOnly = true;
            this.contactpersonlastname_vchr.Width = 80;
            // 
            // contactpersonphone_vchr
            // 
            this.contactpersonphone_vchr.DataPropertyName = "contactpersonphone_vchr";
            this.contactpersonphone_vchr.HeaderText = "联系人电话";
            this.contactpersonphone_vchr.Name = "contactpersonphone_vchr";
            this.contactpersonphone_vchr.ReadOnly = true;
            // 
            // homeaddress_vchr
            // 
            this.homeaddress_vchr.DataPropertyName = "homeaddress_vchr";
            this.homeaddress_vchr.HeaderText = "家庭住址";
            this.homeaddress_vchr.Name = "homeaddress_vchr";
            this.homeaddress_vchr.ReadOnly = true;
            this.homeaddress_vchr.Width = 120;
            // 
            // familycode_chr
            // 
            this.familycode_chr.DataPropertyName = "familycode_chr";
            this.familycode_chr.HeaderText = "家庭编号";
            this.familycode_chr.Name = "familycode_chr";
            this.familycode_chr.ReadOnly = true;
            // 
            // Censusregister
            // 
            this.Censusregister.DataPropertyName = "Censusregister";
            this.Censusregister.HeaderText = "户籍";
            this.Censusregister.Name = "Censusregister";
            this.Censusregister.ReadOnly = true;
            // 
            // liveAttribute
            // 
            this.liveAttribute.DataPropertyName = "liveAttribute";
            this.liveAttribute.HeaderText = "居住属性";
            this.liveAttribute.Name = "liveAttribute";
            this.liveAttribute.ReadOnly = true;
            // 
            // recorddate_dat
            // 
            this.recorddate_dat.DataPropertyName = "recorddate_dat";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.recorddate_dat.DefaultCellStyle = dataGridViewCellStyle1;
            this.recorddate_dat.HeaderText = "访视日期";
            this.recorddate_dat.Name = "recorddate_dat";
            this.recorddate_dat.ReadOnly = true;
            this.recorddate_dat.Width = 80;
            // 
            // recorddocname_vchr
            // 
            this.recorddocname_vchr.DataPropertyName = "recorddocname_vchr";
            this.recorddocname_vchr.HeaderText = "随访医生";
            this.recorddocname_vchr.Name = "recorddocname_vchr";
            this.recorddocname_vchr.ReadOnly = true;
            this.recorddocname_vchr.Width = 70;
            // 
            // JDR
            // 
            this.JDR.DataPropertyName = "jdr";
            this.JDR.HeaderText = "建档人";
            this.JDR.Name = "JDR";
            this.JDR.ReadOnly = true;
            this.JDR.Width = 60;
            // 
            // createdate_dat
            // 
            this.createdate_dat.DataPropertyName = "createdate_dat";
            this.createdate_dat.HeaderText = "建档时间";
            this.createdate_dat.Name = "createdate_dat";
            this.createdate_dat.ReadOnly = true;
            this.createdate_dat.Width = 70;
            // 
            // xgr
            // 
            this.xgr.DataPropertyName = "xgr";
            this.xgr.HeaderText = "修改人";
            this.xgr.Name = "xgr";
            this.xgr.ReadOnly = true;
            this.xgr.Width = 60;
            // 
            // modifydate_dat
            // 
            this.modifydate_dat.DataPropertyName = "modifydate_dat";
            this.modifydate_dat.HeaderText = "修改时间";
            this.modifydate_dat.Name = "modifydate_dat";
            this.modifydate_dat.ReadOnly = true;
            this.modifydate_dat.Width = 80;
            // 
            // m_chkDate
            // 
            this.m_chkDate.AutoSize = true;
            this.m_chkDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkDate.Location = new System.Drawing.Point(25, 27);
            this.m_chkDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkDate.Name = "m_chkDate";
            this.m_chkDate.Size = new System.Drawing.Size(98, 24);
            this.m_chkDate.TabIndex = 0;
            this.m_chkDate.Text = "按访视日期:";
            this.m_chkDate.UseVisualStyleBackColor = true;
            this.m_chkDate.CheckedChanged += new System.EventHandler(this.m_chkDate_CheckedChanged);
            // 
            // m_dtpStartDate
            // 
            this.m_dtpStartDate.Enabled = false;
            this.m_dtpStartDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpStartDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpStartDate.Location = new System.Drawing.Point(127, 26);
            this.m_dtpStartDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateTime1;
            this.m_dtpStartDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpStartDate.Mask = "0000年90月90日";
            this.m_dtpStartDate.Name = "m_dtpStartDate";
            this.m_dtpStartDate.Size = new System.Drawing.Size(139, 26);
            this.m_dtpStartDate.TabIndex = 1;
            this.m_dtpStartDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.Enabled = false;
            this.m_dtpEndDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpEndDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpEndDate.Location = new System.Drawing.Point(295, 26);
            this.m_dtpEndDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateTime1;
            this.m_dtpEndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpEndDate.Mask = "0000年90月90日";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(139, 26);
            this.m_dtpEndDate.TabIndex = 2;
            this.m_dtpEndDate.ValidatingType = typeof(System.DateTime);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(269, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "～";
            // 
            // gbpTop
            // 
            this.gbpTop.BackColor = System.Drawing.Color.White;
            this.gbpTop.Controls.Add(this.m_txtDoctorName);
            this.gbpTop.Controls.Add(this.label2);
            this.gbpTop.Controls.Add(this.label1);
            this.gbpTop.Controls.Add(this.m_txtName);
            this.gbpTop.Controls.Add(this.m_dtpCSEndDate);
            this.gbpTop.Controls.Add(this.m_dtpEndDate);
            this.gbpTop.Controls.Add(this.m_dtpCSStartDate);
            this.gbpTop.Controls.Add(this.m_chkCSDate);
            this.gbpTop.Controls.Add(this.m_dtpStartDate);
            this.gbpTop.Controls.Add(this.m_chkDate);
            this.gbpTop.Controls.Add(this.m_chkDoctor);
            this.gbpTop.Controls.Add(this.m_chkName);
            this.gbpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbpTop.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbpTop.Location = new System.Drawing.Point(0, 27);
            this.gbpTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbpTop.Name = "gbpTop";
            this.gbpTop.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbpTop.Size = new System.Drawing.Size(955, 105);
            this.gbpTop.TabIndex = 14;
            this.gbpTop.TabStop = false;
            this.gbpTop.Text = "查询条件";
            // 
            // m_txtDoctorName
            // 
            this.m_txtDoctorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDoctorName.Enabled = false;
            this.m_txtDoctorName.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Double;
            this.m_txtDoctorName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtDoctorName.Location = new System.Drawing.Point(570, 65);
            this.m_txtDoctorName.m_blnFocuseShow = true;
            this.m_txtDoctorName.m_blnIsReGetData = false;
            this.m_txtDoctorName.m_blnPagination = true;
            this.m_txtDoctorName.m_BlnSendTabSelectOK = true;
            this.m_txtDoctorName.m_dtbDataSourse = null;
            this.m_txtDoctorName.m_intDelayTime = 100;
            this.m_txtDoctorName.m_intPageRows = 10;
            this.m_txtDoctorName.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.bottomLeft;
            this.m_txtDoctorName.m_listViewSize = new System.Drawing.Point(250, 180);
            this.m_txtDoctorName.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_txtDoctorName.m_strSaveField = "empid_chr";
            this.m_txtDoctorName.m_strShowField = "lastname_vchr";
            this.m_txtDoctorName.m_strSQL = null;
            this.m_txtDoctorName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDoctorName.Name = "m_txtDoctorName";
            this.m_txtDoctorName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtDoctorName.Size = new System.Drawing.Size(176, 23);
            this.m_txtDoctorName.TabIndex = 9;
            this.m_txtDoctorName.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtDoctorName_GetListDataSource);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(269, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "～";
            // 
            // m_txtName
            // 
            this.m_txtName.Enabled = false;
            this.m_txtName.Location = new System.Drawing.Point(570, 26);
            this.m_txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtName.MaxLength = 10;
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(176, 26);
            this.m_txtName.TabIndex = 4;
            // 
            // m_dtpCSEndDate
            // 
            this.m_dtpCSEndDate.Enabled = false;
            this.m_dtpCSEndDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpCSEndDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCSEndDate.Location = new System.Drawing.Point(295, 62);
            this.m_dtpCSEndDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateTime1;
            this.m_dtpCSEndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCSEndDate.Mask = "0000年90月90日";
            this.m_dtpCSEndDate.Name = "m_dtpCSEndDate";
            this.m_dtpCSEndDate.Size = new System.Drawing.Size(139, 26);
            this.m_dtpCSEndDate.TabIndex = 7;
            this.m_dtpCSEndDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpCSStartDate
            // 
            this.m_dtpCSStartDate.Enabled = false;
            this.m_dtpCSStartDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpCSStartDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCSStartDate.Location = new System.Drawing.Point(127, 62);
            this.m_dtpCSStartDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateTime1;
            this.m_dtpCSStartDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCSStartDate.Mask = "0000年90月90日";
            this.m_dtpCSStartDate.Name = "m_dtpCSStartDate";
            this.m_dtpCSStartDate.Size = new System.Drawing.Size(139, 26);
            this.m_dtpCSStartDate.TabIndex = 6;
            this.m_dtpCSStartDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_chkCSDate
            // 
            this.m_chkCSDate.AutoSize = true;
            this.m_chkCSDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCSDate.Location = new System.Drawing.Point(25, 62);
            this.m_chkCSDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCSDate.Name = "m_chkCSDate";
            this.m_chkCSDate.Size = new System.Drawing.Size(98, 24);
            this.m_chkCSDate.TabIndex = 5;
            this.m_chkCSDate.Text = "按出生日期:";
            this.m_chkCSDate.UseVisualStyleBackColor = true;
            this.m_chkCSDate.CheckedChanged += new System.EventHandler(this.m_chkCSDate_CheckedChanged);
            // 
            // m_chkDoctor
            // 
            this.m_chkDoctor.AutoSize = true;
            this.m_chkDoctor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkDoctor.Location = new System.Drawing.Point(468, 63);
            this.m_chkDoctor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkDoctor.Name = "m_chkDoctor";
            this.m_chkDoctor.Size = new System.Drawing.Size(98, 24);
            this.m_chkDoctor.TabIndex = 8;
            this.m_chkDoctor.Text = "按随访医生:";
            this.m_chkDoctor.UseVisualStyleBackColor = true;
            this.m_chkDoctor.CheckedChanged += new System.EventHandler(this.m_chkDoctor_CheckedChanged);
            // 
            // m_chkName
            // 
            this.m_chkName.AutoSize = true;
            this.m_chkName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkName.Location = new System.Drawing.Point(495, 27);
            this.m_chkName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkName.Name = "m_chkName";
            this.m_chkName.Size = new System.Drawing.Size(70, 24);
            this.m_chkName.TabIndex = 3;
            this.m_chkName.Text = "按姓名:";
            this.m_chkName.UseVisualStyleBackColor = true;
            this.m_chkName.CheckedChanged += new System.EventHandler(this.m_chkName_CheckedChanged);
            // 
            // frmQuickQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(955, 517);
            this.ControlBox = false;
            this.Controls.Add(this.gpbQueryResult);
            this.Controls.Add(this.gbpTop);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmQuickQuery";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询";
            this.Load += new System.EventHandler(this.frmQuery_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmQuery_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gpbQueryResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvQuery)).EndInit();
            this.gbpTop.ResumeLayout(false);
            this.gbpTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tlsQuery;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tlsExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tlsClose;
        internal System.Windows.Forms.GroupBox gpbQueryResult;
        internal System.Windows.Forms.DataGridView m_dgvQuery;
        private System.Windows.Forms.DataGridViewTextBoxColumn inhabitantcode_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn patientcardid_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastname_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn sex_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn birth_dat;
        private System.Windows.Forms.DataGridViewTextBoxColumn idcard_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactpersonlastname_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactpersonphone_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn homeaddress_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn familycode_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Censusregister;
        private System.Windows.Forms.DataGridViewTextBoxColumn liveAttribute;
        private System.Windows.Forms.DataGridViewTextBoxColumn recorddate_dat;
        private System.Windows.Forms.DataGridViewTextBoxColumn recorddocname_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn JDR;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdate_dat;
        private System.Windows.Forms.DataGridViewTextBoxColumn xgr;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifydate_dat;
        internal System.Windows.Forms.CheckBox m_chkDate;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpStartDate;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpEndDate;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbpTop;
        internal jalmeDor.Ehr.Control.txtListView m_txtDoctorName;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox m_txtName;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCSEndDate;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCSStartDate;
        internal System.Windows.Forms.CheckBox m_chkCSDate;
        internal System.Windows.Forms.CheckBox m_chkDoctor;
        internal System.Windows.Forms.CheckBox m_chkName;
    }
}
