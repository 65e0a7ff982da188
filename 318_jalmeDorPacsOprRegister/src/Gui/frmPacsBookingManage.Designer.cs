using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Pacs.Opr.Register.Gui
{
    /// <summary>
    /// 预约登记界面的设计部分: 创建、布置并连接 FrmPacsBookingManage.cs 中声明的控件
    /// (第一页"检查申请单": 申请单查询/登记; 第二页"登记病人": 已登记病人的查询、修改、图像完成、签名与取消登记)
    /// </summary>
    public partial class frmPacsBookingManage
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lsvPatient = new UCListViewEx();
            this.m_lsvPatient = new UCListViewEx();
            this.tabControl1 = new UCTabControlEx();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.m_cboChecktype = new UCComboBoxEx();
            this.cmbType = new UCComboBoxEx();
            this.cmbPatientType = new UCComboBoxEx();
            this.m_cboPatientType = new UCComboBoxEx();
            this.m_cboCategoryID = new UCComboBoxEx();
            this.m_dtpStartDate = new UCDateTimePickerEx();
            this.m_dtpEndDate = new UCDateTimePickerEx();
            this.dtpBeginDate = new UCDateTimePickerEx();
            this.dtpEndDate = new UCDateTimePickerEx();
            this.m_txtCardID = new UCTextBoxEx();
            this.m_txtInPatientID = new UCTextBoxEx();
            this.m_txtName = new UCTextBoxEx();
            this.m_numbertime = new NumericUpDown();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.m_ctlImageList = new ImageList(this.components);
            this.rdbAllPatient = new UCRadioButtonEx();
            this.rdbWaitCheckPatient = new UCRadioButtonEx();
            this.rdbHaveCheckPatient = new UCRadioButtonEx();
            this.panel2 = new UCPanelEx();
            this.panel4 = new UCPanelEx();
            this.panel5 = new Panel();
            this.panel3 = new Panel();
            this.panel1 = new Panel();
            this.m_lblSubmitDoctor = new Label();
            this.m_cmdRegister = new UCButtonEx();
            this.btRefurbish = new UCButtonEx();
            this.m_cmdQuery = new UCButtonEx();
            this.m_cmdReplyForm = new UCButtonEx();
            this.m_bt1 = new UCButtonEx();
            this.m_bt2 = new UCButtonEx();
            this.m_bt3 = new UCButtonEx();
            this.button1 = new UCButtonEx();
            this.cmdRepairBooking = new UCButtonEx();
            this.button2 = new UCButtonEx();
            this.m_cmdRevert = new UCButtonEx();
            this.m_cmdRefresh = new UCButtonEx();
            this.m_cmdback = new UCButtonEx();
            this.cmdBookPatient = new UCButtonEx();
            this.cmdQuery = new UCButtonEx();
            this.m_cmdImageFinish = new UCButtonEx();
            this.m_cmdSign = new UCButtonEx();
            this.m_cmdReplyForm1 = new UCButtonEx();
            this.m_cmdModify = new UCButtonEx();
            this.button3 = new UCButtonEx();
            this.m_cmdBatchSign = new UCButtonEx();
            this.m_btnCancelRegister = new UCButtonEx();
            this.m_chkShow = new UCCheckBoxEx();
            this.m_cmdAlreadySummit = new UCCheckBoxEx();
            this.m_chkBackCharge = new UCCheckBoxEx();
            this.m_chkShowCancelConfirm = new UCCheckBoxEx();
            this.chkPatientCard = new UCCheckBoxEx();
            this.m_chkName = new UCCheckBoxEx();
            this.m_chkInPatientID = new UCCheckBoxEx();
            this.m_chkCardID = new UCCheckBoxEx();
            this.chkSelectAll = new UCCheckBoxEx();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.lblFrom = new Label();
            this.lblTo = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.label19 = new Label();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.columnHeader13 = new ColumnHeader();
            this.columnHeader14 = new ColumnHeader();
            this.columnHeader15 = new ColumnHeader();
            this.columnHeader16 = new ColumnHeader();
            this.columnHeader17 = new ColumnHeader();
            this.columnHeader18 = new ColumnHeader();
            this.columnHeader19 = new ColumnHeader();
            this.columnHeader20 = new ColumnHeader();
            this.clhCheckID = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.clhState = new ColumnHeader();
            this.clhCheckNo = new ColumnHeader();
            this.clhPatientCardID = new ColumnHeader();
            this.clhName = new ColumnHeader();
            this.clhSex = new ColumnHeader();
            this.clhAge = new ColumnHeader();
            this.clhCheckPart = new ColumnHeader();
            this.clhInPatNo = new ColumnHeader();
            this.clhBedNo = new ColumnHeader();
            this.clhApplDep = new ColumnHeader();
            this.clhApplDoc = new ColumnHeader();
            this.clhCheckDate = new ColumnHeader();
            this.clhclinic = new ColumnHeader();
            this.clhBooking = new ColumnHeader();
            this.clhApplyID = new ColumnHeader();
            this.clhPatientFrom = new ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.m_numbertime)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // label3
            this.label3.Text = "申请日期";
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Size = new System.Drawing.Size(60, 24);
            this.label3.Name = "label3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panel1.Controls.Add(this.label3);
            // m_dtpStartDate
            this.m_dtpStartDate.Location = new System.Drawing.Point(70, 8);
            this.m_dtpStartDate.Size = new System.Drawing.Size(110, 24);
            this.m_dtpStartDate.Name = "m_dtpStartDate";
            this.m_dtpStartDate.CustomFormat = "yyyy-MM-dd";
            this.m_dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.panel1.Controls.Add(this.m_dtpStartDate);
            // label4
            this.label4.Text = "至";
            this.label4.Location = new System.Drawing.Point(182, 8);
            this.label4.Size = new System.Drawing.Size(20, 24);
            this.label4.Name = "label4";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel1.Controls.Add(this.label4);
            // m_dtpEndDate
            this.m_dtpEndDate.Location = new System.Drawing.Point(204, 8);
            this.m_dtpEndDate.Size = new System.Drawing.Size(110, 24);
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.CustomFormat = "yyyy-MM-dd";
            this.m_dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.panel1.Controls.Add(this.m_dtpEndDate);
            // label5
            this.label5.Text = "检查类型";
            this.label5.Location = new System.Drawing.Point(320, 8);
            this.label5.Size = new System.Drawing.Size(60, 24);
            this.label5.Name = "label5";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panel1.Controls.Add(this.label5);
            // cmbType
            this.cmbType.Location = new System.Drawing.Point(382, 8);
            this.cmbType.Size = new System.Drawing.Size(120, 24);
            this.cmbType.Name = "cmbType";
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.panel1.Controls.Add(this.cmbType);
            // label13
            this.label13.Text = "病人类型";
            this.label13.Location = new System.Drawing.Point(508, 8);
            this.label13.Size = new System.Drawing.Size(60, 24);
            this.label13.Name = "label13";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panel1.Controls.Add(this.label13);
            // cmbPatientType
            this.cmbPatientType.Location = new System.Drawing.Point(570, 8);
            this.cmbPatientType.Size = new System.Drawing.Size(80, 24);
            this.cmbPatientType.Name = "cmbPatientType";
            this.cmbPatientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPatientType.Items.AddRange(new object[] { "全部", "门诊", "住院", "体检" });
            this.panel1.Controls.Add(this.cmbPatientType);
            // m_cmdQuery
            this.m_cmdQuery.Text = "查询(&Q)";
            this.m_cmdQuery.Location = new System.Drawing.Point(664, 6);
            this.m_cmdQuery.Size = new System.Drawing.Size(84, 28);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.panel1.Controls.Add(this.m_cmdQuery);
            // m_cmdRegister
            this.m_cmdRegister.Text = "登记(&R)";
            this.m_cmdRegister.Location = new System.Drawing.Point(754, 6);
            this.m_cmdRegister.Size = new System.Drawing.Size(84, 28);
            this.m_cmdRegister.Name = "m_cmdRegister";
            this.panel1.Controls.Add(this.m_cmdRegister);
            // cmdRepairBooking
            this.cmdRepairBooking.Text = "补登记";
            this.cmdRepairBooking.Location = new System.Drawing.Point(844, 6);
            this.cmdRepairBooking.Size = new System.Drawing.Size(84, 28);
            this.cmdRepairBooking.Name = "cmdRepairBooking";
            this.panel1.Controls.Add(this.cmdRepairBooking);
            // button3
            this.button3.Text = "手工登记";
            this.button3.Location = new System.Drawing.Point(934, 6);
            this.button3.Size = new System.Drawing.Size(84, 28);
            this.button3.Name = "button3";
            this.panel1.Controls.Add(this.button3);
            // btRefurbish
            this.btRefurbish.Text = "刷新申请";
            this.btRefurbish.Location = new System.Drawing.Point(1024, 6);
            this.btRefurbish.Size = new System.Drawing.Size(84, 28);
            this.btRefurbish.Name = "btRefurbish";
            this.panel1.Controls.Add(this.btRefurbish);
            // m_chkCardID
            this.m_chkCardID.Text = "诊疗卡号";
            this.m_chkCardID.Location = new System.Drawing.Point(8, 40);
            this.m_chkCardID.Size = new System.Drawing.Size(100, 24);
            this.m_chkCardID.Name = "m_chkCardID";
            this.m_chkCardID.Checked = true;
            this.panel1.Controls.Add(this.m_chkCardID);
            // m_txtCardID
            this.m_txtCardID.Location = new System.Drawing.Point(200, 40);
            this.m_txtCardID.Size = new System.Drawing.Size(80, 24);
            this.m_txtCardID.Name = "m_txtCardID";
            this.panel1.Controls.Add(this.m_txtCardID);
            // m_chkInPatientID
            this.m_chkInPatientID.Text = "住院号";
            this.m_chkInPatientID.Location = new System.Drawing.Point(290, 40);
            this.m_chkInPatientID.Size = new System.Drawing.Size(70, 24);
            this.m_chkInPatientID.Name = "m_chkInPatientID";
            this.panel1.Controls.Add(this.m_chkInPatientID);
            // m_txtInPatientID
            this.m_txtInPatientID.Location = new System.Drawing.Point(362, 40);
            this.m_txtInPatientID.Size = new System.Drawing.Size(100, 24);
            this.m_txtInPatientID.Name = "m_txtInPatientID";
            this.panel1.Controls.Add(this.m_txtInPatientID);
            // m_chkName
            this.m_chkName.Text = "姓名";
            this.m_chkName.Location = new System.Drawing.Point(470, 40);
            this.m_chkName.Size = new System.Drawing.Size(56, 24);
            this.m_chkName.Name = "m_chkName";
            this.panel1.Controls.Add(this.m_chkName);
            // m_txtName
            this.m_txtName.Location = new System.Drawing.Point(528, 40);
            this.m_txtName.Size = new System.Drawing.Size(90, 24);
            this.m_txtName.Name = "m_txtName";
            this.panel1.Controls.Add(this.m_txtName);
            // chkPatientCard
            this.chkPatientCard.Text = "体检卡";
            this.chkPatientCard.Location = new System.Drawing.Point(626, 40);
            this.chkPatientCard.Size = new System.Drawing.Size(70, 24);
            this.chkPatientCard.Name = "chkPatientCard";
            this.chkPatientCard.Visible = false;
            this.panel1.Controls.Add(this.chkPatientCard);
            // m_chkShow
            this.m_chkShow.Text = "显示未缴费";
            this.m_chkShow.Location = new System.Drawing.Point(700, 40);
            this.m_chkShow.Size = new System.Drawing.Size(96, 24);
            this.m_chkShow.Name = "m_chkShow";
            this.panel1.Controls.Add(this.m_chkShow);
            // m_cmdAlreadySummit
            this.m_cmdAlreadySummit.Text = "显示已登记";
            this.m_cmdAlreadySummit.Location = new System.Drawing.Point(800, 40);
            this.m_cmdAlreadySummit.Size = new System.Drawing.Size(96, 24);
            this.m_cmdAlreadySummit.Name = "m_cmdAlreadySummit";
            this.panel1.Controls.Add(this.m_cmdAlreadySummit);
            // m_chkBackCharge
            this.m_chkBackCharge.Text = "显示退费";
            this.m_chkBackCharge.Location = new System.Drawing.Point(900, 40);
            this.m_chkBackCharge.Size = new System.Drawing.Size(84, 24);
            this.m_chkBackCharge.Name = "m_chkBackCharge";
            this.panel1.Controls.Add(this.m_chkBackCharge);
            // m_chkShowCancelConfirm
            this.m_chkShowCancelConfirm.Text = "显示已取消";
            this.m_chkShowCancelConfirm.Location = new System.Drawing.Point(988, 40);
            this.m_chkShowCancelConfirm.Size = new System.Drawing.Size(96, 24);
            this.m_chkShowCancelConfirm.Name = "m_chkShowCancelConfirm";
            this.panel1.Controls.Add(this.m_chkShowCancelConfirm);
            // label6
            this.label6.Text = "自动刷新(秒)";
            this.label6.Location = new System.Drawing.Point(8, 72);
            this.label6.Size = new System.Drawing.Size(90, 24);
            this.label6.Name = "label6";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panel1.Controls.Add(this.label6);
            // m_numbertime
            this.m_numbertime.Location = new System.Drawing.Point(100, 72);
            this.m_numbertime.Size = new System.Drawing.Size(60, 24);
            this.m_numbertime.Name = "m_numbertime";
            this.m_numbertime.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.m_numbertime.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.panel1.Controls.Add(this.m_numbertime);
            // m_cmdReplyForm
            this.m_cmdReplyForm.Text = "申请单";
            this.m_cmdReplyForm.Location = new System.Drawing.Point(180, 70);
            this.m_cmdReplyForm.Size = new System.Drawing.Size(84, 28);
            this.m_cmdReplyForm.Name = "m_cmdReplyForm";
            this.panel1.Controls.Add(this.m_cmdReplyForm);
            // m_cmdRevert
            this.m_cmdRevert.Text = "还原";
            this.m_cmdRevert.Location = new System.Drawing.Point(270, 70);
            this.m_cmdRevert.Size = new System.Drawing.Size(84, 28);
            this.m_cmdRevert.Name = "m_cmdRevert";
            this.panel1.Controls.Add(this.m_cmdRevert);
            // label15
            this.label15.Text = "回车按卡号、住院号或姓名查询申请单";
            this.label15.Location = new System.Drawing.Point(364, 72);
            this.label15.Size = new System.Drawing.Size(300, 24);
            this.label15.Name = "label15";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel1.Controls.Add(this.label15);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1172, 104);
            // m_bt1
            this.m_bt1.Text = "";
            this.m_bt1.Location = new System.Drawing.Point(8, 6);
            this.m_bt1.Size = new System.Drawing.Size(24, 20);
            this.m_bt1.Name = "m_bt1";
            this.m_bt1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.panel3.Controls.Add(this.m_bt1);
            // label7
            this.label7.Text = "未缴费";
            this.label7.Location = new System.Drawing.Point(34, 4);
            this.label7.Size = new System.Drawing.Size(60, 24);
            this.label7.Name = "label7";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel3.Controls.Add(this.label7);
            // m_bt2
            this.m_bt2.Text = "";
            this.m_bt2.Location = new System.Drawing.Point(100, 6);
            this.m_bt2.Size = new System.Drawing.Size(24, 20);
            this.m_bt2.Name = "m_bt2";
            this.m_bt2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.panel3.Controls.Add(this.m_bt2);
            // label8
            this.label8.Text = "已登记";
            this.label8.Location = new System.Drawing.Point(126, 4);
            this.label8.Size = new System.Drawing.Size(60, 24);
            this.label8.Name = "label8";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel3.Controls.Add(this.label8);
            // m_bt3
            this.m_bt3.Text = "";
            this.m_bt3.Location = new System.Drawing.Point(192, 6);
            this.m_bt3.Size = new System.Drawing.Size(24, 20);
            this.m_bt3.Name = "m_bt3";
            this.m_bt3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.panel3.Controls.Add(this.m_bt3);
            // label9
            this.label9.Text = "已删除";
            this.label9.Location = new System.Drawing.Point(218, 4);
            this.label9.Size = new System.Drawing.Size(60, 24);
            this.label9.Name = "label9";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel3.Controls.Add(this.label9);
            // button1
            this.button1.Text = "";
            this.button1.Location = new System.Drawing.Point(284, 6);
            this.button1.Size = new System.Drawing.Size(24, 20);
            this.button1.Name = "button1";
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.button1);
            // label10
            this.label10.Text = "已缴费";
            this.label10.Location = new System.Drawing.Point(310, 4);
            this.label10.Size = new System.Drawing.Size(60, 24);
            this.label10.Name = "label10";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel3.Controls.Add(this.label10);
            // button2
            this.button2.Text = "";
            this.button2.Location = new System.Drawing.Point(376, 6);
            this.button2.Size = new System.Drawing.Size(24, 20);
            this.button2.Name = "button2";
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.panel3.Controls.Add(this.button2);
            // label11
            this.label11.Text = "已退费";
            this.label11.Location = new System.Drawing.Point(402, 4);
            this.label11.Size = new System.Drawing.Size(60, 24);
            this.label11.Name = "label11";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel3.Controls.Add(this.label11);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1172, 32);
            // m_lsvPatient
            this.m_lsvPatient.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader9, this.columnHeader10, this.columnHeader11, this.columnHeader12, this.columnHeader13, this.columnHeader14, this.columnHeader15, this.columnHeader16, this.columnHeader17, this.columnHeader18, this.columnHeader19, this.columnHeader20, this.clhCheckID, this.columnHeader3, this.columnHeader4 });
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 24;
            this.columnHeader9.Text = "申请单";
            this.columnHeader9.Width = 120;
            this.columnHeader10.Text = "缴费状态";
            this.columnHeader10.Width = 65;
            this.columnHeader11.Text = "检查号";
            this.columnHeader11.Width = 90;
            this.columnHeader12.Text = "姓名";
            this.columnHeader12.Width = 70;
            this.columnHeader13.Text = "性别";
            this.columnHeader13.Width = 40;
            this.columnHeader14.Text = "年龄";
            this.columnHeader14.Width = 45;
            this.columnHeader15.Text = "住院号";
            this.columnHeader15.Width = 80;
            this.columnHeader16.Text = "床号";
            this.columnHeader16.Width = 45;
            this.columnHeader17.Text = "检查部位";
            this.columnHeader17.Width = 120;
            this.columnHeader18.Text = "临床诊断";
            this.columnHeader18.Width = 120;
            this.columnHeader19.Text = "申请科室";
            this.columnHeader19.Width = 90;
            this.columnHeader20.Text = "申请医生";
            this.columnHeader20.Width = 70;
            this.clhCheckID.Text = "申请日期";
            this.clhCheckID.Width = 130;
            this.columnHeader3.Text = "费用明细";
            this.columnHeader3.Width = 150;
            this.columnHeader4.Text = "病人来源";
            this.columnHeader4.Width = 65;
            this.m_lsvPatient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvPatient.FullRowSelect = true;
            this.m_lsvPatient.GridLines = true;
            this.m_lsvPatient.HideSelection = false;
            this.m_lsvPatient.MultiSelect = false;
            this.m_lsvPatient.ShowItemToolTips = true;
            this.m_lsvPatient.SmallImageList = this.m_ctlImageList;
            this.m_lsvPatient.View = System.Windows.Forms.View.Details;
            this.m_lsvPatient.Name = "m_lsvPatient";
            // tabPage1
            this.tabPage1.Controls.Add(this.m_lsvPatient);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "检查申请单";
            this.tabPage1.UseVisualStyleBackColor = true;
            // lblFrom
            this.lblFrom.Text = "登记日期";
            this.lblFrom.Location = new System.Drawing.Point(8, 8);
            this.lblFrom.Size = new System.Drawing.Size(60, 24);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panel2.Controls.Add(this.lblFrom);
            // dtpBeginDate
            this.dtpBeginDate.Location = new System.Drawing.Point(70, 8);
            this.dtpBeginDate.Size = new System.Drawing.Size(110, 24);
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.CustomFormat = "yyyy-MM-dd";
            this.dtpBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.panel2.Controls.Add(this.dtpBeginDate);
            // lblTo
            this.lblTo.Text = "至";
            this.lblTo.Location = new System.Drawing.Point(182, 8);
            this.lblTo.Size = new System.Drawing.Size(20, 24);
            this.lblTo.Name = "lblTo";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel2.Controls.Add(this.lblTo);
            // dtpEndDate
            this.dtpEndDate.Location = new System.Drawing.Point(204, 8);
            this.dtpEndDate.Size = new System.Drawing.Size(110, 24);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.panel2.Controls.Add(this.dtpEndDate);
            // label14
            this.label14.Text = "检查类别";
            this.label14.Location = new System.Drawing.Point(320, 8);
            this.label14.Size = new System.Drawing.Size(60, 24);
            this.label14.Name = "label14";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panel2.Controls.Add(this.label14);
            // m_cboCategoryID
            this.m_cboCategoryID.Location = new System.Drawing.Point(382, 8);
            this.m_cboCategoryID.Size = new System.Drawing.Size(100, 24);
            this.m_cboCategoryID.Name = "m_cboCategoryID";
            this.m_cboCategoryID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.panel2.Controls.Add(this.m_cboCategoryID);
            // label17
            this.label17.Text = "病人来源";
            this.label17.Location = new System.Drawing.Point(488, 8);
            this.label17.Size = new System.Drawing.Size(60, 24);
            this.label17.Name = "label17";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panel2.Controls.Add(this.label17);
            // m_cboPatientType
            this.m_cboPatientType.Location = new System.Drawing.Point(550, 8);
            this.m_cboPatientType.Size = new System.Drawing.Size(70, 24);
            this.m_cboPatientType.Name = "m_cboPatientType";
            this.m_cboPatientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboPatientType.Items.AddRange(new object[] { "全部", "门诊", "住院", "体检" });
            this.panel2.Controls.Add(this.m_cboPatientType);
            // label12
            this.label12.Text = "检查类型";
            this.label12.Location = new System.Drawing.Point(626, 8);
            this.label12.Size = new System.Drawing.Size(60, 24);
            this.label12.Name = "label12";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panel2.Controls.Add(this.label12);
            // m_cboChecktype
            this.m_cboChecktype.Location = new System.Drawing.Point(688, 8);
            this.m_cboChecktype.Size = new System.Drawing.Size(80, 24);
            this.m_cboChecktype.Name = "m_cboChecktype";
            this.m_cboChecktype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboChecktype.Items.AddRange(new object[] { "全部" });
            this.panel2.Controls.Add(this.m_cboChecktype);
            // rdbAllPatient
            this.rdbAllPatient.Text = "全部";
            this.rdbAllPatient.Location = new System.Drawing.Point(780, 8);
            this.rdbAllPatient.Size = new System.Drawing.Size(56, 24);
            this.rdbAllPatient.Name = "rdbAllPatient";
            this.rdbAllPatient.Checked = true;
            this.panel2.Controls.Add(this.rdbAllPatient);
            // rdbWaitCheckPatient
            this.rdbWaitCheckPatient.Text = "待查";
            this.rdbWaitCheckPatient.Location = new System.Drawing.Point(838, 8);
            this.rdbWaitCheckPatient.Size = new System.Drawing.Size(56, 24);
            this.rdbWaitCheckPatient.Name = "rdbWaitCheckPatient";
            this.panel2.Controls.Add(this.rdbWaitCheckPatient);
            // rdbHaveCheckPatient
            this.rdbHaveCheckPatient.Text = "已查";
            this.rdbHaveCheckPatient.Location = new System.Drawing.Point(896, 8);
            this.rdbHaveCheckPatient.Size = new System.Drawing.Size(56, 24);
            this.rdbHaveCheckPatient.Name = "rdbHaveCheckPatient";
            this.panel2.Controls.Add(this.rdbHaveCheckPatient);
            // label1
            this.label1.Text = "合计：";
            this.label1.Location = new System.Drawing.Point(960, 8);
            this.label1.Size = new System.Drawing.Size(44, 24);
            this.label1.Name = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panel2.Controls.Add(this.label1);
            // label2
            this.label2.Text = "0次";
            this.label2.Location = new System.Drawing.Point(1006, 8);
            this.label2.Size = new System.Drawing.Size(70, 24);
            this.label2.Name = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1172, 40);
            // cmdQuery
            this.cmdQuery.Text = "查询(&F)";
            this.cmdQuery.Location = new System.Drawing.Point(8, 4);
            this.cmdQuery.Size = new System.Drawing.Size(84, 28);
            this.cmdQuery.Name = "cmdQuery";
            this.panel4.Controls.Add(this.cmdQuery);
            // m_cmdRefresh
            this.m_cmdRefresh.Text = "刷新(&E)";
            this.m_cmdRefresh.Location = new System.Drawing.Point(96, 4);
            this.m_cmdRefresh.Size = new System.Drawing.Size(84, 28);
            this.m_cmdRefresh.Name = "m_cmdRefresh";
            this.panel4.Controls.Add(this.m_cmdRefresh);
            // m_cmdback
            this.m_cmdback.Text = "返回(&B)";
            this.m_cmdback.Location = new System.Drawing.Point(184, 4);
            this.m_cmdback.Size = new System.Drawing.Size(84, 28);
            this.m_cmdback.Name = "m_cmdback";
            this.panel4.Controls.Add(this.m_cmdback);
            // m_cmdModify
            this.m_cmdModify.Text = "修改(&M)";
            this.m_cmdModify.Location = new System.Drawing.Point(272, 4);
            this.m_cmdModify.Size = new System.Drawing.Size(84, 28);
            this.m_cmdModify.Name = "m_cmdModify";
            this.m_cmdModify.Enabled = false;
            this.panel4.Controls.Add(this.m_cmdModify);
            // m_cmdImageFinish
            this.m_cmdImageFinish.Text = "图像完成";
            this.m_cmdImageFinish.Location = new System.Drawing.Point(360, 4);
            this.m_cmdImageFinish.Size = new System.Drawing.Size(84, 28);
            this.m_cmdImageFinish.Name = "m_cmdImageFinish";
            this.panel4.Controls.Add(this.m_cmdImageFinish);
            // m_cmdReplyForm1
            this.m_cmdReplyForm1.Text = "收费确认";
            this.m_cmdReplyForm1.Location = new System.Drawing.Point(448, 4);
            this.m_cmdReplyForm1.Size = new System.Drawing.Size(84, 28);
            this.m_cmdReplyForm1.Name = "m_cmdReplyForm1";
            this.panel4.Controls.Add(this.m_cmdReplyForm1);
            // cmdBookPatient
            this.cmdBookPatient.Text = "批量预约";
            this.cmdBookPatient.Location = new System.Drawing.Point(536, 4);
            this.cmdBookPatient.Size = new System.Drawing.Size(84, 28);
            this.cmdBookPatient.Name = "cmdBookPatient";
            this.panel4.Controls.Add(this.cmdBookPatient);
            // m_btnCancelRegister
            this.m_btnCancelRegister.Text = "取消登记";
            this.m_btnCancelRegister.Location = new System.Drawing.Point(624, 4);
            this.m_btnCancelRegister.Size = new System.Drawing.Size(84, 28);
            this.m_btnCancelRegister.Name = "m_btnCancelRegister";
            this.panel4.Controls.Add(this.m_btnCancelRegister);
            // m_cmdSign
            this.m_cmdSign.Text = "登录签名";
            this.m_cmdSign.Location = new System.Drawing.Point(728, 4);
            this.m_cmdSign.Size = new System.Drawing.Size(84, 28);
            this.m_cmdSign.Name = "m_cmdSign";
            this.panel4.Controls.Add(this.m_cmdSign);
            // m_cmdBatchSign
            this.m_cmdBatchSign.Text = "批量签名";
            this.m_cmdBatchSign.Location = new System.Drawing.Point(816, 4);
            this.m_cmdBatchSign.Size = new System.Drawing.Size(84, 28);
            this.m_cmdBatchSign.Name = "m_cmdBatchSign";
            this.panel4.Controls.Add(this.m_cmdBatchSign);
            // chkSelectAll
            this.chkSelectAll.Text = "全选";
            this.chkSelectAll.Location = new System.Drawing.Point(908, 6);
            this.chkSelectAll.Size = new System.Drawing.Size(60, 24);
            this.chkSelectAll.Name = "chkSelectAll";
            this.panel4.Controls.Add(this.chkSelectAll);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1172, 36);
            // label18
            this.label18.Text = "签名医生：";
            this.label18.Location = new System.Drawing.Point(8, 4);
            this.label18.Size = new System.Drawing.Size(70, 24);
            this.label18.Name = "label18";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panel5.Controls.Add(this.label18);
            // m_lblSubmitDoctor
            this.m_lblSubmitDoctor.Text = "(空)";
            this.m_lblSubmitDoctor.Location = new System.Drawing.Point(80, 4);
            this.m_lblSubmitDoctor.Size = new System.Drawing.Size(100, 24);
            this.m_lblSubmitDoctor.Name = "m_lblSubmitDoctor";
            this.m_lblSubmitDoctor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel5.Controls.Add(this.m_lblSubmitDoctor);
            // label16
            this.label16.Text = "|";
            this.label16.Location = new System.Drawing.Point(184, 4);
            this.label16.Size = new System.Drawing.Size(12, 24);
            this.label16.Name = "label16";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel5.Controls.Add(this.label16);
            // label19
            this.label19.Text = "双击登记病人完成图像并签名";
            this.label19.Location = new System.Drawing.Point(200, 4);
            this.label19.Size = new System.Drawing.Size(300, 24);
            this.label19.Name = "label19";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel5.Controls.Add(this.label19);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1172, 32);
            // lsvPatient
            this.lsvPatient.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.clhState, this.clhCheckNo, this.clhPatientCardID, this.clhName, this.clhSex, this.clhAge, this.clhCheckPart, this.clhInPatNo, this.clhBedNo, this.clhApplDep, this.clhApplDoc, this.clhCheckDate, this.clhclinic, this.clhBooking, this.clhApplyID, this.clhPatientFrom });
            this.clhState.Text = "状态";
            this.clhState.Width = 50;
            this.clhCheckNo.Text = "检查号";
            this.clhCheckNo.Width = 90;
            this.clhPatientCardID.Text = "诊疗卡号";
            this.clhPatientCardID.Width = 90;
            this.clhName.Text = "姓名";
            this.clhName.Width = 70;
            this.clhSex.Text = "性别";
            this.clhSex.Width = 40;
            this.clhAge.Text = "年龄";
            this.clhAge.Width = 45;
            this.clhCheckPart.Text = "检查部位";
            this.clhCheckPart.Width = 120;
            this.clhInPatNo.Text = "住院号";
            this.clhInPatNo.Width = 80;
            this.clhBedNo.Text = "床号";
            this.clhBedNo.Width = 45;
            this.clhApplDep.Text = "申请科室";
            this.clhApplDep.Width = 90;
            this.clhApplDoc.Text = "申请医生";
            this.clhApplDoc.Width = 70;
            this.clhCheckDate.Text = "检查时间";
            this.clhCheckDate.Width = 130;
            this.clhclinic.Text = "检查提示";
            this.clhclinic.Width = 120;
            this.clhBooking.Text = "预约";
            this.clhBooking.Width = 45;
            this.clhApplyID.Text = "申请单号";
            this.clhApplyID.Width = 110;
            this.clhPatientFrom.Text = "病人来源";
            this.clhPatientFrom.Width = 65;
            this.lsvPatient.CheckBoxes = true;
            this.lsvPatient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvPatient.FullRowSelect = true;
            this.lsvPatient.GridLines = true;
            this.lsvPatient.HideSelection = false;
            this.lsvPatient.MultiSelect = false;
            this.lsvPatient.View = System.Windows.Forms.View.Details;
            this.lsvPatient.Name = "lsvPatient";
            // tabPage2
            this.tabPage2.Controls.Add(this.lsvPatient);
            this.tabPage2.Controls.Add(this.panel5);
            this.tabPage2.Controls.Add(this.panel4);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "登记病人";
            this.tabPage2.UseVisualStyleBackColor = true;
            // tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // m_ctlImageList: 申请单状态图标(0 未确认取消 1 已取消 2 取消), 无资源文件, 空白占位
            this.m_ctlImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.m_ctlImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.m_ctlImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.m_ctlImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.m_ctlImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            // timer1: 自动刷新申请单
            this.timer1.Interval = 60000;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            this.m_cmdRegister.Click += new System.EventHandler(this.m_cmdRegister_Click);
            this.cmdRepairBooking.Click += new System.EventHandler(this.cmdRepairBooking_Click);
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.btRefurbish.Click += new System.EventHandler(this.btRefurbish_Click);
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            this.m_txtCardID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtCardID_KeyDown);
            this.m_txtInPatientID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtInPatientID_KeyDown);
            this.m_txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtName_KeyDown);
            this.chkPatientCard.CheckedChanged += new System.EventHandler(this.chkPatientCard_CheckedChanged);
            this.m_chkShow.CheckedChanged += new System.EventHandler(this.m_chkShow_CheckedChanged);
            this.m_cmdAlreadySummit.CheckedChanged += new System.EventHandler(this.m_cmdAlreadySummit_CheckedChanged);
            this.m_chkBackCharge.CheckedChanged += new System.EventHandler(this.m_chkBackCharge_CheckedChanged);
            this.m_numbertime.ValueChanged += new System.EventHandler(this.m_numbertime_ValueChanged);
            this.m_cmdReplyForm.Click += new System.EventHandler(this.m_cmdReplyForm_Click);
            this.m_cmdRevert.Click += new System.EventHandler(this.m_cmdRevert_Click);
            this.m_bt2.Click += new System.EventHandler(this.m_bt2_Click);
            this.m_lsvPatient.DoubleClick += new System.EventHandler(this.m_lsvPatient_DoubleClick);
            this.lblTo.Click += new System.EventHandler(this.lblTo_Click);
            this.m_cboCategoryID.SelectedIndexChanged += new System.EventHandler(this.m_cboCategoryID_SelectedIndexChanged);
            this.m_cboChecktype.SelectedIndexChanged += new System.EventHandler(this.m_cboChecktype_SelectedIndexChanged);
            this.rdbAllPatient.CheckedChanged += new System.EventHandler(this.rdbAllPatient_CheckedChanged);
            this.rdbWaitCheckPatient.CheckedChanged += new System.EventHandler(this.rdbWaitCheckPatient_CheckedChanged);
            this.rdbHaveCheckPatient.CheckedChanged += new System.EventHandler(this.rdbHaveCheckPatient_CheckedChanged);
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            this.m_cmdRefresh.Click += new System.EventHandler(this.m_cmdRefresh_Click);
            this.m_cmdback.Click += new System.EventHandler(this.m_cmdback_Click);
            this.m_cmdModify.Click += new System.EventHandler(this.m_cmdModify_Click);
            this.m_cmdImageFinish.Click += new System.EventHandler(this.m_cmdImageFinish_Click);
            this.m_cmdReplyForm1.Click += new System.EventHandler(this.m_cmdApplyConfirm_Click);
            this.cmdBookPatient.Click += new System.EventHandler(this.cmdBookPatient_Click);
            this.m_btnCancelRegister.Click += new System.EventHandler(this.m_btnCancelRegister_Click);
            this.m_cmdSign.Click += new System.EventHandler(this.m_cmdSign_Click);
            this.m_cmdBatchSign.Click += new System.EventHandler(this.m_cmdBatchSign_Click);
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            this.lsvPatient.DoubleClick += new System.EventHandler(this.lsvPatient_DoubleClick);
            this.lsvPatient.SelectedIndexChanged += new System.EventHandler(this.lsvPatient_SelectedIndexChanged);
            this.lsvPatient.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvPatient_ColumnClick);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // frmPacsBookingManage
            this.ClientSize = new System.Drawing.Size(1180, 720);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmPacsBookingManage";
            this.Text = "影像检查预约登记";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPacsBookingManage_Closing);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPacsBookingManage_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPacsBookingManage_FormClosed);
            this.Load += new System.EventHandler(this.frmPacsBookingManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_numbertime)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
