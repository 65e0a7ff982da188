namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    partial class frmReport_d_bih_droptie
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport_d_bih_droptie));
            this.dw_1 = new Sybase.DataWindow.DataWindowControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoCp2 = new System.Windows.Forms.RadioButton();
            this.rdoCp1 = new System.Windows.Forms.RadioButton();
            this.m_rdoTakeMed = new System.Windows.Forms.RadioButton();
            this.m_rdoShort = new System.Windows.Forms.RadioButton();
            this.m_rdoLong = new System.Windows.Forms.RadioButton();
            this.m_rdoALL = new System.Windows.Forms.RadioButton();
            this.dtPrintTime = new System.Windows.Forms.DateTimePicker();
            this.m_rdoShortRe = new System.Windows.Forms.RadioButton();
            this.lblPrintTime = new System.Windows.Forms.Label();
            this.m_rdoLongRe = new System.Windows.Forms.RadioButton();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnBed = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_cboHis = new System.Windows.Forms.CheckBox();
            this.m_ckbOut = new System.Windows.Forms.CheckBox();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.m_ckbRepare = new System.Windows.Forms.CheckBox();
            this.m_cbbSerchType = new System.Windows.Forms.ComboBox();
            this.m_ckbStoped = new System.Windows.Forms.CheckBox();
            this.m_lbDesc = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtBedId = new System.Windows.Forms.TextBox();
            this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.m_dtpEndDate = new jalmeDor.Base.Control.MaskDateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cmdPrintView = new System.Windows.Forms.Button();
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
            this.dw_1.Location = new System.Drawing.Point(0, 106);
            this.dw_1.Name = "dw_1";
            this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dw_1.Size = new System.Drawing.Size(1028, 640);
            this.dw_1.TabIndex = 19;
            this.dw_1.Text = "dataWindowControl1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.dtPrintTime);
            this.groupBox1.Controls.Add(this.m_rdoShortRe);
            this.groupBox1.Controls.Add(this.lblPrintTime);
            this.groupBox1.Controls.Add(this.m_rdoLongRe);
            this.groupBox1.Controls.Add(this.m_btnCancel);
            this.groupBox1.Controls.Add(this.m_btnBed);
            this.groupBox1.Controls.Add(this.m_btnPrint);
            this.groupBox1.Controls.Add(this.m_cmdQuery);
            this.groupBox1.Controls.Add(this.m_cboHis);
            this.groupBox1.Controls.Add(this.m_ckbOut);
            this.groupBox1.Controls.Add(this.m_txtArea);
            this.groupBox1.Controls.Add(this.m_ckbRepare);
            this.groupBox1.Controls.Add(this.m_cbbSerchType);
            this.groupBox1.Controls.Add(this.m_ckbStoped);
            this.groupBox1.Controls.Add(this.m_lbDesc);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_txtBedId);
            this.groupBox1.Controls.Add(this.m_dtpBeginDat);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_dtpEndDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_cmdPrintView);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1028, 106);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoCp2);
            this.groupBox2.Controls.Add(this.rdoCp1);
            this.groupBox2.Controls.Add(this.m_rdoTakeMed);
            this.groupBox2.Controls.Add(this.m_rdoShort);
            this.groupBox2.Controls.Add(this.m_rdoLong);
            this.groupBox2.Controls.Add(this.m_rdoALL);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.groupBox2.Location = new System.Drawing.Point(14, 59);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(334, 43);
            this.groupBox2.TabIndex = 46;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "医嘱类型";
            // 
            // rdoCp2
            // 
            this.rdoCp2.AutoSize = true;
            this.rdoCp2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoCp2.Location = new System.Drawing.Point(204, 1);
            this.rdoCp2.Name = "rdoCp2";
            this.rdoCp2.Size = new System.Drawing.Size(130, 18);
            this.rdoCp2.TabIndex = 40;
            this.rdoCp2.Text = "只显示补次+临时";
            this.rdoCp2.UseVisualStyleBackColor = true;
            this.rdoCp2.Visible = false;
            this.rdoCp2.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // rdoCp1
            // 
            this.rdoCp1.AutoSize = true;
            this.rdoCp1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoCp1.Location = new System.Drawing.Point(71, 1);
            this.rdoCp1.Name = "rdoCp1";
            this.rdoCp1.Size = new System.Drawing.Size(130, 18);
            this.rdoCp1.TabIndex = 39;
            this.rdoCp1.Text = "不显示补次+临时";
            this.rdoCp1.UseVisualStyleBackColor = true;
            this.rdoCp1.Visible = false;
            this.rdoCp1.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoTakeMed
            // 
            this.m_rdoTakeMed.AutoSize = true;
            this.m_rdoTakeMed.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoTakeMed.Location = new System.Drawing.Point(263, 19);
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
            this.m_rdoShort.Location = new System.Drawing.Point(179, 19);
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
            this.m_rdoLong.Location = new System.Drawing.Point(95, 19);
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
            this.m_rdoALL.Location = new System.Drawing.Point(11, 19);
            this.m_rdoALL.Name = "m_rdoALL";
            this.m_rdoALL.Size = new System.Drawing.Size(53, 18);
            this.m_rdoALL.TabIndex = 33;
            this.m_rdoALL.TabStop = true;
            this.m_rdoALL.Text = "全部";
            this.m_rdoALL.UseVisualStyleBackColor = true;
            this.m_rdoALL.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // dtPrintTime
            // 
            this.dtPrintTime.CustomFormat = "yyyy年MM月dd日";
            this.dtPrintTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPrintTime.Location = new System.Drawing.Point(679, 19);
            this.dtPrintTime.Name = "dtPrintTime";
            this.dtPrintTime.Size = new System.Drawing.Size(135, 23);
            this.dtPrintTime.TabIndex = 72;
            this.dtPrintTime.Visible = false;
            // 
            // m_rdoShortRe
            // 
            this.m_rdoShortRe.AutoSize = true;
            this.m_rdoShortRe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoShortRe.Location = new System.Drawing.Point(463, 54);
            this.m_rdoShortRe.Name = "m_rdoShortRe";
            this.m_rdoShortRe.Size = new System.Drawing.Size(88, 18);
            this.m_rdoShortRe.TabIndex = 37;
            this.m_rdoShortRe.Text = "临时+补次";
            this.m_rdoShortRe.UseVisualStyleBackColor = true;
            this.m_rdoShortRe.Visible = false;
            this.m_rdoShortRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // lblPrintTime
            // 
            this.lblPrintTime.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblPrintTime.Location = new System.Drawing.Point(597, 18);
            this.lblPrintTime.Name = "lblPrintTime";
            this.lblPrintTime.Size = new System.Drawing.Size(79, 26);
            this.lblPrintTime.TabIndex = 73;
            this.lblPrintTime.Text = "执行日期：";
            this.lblPrintTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrintTime.Visible = false;
            // 
            // m_rdoLongRe
            // 
            this.m_rdoLongRe.AutoSize = true;
            this.m_rdoLongRe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoLongRe.Location = new System.Drawing.Point(581, 47);
            this.m_rdoLongRe.Name = "m_rdoLongRe";
            this.m_rdoLongRe.Size = new System.Drawing.Size(88, 18);
            this.m_rdoLongRe.TabIndex = 35;
            this.m_rdoLongRe.Text = "长期+补次";
            this.m_rdoLongRe.UseVisualStyleBackColor = true;
            this.m_rdoLongRe.Visible = false;
            this.m_rdoLongRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_btnCancel.Location = new System.Drawing.Point(933, 59);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(85, 30);
            this.m_btnCancel.TabIndex = 56;
            this.m_btnCancel.Text = "退出(&Esc)";
            this.m_btnCancel.UseVisualStyleBackColor = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnBed
            // 
            this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_btnBed.Location = new System.Drawing.Point(933, 18);
            this.m_btnBed.Name = "m_btnBed";
            this.m_btnBed.Size = new System.Drawing.Size(85, 30);
            this.m_btnBed.TabIndex = 60;
            this.m_btnBed.Text = "床位(&B)";
            this.m_btnBed.UseVisualStyleBackColor = false;
            this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_btnPrint.Location = new System.Drawing.Point(840, 59);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(85, 30);
            this.m_btnPrint.TabIndex = 63;
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.UseVisualStyleBackColor = false;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdQuery.Location = new System.Drawing.Point(840, 18);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(85, 30);
            this.m_cmdQuery.TabIndex = 54;
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.UseVisualStyleBackColor = false;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_cboHis
            // 
            this.m_cboHis.AutoSize = true;
            this.m_cboHis.Location = new System.Drawing.Point(619, 78);
            this.m_cboHis.Name = "m_cboHis";
            this.m_cboHis.Size = new System.Drawing.Size(82, 18);
            this.m_cboHis.TabIndex = 69;
            this.m_cboHis.Text = "含已结算";
            this.m_cboHis.UseVisualStyleBackColor = true;
            this.m_cboHis.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
            // 
            // m_ckbOut
            // 
            this.m_ckbOut.AutoSize = true;
            this.m_ckbOut.Location = new System.Drawing.Point(541, 78);
            this.m_ckbOut.Name = "m_ckbOut";
            this.m_ckbOut.Size = new System.Drawing.Size(68, 18);
            this.m_ckbOut.TabIndex = 69;
            this.m_ckbOut.Text = "含出院";
            this.m_ckbOut.UseVisualStyleBackColor = true;
            this.m_ckbOut.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(57, 19);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(135, 23);
            this.m_txtArea.TabIndex = 38;
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.DoubleClick += new System.EventHandler(this.m_txtArea_DoubleClick);
            // 
            // m_ckbRepare
            // 
            this.m_ckbRepare.AutoSize = true;
            this.m_ckbRepare.Location = new System.Drawing.Point(463, 78);
            this.m_ckbRepare.Name = "m_ckbRepare";
            this.m_ckbRepare.Size = new System.Drawing.Size(68, 18);
            this.m_ckbRepare.TabIndex = 68;
            this.m_ckbRepare.Text = "含补漏";
            this.m_ckbRepare.UseVisualStyleBackColor = true;
            this.m_ckbRepare.CheckedChanged += new System.EventHandler(this.m_ckbRepare_CheckedChanged);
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
            this.m_cbbSerchType.Location = new System.Drawing.Point(263, 19);
            this.m_cbbSerchType.Name = "m_cbbSerchType";
            this.m_cbbSerchType.Size = new System.Drawing.Size(121, 22);
            this.m_cbbSerchType.TabIndex = 70;
            this.m_cbbSerchType.SelectedIndexChanged += new System.EventHandler(this.m_cbbSerchType_SelectedIndexChanged);
            // 
            // m_ckbStoped
            // 
            this.m_ckbStoped.AutoSize = true;
            this.m_ckbStoped.Location = new System.Drawing.Point(371, 78);
            this.m_ckbStoped.Name = "m_ckbStoped";
            this.m_ckbStoped.Size = new System.Drawing.Size(82, 18);
            this.m_ckbStoped.TabIndex = 67;
            this.m_ckbStoped.Text = "含已停止";
            this.m_ckbStoped.UseVisualStyleBackColor = true;
            this.m_ckbStoped.CheckedChanged += new System.EventHandler(this.m_ckbStoped_CheckedChanged);
            // 
            // m_lbDesc
            // 
            this.m_lbDesc.AutoSize = true;
            this.m_lbDesc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lbDesc.ForeColor = System.Drawing.Color.Red;
            this.m_lbDesc.Location = new System.Drawing.Point(386, 45);
            this.m_lbDesc.Name = "m_lbDesc";
            this.m_lbDesc.Size = new System.Drawing.Size(185, 12);
            this.m_lbDesc.TabIndex = 69;
            this.m_lbDesc.Text = "（查询于该时间之后发送的医嘱）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(564, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 49;
            this.label4.Text = "床位数组:";
            this.label4.Visible = false;
            // 
            // m_txtBedId
            // 
            this.m_txtBedId.Location = new System.Drawing.Point(640, 6);
            this.m_txtBedId.Name = "m_txtBedId";
            this.m_txtBedId.Size = new System.Drawing.Size(100, 23);
            this.m_txtBedId.TabIndex = 48;
            this.m_txtBedId.Visible = false;
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpBeginDat.Location = new System.Drawing.Point(388, 19);
            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
            this.m_dtpBeginDat.TabIndex = 44;
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(5, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 27);
            this.label3.TabIndex = 37;
            this.label3.Text = "病 区";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpEndDate.Location = new System.Drawing.Point(481, -5);
            this.m_dtpEndDate.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(188, 23);
            this.m_dtpEndDate.TabIndex = 45;
            this.m_dtpEndDate.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(458, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 40;
            this.label2.Text = "~~~";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(198, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 39;
            this.label1.Text = "查询方式";
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdPrintView.Location = new System.Drawing.Point(727, 59);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.Size = new System.Drawing.Size(107, 30);
            this.m_cmdPrintView.TabIndex = 55;
            this.m_cmdPrintView.Text = "打印预览(&V)";
            this.m_cmdPrintView.UseVisualStyleBackColor = false;
            this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
            // 
            // frmReport_d_bih_droptie
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1028, 746);
            this.Controls.Add(this.dw_1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Name = "frmReport_d_bih_droptie";
            this.Text = "滴注贴瓶单";
            this.Load += new System.EventHandler(this.frmReport_d_bih_treat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_d_bih_treat_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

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
        public System.Windows.Forms.Button m_cmdQuery;
        private System.Windows.Forms.Button m_btnPrint;
        private System.Windows.Forms.Button m_btnBed;
        private System.Windows.Forms.Button m_cmdPrintView;
        private System.Windows.Forms.Button m_btnCancel;
        internal System.Windows.Forms.ComboBox m_cbbSerchType;
        internal System.Windows.Forms.Label m_lbDesc;
        internal System.Windows.Forms.CheckBox m_ckbOut;
        internal System.Windows.Forms.CheckBox m_ckbRepare;
        internal System.Windows.Forms.CheckBox m_ckbStoped;
        internal System.Windows.Forms.DateTimePicker dtPrintTime;
        internal System.Windows.Forms.CheckBox m_cboHis;
        internal System.Windows.Forms.Label lblPrintTime;
        public System.Windows.Forms.RadioButton rdoCp2;
        public System.Windows.Forms.RadioButton rdoCp1;
    }
}
