namespace jalmeDor.Ana.Base.Common.Gui
{
    partial class frmOperationGrid
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_ctlOperation = new System.Windows.Forms.DataGridView();
            this.m_cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_mniCustomizeColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_mniLISResult = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mniCheckResult = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mniOperationInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.m_numOpraAnaSignAgree = new System.Windows.Forms.ToolStripMenuItem();
            this.m_numBeforeOperationSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.m_numOperationRecordDoctor = new System.Windows.Forms.ToolStripMenuItem();
            this.m_numOperateManageRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.m_numPrePostOperateSee = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_mniDeleteSign = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mniDeleteAllSign = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_dtpSurgery = new System.Windows.Forms.DateTimePicker();
            this.colConfimRevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCheched = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnaDept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnOPRoom = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_clnSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAppDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnDept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnBedBo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnInPatientID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnAge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnDiagnose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnOperationName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnSurgeon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnAssistant1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnAssistant2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnAssistant3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnAnaMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_clnAnesthetist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnScrubNurse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnCirculatingNurse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colApproleDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnArchiater = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnChargeDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnApproveDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnApplyDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnAssistant4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnIsContinuous = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlOperation)).BeginInit();
            this.m_cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctlOperation
            // 
            this.m_ctlOperation.AllowDrop = true;
            this.m_ctlOperation.AllowUserToAddRows = false;
            this.m_ctlOperation.AllowUserToDeleteRows = false;
            this.m_ctlOperation.AllowUserToResizeRows = false;
            this.m_ctlOperation.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ctlOperation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_ctlOperation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_ctlOperation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colConfimRevice,
            this.m_colCheched,
            this.colAnaDept,
            this.m_clnOPRoom,
            this.m_clnSeq,
            this.m_clnDate,
            this.colAppDate,
            this.m_clnDept,
            this.m_clnBedBo,
            this.m_clnInPatientID,
            this.m_clnName,
            this.m_clnSex,
            this.m_clnAge,
            this.m_clnDiagnose,
            this.m_clnOperationName,
            this.m_clnStatus,
            this.m_clnSurgeon,
            this.m_clnAssistant1,
            this.m_clnAssistant2,
            this.m_clnAssistant3,
            this.m_clnAnaMode,
            this.m_clnAnesthetist,
            this.m_clnScrubNurse,
            this.m_clnCirculatingNurse,
            this.m_colApproleDate,
            this.m_clnRemark,
            this.m_clnArchiater,
            this.m_clnChargeDoctor,
            this.m_clnApproveDoctor,
            this.m_clnApplyDoctor,
            this.m_clnAssistant4,
            this.m_clnIsContinuous});
            this.m_ctlOperation.ContextMenuStrip = this.m_cmsMain;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ctlOperation.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_ctlOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlOperation.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_ctlOperation.Location = new System.Drawing.Point(0, 0);
            this.m_ctlOperation.Name = "m_ctlOperation";
            this.m_ctlOperation.RowHeadersVisible = false;
            this.m_ctlOperation.RowTemplate.Height = 23;
            this.m_ctlOperation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_ctlOperation.Size = new System.Drawing.Size(935, 560);
            this.m_ctlOperation.TabIndex = 10000015;
            this.m_ctlOperation.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_ctlOperation_CellEnter);
            this.m_ctlOperation.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.m_ctlOperation_CellValidating);
            this.m_ctlOperation.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_ctlOperation_CellValueChanged);
            this.m_ctlOperation.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_ctlOperation_ColumnHeaderMouseClick);
            this.m_ctlOperation.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_ctlOperation_RowEnter);
            this.m_ctlOperation.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_ctlOperation_Scroll);
            this.m_ctlOperation.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.m_ctlOperation_SortCompare);
            this.m_ctlOperation.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_ctlOperation_DragDrop);
            this.m_ctlOperation.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_ctlOperation_DragEnter);
            this.m_ctlOperation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ctlOperation_KeyDown);
            // 
            // m_cmsMain
            // 
            this.m_cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mniCustomizeColumn,
            this.toolStripSeparator2,
            this.m_mniLISResult,
            this.m_mniCheckResult,
            this.m_mniOperationInfo,
            this.menuItem6,
            this.m_mniDeleteSign});
            this.m_cmsMain.Name = "m_ctmAnaFormStrip";
            this.m_cmsMain.Size = new System.Drawing.Size(149, 126);
            this.m_cmsMain.Opening += new System.ComponentModel.CancelEventHandler(this.m_cmsMain_Opening);
            // 
            // m_mniCustomizeColumn
            // 
            this.m_mniCustomizeColumn.Name = "m_mniCustomizeColumn";
            this.m_mniCustomizeColumn.Size = new System.Drawing.Size(148, 22);
            this.m_mniCustomizeColumn.Text = "自定义列";
            this.m_mniCustomizeColumn.Click += new System.EventHandler(this.m_mniCustomizeColumn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // m_mniLISResult
            // 
            this.m_mniLISResult.Name = "m_mniLISResult";
            this.m_mniLISResult.Size = new System.Drawing.Size(148, 22);
            this.m_mniLISResult.Text = "检验结果(&Y)";
            this.m_mniLISResult.Click += new System.EventHandler(this.m_mniLISResult_Click);
            // 
            // m_mniCheckResult
            // 
            this.m_mniCheckResult.Name = "m_mniCheckResult";
            this.m_mniCheckResult.Size = new System.Drawing.Size(148, 22);
            this.m_mniCheckResult.Text = "检查结果(&C)";
            this.m_mniCheckResult.Click += new System.EventHandler(this.m_mniCheckResult_Click);
            // 
            // m_mniOperationInfo
            // 
            this.m_mniOperationInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_numOpraAnaSignAgree,
            this.m_numBeforeOperationSummary,
            this.m_numOperationRecordDoctor,
            this.m_numOperateManageRecord,
            this.m_numPrePostOperateSee});
            this.m_mniOperationInfo.Name = "m_mniOperationInfo";
            this.m_mniOperationInfo.Size = new System.Drawing.Size(148, 22);
            this.m_mniOperationInfo.Text = "病人手术资料";
            // 
            // m_numOpraAnaSignAgree
            // 
            this.m_numOpraAnaSignAgree.Name = "m_numOpraAnaSignAgree";
            this.m_numOpraAnaSignAgree.Size = new System.Drawing.Size(67, 22);
            // 
            // m_numBeforeOperationSummary
            // 
            this.m_numBeforeOperationSummary.Name = "m_numBeforeOperationSummary";
            this.m_numBeforeOperationSummary.Size = new System.Drawing.Size(67, 22);
            // 
            // m_numOperationRecordDoctor
            // 
            this.m_numOperationRecordDoctor.Name = "m_numOperationRecordDoctor";
            this.m_numOperationRecordDoctor.Size = new System.Drawing.Size(67, 22);
            // 
            // m_numOperateManageRecord
            // 
            this.m_numOperateManageRecord.Name = "m_numOperateManageRecord";
            this.m_numOperateManageRecord.Size = new System.Drawing.Size(67, 22);
            // 
            // m_numPrePostOperateSee
            // 
            this.m_numPrePostOperateSee.Name = "m_numPrePostOperateSee";
            this.m_numPrePostOperateSee.Size = new System.Drawing.Size(67, 22);
            // 
            // menuItem6
            // 
            this.menuItem6.Name = "menuItem6";
            this.menuItem6.Size = new System.Drawing.Size(145, 6);
            // 
            // m_mniDeleteSign
            // 
            this.m_mniDeleteSign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mniDeleteAllSign,
            this.toolStripSeparator1});
            this.m_mniDeleteSign.Name = "m_mniDeleteSign";
            this.m_mniDeleteSign.Size = new System.Drawing.Size(148, 22);
            this.m_mniDeleteSign.Text = "删除签名";
            // 
            // m_mniDeleteAllSign
            // 
            this.m_mniDeleteAllSign.Name = "m_mniDeleteAllSign";
            this.m_mniDeleteAllSign.Size = new System.Drawing.Size(122, 22);
            this.m_mniDeleteAllSign.Text = "全部删除";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(119, 6);
            // 
            // m_dtpSurgery
            // 
            this.m_dtpSurgery.CalendarFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpSurgery.CustomFormat = "MM-dd HH:mm";
            this.m_dtpSurgery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpSurgery.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpSurgery.Location = new System.Drawing.Point(210, 23);
            this.m_dtpSurgery.Name = "m_dtpSurgery";
            this.m_dtpSurgery.Size = new System.Drawing.Size(105, 23);
            this.m_dtpSurgery.TabIndex = 10000016;
            this.m_dtpSurgery.Visible = false;
            this.m_dtpSurgery.ValueChanged += new System.EventHandler(this.m_dtpSurgery_ValueChanged);
            this.m_dtpSurgery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dtpSurgery_KeyDown);
            // 
            // colConfimRevice
            // 
            this.colConfimRevice.HeaderText = "确认接收";
            this.colConfimRevice.Name = "colConfimRevice";
            this.colConfimRevice.ReadOnly = true;
            this.colConfimRevice.Width = 70;
            // 
            // m_colCheched
            // 
            this.m_colCheched.HeaderText = "器械核查";
            this.m_colCheched.Name = "m_colCheched";
            this.m_colCheched.ReadOnly = true;
            // 
            // colAnaDept
            // 
            this.colAnaDept.HeaderText = "手术室";
            this.colAnaDept.Name = "colAnaDept";
            this.colAnaDept.ReadOnly = true;
            this.colAnaDept.Width = 70;
            // 
            // m_clnOPRoom
            // 
            this.m_clnOPRoom.HeaderText = "房间号";
            this.m_clnOPRoom.MaxDropDownItems = 30;
            this.m_clnOPRoom.Name = "m_clnOPRoom";
            this.m_clnOPRoom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_clnOPRoom.Width = 78;
            // 
            // m_clnSeq
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_clnSeq.DefaultCellStyle = dataGridViewCellStyle3;
            this.m_clnSeq.HeaderText = "台次";
            this.m_clnSeq.MaxInputLength = 4;
            this.m_clnSeq.Name = "m_clnSeq";
            this.m_clnSeq.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clnSeq.Width = 50;
            // 
            // m_clnDate
            // 
            this.m_clnDate.HeaderText = "手术日期";
            this.m_clnDate.Name = "m_clnDate";
            this.m_clnDate.ReadOnly = true;
            this.m_clnDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clnDate.Width = 85;
            // 
            // colAppDate
            // 
            this.colAppDate.HeaderText = "开单时间";
            this.colAppDate.Name = "colAppDate";
            this.colAppDate.ReadOnly = true;
            this.colAppDate.Width = 130;
            // 
            // m_clnDept
            // 
            this.m_clnDept.HeaderText = "病区";
            this.m_clnDept.MaxInputLength = 50;
            this.m_clnDept.Name = "m_clnDept";
            this.m_clnDept.ReadOnly = true;
            // 
            // m_clnBedBo
            // 
            this.m_clnBedBo.HeaderText = "床号";
            this.m_clnBedBo.MaxInputLength = 10;
            this.m_clnBedBo.Name = "m_clnBedBo";
            this.m_clnBedBo.ReadOnly = true;
            this.m_clnBedBo.Width = 50;
            // 
            // m_clnInPatientID
            // 
            this.m_clnInPatientID.HeaderText = "住院号";
            this.m_clnInPatientID.MaxInputLength = 20;
            this.m_clnInPatientID.Name = "m_clnInPatientID";
            this.m_clnInPatientID.ReadOnly = true;
            this.m_clnInPatientID.Width = 80;
            // 
            // m_clnName
            // 
            this.m_clnName.HeaderText = "姓名";
            this.m_clnName.MaxInputLength = 100;
            this.m_clnName.Name = "m_clnName";
            this.m_clnName.ReadOnly = true;
            this.m_clnName.Width = 60;
            // 
            // m_clnSex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_clnSex.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_clnSex.HeaderText = "性别";
            this.m_clnSex.MaxInputLength = 6;
            this.m_clnSex.Name = "m_clnSex";
            this.m_clnSex.ReadOnly = true;
            this.m_clnSex.Width = 60;
            // 
            // m_clnAge
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_clnAge.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_clnAge.HeaderText = "年龄";
            this.m_clnAge.MaxInputLength = 10;
            this.m_clnAge.Name = "m_clnAge";
            this.m_clnAge.ReadOnly = true;
            this.m_clnAge.Width = 50;
            // 
            // m_clnDiagnose
            // 
            this.m_clnDiagnose.HeaderText = "主要诊断";
            this.m_clnDiagnose.MaxInputLength = 500;
            this.m_clnDiagnose.Name = "m_clnDiagnose";
            this.m_clnDiagnose.ReadOnly = true;
            this.m_clnDiagnose.Width = 160;
            // 
            // m_clnOperationName
            // 
            this.m_clnOperationName.HeaderText = "手术名称";
            this.m_clnOperationName.MaxInputLength = 150;
            this.m_clnOperationName.Name = "m_clnOperationName";
            this.m_clnOperationName.ReadOnly = true;
            this.m_clnOperationName.Width = 160;
            // 
            // m_clnStatus
            // 
            this.m_clnStatus.HeaderText = "状态";
            this.m_clnStatus.MaxInputLength = 10;
            this.m_clnStatus.Name = "m_clnStatus";
            this.m_clnStatus.ReadOnly = true;
            this.m_clnStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_clnStatus.Width = 70;
            // 
            // m_clnSurgeon
            // 
            this.m_clnSurgeon.DataPropertyName = "主刀医师";
            this.m_clnSurgeon.HeaderText = "主刀医师";
            this.m_clnSurgeon.MaxInputLength = 50;
            this.m_clnSurgeon.Name = "m_clnSurgeon";
            this.m_clnSurgeon.ReadOnly = true;
            this.m_clnSurgeon.Width = 70;
            // 
            // m_clnAssistant1
            // 
            this.m_clnAssistant1.DataPropertyName = "一助";
            this.m_clnAssistant1.HeaderText = "一助";
            this.m_clnAssistant1.MaxInputLength = 50;
            this.m_clnAssistant1.Name = "m_clnAssistant1";
            this.m_clnAssistant1.ReadOnly = true;
            this.m_clnAssistant1.Width = 70;
            // 
            // m_clnAssistant2
            // 
            this.m_clnAssistant2.DataPropertyName = "二助";
            this.m_clnAssistant2.HeaderText = "二助";
            this.m_clnAssistant2.MaxInputLength = 50;
            this.m_clnAssistant2.Name = "m_clnAssistant2";
            this.m_clnAssistant2.ReadOnly = true;
            this.m_clnAssistant2.Width = 70;
            // 
            // m_clnAssistant3
            // 
            this.m_clnAssistant3.DataPropertyName = "三助";
            this.m_clnAssistant3.HeaderText = "三助";
            this.m_clnAssistant3.MaxInputLength = 50;
            this.m_clnAssistant3.Name = "m_clnAssistant3";
            this.m_clnAssistant3.ReadOnly = true;
            this.m_clnAssistant3.Width = 70;
            // 
            // m_clnAnaMode
            // 
            this.m_clnAnaMode.AutoComplete = false;
            this.m_clnAnaMode.HeaderText = "麻醉方法";
            this.m_clnAnaMode.Name = "m_clnAnaMode";
            this.m_clnAnaMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_clnAnesthetist
            // 
            this.m_clnAnesthetist.DataPropertyName = "麻醉医师";
            this.m_clnAnesthetist.HeaderText = "麻醉医生";
            this.m_clnAnesthetist.MaxInputLength = 20;
            this.m_clnAnesthetist.Name = "m_clnAnesthetist";
            this.m_clnAnesthetist.ReadOnly = true;
            this.m_clnAnesthetist.Width = 120;
            // 
            // m_clnScrubNurse
            // 
            this.m_clnScrubNurse.DataPropertyName = "洗手护士";
            this.m_clnScrubNurse.HeaderText = "洗手护士";
            this.m_clnScrubNurse.MaxInputLength = 50;
            this.m_clnScrubNurse.Name = "m_clnScrubNurse";
            this.m_clnScrubNurse.ReadOnly = true;
            this.m_clnScrubNurse.Width = 120;
            // 
            // m_clnCirculatingNurse
            // 
            this.m_clnCirculatingNurse.DataPropertyName = "巡回护士";
            this.m_clnCirculatingNurse.HeaderText = "巡回护士";
            this.m_clnCirculatingNurse.MaxInputLength = 50;
            this.m_clnCirculatingNurse.Name = "m_clnCirculatingNurse";
            this.m_clnCirculatingNurse.ReadOnly = true;
            this.m_clnCirculatingNurse.Width = 120;
            // 
            // m_colApproleDate
            // 
            this.m_colApproleDate.HeaderText = "审批日期";
            this.m_colApproleDate.Name = "m_colApproleDate";
            this.m_colApproleDate.Width = 130;
            // 
            // m_clnRemark
            // 
            this.m_clnRemark.DataPropertyName = "备注";
            this.m_clnRemark.HeaderText = "备注";
            this.m_clnRemark.MaxInputLength = 500;
            this.m_clnRemark.Name = "m_clnRemark";
            this.m_clnRemark.Width = 160;
            // 
            // m_clnArchiater
            // 
            this.m_clnArchiater.DataPropertyName = "主任医师";
            this.m_clnArchiater.HeaderText = "主任医师";
            this.m_clnArchiater.MaxInputLength = 50;
            this.m_clnArchiater.Name = "m_clnArchiater";
            this.m_clnArchiater.ReadOnly = true;
            this.m_clnArchiater.Visible = false;
            // 
            // m_clnChargeDoctor
            // 
            this.m_clnChargeDoctor.DataPropertyName = "主管医师";
            this.m_clnChargeDoctor.HeaderText = "主管医师";
            this.m_clnChargeDoctor.MaxInputLength = 50;
            this.m_clnChargeDoctor.Name = "m_clnChargeDoctor";
            this.m_clnChargeDoctor.Visible = false;
            // 
            // m_clnApproveDoctor
            // 
            this.m_clnApproveDoctor.DataPropertyName = "审批医师";
            this.m_clnApproveDoctor.HeaderText = "审批医师";
            this.m_clnApproveDoctor.MaxInputLength = 50;
            this.m_clnApproveDoctor.Name = "m_clnApproveDoctor";
            this.m_clnApproveDoctor.Visible = false;
            // 
            // m_clnApplyDoctor
            // 
            this.m_clnApplyDoctor.DataPropertyName = "开单医师";
            this.m_clnApplyDoctor.HeaderText = "开单医师";
            this.m_clnApplyDoctor.MaxInputLength = 50;
            this.m_clnApplyDoctor.Name = "m_clnApplyDoctor";
            this.m_clnApplyDoctor.Visible = false;
            // 
            // m_clnAssistant4
            // 
            this.m_clnAssistant4.DataPropertyName = "四助";
            this.m_clnAssistant4.HeaderText = "四助";
            this.m_clnAssistant4.MaxInputLength = 50;
            this.m_clnAssistant4.Name = "m_clnAssistant4";
            this.m_clnAssistant4.ReadOnly = true;
            this.m_clnAssistant4.Visible = false;
            this.m_clnAssistant4.Width = 70;
            // 
            // m_clnIsContinuous
            // 
            this.m_clnIsContinuous.HeaderText = "连台";
            this.m_clnIsContinuous.Name = "m_clnIsContinuous";
            this.m_clnIsContinuous.Width = 50;
            // 
            // frmOperationGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(935, 560);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.m_ctlOperation);
            this.Controls.Add(this.m_dtpSurgery);
            this.DockAreas = jalmeDor.Ana.Control.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HideOnClose = true;
            this.Name = "frmOperationGrid";
            this.ShowHint = jalmeDor.Ana.Control.Docking.DockState.Document;
            this.Text = "手术";
            this.Load += new System.EventHandler(this.frmOperationData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlOperation)).EndInit();
            this.m_cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView m_ctlOperation;
        private System.Windows.Forms.ToolStripMenuItem m_mniLISResult;
        private System.Windows.Forms.ToolStripMenuItem m_mniCheckResult;
        private System.Windows.Forms.ToolStripMenuItem m_mniOperationInfo;
        private System.Windows.Forms.ToolStripMenuItem m_numOpraAnaSignAgree;
        private System.Windows.Forms.ToolStripMenuItem m_numBeforeOperationSummary;
        private System.Windows.Forms.ToolStripMenuItem m_numOperationRecordDoctor;
        private System.Windows.Forms.ToolStripMenuItem m_numOperateManageRecord;
        private System.Windows.Forms.ToolStripMenuItem m_numPrePostOperateSee;
        private System.Windows.Forms.ToolStripSeparator menuItem6;
        public System.Windows.Forms.ToolStripMenuItem m_mniDeleteSign;
        public System.Windows.Forms.ToolStripMenuItem m_mniDeleteAllSign;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DateTimePicker m_dtpSurgery;
        private System.Windows.Forms.ToolStripMenuItem m_mniCustomizeColumn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ContextMenuStrip m_cmsMain;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConfimRevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCheched;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnaDept;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_clnOPRoom;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnSeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAppDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnDept;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnBedBo;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnInPatientID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnSex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnAge;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnDiagnose;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnOperationName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnSurgeon;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnAssistant1;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnAssistant2;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnAssistant3;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_clnAnaMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnAnesthetist;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnScrubNurse;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnCirculatingNurse;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colApproleDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnArchiater;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnChargeDoctor;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnApproveDoctor;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnApplyDoctor;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnAssistant4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_clnIsContinuous;
    }
}
