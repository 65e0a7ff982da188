namespace jalmeDor.Ana.Opr.Scheduling.Gui
{
    partial class frmAnaDeptDutyArrange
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
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_cmdModifyPlan = new System.Windows.Forms.Button();
            this.m_cmdPlan = new System.Windows.Forms.Button();
            this.m_lblTitle = new System.Windows.Forms.Label();
            this.tabPlan = new System.Windows.Forms.TabControl();
            this.tpgPlan = new System.Windows.Forms.TabPage();
            this.m_lsvDutyList = new System.Windows.Forms.ListView();
            this.clmDate = new System.Windows.Forms.ColumnHeader();
            this.clmWeekday = new System.Windows.Forms.ColumnHeader();
            this.clhMiddleShift = new System.Windows.Forms.ColumnHeader();
            this.clhDayDay = new System.Windows.Forms.ColumnHeader();
            this.clhNightShift = new System.Windows.Forms.ColumnHeader();
            this.clhAbortShift = new System.Windows.Forms.ColumnHeader();
            this.clhAcheAM = new System.Windows.Forms.ColumnHeader();
            this.clhAchePM = new System.Windows.Forms.ColumnHeader();
            this.clhBreakDay = new System.Windows.Forms.ColumnHeader();
            this.tpgPlanSet = new System.Windows.Forms.TabPage();
            this.m_pnlSpecialPlan = new System.Windows.Forms.Panel();
            this.m_dtpEndPlanDate_S = new System.Windows.Forms.DateTimePicker();
            this.m_dtpStartPlanDate_S = new System.Windows.Forms.DateTimePicker();
            this.m_lsvSpecialPlan = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.m_lblEndPlanDate_S = new System.Windows.Forms.Label();
            this.m_lblStartPlanDate_S = new System.Windows.Forms.Label();
            this.m_cmdPlan_S = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblInitDate = new System.Windows.Forms.Label();
            this.m_lblFixedShiftEmp = new System.Windows.Forms.Label();
            this.lblFixedShiftEmpTitle = new System.Windows.Forms.Label();
            this.m_lblAchePMLineFirst = new System.Windows.Forms.Label();
            this.m_lblAcheAMLineFirst = new System.Windows.Forms.Label();
            this.m_dtpEndPlanDate = new jalmeDor.Base.Control.ctlDateTimePicker();
            this.m_lblLineOneFirst = new System.Windows.Forms.Label();
            this.lblAchePMLineFirst = new System.Windows.Forms.Label();
            this.lblAcheAMLineFirst = new System.Windows.Forms.Label();
            this.m_dtpStartPlanDate = new jalmeDor.Base.Control.ctlDateTimePicker();
            this.lblLineTwoFirst = new System.Windows.Forms.Label();
            this.lblLineOneFirst = new System.Windows.Forms.Label();
            this.m_lblLineTwoFirst = new System.Windows.Forms.Label();
            this.m_lblFixedShiftEmpWeekDayOne = new System.Windows.Forms.Label();
            this.m_lblFixedShiftOneEmp = new System.Windows.Forms.Label();
            this.lblFixedShiftEmpOneTitle = new System.Windows.Forms.Label();
            this.m_lblFixedShiftEmpWeekDay = new System.Windows.Forms.Label();
            this.lblPlanSartDate = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_txtRemark = new System.Windows.Forms.TextBox();
            this.m_cmdClearLine = new System.Windows.Forms.Button();
            this.m_lsvLineDoctorList = new System.Windows.Forms.ListView();
            this.clhLineSeq = new System.Windows.Forms.ColumnHeader();
            this.clhLineEmpName = new System.Windows.Forms.ColumnHeader();
            this.clhLineShortName = new System.Windows.Forms.ColumnHeader();
            this.m_cmuLineFirst = new System.Windows.Forms.ContextMenu();
            this.m_mniSetFirst = new System.Windows.Forms.MenuItem();
            this.m_mniFixedshift = new System.Windows.Forms.MenuItem();
            this.m_mniMonday = new System.Windows.Forms.MenuItem();
            this.m_mniTuesday = new System.Windows.Forms.MenuItem();
            this.m_mniWednesday = new System.Windows.Forms.MenuItem();
            this.m_mniThursday = new System.Windows.Forms.MenuItem();
            this.m_mniFriday = new System.Windows.Forms.MenuItem();
            this.m_mniCancel = new System.Windows.Forms.MenuItem();
            this.m_cboDutyLine = new jalmeDor.Base.Control.ctlComboBox();
            this.lblDutyLine = new System.Windows.Forms.Label();
            this.m_chkCommix = new System.Windows.Forms.CheckBox();
            this.m_cmdAppend = new System.Windows.Forms.Button();
            this.m_cmdRemove = new System.Windows.Forms.Button();
            this.m_lsvDeptDoctorList = new System.Windows.Forms.ListView();
            this.clhDeptSeq = new System.Windows.Forms.ColumnHeader();
            this.clhDeptEmpName = new System.Windows.Forms.ColumnHeader();
            this.clhDeptEmpShortName = new System.Windows.Forms.ColumnHeader();
            this.grbHoliday = new System.Windows.Forms.GroupBox();
            this.m_dtmEndHoliday = new jalmeDor.Base.Control.ctlDateTimePicker();
            this.m_dtmStartHoliday = new jalmeDor.Base.Control.ctlDateTimePicker();
            this.lblEndHoliday = new System.Windows.Forms.Label();
            this.lblStartHoliday = new System.Windows.Forms.Label();
            this.m_chkHoliday = new System.Windows.Forms.CheckBox();
            this.m_gpbChangeShift = new System.Windows.Forms.GroupBox();
            this.m_dtmModifyPlanDateTwo = new System.Windows.Forms.DateTimePicker();
            this.m_dtmModifyPlanDateOne = new System.Windows.Forms.DateTimePicker();
            this.m_lblModifyEmployeeTwo = new System.Windows.Forms.Label();
            this.m_rdbLineOne = new System.Windows.Forms.RadioButton();
            this.m_rdbLineTwo = new System.Windows.Forms.RadioButton();
            this.lblEmployeeOne = new System.Windows.Forms.Label();
            this.lblModifyEmployeeTwo = new System.Windows.Forms.Label();
            this.lblModyPlanDateOne = new System.Windows.Forms.Label();
            this.m_lblModifyEmployeeOne = new System.Windows.Forms.Label();
            this.lblModyPlanDateTwo = new System.Windows.Forms.Label();
            this.m_cmdSpecialPlan = new System.Windows.Forms.Button();
            this.m_cmdCurrentMonth = new System.Windows.Forms.Button();
            this.m_cmdPreviousMonth = new System.Windows.Forms.Button();
            this.m_cmdNextMonth = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_pnlNewBase.SuspendLayout();
            this.tabPlan.SuspendLayout();
            this.tpgPlan.SuspendLayout();
            this.tpgPlanSet.SuspendLayout();
            this.m_pnlSpecialPlan.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grbHoliday.SuspendLayout();
            this.m_gpbChangeShift.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_trvRecordDate
            // 
            this.m_trvRecordDate.LineColor = System.Drawing.Color.Black;
            this.m_trvRecordDate.Size = new System.Drawing.Size(209, 47);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Size = new System.Drawing.Size(827, 46);
            // 
            // m_ctlAreaPatientSelection
            // 
            this.m_ctlAreaPatientSelection.Size = new System.Drawing.Size(619, 23);
            // 
            // m_ctlPatientInfo
            // 
            this.m_ctlPatientInfo.Location = new System.Drawing.Point(208, 23);
            this.m_ctlPatientInfo.Size = new System.Drawing.Size(619, 23);
            // 
            // m_cmdModifyPlan
            // 
            this.m_cmdModifyPlan.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_cmdModifyPlan.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdModifyPlan.Location = new System.Drawing.Point(114, 14);
            this.m_cmdModifyPlan.Name = "m_cmdModifyPlan";
            this.m_cmdModifyPlan.Size = new System.Drawing.Size(55, 21);
            this.m_cmdModifyPlan.TabIndex = 513;
            this.m_cmdModifyPlan.Text = "调班";
            this.m_cmdModifyPlan.Click += new System.EventHandler(this.m_cmdModifyPlan_Click);
            // 
            // m_cmdPlan
            // 
            this.m_cmdPlan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPlan.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdPlan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdPlan.Location = new System.Drawing.Point(144, 206);
            this.m_cmdPlan.Name = "m_cmdPlan";
            this.m_cmdPlan.Size = new System.Drawing.Size(57, 21);
            this.m_cmdPlan.TabIndex = 512;
            this.m_cmdPlan.Text = "排班";
            this.m_cmdPlan.Click += new System.EventHandler(this.m_cmdPlan_Click);
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.AutoSize = true;
            this.m_lblTitle.Font = new System.Drawing.Font("宋体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblTitle.Location = new System.Drawing.Point(279, 3);
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_lblTitle.Size = new System.Drawing.Size(262, 35);
            this.m_lblTitle.TabIndex = 517;
            this.m_lblTitle.Text = "麻 醉 科 排 班";
            this.m_lblTitle.Visible = false;
            // 
            // tabPlan
            // 
            this.tabPlan.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabPlan.Controls.Add(this.tpgPlan);
            this.tabPlan.Controls.Add(this.tpgPlanSet);
            this.tabPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPlan.Location = new System.Drawing.Point(0, 0);
            this.tabPlan.Name = "tabPlan";
            this.tabPlan.SelectedIndex = 0;
            this.tabPlan.Size = new System.Drawing.Size(1028, 733);
            this.tabPlan.TabIndex = 519;
            // 
            // tpgPlan
            // 
            this.tpgPlan.BackColor = System.Drawing.SystemColors.Control;
            this.tpgPlan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpgPlan.Controls.Add(this.m_lsvDutyList);
            this.tpgPlan.Location = new System.Drawing.Point(4, 24);
            this.tpgPlan.Name = "tpgPlan";
            this.tpgPlan.Size = new System.Drawing.Size(1020, 705);
            this.tpgPlan.TabIndex = 1;
            this.tpgPlan.Text = "麻醉排班";
            // 
            // m_lsvDutyList
            // 
            this.m_lsvDutyList.AllowDrop = true;
            this.m_lsvDutyList.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvDutyList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_lsvDutyList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmDate,
            this.clmWeekday,
            this.clhMiddleShift,
            this.clhDayDay,
            this.clhNightShift,
            this.clhAbortShift,
            this.clhAcheAM,
            this.clhAchePM,
            this.clhBreakDay});
            this.m_lsvDutyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvDutyList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvDutyList.FullRowSelect = true;
            this.m_lsvDutyList.GridLines = true;
            this.m_lsvDutyList.HideSelection = false;
            this.m_lsvDutyList.Location = new System.Drawing.Point(0, 0);
            this.m_lsvDutyList.MultiSelect = false;
            this.m_lsvDutyList.Name = "m_lsvDutyList";
            this.m_lsvDutyList.Size = new System.Drawing.Size(1018, 703);
            this.m_lsvDutyList.TabIndex = 416;
            this.m_lsvDutyList.UseCompatibleStateImageBehavior = false;
            this.m_lsvDutyList.View = System.Windows.Forms.View.Details;
            // 
            // clmDate
            // 
            this.clmDate.Text = "日期";
            // 
            // clmWeekday
            // 
            this.clmWeekday.Text = "星期";
            this.clmWeekday.Width = 45;
            // 
            // clhMiddleShift
            // 
            this.clhMiddleShift.Text = "中班";
            this.clhMiddleShift.Width = 100;
            // 
            // clhDayDay
            // 
            this.clhDayDay.Text = "白班";
            this.clhDayDay.Width = 100;
            // 
            // clhNightShift
            // 
            this.clhNightShift.Text = "夜班";
            this.clhNightShift.Width = 100;
            // 
            // clhAbortShift
            // 
            this.clhAbortShift.Text = "人流";
            this.clhAbortShift.Width = 100;
            // 
            // clhAcheAM
            // 
            this.clhAcheAM.Text = "疼痛(AM)";
            this.clhAcheAM.Width = 80;
            // 
            // clhAchePM
            // 
            this.clhAchePM.Text = "疼痛(PM)";
            this.clhAchePM.Width = 80;
            // 
            // clhBreakDay
            // 
            this.clhBreakDay.Text = "补休";
            this.clhBreakDay.Width = 300;
            // 
            // tpgPlanSet
            // 
            this.tpgPlanSet.BackColor = System.Drawing.SystemColors.Control;
            this.tpgPlanSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpgPlanSet.Controls.Add(this.m_pnlSpecialPlan);
            this.tpgPlanSet.Controls.Add(this.groupBox1);
            this.tpgPlanSet.Controls.Add(this.groupBox2);
            this.tpgPlanSet.Controls.Add(this.m_cmdClearLine);
            this.tpgPlanSet.Controls.Add(this.m_lsvLineDoctorList);
            this.tpgPlanSet.Controls.Add(this.m_cboDutyLine);
            this.tpgPlanSet.Controls.Add(this.lblDutyLine);
            this.tpgPlanSet.Controls.Add(this.m_chkCommix);
            this.tpgPlanSet.Controls.Add(this.m_cmdAppend);
            this.tpgPlanSet.Controls.Add(this.m_cmdRemove);
            this.tpgPlanSet.Controls.Add(this.m_lsvDeptDoctorList);
            this.tpgPlanSet.Controls.Add(this.grbHoliday);
            this.tpgPlanSet.Controls.Add(this.m_chkHoliday);
            this.tpgPlanSet.Controls.Add(this.m_gpbChangeShift);
            this.tpgPlanSet.Location = new System.Drawing.Point(4, 24);
            this.tpgPlanSet.Name = "tpgPlanSet";
            this.tpgPlanSet.Size = new System.Drawing.Size(1020, 705);
            this.tpgPlanSet.TabIndex = 0;
            this.tpgPlanSet.Text = "排班设置";
            this.tpgPlanSet.Click += new System.EventHandler(this.tpgPlanSet_Click);
            // 
            // m_pnlSpecialPlan
            // 
            this.m_pnlSpecialPlan.BackColor = System.Drawing.SystemColors.Control;
            this.m_pnlSpecialPlan.Controls.Add(this.m_dtpEndPlanDate_S);
            this.m_pnlSpecialPlan.Controls.Add(this.m_dtpStartPlanDate_S);
            this.m_pnlSpecialPlan.Controls.Add(this.m_lsvSpecialPlan);
            this.m_pnlSpecialPlan.Controls.Add(this.m_lblEndPlanDate_S);
            this.m_pnlSpecialPlan.Controls.Add(this.m_lblStartPlanDate_S);
            this.m_pnlSpecialPlan.Controls.Add(this.m_cmdPlan_S);
            this.m_pnlSpecialPlan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_pnlSpecialPlan.Location = new System.Drawing.Point(416, 26);
            this.m_pnlSpecialPlan.Name = "m_pnlSpecialPlan";
            this.m_pnlSpecialPlan.Size = new System.Drawing.Size(578, 369);
            this.m_pnlSpecialPlan.TabIndex = 29210;
            this.m_pnlSpecialPlan.Visible = false;
            // 
            // m_dtpEndPlanDate_S
            // 
            this.m_dtpEndPlanDate_S.CustomFormat = "yyyy-MM-dd";
            this.m_dtpEndPlanDate_S.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpEndPlanDate_S.Location = new System.Drawing.Point(229, 2);
            this.m_dtpEndPlanDate_S.Name = "m_dtpEndPlanDate_S";
            this.m_dtpEndPlanDate_S.Size = new System.Drawing.Size(105, 21);
            this.m_dtpEndPlanDate_S.TabIndex = 29216;
            // 
            // m_dtpStartPlanDate_S
            // 
            this.m_dtpStartPlanDate_S.CustomFormat = "yyyy-MM-dd";
            this.m_dtpStartPlanDate_S.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpStartPlanDate_S.Location = new System.Drawing.Point(65, 2);
            this.m_dtpStartPlanDate_S.Name = "m_dtpStartPlanDate_S";
            this.m_dtpStartPlanDate_S.Size = new System.Drawing.Size(105, 21);
            this.m_dtpStartPlanDate_S.TabIndex = 29215;
            // 
            // m_lsvSpecialPlan
            // 
            this.m_lsvSpecialPlan.AllowDrop = true;
            this.m_lsvSpecialPlan.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvSpecialPlan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvSpecialPlan.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader5,
            this.columnHeader3,
            this.columnHeader4});
            this.m_lsvSpecialPlan.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lsvSpecialPlan.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvSpecialPlan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvSpecialPlan.FullRowSelect = true;
            this.m_lsvSpecialPlan.GridLines = true;
            this.m_lsvSpecialPlan.HideSelection = false;
            this.m_lsvSpecialPlan.Location = new System.Drawing.Point(0, 27);
            this.m_lsvSpecialPlan.MultiSelect = false;
            this.m_lsvSpecialPlan.Name = "m_lsvSpecialPlan";
            this.m_lsvSpecialPlan.Size = new System.Drawing.Size(578, 342);
            this.m_lsvSpecialPlan.TabIndex = 29209;
            this.m_lsvSpecialPlan.UseCompatibleStateImageBehavior = false;
            this.m_lsvSpecialPlan.View = System.Windows.Forms.View.Details;
            this.m_lsvSpecialPlan.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_lsvSpecialPlan_DragDrop);
            this.m_lsvSpecialPlan.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_lsvSpecialPlan_DragEnter);
            this.m_lsvSpecialPlan.DragOver += new System.Windows.Forms.DragEventHandler(this.m_lsvSpecialPlan_DragOver);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "日期";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "星期";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "一线夜班";
            this.columnHeader5.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "二线夜班";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "二线星期日白班";
            this.columnHeader4.Width = 0;
            // 
            // m_lblEndPlanDate_S
            // 
            this.m_lblEndPlanDate_S.AutoSize = true;
            this.m_lblEndPlanDate_S.Location = new System.Drawing.Point(171, 6);
            this.m_lblEndPlanDate_S.Name = "m_lblEndPlanDate_S";
            this.m_lblEndPlanDate_S.Size = new System.Drawing.Size(59, 12);
            this.m_lblEndPlanDate_S.TabIndex = 29213;
            this.m_lblEndPlanDate_S.Text = "终止日期:";
            // 
            // m_lblStartPlanDate_S
            // 
            this.m_lblStartPlanDate_S.AutoSize = true;
            this.m_lblStartPlanDate_S.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblStartPlanDate_S.Location = new System.Drawing.Point(3, 6);
            this.m_lblStartPlanDate_S.Name = "m_lblStartPlanDate_S";
            this.m_lblStartPlanDate_S.Size = new System.Drawing.Size(59, 12);
            this.m_lblStartPlanDate_S.TabIndex = 29212;
            this.m_lblStartPlanDate_S.Text = "初始日期:";
            // 
            // m_cmdPlan_S
            // 
            this.m_cmdPlan_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPlan_S.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdPlan_S.Location = new System.Drawing.Point(336, 0);
            this.m_cmdPlan_S.Name = "m_cmdPlan_S";
            this.m_cmdPlan_S.Size = new System.Drawing.Size(51, 27);
            this.m_cmdPlan_S.TabIndex = 29210;
            this.m_cmdPlan_S.Text = "排班";
            this.m_cmdPlan_S.Click += new System.EventHandler(this.m_cmdPlan_S_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblInitDate);
            this.groupBox1.Controls.Add(this.m_lblFixedShiftEmp);
            this.groupBox1.Controls.Add(this.lblFixedShiftEmpTitle);
            this.groupBox1.Controls.Add(this.m_lblAchePMLineFirst);
            this.groupBox1.Controls.Add(this.m_lblAcheAMLineFirst);
            this.groupBox1.Controls.Add(this.m_dtpEndPlanDate);
            this.groupBox1.Controls.Add(this.m_lblLineOneFirst);
            this.groupBox1.Controls.Add(this.lblAchePMLineFirst);
            this.groupBox1.Controls.Add(this.lblAcheAMLineFirst);
            this.groupBox1.Controls.Add(this.m_dtpStartPlanDate);
            this.groupBox1.Controls.Add(this.lblLineTwoFirst);
            this.groupBox1.Controls.Add(this.lblLineOneFirst);
            this.groupBox1.Controls.Add(this.m_lblLineTwoFirst);
            this.groupBox1.Controls.Add(this.m_lblFixedShiftEmpWeekDayOne);
            this.groupBox1.Controls.Add(this.m_lblFixedShiftOneEmp);
            this.groupBox1.Controls.Add(this.lblFixedShiftEmpOneTitle);
            this.groupBox1.Controls.Add(this.m_lblFixedShiftEmpWeekDay);
            this.groupBox1.Controls.Add(this.lblPlanSartDate);
            this.groupBox1.Controls.Add(this.m_cmdPlan);
            this.groupBox1.Location = new System.Drawing.Point(778, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 238);
            this.groupBox1.TabIndex = 29215;
            this.groupBox1.TabStop = false;
            // 
            // lblInitDate
            // 
            this.lblInitDate.AutoSize = true;
            this.lblInitDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblInitDate.Location = new System.Drawing.Point(21, 157);
            this.lblInitDate.Name = "lblInitDate";
            this.lblInitDate.Size = new System.Drawing.Size(59, 12);
            this.lblInitDate.TabIndex = 506;
            this.lblInitDate.Text = "初始日期:";
            // 
            // m_lblFixedShiftEmp
            // 
            this.m_lblFixedShiftEmp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblFixedShiftEmp.Location = new System.Drawing.Point(87, 133);
            this.m_lblFixedShiftEmp.Name = "m_lblFixedShiftEmp";
            this.m_lblFixedShiftEmp.Size = new System.Drawing.Size(54, 14);
            this.m_lblFixedShiftEmp.TabIndex = 29203;
            // 
            // lblFixedShiftEmpTitle
            // 
            this.lblFixedShiftEmpTitle.AutoSize = true;
            this.lblFixedShiftEmpTitle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblFixedShiftEmpTitle.Location = new System.Drawing.Point(9, 133);
            this.lblFixedShiftEmpTitle.Name = "lblFixedShiftEmpTitle";
            this.lblFixedShiftEmpTitle.Size = new System.Drawing.Size(71, 12);
            this.lblFixedShiftEmpTitle.TabIndex = 29202;
            this.lblFixedShiftEmpTitle.Text = "二线固定班:";
            // 
            // m_lblAchePMLineFirst
            // 
            this.m_lblAchePMLineFirst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblAchePMLineFirst.Location = new System.Drawing.Point(87, 86);
            this.m_lblAchePMLineFirst.Name = "m_lblAchePMLineFirst";
            this.m_lblAchePMLineFirst.Size = new System.Drawing.Size(114, 14);
            this.m_lblAchePMLineFirst.TabIndex = 29201;
            // 
            // m_lblAcheAMLineFirst
            // 
            this.m_lblAcheAMLineFirst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblAcheAMLineFirst.Location = new System.Drawing.Point(87, 67);
            this.m_lblAcheAMLineFirst.Name = "m_lblAcheAMLineFirst";
            this.m_lblAcheAMLineFirst.Size = new System.Drawing.Size(114, 14);
            this.m_lblAcheAMLineFirst.TabIndex = 29200;
            // 
            // m_dtpEndPlanDate
            // 
            this.m_dtpEndPlanDate.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.m_dtpEndPlanDate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpEndPlanDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpEndPlanDate.Location = new System.Drawing.Point(87, 179);
            this.m_dtpEndPlanDate.Name = "m_dtpEndPlanDate";
            this.m_dtpEndPlanDate.Size = new System.Drawing.Size(114, 26);
            this.m_dtpEndPlanDate.TabIndex = 509;
            this.m_dtpEndPlanDate.Value = new System.DateTime(2011, 6, 27, 0, 0, 0, 0);
            // 
            // m_lblLineOneFirst
            // 
            this.m_lblLineOneFirst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblLineOneFirst.Location = new System.Drawing.Point(87, 21);
            this.m_lblLineOneFirst.Name = "m_lblLineOneFirst";
            this.m_lblLineOneFirst.Size = new System.Drawing.Size(114, 14);
            this.m_lblLineOneFirst.TabIndex = 29198;
            this.m_lblLineOneFirst.Click += new System.EventHandler(this.m_lblLineOneFirst_Click);
            // 
            // lblAchePMLineFirst
            // 
            this.lblAchePMLineFirst.AutoSize = true;
            this.lblAchePMLineFirst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAchePMLineFirst.Location = new System.Drawing.Point(9, 86);
            this.lblAchePMLineFirst.Name = "lblAchePMLineFirst";
            this.lblAchePMLineFirst.Size = new System.Drawing.Size(71, 12);
            this.lblAchePMLineFirst.TabIndex = 29197;
            this.lblAchePMLineFirst.Text = "疼痛PM头班:";
            // 
            // lblAcheAMLineFirst
            // 
            this.lblAcheAMLineFirst.AutoSize = true;
            this.lblAcheAMLineFirst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAcheAMLineFirst.Location = new System.Drawing.Point(12, 67);
            this.lblAcheAMLineFirst.Name = "lblAcheAMLineFirst";
            this.lblAcheAMLineFirst.Size = new System.Drawing.Size(71, 12);
            this.lblAcheAMLineFirst.TabIndex = 29196;
            this.lblAcheAMLineFirst.Text = "疼痛AM头班:";
            // 
            // m_dtpStartPlanDate
            // 
            this.m_dtpStartPlanDate.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.m_dtpStartPlanDate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpStartPlanDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpStartPlanDate.Location = new System.Drawing.Point(87, 157);
            this.m_dtpStartPlanDate.Name = "m_dtpStartPlanDate";
            this.m_dtpStartPlanDate.Size = new System.Drawing.Size(114, 26);
            this.m_dtpStartPlanDate.TabIndex = 505;
            this.m_dtpStartPlanDate.Value = new System.DateTime(2011, 6, 27, 0, 0, 0, 0);
            // 
            // lblLineTwoFirst
            // 
            this.lblLineTwoFirst.AutoSize = true;
            this.lblLineTwoFirst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblLineTwoFirst.Location = new System.Drawing.Point(9, 45);
            this.lblLineTwoFirst.Name = "lblLineTwoFirst";
            this.lblLineTwoFirst.Size = new System.Drawing.Size(71, 12);
            this.lblLineTwoFirst.TabIndex = 29195;
            this.lblLineTwoFirst.Text = "二线  头班:";
            // 
            // lblLineOneFirst
            // 
            this.lblLineOneFirst.AutoSize = true;
            this.lblLineOneFirst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblLineOneFirst.Location = new System.Drawing.Point(9, 21);
            this.lblLineOneFirst.Name = "lblLineOneFirst";
            this.lblLineOneFirst.Size = new System.Drawing.Size(71, 12);
            this.lblLineOneFirst.TabIndex = 29194;
            this.lblLineOneFirst.Text = "一线  头班:";
            // 
            // m_lblLineTwoFirst
            // 
            this.m_lblLineTwoFirst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblLineTwoFirst.Location = new System.Drawing.Point(87, 45);
            this.m_lblLineTwoFirst.Name = "m_lblLineTwoFirst";
            this.m_lblLineTwoFirst.Size = new System.Drawing.Size(114, 14);
            this.m_lblLineTwoFirst.TabIndex = 29199;
            // 
            // m_lblFixedShiftEmpWeekDayOne
            // 
            this.m_lblFixedShiftEmpWeekDayOne.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblFixedShiftEmpWeekDayOne.Location = new System.Drawing.Point(144, 109);
            this.m_lblFixedShiftEmpWeekDayOne.Name = "m_lblFixedShiftEmpWeekDayOne";
            this.m_lblFixedShiftEmpWeekDayOne.Size = new System.Drawing.Size(57, 14);
            this.m_lblFixedShiftEmpWeekDayOne.TabIndex = 29214;
            // 
            // m_lblFixedShiftOneEmp
            // 
            this.m_lblFixedShiftOneEmp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblFixedShiftOneEmp.Location = new System.Drawing.Point(87, 109);
            this.m_lblFixedShiftOneEmp.Name = "m_lblFixedShiftOneEmp";
            this.m_lblFixedShiftOneEmp.Size = new System.Drawing.Size(54, 14);
            this.m_lblFixedShiftOneEmp.TabIndex = 29213;
            // 
            // lblFixedShiftEmpOneTitle
            // 
            this.lblFixedShiftEmpOneTitle.AutoSize = true;
            this.lblFixedShiftEmpOneTitle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblFixedShiftEmpOneTitle.Location = new System.Drawing.Point(9, 109);
            this.lblFixedShiftEmpOneTitle.Name = "lblFixedShiftEmpOneTitle";
            this.lblFixedShiftEmpOneTitle.Size = new System.Drawing.Size(71, 12);
            this.lblFixedShiftEmpOneTitle.TabIndex = 29212;
            this.lblFixedShiftEmpOneTitle.Text = "一线固定班:";
            // 
            // m_lblFixedShiftEmpWeekDay
            // 
            this.m_lblFixedShiftEmpWeekDay.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblFixedShiftEmpWeekDay.Location = new System.Drawing.Point(144, 133);
            this.m_lblFixedShiftEmpWeekDay.Name = "m_lblFixedShiftEmpWeekDay";
            this.m_lblFixedShiftEmpWeekDay.Size = new System.Drawing.Size(57, 14);
            this.m_lblFixedShiftEmpWeekDay.TabIndex = 29211;
            // 
            // lblPlanSartDate
            // 
            this.lblPlanSartDate.AutoSize = true;
            this.lblPlanSartDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblPlanSartDate.Location = new System.Drawing.Point(21, 179);
            this.lblPlanSartDate.Name = "lblPlanSartDate";
            this.lblPlanSartDate.Size = new System.Drawing.Size(59, 12);
            this.lblPlanSartDate.TabIndex = 507;
            this.lblPlanSartDate.Text = "终止日期:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_txtRemark);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox2.Location = new System.Drawing.Point(778, 271);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(210, 124);
            this.groupBox2.TabIndex = 29264;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "备注:";
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtRemark.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRemark.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtRemark.Location = new System.Drawing.Point(9, 18);
            this.m_txtRemark.Multiline = true;
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.Size = new System.Drawing.Size(198, 100);
            this.m_txtRemark.TabIndex = 29262;
            this.m_txtRemark.Text = "1、周末值班补休安排：周五夜班下周三休；周六白、夜班下周一休  2、周二、周五人流班由周一、周四在班者负责   3、甲所值夜班的中/在班由乙负责；部" +
                "分周三二线中班需要丙/丁/戊/乙顶替";
            // 
            // m_cmdClearLine
            // 
            this.m_cmdClearLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdClearLine.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdClearLine.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdClearLine.Location = new System.Drawing.Point(170, 1);
            this.m_cmdClearLine.Name = "m_cmdClearLine";
            this.m_cmdClearLine.Size = new System.Drawing.Size(51, 23);
            this.m_cmdClearLine.TabIndex = 29193;
            this.m_cmdClearLine.Text = "清空";
            this.m_cmdClearLine.Click += new System.EventHandler(this.m_cmdClearLine_Click);
            // 
            // m_lsvLineDoctorList
            // 
            this.m_lsvLineDoctorList.AllowDrop = true;
            this.m_lsvLineDoctorList.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvLineDoctorList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvLineDoctorList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhLineSeq,
            this.clhLineEmpName,
            this.clhLineShortName});
            this.m_lsvLineDoctorList.ContextMenu = this.m_cmuLineFirst;
            this.m_lsvLineDoctorList.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvLineDoctorList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvLineDoctorList.FullRowSelect = true;
            this.m_lsvLineDoctorList.GridLines = true;
            this.m_lsvLineDoctorList.Location = new System.Drawing.Point(6, 26);
            this.m_lsvLineDoctorList.Name = "m_lsvLineDoctorList";
            this.m_lsvLineDoctorList.Size = new System.Drawing.Size(341, 369);
            this.m_lsvLineDoctorList.TabIndex = 29192;
            this.m_lsvLineDoctorList.UseCompatibleStateImageBehavior = false;
            this.m_lsvLineDoctorList.View = System.Windows.Forms.View.Details;
            this.m_lsvLineDoctorList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_lsvLineDoctorList_ItemCheck);
            this.m_lsvLineDoctorList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_lsvLineDoctorList_ItemDrag);
            this.m_lsvLineDoctorList.DoubleClick += new System.EventHandler(this.m_lsvLineDoctorList_DoubleClick);
            // 
            // clhLineSeq
            // 
            this.clhLineSeq.Text = "序号";
            this.clhLineSeq.Width = 50;
            // 
            // clhLineEmpName
            // 
            this.clhLineEmpName.Text = "员工姓名";
            this.clhLineEmpName.Width = 120;
            // 
            // clhLineShortName
            // 
            this.clhLineShortName.Text = "简称";
            this.clhLineShortName.Width = 50;
            // 
            // m_cmuLineFirst
            // 
            this.m_cmuLineFirst.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_mniSetFirst,
            this.m_mniFixedshift});
            // 
            // m_mniSetFirst
            // 
            this.m_mniSetFirst.Index = 0;
            this.m_mniSetFirst.Text = "排班首位";
            this.m_mniSetFirst.Click += new System.EventHandler(this.m_mniSetFirst_Click);
            // 
            // m_mniFixedshift
            // 
            this.m_mniFixedshift.Index = 1;
            this.m_mniFixedshift.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_mniMonday,
            this.m_mniTuesday,
            this.m_mniWednesday,
            this.m_mniThursday,
            this.m_mniFriday,
            this.m_mniCancel});
            this.m_mniFixedshift.Text = "固定班次";
            this.m_mniFixedshift.Visible = false;
            this.m_mniFixedshift.Click += new System.EventHandler(this.m_mniFixedshift_Click);
            // 
            // m_mniMonday
            // 
            this.m_mniMonday.Index = 0;
            this.m_mniMonday.Text = "星期一";
            this.m_mniMonday.Click += new System.EventHandler(this.FixedShift_Click);
            // 
            // m_mniTuesday
            // 
            this.m_mniTuesday.Index = 1;
            this.m_mniTuesday.Text = "星期二";
            this.m_mniTuesday.Click += new System.EventHandler(this.FixedShift_Click);
            // 
            // m_mniWednesday
            // 
            this.m_mniWednesday.Index = 2;
            this.m_mniWednesday.Text = "星期三";
            this.m_mniWednesday.Click += new System.EventHandler(this.FixedShift_Click);
            // 
            // m_mniThursday
            // 
            this.m_mniThursday.Index = 3;
            this.m_mniThursday.Text = "星期四";
            this.m_mniThursday.Click += new System.EventHandler(this.FixedShift_Click);
            // 
            // m_mniFriday
            // 
            this.m_mniFriday.Index = 4;
            this.m_mniFriday.Text = "星期五";
            this.m_mniFriday.Click += new System.EventHandler(this.FixedShift_Click);
            // 
            // m_mniCancel
            // 
            this.m_mniCancel.Index = 5;
            this.m_mniCancel.Text = "取消";
            this.m_mniCancel.Click += new System.EventHandler(this.FixedShift_Click);
            // 
            // m_cboDutyLine
            // 
            this.m_cboDutyLine.BackColor = System.Drawing.SystemColors.Control;
            this.m_cboDutyLine.BorderColor = System.Drawing.SystemColors.WindowText;
            this.m_cboDutyLine.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboDutyLine.DropButtonCursor = System.Windows.Forms.Cursors.Hand;
            this.m_cboDutyLine.DropButtonForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboDutyLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboDutyLine.flatFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboDutyLine.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboDutyLine.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboDutyLine.ListBackColor = System.Drawing.SystemColors.Info;
            this.m_cboDutyLine.ListForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboDutyLine.ListSelectedBackColor = System.Drawing.Color.LightSteelBlue;
            this.m_cboDutyLine.ListSelectedForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboDutyLine.Location = new System.Drawing.Point(50, 0);
            this.m_cboDutyLine.m_BlnEnableItemEventMenu = true;
            this.m_cboDutyLine.MaxLength = 32767;
            this.m_cboDutyLine.Name = "m_cboDutyLine";
            this.m_cboDutyLine.SelectedIndex = -1;
            this.m_cboDutyLine.SelectedItem = null;
            this.m_cboDutyLine.SelectionStart = 0;
            this.m_cboDutyLine.Size = new System.Drawing.Size(114, 26);
            this.m_cboDutyLine.TabIndex = 29190;
            this.m_cboDutyLine.TextBackColor = System.Drawing.SystemColors.Info;
            this.m_cboDutyLine.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboDutyLine.SelectedIndexChanged += new System.EventHandler(this.m_cboDutyLine_SelectedIndexChanged);
            // 
            // lblDutyLine
            // 
            this.lblDutyLine.AutoSize = true;
            this.lblDutyLine.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDutyLine.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblDutyLine.Location = new System.Drawing.Point(6, 6);
            this.lblDutyLine.Name = "lblDutyLine";
            this.lblDutyLine.Size = new System.Drawing.Size(48, 16);
            this.lblDutyLine.TabIndex = 29191;
            this.lblDutyLine.Text = "班线:";
            // 
            // m_chkCommix
            // 
            this.m_chkCommix.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCommix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_chkCommix.Location = new System.Drawing.Point(450, 2);
            this.m_chkCommix.Name = "m_chkCommix";
            this.m_chkCommix.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_chkCommix.Size = new System.Drawing.Size(74, 24);
            this.m_chkCommix.TabIndex = 521;
            this.m_chkCommix.Text = "混合班次";
            this.m_chkCommix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_chkCommix.CheckedChanged += new System.EventHandler(this.m_chkCommix_CheckedChanged);
            // 
            // m_cmdAppend
            // 
            this.m_cmdAppend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAppend.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdAppend.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdAppend.Location = new System.Drawing.Point(374, 56);
            this.m_cmdAppend.Name = "m_cmdAppend";
            this.m_cmdAppend.Size = new System.Drawing.Size(36, 24);
            this.m_cmdAppend.TabIndex = 520;
            this.m_cmdAppend.Text = "<--";
            this.m_cmdAppend.Click += new System.EventHandler(this.m_cmdAppend_Click);
            // 
            // m_cmdRemove
            // 
            this.m_cmdRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRemove.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdRemove.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdRemove.Location = new System.Drawing.Point(372, 221);
            this.m_cmdRemove.Name = "m_cmdRemove";
            this.m_cmdRemove.Size = new System.Drawing.Size(41, 27);
            this.m_cmdRemove.TabIndex = 519;
            this.m_cmdRemove.Text = "-->";
            this.m_cmdRemove.Click += new System.EventHandler(this.m_cmdRemove_Click);
            // 
            // m_lsvDeptDoctorList
            // 
            this.m_lsvDeptDoctorList.AllowDrop = true;
            this.m_lsvDeptDoctorList.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvDeptDoctorList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvDeptDoctorList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhDeptSeq,
            this.clhDeptEmpName,
            this.clhDeptEmpShortName});
            this.m_lsvDeptDoctorList.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvDeptDoctorList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvDeptDoctorList.FullRowSelect = true;
            this.m_lsvDeptDoctorList.GridLines = true;
            this.m_lsvDeptDoctorList.HideSelection = false;
            this.m_lsvDeptDoctorList.Location = new System.Drawing.Point(416, 26);
            this.m_lsvDeptDoctorList.Name = "m_lsvDeptDoctorList";
            this.m_lsvDeptDoctorList.Size = new System.Drawing.Size(353, 369);
            this.m_lsvDeptDoctorList.TabIndex = 518;
            this.m_lsvDeptDoctorList.UseCompatibleStateImageBehavior = false;
            this.m_lsvDeptDoctorList.View = System.Windows.Forms.View.Details;
            this.m_lsvDeptDoctorList.SelectedIndexChanged += new System.EventHandler(this.m_lsvDeptDoctorList_SelectedIndexChanged);
            this.m_lsvDeptDoctorList.DoubleClick += new System.EventHandler(this.m_lsvDeptDoctorList_DoubleClick);
            // 
            // clhDeptSeq
            // 
            this.clhDeptSeq.Text = "序号";
            this.clhDeptSeq.Width = 50;
            // 
            // clhDeptEmpName
            // 
            this.clhDeptEmpName.Text = "员工姓名";
            this.clhDeptEmpName.Width = 120;
            // 
            // clhDeptEmpShortName
            // 
            this.clhDeptEmpShortName.Text = "简称";
            this.clhDeptEmpShortName.Width = 50;
            // 
            // grbHoliday
            // 
            this.grbHoliday.Controls.Add(this.m_dtmEndHoliday);
            this.grbHoliday.Controls.Add(this.m_dtmStartHoliday);
            this.grbHoliday.Controls.Add(this.lblEndHoliday);
            this.grbHoliday.Controls.Add(this.lblStartHoliday);
            this.grbHoliday.Location = new System.Drawing.Point(796, 235);
            this.grbHoliday.Name = "grbHoliday";
            this.grbHoliday.Size = new System.Drawing.Size(198, 13);
            this.grbHoliday.TabIndex = 510;
            this.grbHoliday.TabStop = false;
            this.grbHoliday.Visible = false;
            // 
            // m_dtmEndHoliday
            // 
            this.m_dtmEndHoliday.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.m_dtmEndHoliday.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtmEndHoliday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtmEndHoliday.Location = new System.Drawing.Point(78, 41);
            this.m_dtmEndHoliday.Name = "m_dtmEndHoliday";
            this.m_dtmEndHoliday.Size = new System.Drawing.Size(117, 26);
            this.m_dtmEndHoliday.TabIndex = 474;
            this.m_dtmEndHoliday.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // m_dtmStartHoliday
            // 
            this.m_dtmStartHoliday.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.m_dtmStartHoliday.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtmStartHoliday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtmStartHoliday.Location = new System.Drawing.Point(78, 18);
            this.m_dtmStartHoliday.Name = "m_dtmStartHoliday";
            this.m_dtmStartHoliday.Size = new System.Drawing.Size(117, 26);
            this.m_dtmStartHoliday.TabIndex = 473;
            this.m_dtmStartHoliday.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // lblEndHoliday
            // 
            this.lblEndHoliday.AutoSize = true;
            this.lblEndHoliday.Location = new System.Drawing.Point(6, 45);
            this.lblEndHoliday.Name = "lblEndHoliday";
            this.lblEndHoliday.Size = new System.Drawing.Size(59, 12);
            this.lblEndHoliday.TabIndex = 1;
            this.lblEndHoliday.Text = "结束假日:";
            // 
            // lblStartHoliday
            // 
            this.lblStartHoliday.AutoSize = true;
            this.lblStartHoliday.Location = new System.Drawing.Point(6, 18);
            this.lblStartHoliday.Name = "lblStartHoliday";
            this.lblStartHoliday.Size = new System.Drawing.Size(59, 12);
            this.lblStartHoliday.TabIndex = 0;
            this.lblStartHoliday.Text = "开始假日:";
            // 
            // m_chkHoliday
            // 
            this.m_chkHoliday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkHoliday.Location = new System.Drawing.Point(629, 218);
            this.m_chkHoliday.Name = "m_chkHoliday";
            this.m_chkHoliday.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_chkHoliday.Size = new System.Drawing.Size(66, 17);
            this.m_chkHoliday.TabIndex = 508;
            this.m_chkHoliday.Text = "大型假期";
            this.m_chkHoliday.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_chkHoliday.Visible = false;
            this.m_chkHoliday.CheckedChanged += new System.EventHandler(this.m_chkHoliday_CheckedChanged);
            // 
            // m_gpbChangeShift
            // 
            this.m_gpbChangeShift.Controls.Add(this.m_dtmModifyPlanDateTwo);
            this.m_gpbChangeShift.Controls.Add(this.m_dtmModifyPlanDateOne);
            this.m_gpbChangeShift.Controls.Add(this.m_lblModifyEmployeeTwo);
            this.m_gpbChangeShift.Controls.Add(this.m_rdbLineOne);
            this.m_gpbChangeShift.Controls.Add(this.m_rdbLineTwo);
            this.m_gpbChangeShift.Controls.Add(this.m_cmdModifyPlan);
            this.m_gpbChangeShift.Controls.Add(this.lblEmployeeOne);
            this.m_gpbChangeShift.Controls.Add(this.lblModifyEmployeeTwo);
            this.m_gpbChangeShift.Controls.Add(this.lblModyPlanDateOne);
            this.m_gpbChangeShift.Controls.Add(this.m_lblModifyEmployeeOne);
            this.m_gpbChangeShift.Controls.Add(this.lblModyPlanDateTwo);
            this.m_gpbChangeShift.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_gpbChangeShift.Location = new System.Drawing.Point(558, 449);
            this.m_gpbChangeShift.Name = "m_gpbChangeShift";
            this.m_gpbChangeShift.Size = new System.Drawing.Size(191, 123);
            this.m_gpbChangeShift.TabIndex = 29207;
            this.m_gpbChangeShift.TabStop = false;
            this.m_gpbChangeShift.Text = "调班";
            this.m_gpbChangeShift.Visible = false;
            // 
            // m_dtmModifyPlanDateTwo
            // 
            this.m_dtmModifyPlanDateTwo.CustomFormat = "yyyy-MM-dd";
            this.m_dtmModifyPlanDateTwo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtmModifyPlanDateTwo.Location = new System.Drawing.Point(74, 82);
            this.m_dtmModifyPlanDateTwo.Name = "m_dtmModifyPlanDateTwo";
            this.m_dtmModifyPlanDateTwo.Size = new System.Drawing.Size(110, 21);
            this.m_dtmModifyPlanDateTwo.TabIndex = 29211;
            // 
            // m_dtmModifyPlanDateOne
            // 
            this.m_dtmModifyPlanDateOne.CustomFormat = "yyyy-MM-dd";
            this.m_dtmModifyPlanDateOne.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtmModifyPlanDateOne.Location = new System.Drawing.Point(73, 41);
            this.m_dtmModifyPlanDateOne.Name = "m_dtmModifyPlanDateOne";
            this.m_dtmModifyPlanDateOne.Size = new System.Drawing.Size(110, 21);
            this.m_dtmModifyPlanDateOne.TabIndex = 29210;
            // 
            // m_lblModifyEmployeeTwo
            // 
            this.m_lblModifyEmployeeTwo.Location = new System.Drawing.Point(72, 106);
            this.m_lblModifyEmployeeTwo.Name = "m_lblModifyEmployeeTwo";
            this.m_lblModifyEmployeeTwo.Size = new System.Drawing.Size(114, 14);
            this.m_lblModifyEmployeeTwo.TabIndex = 29207;
            // 
            // m_rdbLineOne
            // 
            this.m_rdbLineOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbLineOne.Location = new System.Drawing.Point(9, 21);
            this.m_rdbLineOne.Name = "m_rdbLineOne";
            this.m_rdbLineOne.Size = new System.Drawing.Size(42, 17);
            this.m_rdbLineOne.TabIndex = 29204;
            this.m_rdbLineOne.Text = "一线";
            this.m_rdbLineOne.CheckedChanged += new System.EventHandler(this.m_mthGetModifyShift_Changed);
            // 
            // m_rdbLineTwo
            // 
            this.m_rdbLineTwo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbLineTwo.Location = new System.Drawing.Point(57, 21);
            this.m_rdbLineTwo.Name = "m_rdbLineTwo";
            this.m_rdbLineTwo.Size = new System.Drawing.Size(42, 17);
            this.m_rdbLineTwo.TabIndex = 29205;
            this.m_rdbLineTwo.Text = "二线";
            this.m_rdbLineTwo.CheckedChanged += new System.EventHandler(this.m_mthGetModifyShift_Changed);
            // 
            // lblEmployeeOne
            // 
            this.lblEmployeeOne.AutoSize = true;
            this.lblEmployeeOne.Location = new System.Drawing.Point(6, 65);
            this.lblEmployeeOne.Name = "lblEmployeeOne";
            this.lblEmployeeOne.Size = new System.Drawing.Size(59, 12);
            this.lblEmployeeOne.TabIndex = 513;
            this.lblEmployeeOne.Text = "调班员工:";
            // 
            // lblModifyEmployeeTwo
            // 
            this.lblModifyEmployeeTwo.AutoSize = true;
            this.lblModifyEmployeeTwo.Location = new System.Drawing.Point(6, 106);
            this.lblModifyEmployeeTwo.Name = "lblModifyEmployeeTwo";
            this.lblModifyEmployeeTwo.Size = new System.Drawing.Size(59, 12);
            this.lblModifyEmployeeTwo.TabIndex = 512;
            this.lblModifyEmployeeTwo.Text = "调班员工:";
            // 
            // lblModyPlanDateOne
            // 
            this.lblModyPlanDateOne.AutoSize = true;
            this.lblModyPlanDateOne.Location = new System.Drawing.Point(6, 45);
            this.lblModyPlanDateOne.Name = "lblModyPlanDateOne";
            this.lblModyPlanDateOne.Size = new System.Drawing.Size(59, 12);
            this.lblModyPlanDateOne.TabIndex = 514;
            this.lblModyPlanDateOne.Text = "调班日期:";
            // 
            // m_lblModifyEmployeeOne
            // 
            this.m_lblModifyEmployeeOne.Location = new System.Drawing.Point(72, 65);
            this.m_lblModifyEmployeeOne.Name = "m_lblModifyEmployeeOne";
            this.m_lblModifyEmployeeOne.Size = new System.Drawing.Size(114, 14);
            this.m_lblModifyEmployeeOne.TabIndex = 29206;
            // 
            // lblModyPlanDateTwo
            // 
            this.lblModyPlanDateTwo.AutoSize = true;
            this.lblModyPlanDateTwo.Location = new System.Drawing.Point(6, 86);
            this.lblModyPlanDateTwo.Name = "lblModyPlanDateTwo";
            this.lblModyPlanDateTwo.Size = new System.Drawing.Size(59, 12);
            this.lblModyPlanDateTwo.TabIndex = 29208;
            this.lblModyPlanDateTwo.Text = "调班日期:";
            // 
            // m_cmdSpecialPlan
            // 
            this.m_cmdSpecialPlan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdSpecialPlan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSpecialPlan.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSpecialPlan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdSpecialPlan.Location = new System.Drawing.Point(560, 32);
            this.m_cmdSpecialPlan.Name = "m_cmdSpecialPlan";
            this.m_cmdSpecialPlan.Size = new System.Drawing.Size(74, 28);
            this.m_cmdSpecialPlan.TabIndex = 29208;
            this.m_cmdSpecialPlan.Text = "手动排班";
            this.m_cmdSpecialPlan.Click += new System.EventHandler(this.m_cmdSpecialPlan_Click);
            // 
            // m_cmdCurrentMonth
            // 
            this.m_cmdCurrentMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdCurrentMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCurrentMonth.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCurrentMonth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdCurrentMonth.Location = new System.Drawing.Point(706, 32);
            this.m_cmdCurrentMonth.Name = "m_cmdCurrentMonth";
            this.m_cmdCurrentMonth.Size = new System.Drawing.Size(57, 28);
            this.m_cmdCurrentMonth.TabIndex = 520;
            this.m_cmdCurrentMonth.Text = "当前月";
            this.m_cmdCurrentMonth.Click += new System.EventHandler(this.m_cmdCurrentMonth_Click);
            // 
            // m_cmdPreviousMonth
            // 
            this.m_cmdPreviousMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdPreviousMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPreviousMonth.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdPreviousMonth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdPreviousMonth.Location = new System.Drawing.Point(776, 32);
            this.m_cmdPreviousMonth.Name = "m_cmdPreviousMonth";
            this.m_cmdPreviousMonth.Size = new System.Drawing.Size(56, 28);
            this.m_cmdPreviousMonth.TabIndex = 521;
            this.m_cmdPreviousMonth.Text = "上一月";
            this.m_cmdPreviousMonth.Click += new System.EventHandler(this.m_cmdPreviousMonth_Click);
            // 
            // m_cmdNextMonth
            // 
            this.m_cmdNextMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdNextMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdNextMonth.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdNextMonth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdNextMonth.Location = new System.Drawing.Point(845, 32);
            this.m_cmdNextMonth.Name = "m_cmdNextMonth";
            this.m_cmdNextMonth.Size = new System.Drawing.Size(56, 28);
            this.m_cmdNextMonth.TabIndex = 522;
            this.m_cmdNextMonth.Text = "下一月";
            this.m_cmdNextMonth.Click += new System.EventHandler(this.m_cmdNextMonth_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnPrint.Location = new System.Drawing.Point(641, 32);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(56, 28);
            this.btnPrint.TabIndex = 523;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmdSpecialPlan);
            this.panel1.Controls.Add(this.m_cmdNextMonth);
            this.panel1.Controls.Add(this.m_cmdCurrentMonth);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.m_cmdPreviousMonth);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 633);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1028, 100);
            this.panel1.TabIndex = 417;
            // 
            // frmAnaDeptDutyArrange
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1028, 733);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabPlan);
            this.Controls.Add(this.m_lblTitle);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmAnaDeptDutyArrange";
            this.Text = "麻醉科排班";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmAnaDeptDutyArrange_Load);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlNewBase, 0);
            this.Controls.SetChildIndex(this.tabPlan, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.m_pnlNewBase.ResumeLayout(false);
            this.tabPlan.ResumeLayout(false);
            this.tpgPlan.ResumeLayout(false);
            this.tpgPlanSet.ResumeLayout(false);
            this.tpgPlanSet.PerformLayout();
            this.m_pnlSpecialPlan.ResumeLayout(false);
            this.m_pnlSpecialPlan.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grbHoliday.ResumeLayout(false);
            this.grbHoliday.PerformLayout();
            this.m_gpbChangeShift.ResumeLayout(false);
            this.m_gpbChangeShift.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
    }
}
