namespace jalmeDor.Lis.Opr.SampleRec.Gui
{
    partial class frmSampleReceive
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_pnlQuery = new System.Windows.Forms.Panel();
            this.lblDatFrom = new System.Windows.Forms.Label();
            this.m_dtpDatFrom = new System.Windows.Forms.DateTimePicker();
            this.lblDatTo = new System.Windows.Forms.Label();
            this.m_dtpDatTo = new System.Windows.Forms.DateTimePicker();
            this.lblPatientCardID = new System.Windows.Forms.Label();
            this.m_txtPatientCardID = new System.Windows.Forms.TextBox();
            this.lblPatientNameForSearch = new System.Windows.Forms.Label();
            this.m_txtPatientNameForSearch = new System.Windows.Forms.TextBox();
            this.lblBarCodeForSearch = new System.Windows.Forms.Label();
            this.m_txtBarCodeForSearch = new System.Windows.Forms.TextBox();
            this.lblQryReceiveEmp = new System.Windows.Forms.Label();
            this.m_txtQryReceiveEmp = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.lblCheckCategory = new System.Windows.Forms.Label();
            this.cboCheckCategory = new System.Windows.Forms.ComboBox();
            this.lblQrySampleType = new System.Windows.Forms.Label();
            this.m_cboQrySampleType = new System.Windows.Forms.ComboBox();
            this.m_btnQuery = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_pnlSample = new System.Windows.Forms.Panel();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.m_txtBarCode = new System.Windows.Forms.TextBox();
            this.lblPatientName = new System.Windows.Forms.Label();
            this.m_txtPatientName = new System.Windows.Forms.TextBox();
            this.lblPatientType = new System.Windows.Forms.Label();
            this.m_txtPatientType = new System.Windows.Forms.TextBox();
            this.lblSampleType = new System.Windows.Forms.Label();
            this.m_txtSampleType = new System.Windows.Forms.TextBox();
            this.lblFlagEmergency = new System.Windows.Forms.Label();
            this.m_txtFlagEmergency = new System.Windows.Forms.TextBox();
            this.lblFlagSepcial = new System.Windows.Forms.Label();
            this.m_txtFlagSepcial = new System.Windows.Forms.TextBox();
            this.lblChargeState = new System.Windows.Forms.Label();
            this.m_txtChargeState = new System.Windows.Forms.TextBox();
            this.lblCheckContent = new System.Windows.Forms.Label();
            this.m_txtCheckContent = new System.Windows.Forms.TextBox();
            this.lblReceiveDat = new System.Windows.Forms.Label();
            this.m_dtpReceiveDat = new System.Windows.Forms.DateTimePicker();
            this.lblReceiveEmp = new System.Windows.Forms.Label();
            this.m_txtReceiveEmp = new System.Windows.Forms.TextBox();
            this.lblCheckNo = new System.Windows.Forms.Label();
            this.txtCheckNo = new System.Windows.Forms.TextBox();
            this.m_btnReceiveSample = new System.Windows.Forms.Button();
            this.m_btnSampleBack = new System.Windows.Forms.Button();
            this.m_btnClear = new System.Windows.Forms.Button();
            this.m_tabMain = new System.Windows.Forms.TabControl();
            this.m_tpgReceiveList = new System.Windows.Forms.TabPage();
            this.m_lsvReceiveSampleList = new System.Windows.Forms.ListView();
            this.colBarcode = new System.Windows.Forms.ColumnHeader();
            this.colPatientName = new System.Windows.Forms.ColumnHeader();
            this.colSampleType = new System.Windows.Forms.ColumnHeader();
            this.colCheckContent = new System.Windows.Forms.ColumnHeader();
            this.colPatientType = new System.Windows.Forms.ColumnHeader();
            this.colAcceptDate = new System.Windows.Forms.ColumnHeader();
            this.colEmergency = new System.Windows.Forms.ColumnHeader();
            this.colSpecial = new System.Windows.Forms.ColumnHeader();
            this.colAcceptName = new System.Windows.Forms.ColumnHeader();
            this.m_tpgInventory = new System.Windows.Forms.TabPage();
            this.m_lstSampleBarcode = new System.Windows.Forms.ListView();
            this.m_imgSample = new System.Windows.Forms.ImageList();
            this.m_pnlInventory = new System.Windows.Forms.Panel();
            this.lblInvenBarcode = new System.Windows.Forms.Label();
            this.m_txtInvenBarcode = new System.Windows.Forms.TextBox();
            this.lblSampleBarcode = new System.Windows.Forms.Label();
            this.m_txtSampleBarcode = new System.Windows.Forms.TextBox();
            this.m_btnConfim = new System.Windows.Forms.Button();
            this.m_pnlQuery.SuspendLayout();
            this.m_pnlSample.SuspendLayout();
            this.m_tabMain.SuspendLayout();
            this.m_tpgReceiveList.SuspendLayout();
            this.m_tpgInventory.SuspendLayout();
            this.m_pnlInventory.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlQuery
            // 
            this.m_pnlQuery.Controls.Add(this.lblDatFrom);
            this.m_pnlQuery.Controls.Add(this.m_dtpDatFrom);
            this.m_pnlQuery.Controls.Add(this.lblDatTo);
            this.m_pnlQuery.Controls.Add(this.m_dtpDatTo);
            this.m_pnlQuery.Controls.Add(this.lblPatientCardID);
            this.m_pnlQuery.Controls.Add(this.m_txtPatientCardID);
            this.m_pnlQuery.Controls.Add(this.lblPatientNameForSearch);
            this.m_pnlQuery.Controls.Add(this.m_txtPatientNameForSearch);
            this.m_pnlQuery.Controls.Add(this.lblBarCodeForSearch);
            this.m_pnlQuery.Controls.Add(this.m_txtBarCodeForSearch);
            this.m_pnlQuery.Controls.Add(this.lblQryReceiveEmp);
            this.m_pnlQuery.Controls.Add(this.m_txtQryReceiveEmp);
            this.m_pnlQuery.Controls.Add(this.lblCheckCategory);
            this.m_pnlQuery.Controls.Add(this.cboCheckCategory);
            this.m_pnlQuery.Controls.Add(this.lblQrySampleType);
            this.m_pnlQuery.Controls.Add(this.m_cboQrySampleType);
            this.m_pnlQuery.Controls.Add(this.m_btnQuery);
            this.m_pnlQuery.Controls.Add(this.m_btnPrint);
            this.m_pnlQuery.Controls.Add(this.m_btnClose);
            this.m_pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlQuery.Location = new System.Drawing.Point(0, 0);
            this.m_pnlQuery.Name = "m_pnlQuery";
            this.m_pnlQuery.Size = new System.Drawing.Size(1000, 72);
            this.m_pnlQuery.TabIndex = 0;
            // 
            // lblDatFrom
            // 
            this.lblDatFrom.AutoSize = true;
            this.lblDatFrom.Location = new System.Drawing.Point(8, 12);
            this.lblDatFrom.Name = "lblDatFrom";
            this.lblDatFrom.Text = "核收日期";
            // 
            // m_dtpDatFrom
            // 
            this.m_dtpDatFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtpDatFrom.Location = new System.Drawing.Point(74, 8);
            this.m_dtpDatFrom.Name = "m_dtpDatFrom";
            this.m_dtpDatFrom.Size = new System.Drawing.Size(110, 23);
            this.m_dtpDatFrom.TabIndex = 1;
            // 
            // lblDatTo
            // 
            this.lblDatTo.AutoSize = true;
            this.lblDatTo.Location = new System.Drawing.Point(188, 12);
            this.lblDatTo.Name = "lblDatTo";
            this.lblDatTo.Text = "至";
            // 
            // m_dtpDatTo
            // 
            this.m_dtpDatTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtpDatTo.Location = new System.Drawing.Point(210, 8);
            this.m_dtpDatTo.Name = "m_dtpDatTo";
            this.m_dtpDatTo.Size = new System.Drawing.Size(110, 23);
            this.m_dtpDatTo.TabIndex = 2;
            // 
            // lblPatientCardID
            // 
            this.lblPatientCardID.AutoSize = true;
            this.lblPatientCardID.Location = new System.Drawing.Point(330, 12);
            this.lblPatientCardID.Name = "lblPatientCardID";
            this.lblPatientCardID.Text = "诊疗卡号";
            // 
            // m_txtPatientCardID
            // 
            this.m_txtPatientCardID.Location = new System.Drawing.Point(396, 8);
            this.m_txtPatientCardID.Name = "m_txtPatientCardID";
            this.m_txtPatientCardID.Size = new System.Drawing.Size(110, 23);
            this.m_txtPatientCardID.TabIndex = 3;
            // 
            // lblPatientNameForSearch
            // 
            this.lblPatientNameForSearch.AutoSize = true;
            this.lblPatientNameForSearch.Location = new System.Drawing.Point(516, 12);
            this.lblPatientNameForSearch.Name = "lblPatientNameForSearch";
            this.lblPatientNameForSearch.Text = "姓名";
            // 
            // m_txtPatientNameForSearch
            // 
            this.m_txtPatientNameForSearch.Location = new System.Drawing.Point(554, 8);
            this.m_txtPatientNameForSearch.Name = "m_txtPatientNameForSearch";
            this.m_txtPatientNameForSearch.Size = new System.Drawing.Size(90, 23);
            this.m_txtPatientNameForSearch.TabIndex = 4;
            // 
            // lblBarCodeForSearch
            // 
            this.lblBarCodeForSearch.AutoSize = true;
            this.lblBarCodeForSearch.Location = new System.Drawing.Point(654, 12);
            this.lblBarCodeForSearch.Name = "lblBarCodeForSearch";
            this.lblBarCodeForSearch.Text = "检验编号";
            // 
            // m_txtBarCodeForSearch
            // 
            this.m_txtBarCodeForSearch.Location = new System.Drawing.Point(720, 8);
            this.m_txtBarCodeForSearch.Name = "m_txtBarCodeForSearch";
            this.m_txtBarCodeForSearch.Size = new System.Drawing.Size(110, 23);
            this.m_txtBarCodeForSearch.TabIndex = 5;
            // 
            // lblQryReceiveEmp
            // 
            this.lblQryReceiveEmp.AutoSize = true;
            this.lblQryReceiveEmp.Location = new System.Drawing.Point(8, 44);
            this.lblQryReceiveEmp.Name = "lblQryReceiveEmp";
            this.lblQryReceiveEmp.Text = "核收人";
            // 
            // m_txtQryReceiveEmp
            // 
            this.m_txtQryReceiveEmp.Location = new System.Drawing.Point(74, 40);
            this.m_txtQryReceiveEmp.Name = "m_txtQryReceiveEmp";
            this.m_txtQryReceiveEmp.Size = new System.Drawing.Size(110, 23);
            this.m_txtQryReceiveEmp.TabIndex = 6;
            // 
            // lblCheckCategory
            // 
            this.lblCheckCategory.AutoSize = true;
            this.lblCheckCategory.Location = new System.Drawing.Point(188, 44);
            this.lblCheckCategory.Name = "lblCheckCategory";
            this.lblCheckCategory.Text = "检验类别";
            // 
            // cboCheckCategory
            // 
            this.cboCheckCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCheckCategory.Location = new System.Drawing.Point(254, 40);
            this.cboCheckCategory.Name = "cboCheckCategory";
            this.cboCheckCategory.Size = new System.Drawing.Size(130, 22);
            this.cboCheckCategory.TabIndex = 7;
            // 
            // lblQrySampleType
            // 
            this.lblQrySampleType.AutoSize = true;
            this.lblQrySampleType.Location = new System.Drawing.Point(394, 44);
            this.lblQrySampleType.Name = "lblQrySampleType";
            this.lblQrySampleType.Text = "标本类型";
            // 
            // m_cboQrySampleType
            // 
            this.m_cboQrySampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboQrySampleType.Location = new System.Drawing.Point(460, 40);
            this.m_cboQrySampleType.Name = "m_cboQrySampleType";
            this.m_cboQrySampleType.Size = new System.Drawing.Size(130, 22);
            this.m_cboQrySampleType.TabIndex = 8;
            // 
            // m_btnQuery
            // 
            this.m_btnQuery.Location = new System.Drawing.Point(600, 38);
            this.m_btnQuery.Name = "m_btnQuery";
            this.m_btnQuery.Size = new System.Drawing.Size(75, 28);
            this.m_btnQuery.TabIndex = 9;
            this.m_btnQuery.Text = "查询(F5)";
            this.m_btnQuery.Click += new System.EventHandler(this.m_btnQuery_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.Location = new System.Drawing.Point(680, 38);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(75, 28);
            this.m_btnPrint.TabIndex = 10;
            this.m_btnPrint.Text = "打印";
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnClose
            // 
            this.m_btnClose.Location = new System.Drawing.Point(760, 38);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(75, 28);
            this.m_btnClose.TabIndex = 11;
            this.m_btnClose.Text = "关闭";
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // m_pnlSample
            // 
            this.m_pnlSample.Controls.Add(this.lblBarCode);
            this.m_pnlSample.Controls.Add(this.m_txtBarCode);
            this.m_pnlSample.Controls.Add(this.lblPatientName);
            this.m_pnlSample.Controls.Add(this.m_txtPatientName);
            this.m_pnlSample.Controls.Add(this.lblPatientType);
            this.m_pnlSample.Controls.Add(this.m_txtPatientType);
            this.m_pnlSample.Controls.Add(this.lblSampleType);
            this.m_pnlSample.Controls.Add(this.m_txtSampleType);
            this.m_pnlSample.Controls.Add(this.lblFlagEmergency);
            this.m_pnlSample.Controls.Add(this.m_txtFlagEmergency);
            this.m_pnlSample.Controls.Add(this.lblFlagSepcial);
            this.m_pnlSample.Controls.Add(this.m_txtFlagSepcial);
            this.m_pnlSample.Controls.Add(this.lblChargeState);
            this.m_pnlSample.Controls.Add(this.m_txtChargeState);
            this.m_pnlSample.Controls.Add(this.lblCheckContent);
            this.m_pnlSample.Controls.Add(this.m_txtCheckContent);
            this.m_pnlSample.Controls.Add(this.lblReceiveDat);
            this.m_pnlSample.Controls.Add(this.m_dtpReceiveDat);
            this.m_pnlSample.Controls.Add(this.lblReceiveEmp);
            this.m_pnlSample.Controls.Add(this.m_txtReceiveEmp);
            this.m_pnlSample.Controls.Add(this.lblCheckNo);
            this.m_pnlSample.Controls.Add(this.txtCheckNo);
            this.m_pnlSample.Controls.Add(this.m_btnReceiveSample);
            this.m_pnlSample.Controls.Add(this.m_btnSampleBack);
            this.m_pnlSample.Controls.Add(this.m_btnClear);
            this.m_pnlSample.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_pnlSample.Location = new System.Drawing.Point(680, 72);
            this.m_pnlSample.Name = "m_pnlSample";
            this.m_pnlSample.Size = new System.Drawing.Size(320, 528);
            this.m_pnlSample.TabIndex = 2;
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(8, 14);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Text = "条码";
            // 
            // m_txtBarCode
            // 
            this.m_txtBarCode.Location = new System.Drawing.Point(90, 10);
            this.m_txtBarCode.Name = "m_txtBarCode";
            this.m_txtBarCode.Size = new System.Drawing.Size(220, 23);
            this.m_txtBarCode.TabIndex = 0;
            this.m_txtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtBarCode_KeyDown);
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
            this.m_txtPatientName.Location = new System.Drawing.Point(90, 42);
            this.m_txtPatientName.Name = "m_txtPatientName";
            this.m_txtPatientName.ReadOnly = true;
            this.m_txtPatientName.Size = new System.Drawing.Size(220, 23);
            this.m_txtPatientName.TabStop = false;
            // 
            // lblPatientType
            // 
            this.lblPatientType.AutoSize = true;
            this.lblPatientType.Location = new System.Drawing.Point(8, 78);
            this.lblPatientType.Name = "lblPatientType";
            this.lblPatientType.Text = "病人类型";
            // 
            // m_txtPatientType
            // 
            this.m_txtPatientType.Location = new System.Drawing.Point(90, 74);
            this.m_txtPatientType.Name = "m_txtPatientType";
            this.m_txtPatientType.ReadOnly = true;
            this.m_txtPatientType.Size = new System.Drawing.Size(220, 23);
            this.m_txtPatientType.TabStop = false;
            // 
            // lblSampleType
            // 
            this.lblSampleType.AutoSize = true;
            this.lblSampleType.Location = new System.Drawing.Point(8, 110);
            this.lblSampleType.Name = "lblSampleType";
            this.lblSampleType.Text = "标本类型";
            // 
            // m_txtSampleType
            // 
            this.m_txtSampleType.Location = new System.Drawing.Point(90, 106);
            this.m_txtSampleType.Name = "m_txtSampleType";
            this.m_txtSampleType.ReadOnly = true;
            this.m_txtSampleType.Size = new System.Drawing.Size(220, 23);
            this.m_txtSampleType.TabStop = false;
            // 
            // lblFlagEmergency
            // 
            this.lblFlagEmergency.AutoSize = true;
            this.lblFlagEmergency.Location = new System.Drawing.Point(8, 142);
            this.lblFlagEmergency.Name = "lblFlagEmergency";
            this.lblFlagEmergency.Text = "急诊";
            // 
            // m_txtFlagEmergency
            // 
            this.m_txtFlagEmergency.ForeColor = System.Drawing.Color.Red;
            this.m_txtFlagEmergency.Location = new System.Drawing.Point(90, 138);
            this.m_txtFlagEmergency.Name = "m_txtFlagEmergency";
            this.m_txtFlagEmergency.ReadOnly = true;
            this.m_txtFlagEmergency.Size = new System.Drawing.Size(70, 23);
            this.m_txtFlagEmergency.TabStop = false;
            // 
            // lblFlagSepcial
            // 
            this.lblFlagSepcial.AutoSize = true;
            this.lblFlagSepcial.Location = new System.Drawing.Point(168, 142);
            this.lblFlagSepcial.Name = "lblFlagSepcial";
            this.lblFlagSepcial.Text = "特殊";
            // 
            // m_txtFlagSepcial
            // 
            this.m_txtFlagSepcial.Location = new System.Drawing.Point(240, 138);
            this.m_txtFlagSepcial.Name = "m_txtFlagSepcial";
            this.m_txtFlagSepcial.ReadOnly = true;
            this.m_txtFlagSepcial.Size = new System.Drawing.Size(70, 23);
            this.m_txtFlagSepcial.TabStop = false;
            // 
            // lblChargeState
            // 
            this.lblChargeState.AutoSize = true;
            this.lblChargeState.Location = new System.Drawing.Point(8, 174);
            this.lblChargeState.Name = "lblChargeState";
            this.lblChargeState.Text = "收费状态";
            // 
            // m_txtChargeState
            // 
            this.m_txtChargeState.Location = new System.Drawing.Point(90, 170);
            this.m_txtChargeState.Name = "m_txtChargeState";
            this.m_txtChargeState.ReadOnly = true;
            this.m_txtChargeState.Size = new System.Drawing.Size(220, 23);
            this.m_txtChargeState.TabStop = false;
            // 
            // lblCheckContent
            // 
            this.lblCheckContent.AutoSize = true;
            this.lblCheckContent.Location = new System.Drawing.Point(8, 206);
            this.lblCheckContent.Name = "lblCheckContent";
            this.lblCheckContent.Text = "检验内容";
            // 
            // m_txtCheckContent
            // 
            this.m_txtCheckContent.Location = new System.Drawing.Point(90, 202);
            this.m_txtCheckContent.Multiline = true;
            this.m_txtCheckContent.Name = "m_txtCheckContent";
            this.m_txtCheckContent.ReadOnly = true;
            this.m_txtCheckContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtCheckContent.Size = new System.Drawing.Size(220, 80);
            this.m_txtCheckContent.TabStop = false;
            // 
            // lblReceiveDat
            // 
            this.lblReceiveDat.AutoSize = true;
            this.lblReceiveDat.Location = new System.Drawing.Point(8, 296);
            this.lblReceiveDat.Name = "lblReceiveDat";
            this.lblReceiveDat.Text = "核收时间";
            // 
            // m_dtpReceiveDat
            // 
            this.m_dtpReceiveDat.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_dtpReceiveDat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpReceiveDat.Location = new System.Drawing.Point(90, 292);
            this.m_dtpReceiveDat.Name = "m_dtpReceiveDat";
            this.m_dtpReceiveDat.Size = new System.Drawing.Size(220, 23);
            this.m_dtpReceiveDat.TabIndex = 1;
            // 
            // lblReceiveEmp
            // 
            this.lblReceiveEmp.AutoSize = true;
            this.lblReceiveEmp.Location = new System.Drawing.Point(8, 328);
            this.lblReceiveEmp.Name = "lblReceiveEmp";
            this.lblReceiveEmp.Text = "核收人";
            // 
            // m_txtReceiveEmp
            // 
            this.m_txtReceiveEmp.Location = new System.Drawing.Point(90, 324);
            this.m_txtReceiveEmp.Name = "m_txtReceiveEmp";
            this.m_txtReceiveEmp.ReadOnly = true;
            this.m_txtReceiveEmp.Size = new System.Drawing.Size(220, 23);
            this.m_txtReceiveEmp.TabStop = false;
            // 
            // lblCheckNo
            // 
            this.lblCheckNo.AutoSize = true;
            this.lblCheckNo.Location = new System.Drawing.Point(8, 360);
            this.lblCheckNo.Name = "lblCheckNo";
            this.lblCheckNo.Text = "检验编号";
            // 
            // txtCheckNo
            // 
            this.txtCheckNo.Location = new System.Drawing.Point(90, 356);
            this.txtCheckNo.Name = "txtCheckNo";
            this.txtCheckNo.Size = new System.Drawing.Size(220, 23);
            this.txtCheckNo.TabIndex = 2;
            // 
            // m_btnReceiveSample
            // 
            this.m_btnReceiveSample.Location = new System.Drawing.Point(20, 396);
            this.m_btnReceiveSample.Name = "m_btnReceiveSample";
            this.m_btnReceiveSample.Size = new System.Drawing.Size(85, 30);
            this.m_btnReceiveSample.TabIndex = 3;
            this.m_btnReceiveSample.Text = "核收";
            this.m_btnReceiveSample.Click += new System.EventHandler(this.m_btnReceiveSample_Click);
            // 
            // m_btnSampleBack
            // 
            this.m_btnSampleBack.Location = new System.Drawing.Point(116, 396);
            this.m_btnSampleBack.Name = "m_btnSampleBack";
            this.m_btnSampleBack.Size = new System.Drawing.Size(85, 30);
            this.m_btnSampleBack.TabIndex = 4;
            this.m_btnSampleBack.Text = "回退";
            this.m_btnSampleBack.Click += new System.EventHandler(this.m_btnSampleBack_Click);
            // 
            // m_btnClear
            // 
            this.m_btnClear.Location = new System.Drawing.Point(212, 396);
            this.m_btnClear.Name = "m_btnClear";
            this.m_btnClear.Size = new System.Drawing.Size(85, 30);
            this.m_btnClear.TabIndex = 5;
            this.m_btnClear.Text = "清空";
            this.m_btnClear.Click += new System.EventHandler(this.m_btnClear_Click);
            // 
            // m_tabMain
            // 
            this.m_tabMain.Controls.Add(this.m_tpgReceiveList);
            this.m_tabMain.Controls.Add(this.m_tpgInventory);
            this.m_tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabMain.Location = new System.Drawing.Point(0, 72);
            this.m_tabMain.Name = "m_tabMain";
            this.m_tabMain.SelectedIndex = 0;
            this.m_tabMain.Size = new System.Drawing.Size(680, 528);
            this.m_tabMain.TabIndex = 1;
            // 
            // m_tpgReceiveList
            // 
            this.m_tpgReceiveList.Controls.Add(this.m_lsvReceiveSampleList);
            this.m_tpgReceiveList.Name = "m_tpgReceiveList";
            this.m_tpgReceiveList.Text = "核收列表";
            // 
            // m_lsvReceiveSampleList
            // 
            this.m_lsvReceiveSampleList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBarcode,
            this.colPatientName,
            this.colSampleType,
            this.colCheckContent,
            this.colPatientType,
            this.colAcceptDate,
            this.colEmergency,
            this.colSpecial,
            this.colAcceptName});
            this.m_lsvReceiveSampleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvReceiveSampleList.FullRowSelect = true;
            this.m_lsvReceiveSampleList.GridLines = true;
            this.m_lsvReceiveSampleList.HideSelection = false;
            this.m_lsvReceiveSampleList.MultiSelect = false;
            this.m_lsvReceiveSampleList.Name = "m_lsvReceiveSampleList";
            this.m_lsvReceiveSampleList.View = System.Windows.Forms.View.Details;
            this.m_lsvReceiveSampleList.SelectedIndexChanged += new System.EventHandler(this.m_lsvReceiveSampleList_SelectedIndexChanged);
            this.colBarcode.Text = "条码";
            this.colBarcode.Width = 100;
            this.colPatientName.Text = "姓名";
            this.colPatientName.Width = 70;
            this.colSampleType.Text = "标本类型";
            this.colSampleType.Width = 80;
            this.colCheckContent.Text = "检验内容";
            this.colCheckContent.Width = 160;
            this.colPatientType.Text = "病人类型";
            this.colPatientType.Width = 70;
            this.colAcceptDate.Text = "核收时间";
            this.colAcceptDate.Width = 140;
            this.colEmergency.Text = "急诊";
            this.colEmergency.Width = 45;
            this.colSpecial.Text = "特殊";
            this.colSpecial.Width = 45;
            this.colAcceptName.Text = "核收人";
            this.colAcceptName.Width = 70;
            // 
            // m_tpgInventory
            // 
            this.m_tpgInventory.Controls.Add(this.m_lstSampleBarcode);
            this.m_tpgInventory.Controls.Add(this.m_pnlInventory);
            this.m_tpgInventory.Name = "m_tpgInventory";
            this.m_tpgInventory.Text = "批量核收";
            // 
            // m_imgSample
            // 
            this.m_imgSample.ImageSize = new System.Drawing.Size(32, 32);
            this.m_imgSample.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.m_imgSample.Images.Add(new System.Drawing.Bitmap(32, 32));
            // 
            // m_lstSampleBarcode
            // 
            this.m_lstSampleBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lstSampleBarcode.LargeImageList = this.m_imgSample;
            this.m_lstSampleBarcode.Name = "m_lstSampleBarcode";
            this.m_lstSampleBarcode.View = System.Windows.Forms.View.LargeIcon;
            // 
            // m_pnlInventory
            // 
            this.m_pnlInventory.Controls.Add(this.lblInvenBarcode);
            this.m_pnlInventory.Controls.Add(this.m_txtInvenBarcode);
            this.m_pnlInventory.Controls.Add(this.lblSampleBarcode);
            this.m_pnlInventory.Controls.Add(this.m_txtSampleBarcode);
            this.m_pnlInventory.Controls.Add(this.m_btnConfim);
            this.m_pnlInventory.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlInventory.Name = "m_pnlInventory";
            this.m_pnlInventory.Size = new System.Drawing.Size(672, 42);
            // 
            // lblInvenBarcode
            // 
            this.lblInvenBarcode.AutoSize = true;
            this.lblInvenBarcode.Location = new System.Drawing.Point(8, 13);
            this.lblInvenBarcode.Name = "lblInvenBarcode";
            this.lblInvenBarcode.Text = "库存条码";
            // 
            // m_txtInvenBarcode
            // 
            this.m_txtInvenBarcode.Location = new System.Drawing.Point(74, 9);
            this.m_txtInvenBarcode.Name = "m_txtInvenBarcode";
            this.m_txtInvenBarcode.Size = new System.Drawing.Size(150, 23);
            this.m_txtInvenBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtInvenBarcode_KeyDown);
            // 
            // lblSampleBarcode
            // 
            this.lblSampleBarcode.AutoSize = true;
            this.lblSampleBarcode.Location = new System.Drawing.Point(236, 13);
            this.lblSampleBarcode.Name = "lblSampleBarcode";
            this.lblSampleBarcode.Text = "标本条码";
            // 
            // m_txtSampleBarcode
            // 
            this.m_txtSampleBarcode.Location = new System.Drawing.Point(302, 9);
            this.m_txtSampleBarcode.Name = "m_txtSampleBarcode";
            this.m_txtSampleBarcode.Size = new System.Drawing.Size(150, 23);
            this.m_txtSampleBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSampleBarcode_KeyDown);
            // 
            // m_btnConfim
            // 
            this.m_btnConfim.Location = new System.Drawing.Point(464, 6);
            this.m_btnConfim.Name = "m_btnConfim";
            this.m_btnConfim.Size = new System.Drawing.Size(85, 28);
            this.m_btnConfim.Text = "核收";
            this.m_btnConfim.Click += new System.EventHandler(this.m_btnConfim_Click);
            // 
            // frmSampleReceive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.m_tabMain);
            this.Controls.Add(this.m_pnlSample);
            this.Controls.Add(this.m_pnlQuery);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "frmSampleReceive";
            this.Text = "标本核收";
            this.Load += new System.EventHandler(this.frmSampleReceive_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSampleReceive_KeyDown);
            this.m_pnlQuery.ResumeLayout(false);
            this.m_pnlQuery.PerformLayout();
            this.m_pnlSample.ResumeLayout(false);
            this.m_pnlSample.PerformLayout();
            this.m_tpgReceiveList.ResumeLayout(false);
            this.m_pnlInventory.ResumeLayout(false);
            this.m_pnlInventory.PerformLayout();
            this.m_tpgInventory.ResumeLayout(false);
            this.m_tabMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel m_pnlQuery;
        private System.Windows.Forms.Label lblDatFrom;
        internal System.Windows.Forms.DateTimePicker m_dtpDatFrom;
        private System.Windows.Forms.Label lblDatTo;
        internal System.Windows.Forms.DateTimePicker m_dtpDatTo;
        private System.Windows.Forms.Label lblPatientCardID;
        internal System.Windows.Forms.TextBox m_txtPatientCardID;
        private System.Windows.Forms.Label lblPatientNameForSearch;
        internal System.Windows.Forms.TextBox m_txtPatientNameForSearch;
        private System.Windows.Forms.Label lblBarCodeForSearch;
        internal System.Windows.Forms.TextBox m_txtBarCodeForSearch;
        private System.Windows.Forms.Label lblQryReceiveEmp;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtQryReceiveEmp;
        private System.Windows.Forms.Label lblCheckCategory;
        internal System.Windows.Forms.ComboBox cboCheckCategory;
        private System.Windows.Forms.Label lblQrySampleType;
        internal System.Windows.Forms.ComboBox m_cboQrySampleType;
        private System.Windows.Forms.Button m_btnQuery;
        private System.Windows.Forms.Button m_btnPrint;
        private System.Windows.Forms.Button m_btnClose;
        private System.Windows.Forms.Panel m_pnlSample;
        private System.Windows.Forms.Label lblBarCode;
        internal System.Windows.Forms.TextBox m_txtBarCode;
        private System.Windows.Forms.Label lblPatientName;
        internal System.Windows.Forms.TextBox m_txtPatientName;
        private System.Windows.Forms.Label lblPatientType;
        internal System.Windows.Forms.TextBox m_txtPatientType;
        private System.Windows.Forms.Label lblSampleType;
        internal System.Windows.Forms.TextBox m_txtSampleType;
        private System.Windows.Forms.Label lblFlagEmergency;
        internal System.Windows.Forms.TextBox m_txtFlagEmergency;
        private System.Windows.Forms.Label lblFlagSepcial;
        internal System.Windows.Forms.TextBox m_txtFlagSepcial;
        private System.Windows.Forms.Label lblChargeState;
        internal System.Windows.Forms.TextBox m_txtChargeState;
        private System.Windows.Forms.Label lblCheckContent;
        internal System.Windows.Forms.TextBox m_txtCheckContent;
        private System.Windows.Forms.Label lblReceiveDat;
        internal System.Windows.Forms.DateTimePicker m_dtpReceiveDat;
        private System.Windows.Forms.Label lblReceiveEmp;
        internal System.Windows.Forms.TextBox m_txtReceiveEmp;
        private System.Windows.Forms.Label lblCheckNo;
        internal System.Windows.Forms.TextBox txtCheckNo;
        internal System.Windows.Forms.Button m_btnReceiveSample;
        private System.Windows.Forms.Button m_btnSampleBack;
        private System.Windows.Forms.Button m_btnClear;
        private System.Windows.Forms.TabControl m_tabMain;
        private System.Windows.Forms.TabPage m_tpgReceiveList;
        internal System.Windows.Forms.ListView m_lsvReceiveSampleList;
        private System.Windows.Forms.ColumnHeader colBarcode;
        private System.Windows.Forms.ColumnHeader colPatientName;
        private System.Windows.Forms.ColumnHeader colSampleType;
        private System.Windows.Forms.ColumnHeader colCheckContent;
        private System.Windows.Forms.ColumnHeader colPatientType;
        private System.Windows.Forms.ColumnHeader colAcceptDate;
        private System.Windows.Forms.ColumnHeader colEmergency;
        private System.Windows.Forms.ColumnHeader colSpecial;
        private System.Windows.Forms.ColumnHeader colAcceptName;
        private System.Windows.Forms.TabPage m_tpgInventory;
        internal System.Windows.Forms.ListView m_lstSampleBarcode;
        private System.Windows.Forms.ImageList m_imgSample;
        private System.Windows.Forms.Panel m_pnlInventory;
        private System.Windows.Forms.Label lblInvenBarcode;
        internal System.Windows.Forms.TextBox m_txtInvenBarcode;
        private System.Windows.Forms.Label lblSampleBarcode;
        internal System.Windows.Forms.TextBox m_txtSampleBarcode;
        internal System.Windows.Forms.Button m_btnConfim;
    }
}
