namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    partial class frmReportStopOrderList
    {
        /// <summary>
        /// Required designer variable.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportStopOrderList));
            this.dw_1 = new Sybase.DataWindow.DataWindowControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
            this.m_dtpEndDate = new jalmeDor.Base.Control.MaskDateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.m_cmdPrintView = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_txtOderCate = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_btnBed = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtBedId = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_rdoTakeMed = new System.Windows.Forms.RadioButton();
            this.m_rdoShortRe = new System.Windows.Forms.RadioButton();
            this.m_rdoShort = new System.Windows.Forms.RadioButton();
            this.m_rdoLongRe = new System.Windows.Forms.RadioButton();
            this.m_rdoLong = new System.Windows.Forms.RadioButton();
            this.m_rdoALL = new System.Windows.Forms.RadioButton();
            this.lstOrderCate = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dw_1
            // 
            this.dw_1.ControlBox = true;
            this.dw_1.DataWindowObject = "d_stop_order_list";
            this.dw_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dw_1.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            this.dw_1.Location = new System.Drawing.Point(0, 117);
            this.dw_1.Name = "dw_1";
            this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Vertical;
            this.dw_1.Size = new System.Drawing.Size(1028, 636);
            this.dw_1.TabIndex = 19;
            this.dw_1.Text = "dataWindowControl1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_dtpBeginDat);
            this.groupBox1.Controls.Add(this.m_dtpEndDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_cmdPrintView);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_txtArea);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.m_txtOderCate);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_txtBedId);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1028, 117);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpBeginDat.Location = new System.Drawing.Point(327, 31);
            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
            this.m_dtpBeginDat.TabIndex = 57;
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpEndDate.Location = new System.Drawing.Point(552, 31);
            this.m_dtpEndDate.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(188, 23);
            this.m_dtpEndDate.TabIndex = 58;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(516, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 53;
            this.label2.Text = "~~~";
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdPrintView.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrintView.Location = new System.Drawing.Point(662, 66);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.Size = new System.Drawing.Size(107, 33);
            this.m_cmdPrintView.TabIndex = 55;
            this.m_cmdPrintView.Text = "打印预览(&V)";
            this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(251, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 52;
            this.label1.Text = "时间范围:";
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(12, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 27);
            this.label3.TabIndex = 50;
            this.label3.Text = "病 　区";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(90, 33);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(135, 23);
            this.m_txtArea.TabIndex = 51;
            this.m_txtArea.DoubleClick += new System.EventHandler(this.m_txtArea_DoubleClick);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            // 
            // label5
            // 
            this.label5.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label5.Location = new System.Drawing.Point(13, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 27);
            this.label5.TabIndex = 68;
            this.label5.Text = "医嘱类型";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtOderCate
            // 
            this.m_txtOderCate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtOderCate.Location = new System.Drawing.Point(89, 70);
            this.m_txtOderCate.Name = "m_txtOderCate";
            this.m_txtOderCate.Size = new System.Drawing.Size(135, 23);
            this.m_txtOderCate.TabIndex = 69;
            this.m_txtOderCate.DoubleClick += new System.EventHandler(this.m_txtOderCate_DoubleClick);
            this.m_txtOderCate.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtOderCate_m_evtFindItem);
            this.m_txtOderCate.TextChanged += new System.EventHandler(this.m_txtOderCate_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmdQuery);
            this.panel1.Controls.Add(this.m_btnPrint);
            this.panel1.Controls.Add(this.m_btnBed);
            this.panel1.Controls.Add(this.m_btnCancel);
            this.panel1.Location = new System.Drawing.Point(771, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(233, 97);
            this.panel1.TabIndex = 67;
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQuery.Location = new System.Drawing.Point(4, 9);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(107, 33);
            this.m_cmdQuery.TabIndex = 54;
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnPrint.Location = new System.Drawing.Point(4, 53);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(107, 33);
            this.m_btnPrint.TabIndex = 63;
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnBed
            // 
            this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnBed.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnBed.Location = new System.Drawing.Point(117, 9);
            this.m_btnBed.Name = "m_btnBed";
            this.m_btnBed.Size = new System.Drawing.Size(107, 33);
            this.m_btnBed.TabIndex = 60;
            this.m_btnBed.Text = "床位(&B)";
            this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnCancel.Location = new System.Drawing.Point(117, 53);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(107, 33);
            this.m_btnCancel.TabIndex = 56;
            this.m_btnCancel.Text = "退出(&Esc)";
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
            this.groupBox2.Controls.Add(this.m_rdoShortRe);
            this.groupBox2.Controls.Add(this.m_rdoShort);
            this.groupBox2.Controls.Add(this.m_rdoLongRe);
            this.groupBox2.Controls.Add(this.m_rdoLong);
            this.groupBox2.Controls.Add(this.m_rdoALL);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(12, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(705, 25);
            this.groupBox2.TabIndex = 59;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "医嘱类型";
            this.groupBox2.Visible = false;
            // 
            // m_rdoTakeMed
            // 
            this.m_rdoTakeMed.AutoSize = true;
            this.m_rdoTakeMed.Location = new System.Drawing.Point(564, 23);
            this.m_rdoTakeMed.Name = "m_rdoTakeMed";
            this.m_rdoTakeMed.Size = new System.Drawing.Size(67, 18);
            this.m_rdoTakeMed.TabIndex = 38;
            this.m_rdoTakeMed.Text = "带  药";
            this.m_rdoTakeMed.UseVisualStyleBackColor = true;
            this.m_rdoTakeMed.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoShortRe
            // 
            this.m_rdoShortRe.AutoSize = true;
            this.m_rdoShortRe.Location = new System.Drawing.Point(433, 23);
            this.m_rdoShortRe.Name = "m_rdoShortRe";
            this.m_rdoShortRe.Size = new System.Drawing.Size(109, 18);
            this.m_rdoShortRe.TabIndex = 37;
            this.m_rdoShortRe.Text = "临 时＋补 次";
            this.m_rdoShortRe.UseVisualStyleBackColor = true;
            this.m_rdoShortRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoShort
            // 
            this.m_rdoShort.AutoSize = true;
            this.m_rdoShort.Location = new System.Drawing.Point(334, 23);
            this.m_rdoShort.Name = "m_rdoShort";
            this.m_rdoShort.Size = new System.Drawing.Size(67, 18);
            this.m_rdoShort.TabIndex = 36;
            this.m_rdoShort.Text = "临  时";
            this.m_rdoShort.UseVisualStyleBackColor = true;
            this.m_rdoShort.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLongRe
            // 
            this.m_rdoLongRe.AutoSize = true;
            this.m_rdoLongRe.Location = new System.Drawing.Point(198, 23);
            this.m_rdoLongRe.Name = "m_rdoLongRe";
            this.m_rdoLongRe.Size = new System.Drawing.Size(109, 18);
            this.m_rdoLongRe.TabIndex = 35;
            this.m_rdoLongRe.Text = "长 期＋补 次";
            this.m_rdoLongRe.UseVisualStyleBackColor = true;
            this.m_rdoLongRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLong
            // 
            this.m_rdoLong.AutoSize = true;
            this.m_rdoLong.Location = new System.Drawing.Point(108, 23);
            this.m_rdoLong.Name = "m_rdoLong";
            this.m_rdoLong.Size = new System.Drawing.Size(67, 18);
            this.m_rdoLong.TabIndex = 34;
            this.m_rdoLong.Text = "长  期";
            this.m_rdoLong.UseVisualStyleBackColor = true;
            this.m_rdoLong.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoALL
            // 
            this.m_rdoALL.AutoSize = true;
            this.m_rdoALL.Checked = true;
            this.m_rdoALL.Location = new System.Drawing.Point(25, 23);
            this.m_rdoALL.Name = "m_rdoALL";
            this.m_rdoALL.Size = new System.Drawing.Size(67, 18);
            this.m_rdoALL.TabIndex = 33;
            this.m_rdoALL.TabStop = true;
            this.m_rdoALL.Text = "全  部";
            this.m_rdoALL.UseVisualStyleBackColor = true;
            this.m_rdoALL.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // lstOrderCate
            // 
            this.lstOrderCate.CheckBoxes = true;
            this.lstOrderCate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstOrderCate.FullRowSelect = true;
            this.lstOrderCate.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstOrderCate.Location = new System.Drawing.Point(89, 96);
            this.lstOrderCate.Name = "lstOrderCate";
            this.lstOrderCate.Size = new System.Drawing.Size(173, 199);
            this.lstOrderCate.TabIndex = 70;
            this.lstOrderCate.UseCompatibleStateImageBehavior = false;
            this.lstOrderCate.View = System.Windows.Forms.View.Details;
            this.lstOrderCate.Visible = false;
            this.lstOrderCate.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstOrderCate_ItemChecked);
            this.lstOrderCate.Leave += new System.EventHandler(this.lstOrderCate_Leave);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编号";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "医嘱类型";
            this.columnHeader2.Width = 110;
            // 
            // frmReportStopOrderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 753);
            this.Controls.Add(this.lstOrderCate);
            this.Controls.Add(this.dw_1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Name = "frmReportStopOrderList";
            this.Text = "病区停止医嘱一览表";
            this.Load += new System.EventHandler(this.frmReport_d_bih_exec_bill_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public Sybase.DataWindow.DataWindowControl dw_1;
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
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button m_cmdQuery;
        private System.Windows.Forms.Button m_btnPrint;
        private System.Windows.Forms.Button m_btnBed;
        private System.Windows.Forms.Button m_cmdPrintView;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Label label5;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtOderCate;
        internal System.Windows.Forms.ListView lstOrderCate;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader1;


    }
}
