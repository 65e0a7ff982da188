namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    partial class frmAnaesthesiaPlan_New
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnaesthesiaPlan_New));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.m_ctlMain = new System.Windows.Forms.ToolStrip();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.m_cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.m_cmdPrintPriview = new System.Windows.Forms.ToolStripButton();
            this.m_cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.m_btnCorrPate = new System.Windows.Forms.ToolStripButton();
            this.m_cmdCreateTemple = new System.Windows.Forms.ToolStripButton();
            this.m_cmdNew = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_dgAppData = new System.Windows.Forms.DataGridView();
            this.m_colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colBed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnaID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.m_ctlEmployeeSelect = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_btnQuery1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtPatientName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_txtPateintCard = new System.Windows.Forms.TextBox();
            this.m_dtDateTo = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtInHjalririaNO = new System.Windows.Forms.TextBox();
            this.m_dtDataFrom = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCreateUserId = new System.Windows.Forms.Label();
            this.lblOpenDate = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_cboBloodtype = new System.Windows.Forms.ComboBox();
            this.m_txtWeight = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtASALevel = new jalmeDor.Base.Control.ctlRichTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_lsvAnaesthetist = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.m_txtRemark = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtDiagnose = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblDiagnose = new System.Windows.Forms.Label();
            this.m_txtAnaMode = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtOperationName = new jalmeDor.Base.Control.ctlRichTextBox();
            this.lblSpecialCase = new System.Windows.Forms.Label();
            this.lblOperationName = new System.Windows.Forms.Label();
            this.m_txtOperationRoom = new System.Windows.Forms.TextBox();
            this.m_cmdExamineBeforeOperate = new PinkieControls.ButtonXP();
            this.m_cmdAnaesthetist = new PinkieControls.ButtonXP();
            this.lblEquipmentModel2 = new System.Windows.Forms.Label();
            this.lblEquipmentName2 = new System.Windows.Forms.Label();
            this.lblEquipmentModel1 = new System.Windows.Forms.Label();
            this.lblEquipmentName1 = new System.Windows.Forms.Label();
            this.m_txtUnReusedDrug = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cmdASALevel = new PinkieControls.ButtonXP();
            this.m_cmdOperationRoom = new PinkieControls.ButtonXP();
            this.m_txtRestoreDrug = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtSpecialCase = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cmdUnReusedDrug = new PinkieControls.ButtonXP();
            this.m_txtInductmentDrug = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cmdRestoreDrug = new PinkieControls.ButtonXP();
            this.m_txtKeepDrug = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cmdRemark = new PinkieControls.ButtonXP();
            this.m_cmdInducementDrug = new PinkieControls.ButtonXP();
            this.m_cmdLiquid = new PinkieControls.ButtonXP();
            this.m_cmdKeepDrug = new PinkieControls.ButtonXP();
            this.m_cmdShowAnMode = new PinkieControls.ButtonXP();
            this.m_txtLiquid = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtAnaesthesiaInducement = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtObserveSelect = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cmdAnaesthesiaInducement = new PinkieControls.ButtonXP();
            this.m_cmdObserveSelect = new PinkieControls.ButtonXP();
            this.m_pnlNewBase.SuspendLayout();
            this.m_ctlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgAppData)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_trvRecordDate
            // 
            this.m_trvRecordDate.LineColor = System.Drawing.Color.Black;
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Location = new System.Drawing.Point(12, 161);
            this.m_pnlNewBase.Size = new System.Drawing.Size(56, 19);
            this.m_pnlNewBase.Visible = false;
            // 
            // m_ctlAreaPatientSelection
            // 
            this.m_ctlAreaPatientSelection.Location = new System.Drawing.Point(-16, 52);
            this.m_ctlAreaPatientSelection.Size = new System.Drawing.Size(41, 26);
            // 
            // m_ctlPatientInfo
            // 
            this.m_ctlPatientInfo.Location = new System.Drawing.Point(-1, 22);
            this.m_ctlPatientInfo.Size = new System.Drawing.Size(41, 26);
            this.m_ctlPatientInfo.Visible = false;
            // 
            // m_ctlMain
            // 
            this.m_ctlMain.AutoSize = false;
            this.m_ctlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.m_ctlMain.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.m_ctlMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdSave,
            this.m_cmdDelete,
            this.m_cmdPrintPriview,
            this.m_cmdPrint,
            this.m_btnCorrPate,
            this.m_cmdCreateTemple,
            this.m_cmdNew});
            this.m_ctlMain.Location = new System.Drawing.Point(0, 0);
            this.m_ctlMain.Name = "m_ctlMain";
            this.m_ctlMain.Size = new System.Drawing.Size(923, 23);
            this.m_ctlMain.TabIndex = 10000117;
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.m_cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSave.Image")));
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(71, 20);
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.m_cmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDelete.Image")));
            this.m_cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(73, 20);
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdPrintPriview
            // 
            this.m_cmdPrintPriview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.m_cmdPrintPriview.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdPrintPriview.Image")));
            this.m_cmdPrintPriview.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_cmdPrintPriview.Name = "m_cmdPrintPriview";
            this.m_cmdPrintPriview.Size = new System.Drawing.Size(96, 20);
            this.m_cmdPrintPriview.Text = "打印预览(&V)";
            this.m_cmdPrintPriview.ToolTipText = "打印预览";
            this.m_cmdPrintPriview.Click += new System.EventHandler(this.m_cmdPrintPriview_Click);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.m_cmdPrint.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdPrint.Image")));
            this.m_cmdPrint.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(71, 20);
            this.m_cmdPrint.Text = "打印(&P)";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_btnCorrPate
            // 
            this.m_btnCorrPate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_btnCorrPate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.m_btnCorrPate.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCorrPate.Image")));
            this.m_btnCorrPate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btnCorrPate.Name = "m_btnCorrPate";
            this.m_btnCorrPate.Size = new System.Drawing.Size(60, 20);
            this.m_btnCorrPate.Text = "关联模板";
            this.m_btnCorrPate.Click += new System.EventHandler(this.m_btnCorrPate_Click);
            // 
            // m_cmdCreateTemple
            // 
            this.m_cmdCreateTemple.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdCreateTemple.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.m_cmdCreateTemple.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdCreateTemple.Image")));
            this.m_cmdCreateTemple.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdCreateTemple.Name = "m_cmdCreateTemple";
            this.m_cmdCreateTemple.Size = new System.Drawing.Size(60, 20);
            this.m_cmdCreateTemple.Text = "生成模板";
            this.m_cmdCreateTemple.Click += new System.EventHandler(this.m_cmdCreateTemple_Click);
            // 
            // m_cmdNew
            // 
            this.m_cmdNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.m_cmdNew.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdNew.Image")));
            this.m_cmdNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdNew.Name = "m_cmdNew";
            this.m_cmdNew.Size = new System.Drawing.Size(72, 20);
            this.m_cmdNew.Text = "清空(&C)";
            this.m_cmdNew.Click += new System.EventHandler(this.m_cmdNew_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(0, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(248, 629);
            this.panel1.TabIndex = 10000118;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 203);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(244, 422);
            this.panel3.TabIndex = 4;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.m_dgAppData);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(244, 422);
            this.panel5.TabIndex = 4;
            // 
            // m_dgAppData
            // 
            this.m_dgAppData.AllowUserToAddRows = false;
            this.m_dgAppData.AllowUserToResizeRows = false;
            this.m_dgAppData.BackgroundColor = System.Drawing.Color.White;
            this.m_dgAppData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgAppData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgAppData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colName,
            this.m_colDept,
            this.m_colBed,
            this.m_colStatus,
            this.colAnaID});
            this.m_dgAppData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgAppData.Location = new System.Drawing.Point(0, 0);
            this.m_dgAppData.MultiSelect = false;
            this.m_dgAppData.Name = "m_dgAppData";
            this.m_dgAppData.ReadOnly = true;
            this.m_dgAppData.RowHeadersVisible = false;
            this.m_dgAppData.RowTemplate.Height = 23;
            this.m_dgAppData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgAppData.Size = new System.Drawing.Size(244, 422);
            this.m_dgAppData.TabIndex = 0;
            this.m_dgAppData.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.m_dgAppData_RowPostPaint);
            this.m_dgAppData.SelectionChanged += new System.EventHandler(this.m_dgAppData_SelectionChanged);
            // 
            // m_colName
            // 
            this.m_colName.DataPropertyName = "patientname_vchr";
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_colName.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_colName.HeaderText = "姓名";
            this.m_colName.Name = "m_colName";
            this.m_colName.ReadOnly = true;
            this.m_colName.Width = 80;
            // 
            // m_colDept
            // 
            this.m_colDept.DataPropertyName = "deptname_vchr";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_colDept.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_colDept.HeaderText = "科室";
            this.m_colDept.Name = "m_colDept";
            this.m_colDept.ReadOnly = true;
            // 
            // m_colBed
            // 
            this.m_colBed.DataPropertyName = "bedno_vchr";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_colBed.DefaultCellStyle = dataGridViewCellStyle3;
            this.m_colBed.HeaderText = "床号";
            this.m_colBed.Name = "m_colBed";
            this.m_colBed.ReadOnly = true;
            this.m_colBed.Width = 60;
            // 
            // m_colStatus
            // 
            this.m_colStatus.DataPropertyName = "status_int";
            this.m_colStatus.HeaderText = "状态";
            this.m_colStatus.Name = "m_colStatus";
            this.m_colStatus.ReadOnly = true;
            this.m_colStatus.Visible = false;
            // 
            // colAnaID
            // 
            this.colAnaID.DataPropertyName = "anaid_int";
            this.colAnaID.HeaderText = "麻醉ID";
            this.colAnaID.Name = "colAnaID";
            this.colAnaID.ReadOnly = true;
            this.colAnaID.Visible = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panel6.Controls.Add(this.label8);
            this.panel6.Controls.Add(this.m_ctlEmployeeSelect);
            this.panel6.Controls.Add(this.m_btnQuery1);
            this.panel6.Controls.Add(this.label3);
            this.panel6.Controls.Add(this.m_txtPatientName);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.label5);
            this.panel6.Controls.Add(this.m_txtPateintCard);
            this.panel6.Controls.Add(this.m_dtDateTo);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Controls.Add(this.m_txtInHjalririaNO);
            this.panel6.Controls.Add(this.m_dtDataFrom);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(244, 203);
            this.panel6.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.label8.Location = new System.Drawing.Point(3, 138);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 20);
            this.label8.TabIndex = 12;
            this.label8.Text = "麻醉医师:";
            // 
            // m_ctlEmployeeSelect
            // 
            this.m_ctlEmployeeSelect.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_ctlEmployeeSelect.DisplayMember = "";
            this.m_ctlEmployeeSelect.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlEmployeeSelect.IsEnterShow = true;
            this.m_ctlEmployeeSelect.Location = new System.Drawing.Point(74, 136);
            this.m_ctlEmployeeSelect.m_objTag = listViewItem1;
            this.m_ctlEmployeeSelect.Name = "m_ctlEmployeeSelect";
            this.m_ctlEmployeeSelect.SelectedValue = "";
            this.m_ctlEmployeeSelect.Size = new System.Drawing.Size(167, 26);
            this.m_ctlEmployeeSelect.TabIndex = 11;
            this.m_ctlEmployeeSelect.Tag = listViewItem1;
            // 
            // m_btnQuery1
            // 
            this.m_btnQuery1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(202)))), ((int)(((byte)(53)))));
            this.m_btnQuery1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnQuery1.ForeColor = System.Drawing.Color.White;
            this.m_btnQuery1.Location = new System.Drawing.Point(157, 166);
            this.m_btnQuery1.Name = "m_btnQuery1";
            this.m_btnQuery1.Size = new System.Drawing.Size(81, 32);
            this.m_btnQuery1.TabIndex = 10;
            this.m_btnQuery1.Text = "查询";
            this.m_btnQuery1.UseVisualStyleBackColor = false;
            this.m_btnQuery1.Click += new System.EventHandler(this.m_btnQuery_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.label3.Location = new System.Drawing.Point(3, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "申请日期:";
            // 
            // m_txtPatientName
            // 
            this.m_txtPatientName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_txtPatientName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPatientName.Location = new System.Drawing.Point(74, 109);
            this.m_txtPatientName.Name = "m_txtPatientName";
            this.m_txtPatientName.Size = new System.Drawing.Size(167, 26);
            this.m_txtPatientName.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.label1.Location = new System.Drawing.Point(3, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "诊疗卡号:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.label5.Location = new System.Drawing.Point(3, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "姓       名:";
            // 
            // m_txtPateintCard
            // 
            this.m_txtPateintCard.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_txtPateintCard.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPateintCard.Location = new System.Drawing.Point(74, 55);
            this.m_txtPateintCard.Name = "m_txtPateintCard";
            this.m_txtPateintCard.Size = new System.Drawing.Size(167, 26);
            this.m_txtPateintCard.TabIndex = 1;
            this.m_txtPateintCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPateintCard_KeyDown);
            // 
            // m_dtDateTo
            // 
            this.m_dtDateTo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_dtDateTo.CalendarFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtDateTo.CustomFormat = "yyyy-MM-dd";
            this.m_dtDateTo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtDateTo.Location = new System.Drawing.Point(74, 28);
            this.m_dtDateTo.Name = "m_dtDateTo";
            this.m_dtDateTo.Size = new System.Drawing.Size(167, 26);
            this.m_dtDateTo.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.label2.Location = new System.Drawing.Point(1, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "住  院  号:";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.label4.Location = new System.Drawing.Point(48, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "至";
            // 
            // m_txtInHjalririaNO
            // 
            this.m_txtInHjalririaNO.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_txtInHjalririaNO.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtInHjalririaNO.Location = new System.Drawing.Point(74, 82);
            this.m_txtInHjalririaNO.Name = "m_txtInHjalririaNO";
            this.m_txtInHjalririaNO.Size = new System.Drawing.Size(167, 26);
            this.m_txtInHjalririaNO.TabIndex = 3;
            // 
            // m_dtDataFrom
            // 
            this.m_dtDataFrom.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_dtDataFrom.CustomFormat = "yyyy-MM-dd";
            this.m_dtDataFrom.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtDataFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtDataFrom.Location = new System.Drawing.Point(74, 1);
            this.m_dtDataFrom.Name = "m_dtDataFrom";
            this.m_dtDataFrom.Size = new System.Drawing.Size(167, 26);
            this.m_dtDataFrom.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.lblCreateUserId);
            this.panel2.Controls.Add(this.lblOpenDate);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.m_cboBloodtype);
            this.panel2.Controls.Add(this.m_txtWeight);
            this.panel2.Controls.Add(this.m_txtASALevel);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.m_lsvAnaesthetist);
            this.panel2.Controls.Add(this.m_txtRemark);
            this.panel2.Controls.Add(this.m_txtDiagnose);
            this.panel2.Controls.Add(this.lblDiagnose);
            this.panel2.Controls.Add(this.m_txtAnaMode);
            this.panel2.Controls.Add(this.m_txtOperationName);
            this.panel2.Controls.Add(this.lblSpecialCase);
            this.panel2.Controls.Add(this.lblOperationName);
            this.panel2.Controls.Add(this.m_txtOperationRoom);
            this.panel2.Controls.Add(this.m_cmdExamineBeforeOperate);
            this.panel2.Controls.Add(this.m_cmdAnaesthetist);
            this.panel2.Controls.Add(this.lblEquipmentModel2);
            this.panel2.Controls.Add(this.lblEquipmentName2);
            this.panel2.Controls.Add(this.lblEquipmentModel1);
            this.panel2.Controls.Add(this.lblEquipmentName1);
            this.panel2.Controls.Add(this.m_txtUnReusedDrug);
            this.panel2.Controls.Add(this.m_cmdASALevel);
            this.panel2.Controls.Add(this.m_cmdOperationRoom);
            this.panel2.Controls.Add(this.m_txtRestoreDrug);
            this.panel2.Controls.Add(this.m_txtSpecialCase);
            this.panel2.Controls.Add(this.m_cmdUnReusedDrug);
            this.panel2.Controls.Add(this.m_txtInductmentDrug);
            this.panel2.Controls.Add(this.m_cmdRestoreDrug);
            this.panel2.Controls.Add(this.m_txtKeepDrug);
            this.panel2.Controls.Add(this.m_cmdRemark);
            this.panel2.Controls.Add(this.m_cmdInducementDrug);
            this.panel2.Controls.Add(this.m_cmdLiquid);
            this.panel2.Controls.Add(this.m_cmdKeepDrug);
            this.panel2.Controls.Add(this.m_cmdShowAnMode);
            this.panel2.Controls.Add(this.m_txtLiquid);
            this.panel2.Controls.Add(this.m_txtAnaesthesiaInducement);
            this.panel2.Controls.Add(this.m_txtObserveSelect);
            this.panel2.Controls.Add(this.m_cmdAnaesthesiaInducement);
            this.panel2.Controls.Add(this.m_cmdObserveSelect);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel2.Location = new System.Drawing.Point(248, 23);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(675, 629);
            this.panel2.TabIndex = 10000119;
            // 
            // lblCreateUserId
            // 
            this.lblCreateUserId.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCreateUserId.Location = new System.Drawing.Point(5, 31);
            this.lblCreateUserId.Name = "lblCreateUserId";
            this.lblCreateUserId.Size = new System.Drawing.Size(10, 10);
            this.lblCreateUserId.TabIndex = 10000062;
            this.lblCreateUserId.Text = "lblCreateUserId";
            this.lblCreateUserId.Visible = false;
            // 
            // lblOpenDate
            // 
            this.lblOpenDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOpenDate.Location = new System.Drawing.Point(5, 12);
            this.lblOpenDate.Name = "lblOpenDate";
            this.lblOpenDate.Size = new System.Drawing.Size(10, 10);
            this.lblOpenDate.TabIndex = 10000061;
            this.lblOpenDate.Text = "lblOpenDate";
            this.lblOpenDate.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.label9.Location = new System.Drawing.Point(186, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 20);
            this.label9.TabIndex = 10000060;
            this.label9.Text = "KG";
            // 
            // m_cboBloodtype
            // 
            this.m_cboBloodtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboBloodtype.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBloodtype.FormattingEnabled = true;
            this.m_cboBloodtype.Items.AddRange(new object[] {
            "",
            "A(+)",
            "B(+)",
            "AB(+)",
            "O(+)",
            "A(-)",
            "B(-)",
            "AB(-)",
            "O(-)",
            "A",
            "B",
            "AB",
            "O"});
            this.m_cboBloodtype.Location = new System.Drawing.Point(282, 5);
            this.m_cboBloodtype.Name = "m_cboBloodtype";
            this.m_cboBloodtype.Size = new System.Drawing.Size(79, 28);
            this.m_cboBloodtype.TabIndex = 10000059;
            // 
            // m_txtWeight
            // 
            this.m_txtWeight.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtWeight.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtWeight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtWeight.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtWeight.Location = new System.Drawing.Point(107, 6);
            this.m_txtWeight.m_BlnIgnoreUserInfo = true;
            this.m_txtWeight.m_BlnPartControl = false;
            this.m_txtWeight.m_BlnReadOnly = false;
            this.m_txtWeight.m_BlnUnderLineDST = false;
            this.m_txtWeight.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtWeight.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtWeight.m_IntCanModifyTime = 6;
            this.m_txtWeight.m_IntPartControlLength = 0;
            this.m_txtWeight.m_IntPartControlStartIndex = 0;
            this.m_txtWeight.m_StrUserID = "";
            this.m_txtWeight.m_StrUserName = "";
            this.m_txtWeight.MaxLength = 8;
            this.m_txtWeight.Name = "m_txtWeight";
            this.m_txtWeight.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtWeight.Size = new System.Drawing.Size(76, 25);
            this.m_txtWeight.TabIndex = 10000058;
            this.m_txtWeight.Text = "";
            // 
            // m_txtASALevel
            // 
            this.m_txtASALevel.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtASALevel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtASALevel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtASALevel.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtASALevel.Location = new System.Drawing.Point(107, 164);
            this.m_txtASALevel.m_BlnIgnoreUserInfo = true;
            this.m_txtASALevel.m_BlnPartControl = false;
            this.m_txtASALevel.m_BlnReadOnly = false;
            this.m_txtASALevel.m_BlnUnderLineDST = false;
            this.m_txtASALevel.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtASALevel.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtASALevel.m_IntCanModifyTime = 6;
            this.m_txtASALevel.m_IntPartControlLength = 0;
            this.m_txtASALevel.m_IntPartControlStartIndex = 0;
            this.m_txtASALevel.m_StrUserID = "";
            this.m_txtASALevel.m_StrUserName = "";
            this.m_txtASALevel.MaxLength = 8;
            this.m_txtASALevel.Name = "m_txtASALevel";
            this.m_txtASALevel.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtASALevel.Size = new System.Drawing.Size(76, 29);
            this.m_txtASALevel.TabIndex = 10000057;
            this.m_txtASALevel.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.label7.Location = new System.Drawing.Point(227, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 20);
            this.label7.TabIndex = 10000056;
            this.label7.Text = "血型：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.label6.Location = new System.Drawing.Point(48, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 20);
            this.label6.TabIndex = 10000054;
            this.label6.Text = "体重：";
            // 
            // m_lsvAnaesthetist
            // 
            this.m_lsvAnaesthetist.AccessibleDescription = "麻醉医生";
            this.m_lsvAnaesthetist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvAnaesthetist.BackColor = System.Drawing.SystemColors.Window;
            this.m_lsvAnaesthetist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.m_lsvAnaesthetist.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvAnaesthetist.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvAnaesthetist.FullRowSelect = true;
            this.m_lsvAnaesthetist.GridLines = true;
            this.m_lsvAnaesthetist.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvAnaesthetist.Location = new System.Drawing.Point(105, 539);
            this.m_lsvAnaesthetist.Name = "m_lsvAnaesthetist";
            this.m_lsvAnaesthetist.Size = new System.Drawing.Size(553, 31);
            this.m_lsvAnaesthetist.TabIndex = 16;
            this.m_lsvAnaesthetist.UseCompatibleStateImageBehavior = false;
            this.m_lsvAnaesthetist.View = System.Windows.Forms.View.SmallIcon;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = " 员工工号";
            this.columnHeader1.Width = 55;
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.AccessibleDescription = "备注";
            this.m_txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtRemark.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRemark.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtRemark.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtRemark.Location = new System.Drawing.Point(106, 482);
            this.m_txtRemark.m_BlnIgnoreUserInfo = true;
            this.m_txtRemark.m_BlnPartControl = false;
            this.m_txtRemark.m_BlnReadOnly = false;
            this.m_txtRemark.m_BlnUnderLineDST = false;
            this.m_txtRemark.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtRemark.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtRemark.m_IntCanModifyTime = 6;
            this.m_txtRemark.m_IntPartControlLength = 0;
            this.m_txtRemark.m_IntPartControlStartIndex = 0;
            this.m_txtRemark.m_StrUserID = "";
            this.m_txtRemark.m_StrUserName = "";
            this.m_txtRemark.MaxLength = 100;
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtRemark.Size = new System.Drawing.Size(553, 52);
            this.m_txtRemark.TabIndex = 15;
            this.m_txtRemark.Text = "";
            // 
            // m_txtDiagnose
            // 
            this.m_txtDiagnose.AccessibleDescription = "术前诊断";
            this.m_txtDiagnose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtDiagnose.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDiagnose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDiagnose.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtDiagnose.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtDiagnose.Location = new System.Drawing.Point(107, 38);
            this.m_txtDiagnose.m_BlnIgnoreUserInfo = true;
            this.m_txtDiagnose.m_BlnPartControl = false;
            this.m_txtDiagnose.m_BlnReadOnly = false;
            this.m_txtDiagnose.m_BlnUnderLineDST = false;
            this.m_txtDiagnose.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtDiagnose.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtDiagnose.m_IntCanModifyTime = 6;
            this.m_txtDiagnose.m_IntPartControlLength = 0;
            this.m_txtDiagnose.m_IntPartControlStartIndex = 0;
            this.m_txtDiagnose.m_StrUserID = "";
            this.m_txtDiagnose.m_StrUserName = "";
            this.m_txtDiagnose.MaxLength = 50;
            this.m_txtDiagnose.Name = "m_txtDiagnose";
            this.m_txtDiagnose.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtDiagnose.Size = new System.Drawing.Size(553, 44);
            this.m_txtDiagnose.TabIndex = 2;
            this.m_txtDiagnose.Text = "";
            // 
            // lblDiagnose
            // 
            this.lblDiagnose.AutoSize = true;
            this.lblDiagnose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDiagnose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.lblDiagnose.Location = new System.Drawing.Point(20, 44);
            this.lblDiagnose.Name = "lblDiagnose";
            this.lblDiagnose.Size = new System.Drawing.Size(79, 20);
            this.lblDiagnose.TabIndex = 10000046;
            this.lblDiagnose.Text = "术前诊断：";
            // 
            // m_txtAnaMode
            // 
            this.m_txtAnaMode.AccessibleDescription = "麻醉方法";
            this.m_txtAnaMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtAnaMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtAnaMode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAnaMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAnaMode.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtAnaMode.Location = new System.Drawing.Point(107, 199);
            this.m_txtAnaMode.m_BlnIgnoreUserInfo = true;
            this.m_txtAnaMode.m_BlnPartControl = false;
            this.m_txtAnaMode.m_BlnReadOnly = false;
            this.m_txtAnaMode.m_BlnUnderLineDST = false;
            this.m_txtAnaMode.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtAnaMode.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtAnaMode.m_IntCanModifyTime = 6;
            this.m_txtAnaMode.m_IntPartControlLength = 0;
            this.m_txtAnaMode.m_IntPartControlStartIndex = 0;
            this.m_txtAnaMode.m_StrUserID = "";
            this.m_txtAnaMode.m_StrUserName = "";
            this.m_txtAnaMode.MaxLength = 50;
            this.m_txtAnaMode.Name = "m_txtAnaMode";
            this.m_txtAnaMode.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtAnaMode.Size = new System.Drawing.Size(553, 31);
            this.m_txtAnaMode.TabIndex = 6;
            this.m_txtAnaMode.Text = "";
            // 
            // m_txtOperationName
            // 
            this.m_txtOperationName.AccessibleDescription = "拟行手术";
            this.m_txtOperationName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtOperationName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtOperationName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtOperationName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtOperationName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtOperationName.Location = new System.Drawing.Point(107, 88);
            this.m_txtOperationName.m_BlnIgnoreUserInfo = true;
            this.m_txtOperationName.m_BlnPartControl = false;
            this.m_txtOperationName.m_BlnReadOnly = false;
            this.m_txtOperationName.m_BlnUnderLineDST = false;
            this.m_txtOperationName.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtOperationName.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtOperationName.m_IntCanModifyTime = 6;
            this.m_txtOperationName.m_IntPartControlLength = 0;
            this.m_txtOperationName.m_IntPartControlStartIndex = 0;
            this.m_txtOperationName.m_StrUserID = "";
            this.m_txtOperationName.m_StrUserName = "";
            this.m_txtOperationName.MaxLength = 50;
            this.m_txtOperationName.Name = "m_txtOperationName";
            this.m_txtOperationName.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtOperationName.Size = new System.Drawing.Size(553, 30);
            this.m_txtOperationName.TabIndex = 3;
            this.m_txtOperationName.Text = "";
            // 
            // lblSpecialCase
            // 
            this.lblSpecialCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpecialCase.AutoSize = true;
            this.lblSpecialCase.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpecialCase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.lblSpecialCase.Location = new System.Drawing.Point(106, 130);
            this.lblSpecialCase.Name = "lblSpecialCase";
            this.lblSpecialCase.Size = new System.Drawing.Size(68, 20);
            this.lblSpecialCase.TabIndex = 10000048;
            this.lblSpecialCase.Text = "特殊情况:";
            // 
            // lblOperationName
            // 
            this.lblOperationName.AutoSize = true;
            this.lblOperationName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOperationName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.lblOperationName.Location = new System.Drawing.Point(20, 93);
            this.lblOperationName.Name = "lblOperationName";
            this.lblOperationName.Size = new System.Drawing.Size(79, 20);
            this.lblOperationName.TabIndex = 10000047;
            this.lblOperationName.Text = "拟行手术：";
            // 
            // m_txtOperationRoom
            // 
            this.m_txtOperationRoom.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtOperationRoom.Enabled = false;
            this.m_txtOperationRoom.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtOperationRoom.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtOperationRoom.Location = new System.Drawing.Point(261, 164);
            this.m_txtOperationRoom.MaxLength = 5;
            this.m_txtOperationRoom.Multiline = true;
            this.m_txtOperationRoom.Name = "m_txtOperationRoom";
            this.m_txtOperationRoom.Size = new System.Drawing.Size(64, 27);
            this.m_txtOperationRoom.TabIndex = 10000023;
            this.m_txtOperationRoom.TabStop = false;
            // 
            // m_cmdExamineBeforeOperate
            // 
            this.m_cmdExamineBeforeOperate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdExamineBeforeOperate.DefaultScheme = true;
            this.m_cmdExamineBeforeOperate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExamineBeforeOperate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdExamineBeforeOperate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdExamineBeforeOperate.Hint = "";
            this.m_cmdExamineBeforeOperate.Location = new System.Drawing.Point(12, 126);
            this.m_cmdExamineBeforeOperate.Name = "m_cmdExamineBeforeOperate";
            this.m_cmdExamineBeforeOperate.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExamineBeforeOperate.Size = new System.Drawing.Size(89, 30);
            this.m_cmdExamineBeforeOperate.TabIndex = 10000053;
            this.m_cmdExamineBeforeOperate.Text = "术前检查";
            this.m_cmdExamineBeforeOperate.Click += new System.EventHandler(this.m_cmdExamineBeforeOperate_Click);
            // 
            // m_cmdAnaesthetist
            // 
            this.m_cmdAnaesthetist.AccessibleDescription = "麻醉医生";
            this.m_cmdAnaesthetist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdAnaesthetist.DefaultScheme = true;
            this.m_cmdAnaesthetist.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAnaesthetist.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdAnaesthetist.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdAnaesthetist.Hint = "";
            this.m_cmdAnaesthetist.Location = new System.Drawing.Point(11, 538);
            this.m_cmdAnaesthetist.Name = "m_cmdAnaesthetist";
            this.m_cmdAnaesthetist.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdAnaesthetist.Size = new System.Drawing.Size(89, 30);
            this.m_cmdAnaesthetist.TabIndex = 10000042;
            this.m_cmdAnaesthetist.Text = "麻醉医生";
            // 
            // lblEquipmentModel2
            // 
            this.lblEquipmentModel2.AutoSize = true;
            this.lblEquipmentModel2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEquipmentModel2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblEquipmentModel2.Location = new System.Drawing.Point(393, 167);
            this.lblEquipmentModel2.Name = "lblEquipmentModel2";
            this.lblEquipmentModel2.Size = new System.Drawing.Size(0, 20);
            this.lblEquipmentModel2.TabIndex = 10000052;
            this.lblEquipmentModel2.Visible = false;
            // 
            // lblEquipmentName2
            // 
            this.lblEquipmentName2.AutoSize = true;
            this.lblEquipmentName2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEquipmentName2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.lblEquipmentName2.Location = new System.Drawing.Point(331, 167);
            this.lblEquipmentName2.Name = "lblEquipmentName2";
            this.lblEquipmentName2.Size = new System.Drawing.Size(65, 20);
            this.lblEquipmentName2.TabIndex = 10000051;
            this.lblEquipmentName2.Text = "麻醉机：";
            this.lblEquipmentName2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblEquipmentName2.Visible = false;
            // 
            // lblEquipmentModel1
            // 
            this.lblEquipmentModel1.AutoSize = true;
            this.lblEquipmentModel1.BackColor = System.Drawing.SystemColors.Control;
            this.lblEquipmentModel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEquipmentModel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblEquipmentModel1.Location = new System.Drawing.Point(581, 167);
            this.lblEquipmentModel1.Name = "lblEquipmentModel1";
            this.lblEquipmentModel1.Size = new System.Drawing.Size(0, 20);
            this.lblEquipmentModel1.TabIndex = 10000050;
            this.lblEquipmentModel1.Visible = false;
            // 
            // lblEquipmentName1
            // 
            this.lblEquipmentName1.AutoSize = true;
            this.lblEquipmentName1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblEquipmentName1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEquipmentName1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(94)))), ((int)(((byte)(101)))));
            this.lblEquipmentName1.Location = new System.Drawing.Point(519, 167);
            this.lblEquipmentName1.Name = "lblEquipmentName1";
            this.lblEquipmentName1.Size = new System.Drawing.Size(65, 20);
            this.lblEquipmentName1.TabIndex = 10000049;
            this.lblEquipmentName1.Text = "监护仪：";
            this.lblEquipmentName1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblEquipmentName1.Visible = false;
            // 
            // m_txtUnReusedDrug
            // 
            this.m_txtUnReusedDrug.AccessibleDescription = "一次性用品";
            this.m_txtUnReusedDrug.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtUnReusedDrug.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtUnReusedDrug.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtUnReusedDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtUnReusedDrug.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtUnReusedDrug.Location = new System.Drawing.Point(107, 412);
            this.m_txtUnReusedDrug.m_BlnIgnoreUserInfo = true;
            this.m_txtUnReusedDrug.m_BlnPartControl = false;
            this.m_txtUnReusedDrug.m_BlnReadOnly = false;
            this.m_txtUnReusedDrug.m_BlnUnderLineDST = false;
            this.m_txtUnReusedDrug.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtUnReusedDrug.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtUnReusedDrug.m_IntCanModifyTime = 6;
            this.m_txtUnReusedDrug.m_IntPartControlLength = 0;
            this.m_txtUnReusedDrug.m_IntPartControlStartIndex = 0;
            this.m_txtUnReusedDrug.m_StrUserID = "";
            this.m_txtUnReusedDrug.m_StrUserName = "";
            this.m_txtUnReusedDrug.MaxLength = 100;
            this.m_txtUnReusedDrug.Name = "m_txtUnReusedDrug";
            this.m_txtUnReusedDrug.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtUnReusedDrug.Size = new System.Drawing.Size(553, 31);
            this.m_txtUnReusedDrug.TabIndex = 12;
            this.m_txtUnReusedDrug.Text = "";
            // 
            // m_cmdASALevel
            // 
            this.m_cmdASALevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdASALevel.DefaultScheme = true;
            this.m_cmdASALevel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdASALevel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdASALevel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdASALevel.Hint = "";
            this.m_cmdASALevel.Location = new System.Drawing.Point(12, 162);
            this.m_cmdASALevel.Name = "m_cmdASALevel";
            this.m_cmdASALevel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdASALevel.Size = new System.Drawing.Size(89, 30);
            this.m_cmdASALevel.TabIndex = 10000020;
            this.m_cmdASALevel.Text = "ASA分级";
            this.m_cmdASALevel.Click += new System.EventHandler(this.m_cmdASALevel_Click);
            // 
            // m_cmdOperationRoom
            // 
            this.m_cmdOperationRoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdOperationRoom.DefaultScheme = true;
            this.m_cmdOperationRoom.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOperationRoom.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOperationRoom.ForeColor = System.Drawing.Color.Red;
            this.m_cmdOperationRoom.Hint = "";
            this.m_cmdOperationRoom.Location = new System.Drawing.Point(191, 163);
            this.m_cmdOperationRoom.Name = "m_cmdOperationRoom";
            this.m_cmdOperationRoom.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOperationRoom.Size = new System.Drawing.Size(64, 28);
            this.m_cmdOperationRoom.TabIndex = 10000022;
            this.m_cmdOperationRoom.Text = "手术室";
            this.m_cmdOperationRoom.TextColor = System.Drawing.Color.Red;
            this.m_cmdOperationRoom.Click += new System.EventHandler(this.m_cmdOperationRoom_Click);
            // 
            // m_txtRestoreDrug
            // 
            this.m_txtRestoreDrug.AccessibleDescription = "抢救备用品";
            this.m_txtRestoreDrug.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtRestoreDrug.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtRestoreDrug.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRestoreDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtRestoreDrug.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtRestoreDrug.Location = new System.Drawing.Point(107, 376);
            this.m_txtRestoreDrug.m_BlnIgnoreUserInfo = true;
            this.m_txtRestoreDrug.m_BlnPartControl = false;
            this.m_txtRestoreDrug.m_BlnReadOnly = false;
            this.m_txtRestoreDrug.m_BlnUnderLineDST = false;
            this.m_txtRestoreDrug.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtRestoreDrug.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtRestoreDrug.m_IntCanModifyTime = 6;
            this.m_txtRestoreDrug.m_IntPartControlLength = 0;
            this.m_txtRestoreDrug.m_IntPartControlStartIndex = 0;
            this.m_txtRestoreDrug.m_StrUserID = "";
            this.m_txtRestoreDrug.m_StrUserName = "";
            this.m_txtRestoreDrug.MaxLength = 100;
            this.m_txtRestoreDrug.Name = "m_txtRestoreDrug";
            this.m_txtRestoreDrug.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtRestoreDrug.Size = new System.Drawing.Size(553, 31);
            this.m_txtRestoreDrug.TabIndex = 11;
            this.m_txtRestoreDrug.Text = "";
            // 
            // m_txtSpecialCase
            // 
            this.m_txtSpecialCase.AccessibleDescription = "特殊情况";
            this.m_txtSpecialCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtSpecialCase.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtSpecialCase.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtSpecialCase.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtSpecialCase.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtSpecialCase.Location = new System.Drawing.Point(180, 125);
            this.m_txtSpecialCase.m_BlnIgnoreUserInfo = true;
            this.m_txtSpecialCase.m_BlnPartControl = false;
            this.m_txtSpecialCase.m_BlnReadOnly = false;
            this.m_txtSpecialCase.m_BlnUnderLineDST = false;
            this.m_txtSpecialCase.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtSpecialCase.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtSpecialCase.m_IntCanModifyTime = 6;
            this.m_txtSpecialCase.m_IntPartControlLength = 0;
            this.m_txtSpecialCase.m_IntPartControlStartIndex = 0;
            this.m_txtSpecialCase.m_StrUserID = "";
            this.m_txtSpecialCase.m_StrUserName = "";
            this.m_txtSpecialCase.MaxLength = 50;
            this.m_txtSpecialCase.Name = "m_txtSpecialCase";
            this.m_txtSpecialCase.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtSpecialCase.Size = new System.Drawing.Size(480, 32);
            this.m_txtSpecialCase.TabIndex = 4;
            this.m_txtSpecialCase.Text = "";
            // 
            // m_cmdUnReusedDrug
            // 
            this.m_cmdUnReusedDrug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdUnReusedDrug.DefaultScheme = true;
            this.m_cmdUnReusedDrug.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdUnReusedDrug.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdUnReusedDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdUnReusedDrug.Hint = "";
            this.m_cmdUnReusedDrug.Location = new System.Drawing.Point(12, 411);
            this.m_cmdUnReusedDrug.Name = "m_cmdUnReusedDrug";
            this.m_cmdUnReusedDrug.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdUnReusedDrug.Size = new System.Drawing.Size(89, 30);
            this.m_cmdUnReusedDrug.TabIndex = 10000036;
            this.m_cmdUnReusedDrug.Text = "一次性用品";
            this.m_cmdUnReusedDrug.Click += new System.EventHandler(this.m_cmdUnReusedDrug_Click);
            // 
            // m_txtInductmentDrug
            // 
            this.m_txtInductmentDrug.AccessibleDescription = "诱导用药";
            this.m_txtInductmentDrug.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtInductmentDrug.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtInductmentDrug.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtInductmentDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtInductmentDrug.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtInductmentDrug.Location = new System.Drawing.Point(107, 305);
            this.m_txtInductmentDrug.m_BlnIgnoreUserInfo = true;
            this.m_txtInductmentDrug.m_BlnPartControl = false;
            this.m_txtInductmentDrug.m_BlnReadOnly = false;
            this.m_txtInductmentDrug.m_BlnUnderLineDST = false;
            this.m_txtInductmentDrug.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtInductmentDrug.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtInductmentDrug.m_IntCanModifyTime = 6;
            this.m_txtInductmentDrug.m_IntPartControlLength = 0;
            this.m_txtInductmentDrug.m_IntPartControlStartIndex = 0;
            this.m_txtInductmentDrug.m_StrUserID = "";
            this.m_txtInductmentDrug.m_StrUserName = "";
            this.m_txtInductmentDrug.MaxLength = 100;
            this.m_txtInductmentDrug.Name = "m_txtInductmentDrug";
            this.m_txtInductmentDrug.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtInductmentDrug.Size = new System.Drawing.Size(553, 31);
            this.m_txtInductmentDrug.TabIndex = 9;
            this.m_txtInductmentDrug.Text = "";
            // 
            // m_cmdRestoreDrug
            // 
            this.m_cmdRestoreDrug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdRestoreDrug.DefaultScheme = true;
            this.m_cmdRestoreDrug.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdRestoreDrug.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdRestoreDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdRestoreDrug.Hint = "";
            this.m_cmdRestoreDrug.Location = new System.Drawing.Point(12, 375);
            this.m_cmdRestoreDrug.Name = "m_cmdRestoreDrug";
            this.m_cmdRestoreDrug.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdRestoreDrug.Size = new System.Drawing.Size(89, 30);
            this.m_cmdRestoreDrug.TabIndex = 10000034;
            this.m_cmdRestoreDrug.Text = "抢救备用药";
            this.m_cmdRestoreDrug.Click += new System.EventHandler(this.m_cmdRestoreDrug_Click);
            // 
            // m_txtKeepDrug
            // 
            this.m_txtKeepDrug.AccessibleDescription = "维持用药";
            this.m_txtKeepDrug.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtKeepDrug.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtKeepDrug.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtKeepDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtKeepDrug.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtKeepDrug.Location = new System.Drawing.Point(107, 340);
            this.m_txtKeepDrug.m_BlnIgnoreUserInfo = true;
            this.m_txtKeepDrug.m_BlnPartControl = false;
            this.m_txtKeepDrug.m_BlnReadOnly = false;
            this.m_txtKeepDrug.m_BlnUnderLineDST = false;
            this.m_txtKeepDrug.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtKeepDrug.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtKeepDrug.m_IntCanModifyTime = 6;
            this.m_txtKeepDrug.m_IntPartControlLength = 0;
            this.m_txtKeepDrug.m_IntPartControlStartIndex = 0;
            this.m_txtKeepDrug.m_StrUserID = "";
            this.m_txtKeepDrug.m_StrUserName = "";
            this.m_txtKeepDrug.MaxLength = 100;
            this.m_txtKeepDrug.Name = "m_txtKeepDrug";
            this.m_txtKeepDrug.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtKeepDrug.Size = new System.Drawing.Size(553, 31);
            this.m_txtKeepDrug.TabIndex = 10;
            this.m_txtKeepDrug.Text = "";
            // 
            // m_cmdRemark
            // 
            this.m_cmdRemark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdRemark.DefaultScheme = true;
            this.m_cmdRemark.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdRemark.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdRemark.Hint = "";
            this.m_cmdRemark.Location = new System.Drawing.Point(12, 483);
            this.m_cmdRemark.Name = "m_cmdRemark";
            this.m_cmdRemark.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdRemark.Size = new System.Drawing.Size(89, 30);
            this.m_cmdRemark.TabIndex = 10000040;
            this.m_cmdRemark.Text = "备注";
            this.m_cmdRemark.Click += new System.EventHandler(this.m_cmdRemark_Click);
            // 
            // m_cmdInducementDrug
            // 
            this.m_cmdInducementDrug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdInducementDrug.DefaultScheme = true;
            this.m_cmdInducementDrug.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdInducementDrug.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdInducementDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdInducementDrug.Hint = "";
            this.m_cmdInducementDrug.Location = new System.Drawing.Point(12, 304);
            this.m_cmdInducementDrug.Name = "m_cmdInducementDrug";
            this.m_cmdInducementDrug.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdInducementDrug.Size = new System.Drawing.Size(89, 30);
            this.m_cmdInducementDrug.TabIndex = 10000030;
            this.m_cmdInducementDrug.Text = "诱导用药";
            this.m_cmdInducementDrug.Click += new System.EventHandler(this.m_cmdInducementDrug_Click);
            // 
            // m_cmdLiquid
            // 
            this.m_cmdLiquid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdLiquid.DefaultScheme = true;
            this.m_cmdLiquid.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdLiquid.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdLiquid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdLiquid.Hint = "";
            this.m_cmdLiquid.Location = new System.Drawing.Point(12, 447);
            this.m_cmdLiquid.Name = "m_cmdLiquid";
            this.m_cmdLiquid.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdLiquid.Size = new System.Drawing.Size(89, 30);
            this.m_cmdLiquid.TabIndex = 13;
            this.m_cmdLiquid.Text = "液体";
            this.m_cmdLiquid.Click += new System.EventHandler(this.m_cmdLiquid_Click);
            // 
            // m_cmdKeepDrug
            // 
            this.m_cmdKeepDrug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdKeepDrug.DefaultScheme = true;
            this.m_cmdKeepDrug.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdKeepDrug.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdKeepDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdKeepDrug.Hint = "";
            this.m_cmdKeepDrug.Location = new System.Drawing.Point(12, 339);
            this.m_cmdKeepDrug.Name = "m_cmdKeepDrug";
            this.m_cmdKeepDrug.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdKeepDrug.Size = new System.Drawing.Size(89, 30);
            this.m_cmdKeepDrug.TabIndex = 10000032;
            this.m_cmdKeepDrug.Text = "维持用药";
            this.m_cmdKeepDrug.Click += new System.EventHandler(this.m_cmdKeepDrug_Click);
            // 
            // m_cmdShowAnMode
            // 
            this.m_cmdShowAnMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdShowAnMode.DefaultScheme = true;
            this.m_cmdShowAnMode.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdShowAnMode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdShowAnMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdShowAnMode.Hint = "";
            this.m_cmdShowAnMode.Location = new System.Drawing.Point(12, 198);
            this.m_cmdShowAnMode.Name = "m_cmdShowAnMode";
            this.m_cmdShowAnMode.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdShowAnMode.Size = new System.Drawing.Size(89, 30);
            this.m_cmdShowAnMode.TabIndex = 10000024;
            this.m_cmdShowAnMode.Text = "麻醉方法";
            this.m_cmdShowAnMode.Click += new System.EventHandler(this.m_cmdShowAnMode_Click);
            // 
            // m_txtLiquid
            // 
            this.m_txtLiquid.AccessibleDescription = "液体";
            this.m_txtLiquid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtLiquid.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtLiquid.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtLiquid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtLiquid.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtLiquid.Location = new System.Drawing.Point(107, 447);
            this.m_txtLiquid.m_BlnIgnoreUserInfo = true;
            this.m_txtLiquid.m_BlnPartControl = false;
            this.m_txtLiquid.m_BlnReadOnly = false;
            this.m_txtLiquid.m_BlnUnderLineDST = false;
            this.m_txtLiquid.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtLiquid.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtLiquid.m_IntCanModifyTime = 6;
            this.m_txtLiquid.m_IntPartControlLength = 0;
            this.m_txtLiquid.m_IntPartControlStartIndex = 0;
            this.m_txtLiquid.m_StrUserID = "";
            this.m_txtLiquid.m_StrUserName = "";
            this.m_txtLiquid.MaxLength = 100;
            this.m_txtLiquid.Name = "m_txtLiquid";
            this.m_txtLiquid.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtLiquid.Size = new System.Drawing.Size(553, 31);
            this.m_txtLiquid.TabIndex = 10000039;
            this.m_txtLiquid.Text = "";
            // 
            // m_txtAnaesthesiaInducement
            // 
            this.m_txtAnaesthesiaInducement.AccessibleDescription = "诱导方法";
            this.m_txtAnaesthesiaInducement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtAnaesthesiaInducement.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtAnaesthesiaInducement.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAnaesthesiaInducement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAnaesthesiaInducement.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtAnaesthesiaInducement.Location = new System.Drawing.Point(107, 270);
            this.m_txtAnaesthesiaInducement.m_BlnIgnoreUserInfo = true;
            this.m_txtAnaesthesiaInducement.m_BlnPartControl = false;
            this.m_txtAnaesthesiaInducement.m_BlnReadOnly = false;
            this.m_txtAnaesthesiaInducement.m_BlnUnderLineDST = false;
            this.m_txtAnaesthesiaInducement.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtAnaesthesiaInducement.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtAnaesthesiaInducement.m_IntCanModifyTime = 6;
            this.m_txtAnaesthesiaInducement.m_IntPartControlLength = 0;
            this.m_txtAnaesthesiaInducement.m_IntPartControlStartIndex = 0;
            this.m_txtAnaesthesiaInducement.m_StrUserID = "";
            this.m_txtAnaesthesiaInducement.m_StrUserName = "";
            this.m_txtAnaesthesiaInducement.MaxLength = 50;
            this.m_txtAnaesthesiaInducement.Name = "m_txtAnaesthesiaInducement";
            this.m_txtAnaesthesiaInducement.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtAnaesthesiaInducement.Size = new System.Drawing.Size(553, 31);
            this.m_txtAnaesthesiaInducement.TabIndex = 8;
            this.m_txtAnaesthesiaInducement.Text = "";
            // 
            // m_txtObserveSelect
            // 
            this.m_txtObserveSelect.AccessibleDescription = "监视选择";
            this.m_txtObserveSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtObserveSelect.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtObserveSelect.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtObserveSelect.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtObserveSelect.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtObserveSelect.Location = new System.Drawing.Point(107, 235);
            this.m_txtObserveSelect.m_BlnIgnoreUserInfo = true;
            this.m_txtObserveSelect.m_BlnPartControl = false;
            this.m_txtObserveSelect.m_BlnReadOnly = false;
            this.m_txtObserveSelect.m_BlnUnderLineDST = false;
            this.m_txtObserveSelect.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtObserveSelect.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtObserveSelect.m_IntCanModifyTime = 6;
            this.m_txtObserveSelect.m_IntPartControlLength = 0;
            this.m_txtObserveSelect.m_IntPartControlStartIndex = 0;
            this.m_txtObserveSelect.m_StrUserID = "";
            this.m_txtObserveSelect.m_StrUserName = "";
            this.m_txtObserveSelect.MaxLength = 50;
            this.m_txtObserveSelect.Name = "m_txtObserveSelect";
            this.m_txtObserveSelect.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtObserveSelect.Size = new System.Drawing.Size(553, 31);
            this.m_txtObserveSelect.TabIndex = 7;
            this.m_txtObserveSelect.Text = "";
            // 
            // m_cmdAnaesthesiaInducement
            // 
            this.m_cmdAnaesthesiaInducement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdAnaesthesiaInducement.DefaultScheme = true;
            this.m_cmdAnaesthesiaInducement.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAnaesthesiaInducement.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdAnaesthesiaInducement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdAnaesthesiaInducement.Hint = "";
            this.m_cmdAnaesthesiaInducement.Location = new System.Drawing.Point(12, 269);
            this.m_cmdAnaesthesiaInducement.Name = "m_cmdAnaesthesiaInducement";
            this.m_cmdAnaesthesiaInducement.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdAnaesthesiaInducement.Size = new System.Drawing.Size(89, 30);
            this.m_cmdAnaesthesiaInducement.TabIndex = 10000028;
            this.m_cmdAnaesthesiaInducement.Text = "诱导方法";
            this.m_cmdAnaesthesiaInducement.Click += new System.EventHandler(this.m_cmdAnaesthesiaInducement_Click);
            // 
            // m_cmdObserveSelect
            // 
            this.m_cmdObserveSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdObserveSelect.DefaultScheme = true;
            this.m_cmdObserveSelect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdObserveSelect.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdObserveSelect.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdObserveSelect.Hint = "";
            this.m_cmdObserveSelect.Location = new System.Drawing.Point(12, 234);
            this.m_cmdObserveSelect.Name = "m_cmdObserveSelect";
            this.m_cmdObserveSelect.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdObserveSelect.Size = new System.Drawing.Size(89, 30);
            this.m_cmdObserveSelect.TabIndex = 10000026;
            this.m_cmdObserveSelect.Text = "监测选择";
            this.m_cmdObserveSelect.Click += new System.EventHandler(this.m_cmdObserveSelect_Click);
            // 
            // frmAnaesthesiaPlan_New
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(923, 652);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_ctlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmAnaesthesiaPlan_New";
            this.Text = "麻醉计划";
            this.Load += new System.EventHandler(this.frmAnaesthesiaPlan_New_Load);
            this.Controls.SetChildIndex(this.m_ctlMain, 0);
            this.Controls.SetChildIndex(this.m_pnlNewBase, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.m_pnlNewBase.ResumeLayout(false);
            this.m_ctlMain.ResumeLayout(false);
            this.m_ctlMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgAppData)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStrip m_ctlMain;
        private System.Windows.Forms.ToolStripButton m_cmdNew;
        private System.Windows.Forms.ToolStripButton m_cmdSave;
        private System.Windows.Forms.ToolStripButton m_cmdDelete;
        private System.Windows.Forms.ToolStripButton m_cmdPrintPriview;
        private System.Windows.Forms.ToolStripButton m_cmdPrint;
        private System.Windows.Forms.ToolStripButton m_btnCorrPate;
        private System.Windows.Forms.ToolStripButton m_cmdCreateTemple;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.ListView m_lsvAnaesthetist;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtRemark;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtDiagnose;
        private System.Windows.Forms.Label lblDiagnose;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtAnaMode;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtOperationName;
        private System.Windows.Forms.Label lblSpecialCase;
        private System.Windows.Forms.Label lblOperationName;
        private System.Windows.Forms.TextBox m_txtOperationRoom;
        private PinkieControls.ButtonXP m_cmdExamineBeforeOperate;
        internal PinkieControls.ButtonXP m_cmdAnaesthetist;
        private System.Windows.Forms.Label lblEquipmentModel2;
        private System.Windows.Forms.Label lblEquipmentName2;
        private System.Windows.Forms.Label lblEquipmentModel1;
        private System.Windows.Forms.Label lblEquipmentName1;
        internal jalmeDor.Base.Control.ctlRichTextBox m_txtUnReusedDrug;
        private PinkieControls.ButtonXP m_cmdASALevel;
        protected PinkieControls.ButtonXP m_cmdOperationRoom;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtRestoreDrug;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtSpecialCase;
        private PinkieControls.ButtonXP m_cmdUnReusedDrug;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtInductmentDrug;
        private PinkieControls.ButtonXP m_cmdRestoreDrug;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtKeepDrug;
        private PinkieControls.ButtonXP m_cmdRemark;
        private PinkieControls.ButtonXP m_cmdInducementDrug;
        private PinkieControls.ButtonXP m_cmdLiquid;
        private PinkieControls.ButtonXP m_cmdKeepDrug;
        private PinkieControls.ButtonXP m_cmdShowAnMode;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtLiquid;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtAnaesthesiaInducement;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtObserveSelect;
        private PinkieControls.ButtonXP m_cmdAnaesthesiaInducement;
        private PinkieControls.ButtonXP m_cmdObserveSelect;
        private System.Windows.Forms.Button m_btnQuery1;
        private System.Windows.Forms.TextBox m_txtPatientName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker m_dtDateTo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker m_dtDataFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_txtInHjalririaNO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_txtPateintCard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        internal jalmeDor.Base.Control.ctlRichTextBox m_txtWeight;
        internal jalmeDor.Base.Control.ctlRichTextBox m_txtASALevel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label8;
        private jalmeDor.Base.Control.ctlTextBoxItemSelected m_ctlEmployeeSelect;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        internal System.Windows.Forms.DataGridView m_dgAppData;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox m_cboBloodtype;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colDept;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colBed;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnaID;
        internal System.Windows.Forms.Label lblCreateUserId;
        internal System.Windows.Forms.Label lblOpenDate;
    }
}
