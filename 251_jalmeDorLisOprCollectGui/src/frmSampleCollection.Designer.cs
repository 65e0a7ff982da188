namespace jalmeDor.Lis.Opr.Collect.Gui
{
    partial class frmSampleCollection
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_pnlQuery = new System.Windows.Forms.Panel();
            this.lblAppDept = new System.Windows.Forms.Label();
            this.m_txtAppDeptQuery = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.m_dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblToDate = new System.Windows.Forms.Label();
            this.m_dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.lblPatientCardID = new System.Windows.Forms.Label();
            this.txtPatientCardID = new System.Windows.Forms.TextBox();
            this.lblPatientNameQuery = new System.Windows.Forms.Label();
            this.txtPatientName = new System.Windows.Forms.TextBox();
            this.m_grpCollect = new System.Windows.Forms.GroupBox();
            this.m_rdbNotSampled = new System.Windows.Forms.RadioButton();
            this.m_rdbSampled = new System.Windows.Forms.RadioButton();
            this.m_rdbAll = new System.Windows.Forms.RadioButton();
            this.m_grpResumption = new System.Windows.Forms.GroupBox();
            this.m_rabNoResumption = new System.Windows.Forms.RadioButton();
            this.m_rabResumption = new System.Windows.Forms.RadioButton();
            this.m_rabAllresumption = new System.Windows.Forms.RadioButton();
            this.m_btnQuery = new System.Windows.Forms.Button();
            this.m_pnlDetail = new System.Windows.Forms.Panel();
            this.lblPatientName = new System.Windows.Forms.Label();
            this.m_txtPatientName = new System.Windows.Forms.TextBox();
            this.lblSex = new System.Windows.Forms.Label();
            this.m_txtSex = new System.Windows.Forms.TextBox();
            this.lblAge = new System.Windows.Forms.Label();
            this.m_txtAge = new System.Windows.Forms.TextBox();
            this.lblAppDeptName = new System.Windows.Forms.Label();
            this.m_txtAppDept = new System.Windows.Forms.TextBox();
            this.lblBedNo = new System.Windows.Forms.Label();
            this.m_txtBedNo = new System.Windows.Forms.TextBox();
            this.lblSampleType = new System.Windows.Forms.Label();
            this.m_txtSampleType = new System.Windows.Forms.TextBox();
            this.lblCheckContent = new System.Windows.Forms.Label();
            this.m_txtCheckContent = new System.Windows.Forms.TextBox();
            this.lblFlagEmergency = new System.Windows.Forms.Label();
            this.m_txtFlagEmergency = new System.Windows.Forms.TextBox();
            this.m_btnEmergency = new System.Windows.Forms.Button();
            this.lblPhysiological = new System.Windows.Forms.Label();
            this.cboPhysiological = new System.Windows.Forms.ComboBox();
            this.lblSamplingDate = new System.Windows.Forms.Label();
            this.m_dtpSamplingDate = new System.Windows.Forms.DateTimePicker();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.m_txtBarCode = new System.Windows.Forms.TextBox();
            this.m_btnConfirm = new System.Windows.Forms.Button();
            this.m_cmdReBinding = new System.Windows.Forms.Button();
            this.m_pnlButtons = new System.Windows.Forms.Panel();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.m_btnCollect = new System.Windows.Forms.Button();
            this.m_btnCancelCollect = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_btnPreview = new System.Windows.Forms.Button();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_dgSampleList = new System.Windows.Forms.DataGridView();
            this.m_colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_colBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPatientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSampleType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCheckContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCollectStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colIsPrint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSampleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colEmergency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_pnlQuery.SuspendLayout();
            this.m_grpCollect.SuspendLayout();
            this.m_grpResumption.SuspendLayout();
            this.m_pnlDetail.SuspendLayout();
            this.m_pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgSampleList)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pnlQuery
            // 
            this.m_pnlQuery.Controls.Add(this.lblAppDept);
            this.m_pnlQuery.Controls.Add(this.m_txtAppDeptQuery);
            this.m_pnlQuery.Controls.Add(this.lblFromDate);
            this.m_pnlQuery.Controls.Add(this.m_dtpFromDate);
            this.m_pnlQuery.Controls.Add(this.lblToDate);
            this.m_pnlQuery.Controls.Add(this.m_dtpToDate);
            this.m_pnlQuery.Controls.Add(this.lblPatientCardID);
            this.m_pnlQuery.Controls.Add(this.txtPatientCardID);
            this.m_pnlQuery.Controls.Add(this.lblPatientNameQuery);
            this.m_pnlQuery.Controls.Add(this.txtPatientName);
            this.m_pnlQuery.Controls.Add(this.m_grpCollect);
            this.m_pnlQuery.Controls.Add(this.m_grpResumption);
            this.m_pnlQuery.Controls.Add(this.m_btnQuery);
            this.m_pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlQuery.Name = "m_pnlQuery";
            this.m_pnlQuery.Size = new System.Drawing.Size(1000, 92);
            this.m_pnlQuery.TabIndex = 0;
            // 
            // lblAppDept
            // 
            this.lblAppDept.AutoSize = true;
            this.lblAppDept.Location = new System.Drawing.Point(8, 12);
            this.lblAppDept.Name = "lblAppDept";
            this.lblAppDept.Text = "申请科室";
            // 
            // m_txtAppDeptQuery
            // 
            this.m_txtAppDeptQuery.Location = new System.Drawing.Point(74, 8);
            this.m_txtAppDeptQuery.Name = "m_txtAppDeptQuery";
            this.m_txtAppDeptQuery.Size = new System.Drawing.Size(130, 23);
            this.m_txtAppDeptQuery.TabIndex = 1;
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new System.Drawing.Point(214, 12);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Text = "申请日期";
            // 
            // m_dtpFromDate
            // 
            this.m_dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtpFromDate.Location = new System.Drawing.Point(280, 8);
            this.m_dtpFromDate.Name = "m_dtpFromDate";
            this.m_dtpFromDate.Size = new System.Drawing.Size(110, 23);
            this.m_dtpFromDate.TabIndex = 2;
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.Location = new System.Drawing.Point(394, 12);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Text = "至";
            // 
            // m_dtpToDate
            // 
            this.m_dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtpToDate.Location = new System.Drawing.Point(416, 8);
            this.m_dtpToDate.Name = "m_dtpToDate";
            this.m_dtpToDate.Size = new System.Drawing.Size(110, 23);
            this.m_dtpToDate.TabIndex = 3;
            // 
            // lblPatientCardID
            // 
            this.lblPatientCardID.AutoSize = true;
            this.lblPatientCardID.Location = new System.Drawing.Point(8, 48);
            this.lblPatientCardID.Name = "lblPatientCardID";
            this.lblPatientCardID.Text = "诊疗卡号";
            // 
            // txtPatientCardID
            // 
            this.txtPatientCardID.Location = new System.Drawing.Point(74, 44);
            this.txtPatientCardID.Name = "txtPatientCardID";
            this.txtPatientCardID.Size = new System.Drawing.Size(130, 23);
            this.txtPatientCardID.TabIndex = 4;
            // 
            // lblPatientNameQuery
            // 
            this.lblPatientNameQuery.AutoSize = true;
            this.lblPatientNameQuery.Location = new System.Drawing.Point(214, 48);
            this.lblPatientNameQuery.Name = "lblPatientNameQuery";
            this.lblPatientNameQuery.Text = "姓名";
            // 
            // txtPatientName
            // 
            this.txtPatientName.Location = new System.Drawing.Point(280, 44);
            this.txtPatientName.Name = "txtPatientName";
            this.txtPatientName.Size = new System.Drawing.Size(110, 23);
            this.txtPatientName.TabIndex = 5;
            // 
            // m_grpCollect
            // 
            this.m_grpCollect.Controls.Add(this.m_rdbNotSampled);
            this.m_grpCollect.Controls.Add(this.m_rdbSampled);
            this.m_grpCollect.Controls.Add(this.m_rdbAll);
            this.m_grpCollect.Location = new System.Drawing.Point(536, 2);
            this.m_grpCollect.Name = "m_grpCollect";
            this.m_grpCollect.Size = new System.Drawing.Size(250, 42);
            this.m_grpCollect.TabIndex = 6;
            this.m_grpCollect.TabStop = false;
            this.m_grpCollect.Text = "采样情况";
            // 
            // m_rdbNotSampled
            // 
            this.m_rdbNotSampled.Checked = true;
            this.m_rdbNotSampled.Location = new System.Drawing.Point(8, 16);
            this.m_rdbNotSampled.Size = new System.Drawing.Size(76, 22);
            this.m_rdbNotSampled.Name = "m_rdbNotSampled";
            this.m_rdbNotSampled.Text = "未采样";
            // 
            // m_rdbSampled
            // 
            this.m_rdbSampled.Location = new System.Drawing.Point(88, 16);
            this.m_rdbSampled.Size = new System.Drawing.Size(76, 22);
            this.m_rdbSampled.Name = "m_rdbSampled";
            this.m_rdbSampled.Text = "已采样";
            // 
            // m_rdbAll
            // 
            this.m_rdbAll.Location = new System.Drawing.Point(168, 16);
            this.m_rdbAll.Size = new System.Drawing.Size(76, 22);
            this.m_rdbAll.Name = "m_rdbAll";
            this.m_rdbAll.Text = "全部";
            // 
            // m_grpResumption
            // 
            this.m_grpResumption.Controls.Add(this.m_rabNoResumption);
            this.m_grpResumption.Controls.Add(this.m_rabResumption);
            this.m_grpResumption.Controls.Add(this.m_rabAllresumption);
            this.m_grpResumption.Location = new System.Drawing.Point(536, 46);
            this.m_grpResumption.Name = "m_grpResumption";
            this.m_grpResumption.Size = new System.Drawing.Size(250, 42);
            this.m_grpResumption.TabIndex = 7;
            this.m_grpResumption.TabStop = false;
            this.m_grpResumption.Text = "送检情况";
            // 
            // m_rabNoResumption
            // 
            this.m_rabNoResumption.Location = new System.Drawing.Point(8, 16);
            this.m_rabNoResumption.Size = new System.Drawing.Size(76, 22);
            this.m_rabNoResumption.Name = "m_rabNoResumption";
            this.m_rabNoResumption.Text = "未送检";
            // 
            // m_rabResumption
            // 
            this.m_rabResumption.Location = new System.Drawing.Point(88, 16);
            this.m_rabResumption.Size = new System.Drawing.Size(76, 22);
            this.m_rabResumption.Name = "m_rabResumption";
            this.m_rabResumption.Text = "已送检";
            // 
            // m_rabAllresumption
            // 
            this.m_rabAllresumption.Checked = true;
            this.m_rabAllresumption.Location = new System.Drawing.Point(168, 16);
            this.m_rabAllresumption.Size = new System.Drawing.Size(76, 22);
            this.m_rabAllresumption.Name = "m_rabAllresumption";
            this.m_rabAllresumption.Text = "全部";
            // 
            // m_btnQuery
            // 
            this.m_btnQuery.Location = new System.Drawing.Point(800, 8);
            this.m_btnQuery.Name = "m_btnQuery";
            this.m_btnQuery.Size = new System.Drawing.Size(80, 30);
            this.m_btnQuery.TabIndex = 8;
            this.m_btnQuery.Text = "查询";
            this.m_btnQuery.Click += new System.EventHandler(this.m_btnQuery_Click);
            // 
            // m_pnlDetail
            // 
            this.m_pnlDetail.Controls.Add(this.lblPatientName);
            this.m_pnlDetail.Controls.Add(this.m_txtPatientName);
            this.m_pnlDetail.Controls.Add(this.lblSex);
            this.m_pnlDetail.Controls.Add(this.m_txtSex);
            this.m_pnlDetail.Controls.Add(this.lblAge);
            this.m_pnlDetail.Controls.Add(this.m_txtAge);
            this.m_pnlDetail.Controls.Add(this.lblAppDeptName);
            this.m_pnlDetail.Controls.Add(this.m_txtAppDept);
            this.m_pnlDetail.Controls.Add(this.lblBedNo);
            this.m_pnlDetail.Controls.Add(this.m_txtBedNo);
            this.m_pnlDetail.Controls.Add(this.lblSampleType);
            this.m_pnlDetail.Controls.Add(this.m_txtSampleType);
            this.m_pnlDetail.Controls.Add(this.lblCheckContent);
            this.m_pnlDetail.Controls.Add(this.m_txtCheckContent);
            this.m_pnlDetail.Controls.Add(this.lblFlagEmergency);
            this.m_pnlDetail.Controls.Add(this.m_txtFlagEmergency);
            this.m_pnlDetail.Controls.Add(this.m_btnEmergency);
            this.m_pnlDetail.Controls.Add(this.lblPhysiological);
            this.m_pnlDetail.Controls.Add(this.cboPhysiological);
            this.m_pnlDetail.Controls.Add(this.lblSamplingDate);
            this.m_pnlDetail.Controls.Add(this.m_dtpSamplingDate);
            this.m_pnlDetail.Controls.Add(this.lblBarCode);
            this.m_pnlDetail.Controls.Add(this.m_txtBarCode);
            this.m_pnlDetail.Controls.Add(this.m_btnConfirm);
            this.m_pnlDetail.Controls.Add(this.m_cmdReBinding);
            this.m_pnlDetail.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_pnlDetail.Name = "m_pnlDetail";
            this.m_pnlDetail.Size = new System.Drawing.Size(320, 468);
            this.m_pnlDetail.TabIndex = 2;
            // 
            // lblPatientName
            // 
            this.lblPatientName.AutoSize = true;
            this.lblPatientName.Location = new System.Drawing.Point(8, 14);
            this.lblPatientName.Name = "lblPatientName";
            this.lblPatientName.Text = "姓名";
            // 
            // m_txtPatientName
            // 
            this.m_txtPatientName.Location = new System.Drawing.Point(84, 10);
            this.m_txtPatientName.Name = "m_txtPatientName";
            this.m_txtPatientName.ReadOnly = true;
            this.m_txtPatientName.Size = new System.Drawing.Size(226, 23);
            this.m_txtPatientName.TabStop = false;
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Location = new System.Drawing.Point(8, 44);
            this.lblSex.Name = "lblSex";
            this.lblSex.Text = "性别";
            // 
            // m_txtSex
            // 
            this.m_txtSex.Location = new System.Drawing.Point(84, 40);
            this.m_txtSex.Name = "m_txtSex";
            this.m_txtSex.ReadOnly = true;
            this.m_txtSex.Size = new System.Drawing.Size(70, 23);
            this.m_txtSex.TabStop = false;
            // 
            // lblAge
            // 
            this.lblAge.AutoSize = true;
            this.lblAge.Location = new System.Drawing.Point(164, 44);
            this.lblAge.Name = "lblAge";
            this.lblAge.Text = "年龄";
            // 
            // m_txtAge
            // 
            this.m_txtAge.Location = new System.Drawing.Point(210, 40);
            this.m_txtAge.Name = "m_txtAge";
            this.m_txtAge.ReadOnly = true;
            this.m_txtAge.Size = new System.Drawing.Size(100, 23);
            this.m_txtAge.TabStop = false;
            // 
            // lblAppDeptName
            // 
            this.lblAppDeptName.AutoSize = true;
            this.lblAppDeptName.Location = new System.Drawing.Point(8, 74);
            this.lblAppDeptName.Name = "lblAppDeptName";
            this.lblAppDeptName.Text = "申请科室";
            // 
            // m_txtAppDept
            // 
            this.m_txtAppDept.Location = new System.Drawing.Point(84, 70);
            this.m_txtAppDept.Name = "m_txtAppDept";
            this.m_txtAppDept.ReadOnly = true;
            this.m_txtAppDept.Size = new System.Drawing.Size(226, 23);
            this.m_txtAppDept.TabStop = false;
            // 
            // lblBedNo
            // 
            this.lblBedNo.AutoSize = true;
            this.lblBedNo.Location = new System.Drawing.Point(8, 104);
            this.lblBedNo.Name = "lblBedNo";
            this.lblBedNo.Text = "床号";
            // 
            // m_txtBedNo
            // 
            this.m_txtBedNo.Location = new System.Drawing.Point(84, 100);
            this.m_txtBedNo.Name = "m_txtBedNo";
            this.m_txtBedNo.ReadOnly = true;
            this.m_txtBedNo.Size = new System.Drawing.Size(226, 23);
            this.m_txtBedNo.TabStop = false;
            // 
            // lblSampleType
            // 
            this.lblSampleType.AutoSize = true;
            this.lblSampleType.Location = new System.Drawing.Point(8, 134);
            this.lblSampleType.Name = "lblSampleType";
            this.lblSampleType.Text = "标本类型";
            // 
            // m_txtSampleType
            // 
            this.m_txtSampleType.Location = new System.Drawing.Point(84, 130);
            this.m_txtSampleType.Name = "m_txtSampleType";
            this.m_txtSampleType.ReadOnly = true;
            this.m_txtSampleType.Size = new System.Drawing.Size(226, 23);
            this.m_txtSampleType.TabStop = false;
            // 
            // lblCheckContent
            // 
            this.lblCheckContent.AutoSize = true;
            this.lblCheckContent.Location = new System.Drawing.Point(8, 164);
            this.lblCheckContent.Name = "lblCheckContent";
            this.lblCheckContent.Text = "检验内容";
            // 
            // m_txtCheckContent
            // 
            this.m_txtCheckContent.Location = new System.Drawing.Point(84, 160);
            this.m_txtCheckContent.Multiline = true;
            this.m_txtCheckContent.Name = "m_txtCheckContent";
            this.m_txtCheckContent.ReadOnly = true;
            this.m_txtCheckContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtCheckContent.Size = new System.Drawing.Size(226, 70);
            this.m_txtCheckContent.TabStop = false;
            // 
            // lblFlagEmergency
            // 
            this.lblFlagEmergency.AutoSize = true;
            this.lblFlagEmergency.Location = new System.Drawing.Point(8, 244);
            this.lblFlagEmergency.Name = "lblFlagEmergency";
            this.lblFlagEmergency.Text = "急诊";
            // 
            // m_txtFlagEmergency
            // 
            this.m_txtFlagEmergency.Location = new System.Drawing.Point(84, 240);
            this.m_txtFlagEmergency.Name = "m_txtFlagEmergency";
            this.m_txtFlagEmergency.ReadOnly = true;
            this.m_txtFlagEmergency.Size = new System.Drawing.Size(100, 23);
            this.m_txtFlagEmergency.TabStop = false;
            // 
            // m_btnEmergency
            // 
            this.m_btnEmergency.Location = new System.Drawing.Point(194, 238);
            this.m_btnEmergency.Name = "m_btnEmergency";
            this.m_btnEmergency.Size = new System.Drawing.Size(116, 27);
            this.m_btnEmergency.Text = "急诊标志";
            this.m_btnEmergency.Click += new System.EventHandler(this.m_btnEmergency_Click);
            // 
            // lblPhysiological
            // 
            this.lblPhysiological.AutoSize = true;
            this.lblPhysiological.Location = new System.Drawing.Point(8, 276);
            this.lblPhysiological.Name = "lblPhysiological";
            this.lblPhysiological.Text = "生理情况";
            // 
            // cboPhysiological
            // 
            this.cboPhysiological.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhysiological.Location = new System.Drawing.Point(84, 272);
            this.cboPhysiological.Name = "cboPhysiological";
            this.cboPhysiological.Size = new System.Drawing.Size(226, 22);
            this.cboPhysiological.TabIndex = 0;
            // 
            // lblSamplingDate
            // 
            this.lblSamplingDate.AutoSize = true;
            this.lblSamplingDate.Location = new System.Drawing.Point(8, 308);
            this.lblSamplingDate.Name = "lblSamplingDate";
            this.lblSamplingDate.Text = "采样时间";
            // 
            // m_dtpSamplingDate
            // 
            this.m_dtpSamplingDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_dtpSamplingDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpSamplingDate.Location = new System.Drawing.Point(84, 304);
            this.m_dtpSamplingDate.Name = "m_dtpSamplingDate";
            this.m_dtpSamplingDate.Size = new System.Drawing.Size(226, 23);
            this.m_dtpSamplingDate.TabIndex = 1;
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(8, 340);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Text = "条码";
            // 
            // m_txtBarCode
            // 
            this.m_txtBarCode.Location = new System.Drawing.Point(84, 336);
            this.m_txtBarCode.Name = "m_txtBarCode";
            this.m_txtBarCode.Size = new System.Drawing.Size(226, 23);
            this.m_txtBarCode.TabIndex = 2;
            this.m_txtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtBarCode_KeyDown);
            // 
            // m_btnConfirm
            // 
            this.m_btnConfirm.Location = new System.Drawing.Point(84, 370);
            this.m_btnConfirm.Name = "m_btnConfirm";
            this.m_btnConfirm.Size = new System.Drawing.Size(108, 30);
            this.m_btnConfirm.TabIndex = 3;
            this.m_btnConfirm.Text = "绑定条码";
            this.m_btnConfirm.Click += new System.EventHandler(this.m_btnConfirm_Click);
            // 
            // m_cmdReBinding
            // 
            this.m_cmdReBinding.Enabled = false;
            this.m_cmdReBinding.Location = new System.Drawing.Point(202, 370);
            this.m_cmdReBinding.Name = "m_cmdReBinding";
            this.m_cmdReBinding.Size = new System.Drawing.Size(108, 30);
            this.m_cmdReBinding.TabIndex = 4;
            this.m_cmdReBinding.Text = "重绑";
            this.m_cmdReBinding.Click += new System.EventHandler(this.m_cmdReBinding_Click);
            // 
            // m_pnlButtons
            // 
            this.m_pnlButtons.Controls.Add(this.chkSelectAll);
            this.m_pnlButtons.Controls.Add(this.m_btnCollect);
            this.m_pnlButtons.Controls.Add(this.m_btnCancelCollect);
            this.m_pnlButtons.Controls.Add(this.m_btnPrint);
            this.m_pnlButtons.Controls.Add(this.m_btnPreview);
            this.m_pnlButtons.Controls.Add(this.m_btnClose);
            this.m_pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlButtons.Name = "m_pnlButtons";
            this.m_pnlButtons.Size = new System.Drawing.Size(1000, 40);
            this.m_pnlButtons.TabIndex = 3;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Location = new System.Drawing.Point(8, 11);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Text = "全选";
            this.chkSelectAll.Click += new System.EventHandler(this.chkSelectAll_Click);
            // 
            // m_btnCollect
            // 
            this.m_btnCollect.Location = new System.Drawing.Point(90, 5);
            this.m_btnCollect.Name = "m_btnCollect";
            this.m_btnCollect.Size = new System.Drawing.Size(85, 30);
            this.m_btnCollect.Text = "采集";
            this.m_btnCollect.Click += new System.EventHandler(this.m_btnCollect_Click);
            // 
            // m_btnCancelCollect
            // 
            this.m_btnCancelCollect.Location = new System.Drawing.Point(185, 5);
            this.m_btnCancelCollect.Name = "m_btnCancelCollect";
            this.m_btnCancelCollect.Size = new System.Drawing.Size(85, 30);
            this.m_btnCancelCollect.Text = "取消采集";
            this.m_btnCancelCollect.Click += new System.EventHandler(this.m_btnCancelCollect_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.Location = new System.Drawing.Point(280, 5);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(85, 30);
            this.m_btnPrint.Text = "打印条码";
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnPreview
            // 
            this.m_btnPreview.Location = new System.Drawing.Point(375, 5);
            this.m_btnPreview.Name = "m_btnPreview";
            this.m_btnPreview.Size = new System.Drawing.Size(85, 30);
            this.m_btnPreview.Text = "预览";
            this.m_btnPreview.Click += new System.EventHandler(this.m_btnPreview_Click);
            // 
            // m_btnClose
            // 
            this.m_btnClose.Location = new System.Drawing.Point(470, 5);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(85, 30);
            this.m_btnClose.Text = "关闭";
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // m_dgSampleList
            // 
            this.m_dgSampleList.AllowUserToAddRows = false;
            this.m_dgSampleList.AllowUserToDeleteRows = false;
            this.m_dgSampleList.AutoGenerateColumns = false;
            this.m_dgSampleList.BackgroundColor = System.Drawing.Color.White;
            this.m_dgSampleList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colSelect,
            this.m_colBarcode,
            this.m_colPatientName,
            this.m_colSampleType,
            this.m_colCheckContent,
            this.m_colCollectStatus,
            this.m_colIsPrint,
            this.m_colSampleID,
            this.m_colStatus,
            this.m_colEmergency});
            this.m_dgSampleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgSampleList.Name = "m_dgSampleList";
            this.m_dgSampleList.ReadOnly = true;
            this.m_dgSampleList.RowHeadersVisible = false;
            this.m_dgSampleList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgSampleList.TabIndex = 1;
            this.m_dgSampleList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgSampleList_CellContentClick);
            this.m_dgSampleList.SelectionChanged += new System.EventHandler(this.m_dgSampleList_SelectionChanged);
            // 
            // m_colSelect
            // 
            this.m_colSelect.FalseValue = "F";
            this.m_colSelect.HeaderText = "选择";
            this.m_colSelect.Name = "m_colSelect";
            this.m_colSelect.TrueValue = "T";
            this.m_colSelect.Width = 45;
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
            this.m_colSampleType.Width = 80;
            // 
            // m_colCheckContent
            // 
            this.m_colCheckContent.DataPropertyName = "check_content_vchr";
            this.m_colCheckContent.HeaderText = "检验内容";
            this.m_colCheckContent.Name = "m_colCheckContent";
            this.m_colCheckContent.Width = 180;
            // 
            // m_colCollectStatus
            // 
            this.m_colCollectStatus.DataPropertyName = "collect_status";
            this.m_colCollectStatus.HeaderText = "采样";
            this.m_colCollectStatus.Name = "m_colCollectStatus";
            this.m_colCollectStatus.Width = 60;
            // 
            // m_colIsPrint
            // 
            this.m_colIsPrint.DataPropertyName = "print_num";
            this.m_colIsPrint.HeaderText = "打印";
            this.m_colIsPrint.Name = "m_colIsPrint";
            this.m_colIsPrint.Width = 60;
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
            // m_colEmergency
            // 
            this.m_colEmergency.DataPropertyName = "emergency_int";
            this.m_colEmergency.HeaderText = "急诊";
            this.m_colEmergency.Name = "m_colEmergency";
            this.m_colEmergency.Visible = false;
            // 
            // frmSampleCollection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.m_dgSampleList);
            this.Controls.Add(this.m_pnlDetail);
            this.Controls.Add(this.m_pnlButtons);
            this.Controls.Add(this.m_pnlQuery);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmSampleCollection";
            this.Text = "标本采集";
            this.Load += new System.EventHandler(this.frmSampleCollection_Load);
            this.m_pnlQuery.ResumeLayout(false);
            this.m_pnlQuery.PerformLayout();
            this.m_grpCollect.ResumeLayout(false);
            this.m_grpCollect.PerformLayout();
            this.m_grpResumption.ResumeLayout(false);
            this.m_grpResumption.PerformLayout();
            this.m_pnlDetail.ResumeLayout(false);
            this.m_pnlDetail.PerformLayout();
            this.m_pnlButtons.ResumeLayout(false);
            this.m_pnlButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgSampleList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel m_pnlQuery;
        private System.Windows.Forms.Label lblAppDept;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtAppDeptQuery;
        private System.Windows.Forms.Label lblFromDate;
        internal System.Windows.Forms.DateTimePicker m_dtpFromDate;
        private System.Windows.Forms.Label lblToDate;
        internal System.Windows.Forms.DateTimePicker m_dtpToDate;
        private System.Windows.Forms.Label lblPatientCardID;
        internal System.Windows.Forms.TextBox txtPatientCardID;
        private System.Windows.Forms.Label lblPatientNameQuery;
        internal System.Windows.Forms.TextBox txtPatientName;
        private System.Windows.Forms.GroupBox m_grpCollect;
        internal System.Windows.Forms.RadioButton m_rdbNotSampled;
        internal System.Windows.Forms.RadioButton m_rdbSampled;
        internal System.Windows.Forms.RadioButton m_rdbAll;
        private System.Windows.Forms.GroupBox m_grpResumption;
        internal System.Windows.Forms.RadioButton m_rabNoResumption;
        internal System.Windows.Forms.RadioButton m_rabResumption;
        internal System.Windows.Forms.RadioButton m_rabAllresumption;
        private System.Windows.Forms.Button m_btnQuery;
        private System.Windows.Forms.Panel m_pnlDetail;
        private System.Windows.Forms.Label lblPatientName;
        internal System.Windows.Forms.TextBox m_txtPatientName;
        private System.Windows.Forms.Label lblSex;
        internal System.Windows.Forms.TextBox m_txtSex;
        private System.Windows.Forms.Label lblAge;
        internal System.Windows.Forms.TextBox m_txtAge;
        private System.Windows.Forms.Label lblAppDeptName;
        internal System.Windows.Forms.TextBox m_txtAppDept;
        private System.Windows.Forms.Label lblBedNo;
        internal System.Windows.Forms.TextBox m_txtBedNo;
        private System.Windows.Forms.Label lblSampleType;
        internal System.Windows.Forms.TextBox m_txtSampleType;
        private System.Windows.Forms.Label lblCheckContent;
        internal System.Windows.Forms.TextBox m_txtCheckContent;
        private System.Windows.Forms.Label lblFlagEmergency;
        internal System.Windows.Forms.TextBox m_txtFlagEmergency;
        private System.Windows.Forms.Button m_btnEmergency;
        private System.Windows.Forms.Label lblPhysiological;
        internal System.Windows.Forms.ComboBox cboPhysiological;
        private System.Windows.Forms.Label lblSamplingDate;
        internal System.Windows.Forms.DateTimePicker m_dtpSamplingDate;
        private System.Windows.Forms.Label lblBarCode;
        internal System.Windows.Forms.TextBox m_txtBarCode;
        internal System.Windows.Forms.Button m_btnConfirm;
        internal System.Windows.Forms.Button m_cmdReBinding;
        private System.Windows.Forms.Panel m_pnlButtons;
        internal System.Windows.Forms.CheckBox chkSelectAll;
        private System.Windows.Forms.Button m_btnCollect;
        private System.Windows.Forms.Button m_btnCancelCollect;
        private System.Windows.Forms.Button m_btnPrint;
        private System.Windows.Forms.Button m_btnPreview;
        private System.Windows.Forms.Button m_btnClose;
        internal System.Windows.Forms.DataGridView m_dgSampleList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colBarcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colPatientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colSampleType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCheckContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCollectStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colIsPrint;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colSampleID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colEmergency;
    }
}
