/*
 * Builds the ward medicine-list condition window: a top panel of ward, query-mode, date,
 * order-type and filter inputs above a Sybase DataWindow that shows the result. Every handler
 * hands its work to the clsCtl_Report_d_bih_medicine controller, which CreateController stores in
 * objController and which each handler casts back from that base field. Changing an order-type
 * radio button or any filter checkbox runs the same query path as the Query button. While the form
 * is loading, a flag blocks those automatic queries until the controller has finished its initial
 * data setup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 病区服药单打印条件窗体
    /// </summary>
    public class frmReport_d_bih_medicine : jalmeDor.Base.Gui.frmMDI_Child_Base
    {

        #region 自定义变量

        /// <summary>
        /// 医嘱号
        /// </summary>
        internal string m_strORDERID_VCHR;
        /// <summary>
        /// Set to true only by ShowWithParm_Obdatix. Nothing in this form reads it.
        /// </summary>
        public bool m_blnNewRep_Obdatix = false;
        #endregion

        #region 窗体传参，预处理

        /// <summary>
        /// 获得当前界面需要传递的参数
        /// </summary>
        /// <param name="p_str">医嘱号; 打印机类型</param>
        public void ShowWithParm(string p_str)
        {
            // The argument has the form "order id;printer type". For example, "123;2" sets
            // m_strORDERID_VCHR to "123" and the printer type to 2. With no semicolon, only the
            // order id is taken.
            string[] strPara = p_str.Split(';');
            m_strORDERID_VCHR = strPara[0];
            if (strPara.Length > 1)
            {
                // TryParse writes straight into the controller's field, so objController must
                // already exist. A non-numeric second part sets the printer type to 0 rather than
                // leaving the old value.
                int.TryParse(strPara[1], out (objController as clsCtl_Report_d_bih_medicine).m_intPrinterType);
            }
            this.Show();
        }

        /// <summary>
        /// 获得当前界面需要传递的参数
        /// </summary>
        /// <param name="p_strParam">医嘱号; 打印机类型</param>
        public void ShowWithParm_Obdatix(string p_strParam)
        {
            // The flag is set before ShowWithParm, whose Show call raises Load, so the flag is
            // already in place during loading.
            m_blnNewRep_Obdatix = true;
            ShowWithParm(p_strParam);
        }

        /// <summary>
        /// Empty on creation; nothing in this form adds to or reads from it.
        /// </summary>
        internal System.Collections.Hashtable m_hasRegId = new Hashtable();
        #endregion

        #region Windows界面自动生成

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox m_txtBedId;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton m_rdoTakeMed;
        public System.Windows.Forms.RadioButton m_rdoShortRe;
        public System.Windows.Forms.RadioButton m_rdoShort;
        public System.Windows.Forms.RadioButton m_rdoLongRe;
        public System.Windows.Forms.RadioButton m_rdoLong;
        public System.Windows.Forms.RadioButton m_rdoALL;
        internal jalmeDor.Base.Control.MaskDateEdit m_dtpBeginDat;
        private System.Windows.Forms.Label label3;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtArea;
        internal jalmeDor.Base.Control.MaskDateEdit m_dtpEndDate;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button m_cmdQuery;
        private System.Windows.Forms.Button m_btnPrint;
        private System.Windows.Forms.Button m_btnBed;
        private System.Windows.Forms.Button m_cmdPrintView;
        private System.Windows.Forms.Button m_btnCancel;
        internal System.Windows.Forms.ComboBox m_cbbSerchType;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label m_lbDesc;
        internal System.Windows.Forms.CheckBox m_ckbOut;
        internal System.Windows.Forms.CheckBox m_ckbRepare;
        internal System.Windows.Forms.CheckBox m_ckbStoped;
        internal System.Windows.Forms.DateTimePicker dtPrintTime;
        private System.Windows.Forms.Label label5;
        internal Sybase.DataWindow.DataWindowControl dw_1;
        internal System.Windows.Forms.CheckBox m_cboHis;

        /// <summary>
        /// Disposes the designer component container when it exists, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. The end-date box, bed-id box, their labels and the two "+补次" radio
        /// buttons are created but hidden. Both m_cboHis and m_ckbOut are wired to the same
        /// re-query handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.dw_1 = new Sybase.DataWindow.DataWindowControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_cmdPrintView = new System.Windows.Forms.Button();
            this.dtPrintTime = new System.Windows.Forms.DateTimePicker();
            this.m_rdoShortRe = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.m_cboHis = new System.Windows.Forms.CheckBox();
            this.m_ckbOut = new System.Windows.Forms.CheckBox();
            this.m_rdoLongRe = new System.Windows.Forms.RadioButton();
            this.m_cbbSerchType = new System.Windows.Forms.ComboBox();
            this.m_ckbRepare = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_ckbStoped = new System.Windows.Forms.CheckBox();
            this.m_lbDesc = new System.Windows.Forms.Label();
            this.m_btnBed = new System.Windows.Forms.Button();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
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
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dw_1
            // 
            this.dw_1.ControlBox = true;
            this.dw_1.DataWindowObject = "";
            this.dw_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dw_1.LibraryList = "";
            this.dw_1.Location = new System.Drawing.Point(0, 101);
            this.dw_1.Name = "dw_1";
            this.dw_1.ScrollBars = (Sybase.DataWindow.DataWindowScrollBars)4;
            this.dw_1.Size = new System.Drawing.Size(1028, 645);
            this.dw_1.TabIndex = 19;
            this.dw_1.Text = "dataWindowControl1";
            this.dw_1.DataWindowCreated += new Sybase.DataWindow.DataWindowCreatedEventHandler(this.dw_1_DataWindowCreated);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_cmdPrintView);
            this.groupBox1.Controls.Add(this.dtPrintTime);
            this.groupBox1.Controls.Add(this.m_rdoShortRe);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.m_cboHis);
            this.groupBox1.Controls.Add(this.m_ckbOut);
            this.groupBox1.Controls.Add(this.m_rdoLongRe);
            this.groupBox1.Controls.Add(this.m_cbbSerchType);
            this.groupBox1.Controls.Add(this.m_ckbRepare);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_ckbStoped);
            this.groupBox1.Controls.Add(this.m_lbDesc);
            this.groupBox1.Controls.Add(this.m_btnBed);
            this.groupBox1.Controls.Add(this.m_cmdQuery);
            this.groupBox1.Controls.Add(this.m_btnPrint);
            this.groupBox1.Controls.Add(this.m_btnCancel);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_txtBedId);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.m_dtpBeginDat);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_txtArea);
            this.groupBox1.Controls.Add(this.m_dtpEndDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1028, 101);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdPrintView.Location = new System.Drawing.Point(730, 60);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.Size = new System.Drawing.Size(107, 30);
            this.m_cmdPrintView.TabIndex = 55;
            this.m_cmdPrintView.Text = "打印预览(&V)";
            this.m_cmdPrintView.UseVisualStyleBackColor = false;
            this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
            // 
            // dtPrintTime
            // 
            this.dtPrintTime.CustomFormat = "yyyy年MM月dd日";
            this.dtPrintTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPrintTime.Location = new System.Drawing.Point(674, 16);
            this.dtPrintTime.Name = "dtPrintTime";
            this.dtPrintTime.Size = new System.Drawing.Size(135, 23);
            this.dtPrintTime.TabIndex = 75;
            // 
            // m_rdoShortRe
            // 
            this.m_rdoShortRe.AutoSize = true;
            this.m_rdoShortRe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoShortRe.Location = new System.Drawing.Point(315, 40);
            this.m_rdoShortRe.Name = "m_rdoShortRe";
            this.m_rdoShortRe.Size = new System.Drawing.Size(88, 18);
            this.m_rdoShortRe.TabIndex = 37;
            this.m_rdoShortRe.Text = "临时+补次";
            this.m_rdoShortRe.UseVisualStyleBackColor = true;
            this.m_rdoShortRe.Visible = false;
            this.m_rdoShortRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // label5
            // 
            this.label5.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label5.Location = new System.Drawing.Point(597, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 26);
            this.label5.TabIndex = 76;
            this.label5.Text = "执行日期：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cboHis
            // 
            this.m_cboHis.AutoSize = true;
            this.m_cboHis.Location = new System.Drawing.Point(645, 73);
            this.m_cboHis.Name = "m_cboHis";
            this.m_cboHis.Size = new System.Drawing.Size(82, 18);
            this.m_cboHis.TabIndex = 72;
            this.m_cboHis.Text = "含已结算";
            this.m_cboHis.UseVisualStyleBackColor = true;
            this.m_cboHis.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
            // 
            // m_ckbOut
            // 
            this.m_ckbOut.AutoSize = true;
            this.m_ckbOut.Location = new System.Drawing.Point(533, 74);
            this.m_ckbOut.Name = "m_ckbOut";
            this.m_ckbOut.Size = new System.Drawing.Size(103, 18);
            this.m_ckbOut.TabIndex = 72;
            this.m_ckbOut.Text = "含出院/转科";
            this.m_ckbOut.UseVisualStyleBackColor = true;
            this.m_ckbOut.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
            // 
            // m_rdoLongRe
            // 
            this.m_rdoLongRe.AutoSize = true;
            this.m_rdoLongRe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoLongRe.Location = new System.Drawing.Point(156, 40);
            this.m_rdoLongRe.Name = "m_rdoLongRe";
            this.m_rdoLongRe.Size = new System.Drawing.Size(88, 18);
            this.m_rdoLongRe.TabIndex = 35;
            this.m_rdoLongRe.Text = "长期+补次";
            this.m_rdoLongRe.UseVisualStyleBackColor = true;
            this.m_rdoLongRe.Visible = false;
            this.m_rdoLongRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_cbbSerchType
            // 
            this.m_cbbSerchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbbSerchType.FormattingEnabled = true;
            this.m_cbbSerchType.Items.AddRange(new object[] {
            "按日期",
            "新增医嘱",
            "自定义时间",
            "今日新增医嘱"});
            this.m_cbbSerchType.Location = new System.Drawing.Point(263, 17);
            this.m_cbbSerchType.Name = "m_cbbSerchType";
            this.m_cbbSerchType.Size = new System.Drawing.Size(121, 22);
            this.m_cbbSerchType.TabIndex = 71;
            this.m_cbbSerchType.SelectedIndexChanged += new System.EventHandler(this.m_cbbSerchType_SelectedIndexChanged);
            // 
            // m_ckbRepare
            // 
            this.m_ckbRepare.AutoSize = true;
            this.m_ckbRepare.Location = new System.Drawing.Point(337, 73);
            this.m_ckbRepare.Name = "m_ckbRepare";
            this.m_ckbRepare.Size = new System.Drawing.Size(96, 18);
            this.m_ckbRepare.TabIndex = 71;
            this.m_ckbRepare.Text = "只显示补漏";
            this.m_ckbRepare.UseVisualStyleBackColor = true;
            this.m_ckbRepare.CheckedChanged += new System.EventHandler(this.m_ckbRepare_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(199, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 72;
            this.label1.Text = "查询方式";
            // 
            // m_ckbStoped
            // 
            this.m_ckbStoped.AutoSize = true;
            this.m_ckbStoped.Location = new System.Drawing.Point(442, 73);
            this.m_ckbStoped.Name = "m_ckbStoped";
            this.m_ckbStoped.Size = new System.Drawing.Size(82, 18);
            this.m_ckbStoped.TabIndex = 70;
            this.m_ckbStoped.Text = "含已停止";
            this.m_ckbStoped.UseVisualStyleBackColor = true;
            this.m_ckbStoped.CheckedChanged += new System.EventHandler(this.m_ckbStoped_CheckedChanged);
            // 
            // m_lbDesc
            // 
            this.m_lbDesc.AutoSize = true;
            this.m_lbDesc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lbDesc.ForeColor = System.Drawing.Color.Red;
            this.m_lbDesc.Location = new System.Drawing.Point(387, 40);
            this.m_lbDesc.Name = "m_lbDesc";
            this.m_lbDesc.Size = new System.Drawing.Size(185, 12);
            this.m_lbDesc.TabIndex = 70;
            this.m_lbDesc.Text = "（查询于该时间之后发送的医嘱）";
            // 
            // m_btnBed
            // 
            this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_btnBed.Location = new System.Drawing.Point(935, 16);
            this.m_btnBed.Name = "m_btnBed";
            this.m_btnBed.Size = new System.Drawing.Size(85, 30);
            this.m_btnBed.TabIndex = 60;
            this.m_btnBed.Text = "床位(&B)";
            this.m_btnBed.UseVisualStyleBackColor = false;
            this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdQuery.Location = new System.Drawing.Point(843, 16);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(85, 30);
            this.m_cmdQuery.TabIndex = 54;
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.UseVisualStyleBackColor = false;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_btnPrint.Location = new System.Drawing.Point(843, 60);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(85, 30);
            this.m_btnPrint.TabIndex = 63;
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.UseVisualStyleBackColor = false;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_btnCancel.Location = new System.Drawing.Point(935, 60);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(85, 30);
            this.m_btnCancel.TabIndex = 56;
            this.m_btnCancel.Text = "退出(&Esc)";
            this.m_btnCancel.UseVisualStyleBackColor = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(564, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 62;
            this.label4.Text = "床位数组:";
            this.label4.Visible = false;
            // 
            // m_txtBedId
            // 
            this.m_txtBedId.Location = new System.Drawing.Point(640, 6);
            this.m_txtBedId.Name = "m_txtBedId";
            this.m_txtBedId.Size = new System.Drawing.Size(100, 23);
            this.m_txtBedId.TabIndex = 61;
            this.m_txtBedId.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_rdoTakeMed);
            this.groupBox2.Controls.Add(this.m_rdoShort);
            this.groupBox2.Controls.Add(this.m_rdoLong);
            this.groupBox2.Controls.Add(this.m_rdoALL);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.groupBox2.Location = new System.Drawing.Point(14, 55);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(308, 42);
            this.groupBox2.TabIndex = 59;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "医嘱类型";
            // 
            // m_rdoTakeMed
            // 
            this.m_rdoTakeMed.AutoSize = true;
            this.m_rdoTakeMed.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoTakeMed.Location = new System.Drawing.Point(246, 18);
            this.m_rdoTakeMed.Name = "m_rdoTakeMed";
            this.m_rdoTakeMed.Size = new System.Drawing.Size(53, 18);
            this.m_rdoTakeMed.TabIndex = 38;
            this.m_rdoTakeMed.Text = "带药";
            this.m_rdoTakeMed.UseVisualStyleBackColor = true;
            this.m_rdoTakeMed.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoShort
            // 
            this.m_rdoShort.AutoSize = true;
            this.m_rdoShort.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoShort.Location = new System.Drawing.Point(168, 18);
            this.m_rdoShort.Name = "m_rdoShort";
            this.m_rdoShort.Size = new System.Drawing.Size(53, 18);
            this.m_rdoShort.TabIndex = 36;
            this.m_rdoShort.Text = "临时";
            this.m_rdoShort.UseVisualStyleBackColor = true;
            this.m_rdoShort.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLong
            // 
            this.m_rdoLong.AutoSize = true;
            this.m_rdoLong.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoLong.Location = new System.Drawing.Point(90, 18);
            this.m_rdoLong.Name = "m_rdoLong";
            this.m_rdoLong.Size = new System.Drawing.Size(53, 18);
            this.m_rdoLong.TabIndex = 34;
            this.m_rdoLong.Text = "长期";
            this.m_rdoLong.UseVisualStyleBackColor = true;
            this.m_rdoLong.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoALL
            // 
            this.m_rdoALL.AutoSize = true;
            this.m_rdoALL.Checked = true;
            this.m_rdoALL.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoALL.Location = new System.Drawing.Point(12, 18);
            this.m_rdoALL.Name = "m_rdoALL";
            this.m_rdoALL.Size = new System.Drawing.Size(53, 18);
            this.m_rdoALL.TabIndex = 33;
            this.m_rdoALL.TabStop = true;
            this.m_rdoALL.Text = "全部";
            this.m_rdoALL.UseVisualStyleBackColor = true;
            this.m_rdoALL.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpBeginDat.Location = new System.Drawing.Point(387, 16);
            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
            this.m_dtpBeginDat.TabIndex = 57;
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(4, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 27);
            this.label3.TabIndex = 50;
            this.label3.Text = "病 区";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(59, 18);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(135, 23);
            this.m_txtArea.TabIndex = 51;
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.DoubleClick += new System.EventHandler(this.m_txtArea_DoubleClick);
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpEndDate.Location = new System.Drawing.Point(540, 4);
            this.m_dtpEndDate.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(188, 23);
            this.m_dtpEndDate.TabIndex = 58;
            this.m_dtpEndDate.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(504, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 53;
            this.label2.Text = "~~~";
            this.label2.Visible = false;
            // 
            // frmReport_d_bih_medicine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 746);
            this.Controls.Add(this.dw_1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Name = "frmReport_d_bih_medicine";
            this.Text = "病区服药单";
            this.Load += new System.EventHandler(this.frmReport_d_bih_treat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_d_bih_treat_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
       
        #endregion
        
        #region startup form
        public frmReport_d_bih_medicine()
        {
            InitializeComponent();
        }

        /// 创建控制器
		public override void CreateController()
		{
            // Every event handler below casts objController to this type, so replacing it with
            // another controller class would leave those casts null.
            objController = new jalmeDor.Ipd.Nurse.Record.Gui.clsCtl_Report_d_bih_medicine();
			// Passes the form to the controller, which works on its controls directly.
			objController.Set_GUI_Apperance(this);
        }
        #endregion

        #region Form Event
        /// <summary>
        /// 窗体加载中标志
        /// </summary>
        private bool m_blnIsLoading = false;
        private void frmReport_d_bih_treat_Load(object sender, EventArgs e)
        {
            // For the hjalriria matched here the execution date defaults to tomorrow. Every other
            // site defaults to today.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.XHGX_HJALRIRIA)
            {
                // In this branch the loading flag stays false.
                this.dtPrintTime.Value = DateTime.Today.Date.AddDays(1);
            }
            else if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.Roche))
            {
                // Checking m_rdoLong fires m_rdCheckedChanged, which would start a query. Raising
                // the flag first makes m_cmdQuery_Click skip that query until m_intData has run.
                this.m_blnIsLoading = true;
                m_rdoLong.Checked = true;
                this.dtPrintTime.Value = DateTime.Today.Date;
            }
            else
            {
                this.dtPrintTime.Value = DateTime.Today.Date;
            }
            (objController as clsCtl_Report_d_bih_medicine).m_intData();
            // Cleared after controller initialization so that later user changes trigger queries
            // again.
            this.m_blnIsLoading = false;
        }

        /// <summary>
        /// 初始化病区列表
        /// </summary>
        /// <param name="lvwList"></param>
        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            (objController as clsCtl_Report_d_bih_medicine).m_txtAreaInitListView(lvwList);
        }

        #region 单病区检索

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            (objController as clsCtl_Report_d_bih_medicine).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            (objController as clsCtl_Report_d_bih_medicine).m_txtAreaSelectItem(lviSelected);
        }

        #endregion

        /// <summary>
        /// 查询打印服药单信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // Queries are skipped while the flag is raised during Load.
            if (!m_blnIsLoading)
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                jalmeDor.Ipd.Base.Gui.clsBIHPublic.PlayAvi(@"findFILE.avi", "正在生成清单信息，请稍候...");
                // The finally block restores the cursor and closes the progress animation even if
                // the controller throws. The exception itself still reaches the caller.
                try
                {
                    (objController as clsCtl_Report_d_bih_medicine).m_lngGetBihTreatBill();
                }
                finally
                {
                    Cursor = System.Windows.Forms.Cursors.Default;
                    jalmeDor.Ipd.Base.Gui.clsBIHPublic.CloseAvi();
                }
            }
        }

        /// <summary>
        /// 查看数据源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_Report_d_bih_medicine).ViewTheDataWindow();
        }


        /// <summary>
        /// 退出窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXP3_Click(object sender, EventArgs e)
        {
            // Escape reaches this handler through the form's KeyDown handler with null arguments.
            this.Close();
        }

        /// <summary>
        /// 检查开始时间输入框回车之后，窗体直接跳转到截止时间上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dtpBeginDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.m_dtpEndDate.Focus();
            }
        }

        /// <summary>
        /// 检查截止时间时间输入框回车之后，窗体直接跳转费查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dtpEndDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.m_cmdQuery.Focus();
            }
        }

        /// <summary>
        /// esc退出窗体,ctrl－F直接查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmReport_d_bih_treat_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the focused control does. Escape
            // closes the form whatever modifiers are held.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.buttonXP3_Click(null, null);
                    break;
            }
            // This is an exact comparison, so Ctrl combined with Shift or Alt matches none of the
            // shortcuts.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        this.m_cmdQuery_Click(null, null);
                        break;
                    case Keys.P:
                        this.m_btnPrint_Click(null, null);
                        break;
                    case Keys.V:
                        this.m_cmdPrintView_Click(null, null);
                        break;
                    case Keys.B:
                        this.m_btnBed_Click(null, null);
                        break;
                }
            }
        }
        public void m_rdCheckedChanged(object sender, EventArgs e)
        {

            // CheckedChanged fires both on the button being cleared and on the one being selected.
            // Reacting only to the selected one gives a single query per switch.
            if (sender is RadioButton && (sender as RadioButton).Checked)
            {
                this.m_cmdQuery_Click(null, null);
            }

        }
        private void m_btnBed_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_Report_d_bih_medicine).BedList();
        }

        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_Report_d_bih_medicine).ViewTheDataWindow();
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_Report_d_bih_medicine).PrintTheDwData();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Switching the query mode only calls the controller's SelectType. No query is run from
        /// here.
        /// </summary>
        private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            (objController as clsCtl_Report_d_bih_medicine).SelectType();
        }

        private void dw_1_DataWindowCreated(object sender, Sybase.DataWindow.DataWindowCreatedEventArgs e)
        {

        }

        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            // Clearing the text and queuing an Enter keystroke to the focused control makes the
            // find box act on an empty search code.
            m_txtArea.Text = "";
            SendKeys.Send("{Enter}");
        }

        /// <summary>
        /// Unlike the radio handler, this re-queries on both checking and unchecking.
        /// </summary>
        private void m_ckbStoped_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        private void m_ckbRepare_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// Shared by m_ckbOut and m_cboHis, so toggling either one re-runs the query.
        /// </summary>
        private void m_ckbOut_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }
        #endregion

    }
}
