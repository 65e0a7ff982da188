/*
 * Form that collects filters for a ward check report and shows the results in the docked
 * DataWindow dw_1. The filters are ward, search mode, start time, order type and the inclusion
 * checkboxes. Almost every handler casts objController to clsCtl_Report_d_bih_check and forwards
 * the work to it; CreateController builds that controller and hands it this form. Changing an
 * order-type radio button or any inclusion checkbox reruns the query through m_cmdQuery_Click, and
 * KeyPreview lets Esc and Ctrl+F/P/V/B reach the same handlers as the buttons.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.Base.Gui.ReportForm;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 病区检查单
    /// </summary>
    public class frmReport_d_bih_check : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region Variables
        /// <summary>
        /// Filled by ShowWithParm from the first ';'-separated segment of its argument.
        /// </summary>
        internal string m_strORDERID_VCHR;

        private System.ComponentModel.IContainer components;
        public Sybase.DataWindow.DataWindowControl dw_1;
        private System.Windows.Forms.GroupBox groupBox1;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtArea;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton m_rdoLong;
        internal jalmeDor.Base.Control.MaskDateEdit m_dtpBeginDat;
        internal jalmeDor.Base.Control.MaskDateEdit m_dtpEndDate;
        public System.Windows.Forms.RadioButton m_rdoALL;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox m_txtBedId;
        public System.Windows.Forms.RadioButton m_rdoLongRe;
        public System.Windows.Forms.RadioButton m_rdoTakeMed;
        public System.Windows.Forms.RadioButton m_rdoShortRe;
        public System.Windows.Forms.RadioButton m_rdoShort;
        private Panel panel1;
        public Button m_cmdQuery;
        private Button m_btnPrint;
        private Button m_btnBed;
        private Button m_cmdPrintView;
        private Button m_btnCancel;
        internal ComboBox m_cbbSerchType;
        private Label label5;
        internal CheckBox m_ckbOut;
        internal CheckBox m_ckbRepare;
        internal CheckBox m_ckbStoped;
        internal Label m_lbDesc;
        internal CheckBox m_cboHis;
        private Button btnItem;
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is only created by designer-added components, so it can be null here and
            // is checked before disposing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dw_1 = new Sybase.DataWindow.DataWindowControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_cboHis = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_btnBed = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_cmdPrintView = new System.Windows.Forms.Button();
            this.m_ckbOut = new System.Windows.Forms.CheckBox();
            this.m_lbDesc = new System.Windows.Forms.Label();
            this.m_ckbStoped = new System.Windows.Forms.CheckBox();
            this.m_ckbRepare = new System.Windows.Forms.CheckBox();
            this.m_rdoShortRe = new System.Windows.Forms.RadioButton();
            this.m_cbbSerchType = new System.Windows.Forms.ComboBox();
            this.m_rdoLongRe = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtBedId = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_rdoTakeMed = new System.Windows.Forms.RadioButton();
            this.m_rdoShort = new System.Windows.Forms.RadioButton();
            this.m_rdoLong = new System.Windows.Forms.RadioButton();
            this.m_rdoALL = new System.Windows.Forms.RadioButton();
            this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.m_dtpEndDate = new jalmeDor.Base.Control.MaskDateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.btnItem = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dw_1
            // 
            this.dw_1.ControlBox = true;
            this.dw_1.DataWindowObject = "";
            this.dw_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dw_1.LibraryList = "";
            this.dw_1.Location = new System.Drawing.Point(0, 117);
            this.dw_1.Name = "dw_1";
            this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.HorizontalAndVertical;
            this.dw_1.Size = new System.Drawing.Size(1028, 629);
            this.dw_1.TabIndex = 19;
            this.dw_1.Text = "dataWindowControl1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_cboHis);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.m_ckbOut);
            this.groupBox1.Controls.Add(this.m_lbDesc);
            this.groupBox1.Controls.Add(this.m_ckbStoped);
            this.groupBox1.Controls.Add(this.m_ckbRepare);
            this.groupBox1.Controls.Add(this.m_rdoShortRe);
            this.groupBox1.Controls.Add(this.m_cbbSerchType);
            this.groupBox1.Controls.Add(this.m_rdoLongRe);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_txtBedId);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.m_dtpBeginDat);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_txtArea);
            this.groupBox1.Controls.Add(this.m_dtpEndDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1028, 117);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // m_cboHis
            // 
            this.m_cboHis.AutoSize = true;
            this.m_cboHis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cboHis.Location = new System.Drawing.Point(610, 84);
            this.m_cboHis.Name = "m_cboHis";
            this.m_cboHis.Size = new System.Drawing.Size(79, 18);
            this.m_cboHis.TabIndex = 69;
            this.m_cboHis.Text = "含已结算";
            this.m_cboHis.UseVisualStyleBackColor = true;
            this.m_cboHis.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnItem);
            this.panel1.Controls.Add(this.m_cmdQuery);
            this.panel1.Controls.Add(this.m_btnPrint);
            this.panel1.Controls.Add(this.m_btnBed);
            this.panel1.Controls.Add(this.m_btnCancel);
            this.panel1.Controls.Add(this.m_cmdPrintView);
            this.panel1.Location = new System.Drawing.Point(698, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(318, 102);
            this.panel1.TabIndex = 65;
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdQuery.Location = new System.Drawing.Point(115, 11);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(92, 33);
            this.m_cmdQuery.TabIndex = 54;
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.UseVisualStyleBackColor = false;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnPrint.Location = new System.Drawing.Point(115, 56);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(92, 33);
            this.m_btnPrint.TabIndex = 63;
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.UseVisualStyleBackColor = false;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnBed
            // 
            this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnBed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnBed.Location = new System.Drawing.Point(213, 11);
            this.m_btnBed.Name = "m_btnBed";
            this.m_btnBed.Size = new System.Drawing.Size(92, 33);
            this.m_btnBed.TabIndex = 60;
            this.m_btnBed.Text = "床位(&B)";
            this.m_btnBed.UseVisualStyleBackColor = false;
            this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCancel.Location = new System.Drawing.Point(213, 56);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(92, 33);
            this.m_btnCancel.TabIndex = 56;
            this.m_btnCancel.Text = "退出(&Esc)";
            this.m_btnCancel.UseVisualStyleBackColor = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdPrintView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPrintView.Location = new System.Drawing.Point(17, 56);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.Size = new System.Drawing.Size(92, 33);
            this.m_cmdPrintView.TabIndex = 55;
            this.m_cmdPrintView.Text = "打印预览(&V)";
            this.m_cmdPrintView.UseVisualStyleBackColor = false;
            this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
            // 
            // m_ckbOut
            // 
            this.m_ckbOut.AutoSize = true;
            this.m_ckbOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbOut.Location = new System.Drawing.Point(501, 84);
            this.m_ckbOut.Name = "m_ckbOut";
            this.m_ckbOut.Size = new System.Drawing.Size(100, 18);
            this.m_ckbOut.TabIndex = 69;
            this.m_ckbOut.Text = "含出院/转科";
            this.m_ckbOut.UseVisualStyleBackColor = true;
            this.m_ckbOut.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
            // 
            // m_lbDesc
            // 
            this.m_lbDesc.AutoSize = true;
            this.m_lbDesc.ForeColor = System.Drawing.Color.Red;
            this.m_lbDesc.Location = new System.Drawing.Point(406, 51);
            this.m_lbDesc.Name = "m_lbDesc";
            this.m_lbDesc.Size = new System.Drawing.Size(217, 14);
            this.m_lbDesc.TabIndex = 72;
            this.m_lbDesc.Text = "（查询于该时间之后发送的医嘱）";
            // 
            // m_ckbStoped
            // 
            this.m_ckbStoped.AutoSize = true;
            this.m_ckbStoped.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbStoped.Location = new System.Drawing.Point(413, 84);
            this.m_ckbStoped.Name = "m_ckbStoped";
            this.m_ckbStoped.Size = new System.Drawing.Size(79, 18);
            this.m_ckbStoped.TabIndex = 67;
            this.m_ckbStoped.Text = "含已停止";
            this.m_ckbStoped.UseVisualStyleBackColor = true;
            this.m_ckbStoped.CheckedChanged += new System.EventHandler(this.m_ckbStoped_CheckedChanged);
            // 
            // m_ckbRepare
            // 
            this.m_ckbRepare.AutoSize = true;
            this.m_ckbRepare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbRepare.Location = new System.Drawing.Point(311, 85);
            this.m_ckbRepare.Name = "m_ckbRepare";
            this.m_ckbRepare.Size = new System.Drawing.Size(93, 18);
            this.m_ckbRepare.TabIndex = 68;
            this.m_ckbRepare.Text = "只显示补漏";
            this.m_ckbRepare.UseVisualStyleBackColor = true;
            this.m_ckbRepare.CheckedChanged += new System.EventHandler(this.m_ckbRepare_CheckedChanged);
            // 
            // m_rdoShortRe
            // 
            this.m_rdoShortRe.AutoSize = true;
            this.m_rdoShortRe.Location = new System.Drawing.Point(299, 51);
            this.m_rdoShortRe.Name = "m_rdoShortRe";
            this.m_rdoShortRe.Size = new System.Drawing.Size(109, 18);
            this.m_rdoShortRe.TabIndex = 37;
            this.m_rdoShortRe.Text = "临 时＋补 次";
            this.m_rdoShortRe.UseVisualStyleBackColor = true;
            this.m_rdoShortRe.Visible = false;
            this.m_rdoShortRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_cbbSerchType
            // 
            this.m_cbbSerchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbbSerchType.FormattingEnabled = true;
            this.m_cbbSerchType.Items.AddRange(new object[] {
            "按日期",
            "新增医嘱",
            "自定义时间"});
            this.m_cbbSerchType.Location = new System.Drawing.Point(299, 21);
            this.m_cbbSerchType.Name = "m_cbbSerchType";
            this.m_cbbSerchType.Size = new System.Drawing.Size(121, 22);
            this.m_cbbSerchType.TabIndex = 70;
            this.m_cbbSerchType.SelectedIndexChanged += new System.EventHandler(this.m_cbbSerchType_SelectedIndexChanged);
            // 
            // m_rdoLongRe
            // 
            this.m_rdoLongRe.AutoSize = true;
            this.m_rdoLongRe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoLongRe.Location = new System.Drawing.Point(64, 51);
            this.m_rdoLongRe.Name = "m_rdoLongRe";
            this.m_rdoLongRe.Size = new System.Drawing.Size(108, 18);
            this.m_rdoLongRe.TabIndex = 35;
            this.m_rdoLongRe.Text = "长 期＋补 次";
            this.m_rdoLongRe.UseVisualStyleBackColor = true;
            this.m_rdoLongRe.Visible = false;
            this.m_rdoLongRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(237, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 71;
            this.label5.Text = "查询方式";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(572, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 36;
            this.label4.Text = "床位数组:";
            this.label4.Visible = false;
            // 
            // m_txtBedId
            // 
            this.m_txtBedId.Location = new System.Drawing.Point(648, 6);
            this.m_txtBedId.Name = "m_txtBedId";
            this.m_txtBedId.Size = new System.Drawing.Size(100, 23);
            this.m_txtBedId.TabIndex = 35;
            this.m_txtBedId.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_rdoTakeMed);
            this.groupBox2.Controls.Add(this.m_rdoShort);
            this.groupBox2.Controls.Add(this.m_rdoLong);
            this.groupBox2.Controls.Add(this.m_rdoALL);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(5, 65);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(301, 46);
            this.groupBox2.TabIndex = 33;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "医嘱类型";
            // 
            // m_rdoTakeMed
            // 
            this.m_rdoTakeMed.AutoSize = true;
            this.m_rdoTakeMed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoTakeMed.Location = new System.Drawing.Point(225, 19);
            this.m_rdoTakeMed.Name = "m_rdoTakeMed";
            this.m_rdoTakeMed.Size = new System.Drawing.Size(66, 18);
            this.m_rdoTakeMed.TabIndex = 38;
            this.m_rdoTakeMed.Text = "带  药";
            this.m_rdoTakeMed.UseVisualStyleBackColor = true;
            this.m_rdoTakeMed.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoShort
            // 
            this.m_rdoShort.AutoSize = true;
            this.m_rdoShort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoShort.Location = new System.Drawing.Point(155, 19);
            this.m_rdoShort.Name = "m_rdoShort";
            this.m_rdoShort.Size = new System.Drawing.Size(66, 18);
            this.m_rdoShort.TabIndex = 36;
            this.m_rdoShort.Text = "临  时";
            this.m_rdoShort.UseVisualStyleBackColor = true;
            this.m_rdoShort.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLong
            // 
            this.m_rdoLong.AutoSize = true;
            this.m_rdoLong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoLong.Location = new System.Drawing.Point(85, 19);
            this.m_rdoLong.Name = "m_rdoLong";
            this.m_rdoLong.Size = new System.Drawing.Size(66, 18);
            this.m_rdoLong.TabIndex = 34;
            this.m_rdoLong.Text = "长  期";
            this.m_rdoLong.UseVisualStyleBackColor = true;
            this.m_rdoLong.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoALL
            // 
            this.m_rdoALL.AutoSize = true;
            this.m_rdoALL.Checked = true;
            this.m_rdoALL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoALL.Location = new System.Drawing.Point(15, 19);
            this.m_rdoALL.Name = "m_rdoALL";
            this.m_rdoALL.Size = new System.Drawing.Size(66, 18);
            this.m_rdoALL.TabIndex = 33;
            this.m_rdoALL.TabStop = true;
            this.m_rdoALL.Text = "全  部";
            this.m_rdoALL.UseVisualStyleBackColor = true;
            this.m_rdoALL.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.Location = new System.Drawing.Point(426, 21);
            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
            this.m_dtpBeginDat.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(6, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 27);
            this.label3.TabIndex = 22;
            this.label3.Text = "病 区";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(57, 20);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(135, 23);
            this.m_txtArea.TabIndex = 23;
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.DoubleClick += new System.EventHandler(this.m_txtArea_DoubleClick);
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.Location = new System.Drawing.Point(527, 9);
            this.m_dtpEndDate.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(188, 23);
            this.m_dtpEndDate.TabIndex = 32;
            this.m_dtpEndDate.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(491, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 27;
            this.label2.Text = "~~~";
            this.label2.Visible = false;
            // 
            // btnItem
            // 
            this.btnItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItem.Location = new System.Drawing.Point(17, 11);
            this.btnItem.Name = "btnItem";
            this.btnItem.Size = new System.Drawing.Size(92, 35);
            this.btnItem.TabIndex = 65;
            this.btnItem.Text = "项目筛选";
            this.btnItem.UseVisualStyleBackColor = true;
            this.btnItem.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // frmReport_d_bih_check
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 746);
            this.Controls.Add(this.dw_1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmReport_d_bih_check";
            this.Text = "病区检查单";
            this.Load += new System.EventHandler(this.frmReport_d_bih_treat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_d_bih_treat_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// 带参数显示窗体
        /// </summary>
        /// <param name="p_str"></param>
        public void ShowWithParm(string p_str)
        {
            // p_str must not be null because Split is called on it directly. For example, "123;2"
            // gives the order id "123" and printer type 2.
            string[] strArr = p_str.Split(';');
            m_strORDERID_VCHR = strArr[0];

            // With no ';' the whole string becomes the order id and the controller's printer type
            // keeps its current value. A non-numeric second segment makes TryParse write 0 into
            // m_intPrinterType.
            if (strArr.Length > 1)
            {
                int.TryParse(strArr[1], out ((clsCtl_Report_d_bih_check)objController).m_intPrinterType);
            }
            // The parameters are stored before Show so that load-time code can already see them.
            this.Show();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmReport_d_bih_check()
        {
            InitializeComponent();
        }              
        /// <summary>
        /// 生成当前GUI对应的控制器
        /// </summary>
        public override void CreateController()
        {
            // The controller receives this form, and the handlers below reach it through
            // objController with a cast to this concrete type.
            objController = new clsCtl_Report_d_bih_check();
            objController.Set_GUI_Apperance(this);
        }

        #region 窗体初始化
        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void frmReport_d_bih_treat_Load(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_check)objController).m_intData();
            // Only for that derive version does the bed button's caption also mention items; its
            // click handler stays the same.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.XKLHYKUS))
            {
                m_btnBed.Text = "床位/项目";
            }
        }
        #endregion
        #region 区域变量
        /// <summary>
        /// 初始化区域变量
        /// </summary>
        /// <param name="lvwList">ListView</param>
        private void m_txtArea_m_evtInitListView(System.Windows.Forms.ListView lvwList)
        {
            ((clsCtl_Report_d_bih_check)objController).m_txtAreaInitListView(lvwList);
        }

        /// <summary>
        /// 病区
        /// </summary>
        /// <param name="sender">接收事件</param>
        /// <param name="strFindCode">输入的参数</param>
        /// <param name="lvwList"> 数据项</param>
        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, System.Windows.Forms.ListView lvwList)
        {
            ((clsCtl_Report_d_bih_check)objController).m_txtAreaFindItem(strFindCode, lvwList);
        }

        /// <summary>
        /// 选中的数据对象，可以获得它的ID和Name
        /// </summary>
        /// <param name="sender">接收事件</param>
        /// <param name="lviSelected">数据项</param>
        private void m_txtArea_m_evtSelectItem(object sender, System.Windows.Forms.ListViewItem lviSelected)
        {
            ((clsCtl_Report_d_bih_check)objController).m_txtAreaSelectItem(lviSelected);
        }
        #endregion
        #region 控件单击事件

        /// <summary>
        /// 点击查询按钮，实现数据信息显示
        /// </summary>
        public void m_cmdQuery_Click(System.Object sender, System.EventArgs e)
        {
            // The query runs synchronously on the UI thread, so the wait cursor shows for its
            // whole duration.
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Report_d_bih_check)objController).m_lngGetBihTreatBill();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        private void m_cmdCancel_Click(System.Object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_check)objController).ViewTheDataWindow();
        }

        /// <summary>
        /// 点击退出按钮
        /// </summary>
        private void buttonXP3_Click(System.Object sender, System.EventArgs e)
        {
            // Shared by the Esc shortcut in the KeyDown handler.
            base.Close();
        }
        
        #endregion

        #region 控制呼叫接口
        /// <summary>
        /// 查询界面，敲回车键光标移动
        /// </summary>
        private void m_dtpBeginDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter moves focus from the begin date to the end date.
            if (e.KeyCode == Keys.Return)
            {
                this.m_dtpEndDate.Focus();
            }
        }
        
        /// <summary>
        /// 查询界面，敲回车键光标移动
        /// </summary>
        private void m_dtpEndDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter on the end date moves focus to the query button, so another Enter would click
            // it.
            if (e.KeyCode == Keys.Return)
            {
                this.m_cmdQuery.Focus();
            }
        }

        /// <summary>
        /// 按键事件
        /// </summary>
        private void frmReport_d_bih_treat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Esc closes the form whatever modifier keys are held.
            switch (e.KeyCode)
            {
                case Keys.Escape://退出
                    buttonXP3_Click(null, null);
                    break;
            }

            // Modifiers must equal Control exactly, so Ctrl+Shift+F, for example, does nothing
            // here.
            if (e.Modifiers == Keys.Control)//获得 System.Windows.Forms.Control 键的状态System.Windows.Forms.Keys 值之一。
            {
                switch (e.KeyCode)
                {
                    // Each Ctrl shortcut calls the same handler as its button with null sender and
                    // args, which those handlers ignore.
                    case Keys.F://查询
                        this.m_cmdQuery_Click(null, null);
                        break;
                    case Keys.P://打印
                        this.m_btnPrint_Click(null, null);
                        break;
                    case Keys.V://打印预览
                        this.m_cmdPrintView_Click(null, null);
                        break;
                    case Keys.B://床位
                        this.m_btnBed_Click(null, null);
                        break;
                }
            }

        }

        #endregion

        private void buttonXP1_Click(object sender, EventArgs e)
        {
            // Replaced by the dialog's bed list when the user confirms with OK.
            ArrayList arrBedId = new ArrayList();

            frmBedPatientListNursing objBedPatientListNursing = new frmBedPatientListNursing();
            // Copies the current ward id (Tag) and name so the bed dialog opens on the same ward.
            objBedPatientListNursing.m_txtArea.Tag = this.m_txtArea.Tag;
            objBedPatientListNursing.m_txtArea.Text = this.m_txtArea.Text;
            if (objBedPatientListNursing.ShowDialog() == DialogResult.OK)
            {
                arrBedId = objBedPatientListNursing.m_arrBedId;

                string strCondition = "";

                // Quotes each bed id and adds a trailing comma; for beds A1 and A2 this gives
                // "'A1','A2',".
                for (int i = 0; i < arrBedId.Count; i++)
                {
                    strCondition = strCondition + "'" + arrBedId[i] + "',";
                }
                // Removes the trailing comma, giving "'A1','A2'"; an empty selection leaves an
                // empty string.
                strCondition = strCondition.TrimEnd(",".ToCharArray());

                // The list is kept in the hidden bed text box, and the query is rerun at once.
                m_txtBedId.Text = strCondition;
                this.m_cmdQuery_Click(null, null);
            }
        }
        /// <summary>
        /// 表示医嘱类型的选中状态改变
        /// </summary>
        public void m_rdCheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being cleared and for the one being set.
            // Only the newly checked button triggers a query, so switching type queries once
            // rather than twice.
            if (((RadioButton)sender).Checked)
            {
                m_cmdQuery_Click(null, null);
            }
        }
        /// <summary>
        /// Also reached with Ctrl+B.
        /// </summary>
        private void m_btnBed_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_check)objController).BedList();
        }
        /// <summary>
        /// Also reached with Ctrl+V.
        /// </summary>
        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_check)objController).ViewTheDataWindow();
        }
        /// <summary>
        /// Also reached with Ctrl+P.
        /// </summary>
        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_check)objController).PrintTheDwData();
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // Same effect as Esc, which closes the form through base.Close.
            this.Close();
        }
        /// <summary>
        /// 查询方式改变
        /// </summary>
        private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_check)objController).SelectType();
        }

        private void dw_1_DataWindowCreated(object sender, DataWindowCreatedEventArgs e)
        {
            
        }
        /// <summary>
        /// Double-click empties the ward text and simulates Enter, re-running the box's search with
        /// an empty filter.
        /// </summary>
        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            this.m_txtArea.Text = "";
            // SendKeys goes to the control that has focus, which after a double-click is normally
            // this box.
            System.Windows.Forms.SendKeys.Send("{Enter}");
        }

        /// <summary>
        /// Reruns the query on both checking and unchecking.
        /// </summary>
        private void m_ckbStoped_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// Reruns the query on both checking and unchecking, like the stopped-orders box.
        /// </summary>
        private void m_ckbRepare_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// This handler is shared by m_ckbOut and m_cboHis, so toggling either one reruns the
        /// query.
        /// </summary>
        private void m_ckbOut_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        private void btnItem_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_check)objController).m_GetItem();
        }
    }
}
