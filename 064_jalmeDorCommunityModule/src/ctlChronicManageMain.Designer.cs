namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region 组件设计器生成的代码

        private System.Windows.Forms.TextBox m_txtCheckDat;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox m_txtCureOption;
        private System.Windows.Forms.TextBox m_txtCheckOther;
        private System.Windows.Forms.TextBox m_txtDiagnose;
        private System.Windows.Forms.TabPage m_tabpApprices;
        private ZedGraph.ZedGraphControl m_zedGraph;
        private System.Windows.Forms.GroupBox m_gboHBGradedPic;
        private System.Windows.Forms.GroupBox m_gboHBGradedYear;
        private System.Windows.Forms.TextBox m_txtDgvSyndrome;
        private System.Windows.Forms.Button m_cmdSaveImage;
        internal System.Windows.Forms.ComboBox m_cboHistoryGreadYear;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox m_cboGradeByYear;
        private System.Windows.Forms.Label label153;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpEndDat;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpStartDat;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.Label label149;
        internal System.Windows.Forms.TabPage m_tabPageCRBRS;
        private System.Windows.Forms.GroupBox m_grbMain;
        private System.Windows.Forms.GroupBox m_gboCerUnease;
        private System.Windows.Forms.RadioButton m_rdbCerUnease1;
        private System.Windows.Forms.RadioButton m_rdbCerUnease0;
        private System.Windows.Forms.Panel panel110;
        private System.Windows.Forms.GroupBox m_gboCerCooperate;
        private System.Windows.Forms.RadioButton m_rdbCerCooperate3;
        private System.Windows.Forms.RadioButton m_rdbCerCooperate2;
        private System.Windows.Forms.RadioButton m_rdbCerCooperate1;
        private System.Windows.Forms.RadioButton m_rdbCerCooperate0;
        private System.Windows.Forms.RadioButton m_rdbCerCooperate4;
        private System.Windows.Forms.GroupBox m_gboCerTalking;
        private System.Windows.Forms.RadioButton m_rdbCerTalk3;
        private System.Windows.Forms.RadioButton m_rdbCerTalk2;
        private System.Windows.Forms.RadioButton m_rdbCerTalk1;
        private System.Windows.Forms.RadioButton m_rdbCerTalk0;
        private System.Windows.Forms.RadioButton m_rdbCerTalk4;
        private System.Windows.Forms.Panel panel109;
        private System.Windows.Forms.GroupBox m_rgbCerDirection;
        private System.Windows.Forms.RadioButton m_rdbCerDirection3;
        private System.Windows.Forms.RadioButton m_rdbCerDirection2;
        private System.Windows.Forms.RadioButton m_rdbCerDirection1;
        private System.Windows.Forms.RadioButton m_rdbCerDirection0;
        private System.Windows.Forms.GroupBox m_gboCerMemory;
        private System.Windows.Forms.RadioButton m_rdbMemory3;
        private System.Windows.Forms.RadioButton m_rdbMemory2;
        private System.Windows.Forms.RadioButton m_rdbMemory1;
        private System.Windows.Forms.RadioButton m_rdbMemory0;
        private System.Windows.Forms.RadioButton m_rdbMemory4;
        private System.Windows.Forms.GroupBox m_grbBody;
        private System.Windows.Forms.GroupBox m_gboCerRelieve;
        private System.Windows.Forms.RadioButton m_rdbCerRelieve4;
        private System.Windows.Forms.RadioButton m_rdbCerRelieve3;
        private System.Windows.Forms.RadioButton m_rdbCerRelieve2;
        private System.Windows.Forms.RadioButton m_rdbCerRelieve1;
        private System.Windows.Forms.RadioButton m_rdbCerRelieve0;
        private System.Windows.Forms.Panel panel108;
        private System.Windows.Forms.GroupBox m_gboCerEat;
        private System.Windows.Forms.RadioButton m_rdbCerEat3;
        private System.Windows.Forms.RadioButton m_rdbCerEat2;
        private System.Windows.Forms.RadioButton m_rdbCerEat1;
        private System.Windows.Forms.RadioButton m_rdbCerEat0;
        private System.Windows.Forms.GroupBox m_gboCerWash;
        private System.Windows.Forms.RadioButton m_rdbCerWash3;
        private System.Windows.Forms.RadioButton m_rdbCerWash2;
        private System.Windows.Forms.RadioButton m_rdbCerWash1;
        private System.Windows.Forms.RadioButton m_rdbCerWash0;
        private System.Windows.Forms.RadioButton m_rdbCerWash4;
        private System.Windows.Forms.Panel panel107;
        private System.Windows.Forms.DataGridView m_dgvCheckResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCheckItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCheckResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colNotify;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colup;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colDown;
        private void InitializeComponentPart3()
        {
            this.m_txtCheckDat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtCheckDat.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCheckDat.Location = new System.Drawing.Point(86, 520);
            this.m_txtCheckDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCheckDat.Name = "m_txtCheckDat";
            this.m_txtCheckDat.ReadOnly = true;
            this.m_txtCheckDat.Size = new System.Drawing.Size(179, 26);
            this.m_txtCheckDat.TabIndex = 120;
            // 
            // m_dgvCheckResult
            // 
            this.m_dgvCheckResult.AllowUserToAddRows = false;
            this.m_dgvCheckResult.AllowUserToDeleteRows = false;
            this.m_dgvCheckResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvCheckResult.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvCheckResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvCheckResult.ColumnHeadersHeight = 30;
            this.m_dgvCheckResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvCheckResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colOrder,
            this.m_colCheckItem,
            this.m_colCheckResult,
            this.m_colNotify,
            this.m_colRemark,
            this.m_colup,
            this.m_colDown});
            this.m_dgvCheckResult.EnableHeadersVisualStyles = false;
            this.m_dgvCheckResult.Location = new System.Drawing.Point(5, 23);
            this.m_dgvCheckResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvCheckResult.MultiSelect = false;
            this.m_dgvCheckResult.Name = "m_dgvCheckResult";
            this.m_dgvCheckResult.RowHeadersVisible = false;
            this.m_dgvCheckResult.RowTemplate.Height = 23;
            this.m_dgvCheckResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvCheckResult.Size = new System.Drawing.Size(557, 299);
            this.m_dgvCheckResult.TabIndex = 0;
            // 
            // m_colOrder
            // 
            this.m_colOrder.DataPropertyName = "printorder_int";
            this.m_colOrder.HeaderText = "序号";
            this.m_colOrder.Name = "m_colOrder";
            this.m_colOrder.ReadOnly = true;
            this.m_colOrder.Width = 45;
            // 
            // m_colCheckItem
            // 
            this.m_colCheckItem.DataPropertyName = "itemname_vchr";
            this.m_colCheckItem.HeaderText = "项目名称";
            this.m_colCheckItem.Name = "m_colCheckItem";
            this.m_colCheckItem.ReadOnly = true;
            this.m_colCheckItem.Width = 120;
            // 
            // m_colCheckResult
            // 
            this.m_colCheckResult.DataPropertyName = "checkedresult_vchr";
            this.m_colCheckResult.HeaderText = "检查结果";
            this.m_colCheckResult.MaxInputLength = 50;
            this.m_colCheckResult.Name = "m_colCheckResult";
            this.m_colCheckResult.ReadOnly = true;
            this.m_colCheckResult.Width = 80;
            // 
            // m_colNotify
            // 
            this.m_colNotify.DataPropertyName = "itemunit_vchr";
            this.m_colNotify.HeaderText = "单位";
            this.m_colNotify.Name = "m_colNotify";
            this.m_colNotify.ReadOnly = true;
            this.m_colNotify.Width = 60;
            // 
            // m_colRemark
            // 
            this.m_colRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_colRemark.DataPropertyName = "remark_vchr";
            this.m_colRemark.HeaderText = "备注";
            this.m_colRemark.Name = "m_colRemark";
            this.m_colRemark.ReadOnly = true;
            // 
            // m_colup
            // 
            this.m_colup.HeaderText = "参考上限";
            this.m_colup.Name = "m_colup";
            this.m_colup.ReadOnly = true;
            this.m_colup.Visible = false;
            this.m_colup.Width = 70;
            // 
            // m_colDown
            // 
            this.m_colDown.HeaderText = "参考下限";
            this.m_colDown.Name = "m_colDown";
            this.m_colDown.ReadOnly = true;
            this.m_colDown.Visible = false;
            this.m_colDown.Width = 70;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(298, 522);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 20);
            this.label13.TabIndex = 0;
            this.label13.Text = "医生签名:";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 523);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 20);
            this.label12.TabIndex = 0;
            this.label12.Text = "检查时间:";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 453);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 20);
            this.label11.TabIndex = 0;
            this.label11.Text = "健康指导:";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 338);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = "其他检查:";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(40, 416);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 20);
            this.label10.TabIndex = 0;
            this.label10.Text = "诊断:";
            // 
            // m_txtCureOption
            // 
            this.m_txtCureOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtCureOption.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCureOption.Location = new System.Drawing.Point(86, 450);
            this.m_txtCureOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCureOption.Name = "m_txtCureOption";
            this.m_txtCureOption.ReadOnly = true;
            this.m_txtCureOption.Size = new System.Drawing.Size(473, 26);
            this.m_txtCureOption.TabIndex = 1;
            // 
            // m_txtCheckOther
            // 
            this.m_txtCheckOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtCheckOther.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCheckOther.Location = new System.Drawing.Point(86, 335);
            this.m_txtCheckOther.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCheckOther.MaxLength = 2000;
            this.m_txtCheckOther.Multiline = true;
            this.m_txtCheckOther.Name = "m_txtCheckOther";
            this.m_txtCheckOther.ReadOnly = true;
            this.m_txtCheckOther.Size = new System.Drawing.Size(473, 70);
            this.m_txtCheckOther.TabIndex = 1;
            // 
            // m_txtDiagnose
            // 
            this.m_txtDiagnose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtDiagnose.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDiagnose.Location = new System.Drawing.Point(86, 414);
            this.m_txtDiagnose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDiagnose.Name = "m_txtDiagnose";
            this.m_txtDiagnose.ReadOnly = true;
            this.m_txtDiagnose.Size = new System.Drawing.Size(473, 26);
            this.m_txtDiagnose.TabIndex = 1;
            // 
            // m_tabpApprices
            // 
            this.m_tabpApprices.AutoScroll = true;
            this.m_tabpApprices.BackColor = System.Drawing.Color.White;
            this.m_tabpApprices.Controls.Add(this.m_gboHBGradedPic);
            this.m_tabpApprices.Controls.Add(this.m_gboHBGradedYear);
            this.m_tabpApprices.Location = new System.Drawing.Point(4, 38);
            this.m_tabpApprices.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tabpApprices.Name = "m_tabpApprices";
            this.m_tabpApprices.Size = new System.Drawing.Size(992, 243);
            this.m_tabpApprices.TabIndex = 2;
            this.m_tabpApprices.Text = "防治效果评价";
            // 
            // m_gboHBGradedPic
            // 
            this.m_gboHBGradedPic.Controls.Add(this.m_zedGraph);
            this.m_gboHBGradedPic.Location = new System.Drawing.Point(0, 102);
            this.m_gboHBGradedPic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboHBGradedPic.Name = "m_gboHBGradedPic";
            this.m_gboHBGradedPic.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboHBGradedPic.Size = new System.Drawing.Size(988, 464);
            this.m_gboHBGradedPic.TabIndex = 2;
            this.m_gboHBGradedPic.TabStop = false;
            // 
            // m_zedGraph
            // 
            this.m_zedGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_zedGraph.IsAutoScrollRange = false;
            this.m_zedGraph.IsEnableHPan = false;
            this.m_zedGraph.IsEnableHZoom = false;
            this.m_zedGraph.IsEnableVPan = false;
            this.m_zedGraph.IsEnableVZoom = false;
            this.m_zedGraph.IsPrintFillPage = true;
            this.m_zedGraph.IsPrintKeepAspectRatio = true;
            this.m_zedGraph.IsScrollY2 = false;
            this.m_zedGraph.IsShowContextMenu = false;
            this.m_zedGraph.IsShowCopyMessage = false;
            this.m_zedGraph.IsShowCursorValues = false;
            this.m_zedGraph.IsShowHScrollBar = false;
            this.m_zedGraph.IsShowPointValues = true;
            this.m_zedGraph.IsShowVScrollBar = false;
            this.m_zedGraph.IsZoomOnMouseCenter = false;
            this.m_zedGraph.Location = new System.Drawing.Point(3, 23);
            this.m_zedGraph.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_zedGraph.Name = "m_zedGraph";
            this.m_zedGraph.PanButtons = System.Windows.Forms.MouseButtons.None;
            this.m_zedGraph.PanButtons2 = System.Windows.Forms.MouseButtons.None;
            this.m_zedGraph.PanModifierKeys2 = System.Windows.Forms.Keys.None;
            this.m_zedGraph.PointDateFormat = "g";
            this.m_zedGraph.PointValueFormat = "G";
            this.m_zedGraph.ScrollMaxX = 0D;
            this.m_zedGraph.ScrollMaxY = 0D;
            this.m_zedGraph.ScrollMaxY2 = 0D;
            this.m_zedGraph.ScrollMinX = 0D;
            this.m_zedGraph.ScrollMinY = 0D;
            this.m_zedGraph.ScrollMinY2 = 0D;
            this.m_zedGraph.Size = new System.Drawing.Size(982, 437);
            this.m_zedGraph.TabIndex = 0;
            this.m_zedGraph.ZoomButtons = System.Windows.Forms.MouseButtons.None;
            this.m_zedGraph.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
            this.m_zedGraph.ZoomModifierKeys = System.Windows.Forms.Keys.None;
            this.m_zedGraph.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
            this.m_zedGraph.ZoomStepFraction = 0.1D;
            // 
            // m_gboHBGradedYear
            // 
            this.m_gboHBGradedYear.BackColor = System.Drawing.Color.White;
            this.m_gboHBGradedYear.Controls.Add(this.m_txtDgvSyndrome);
            this.m_gboHBGradedYear.Controls.Add(this.m_cmdSaveImage);
            this.m_gboHBGradedYear.Controls.Add(this.m_cboHistoryGreadYear);
            this.m_gboHBGradedYear.Controls.Add(this.label30);
            this.m_gboHBGradedYear.Controls.Add(this.m_cboGradeByYear);
            this.m_gboHBGradedYear.Controls.Add(this.label153);
            this.m_gboHBGradedYear.Controls.Add(this.m_dtpEndDat);
            this.m_gboHBGradedYear.Controls.Add(this.m_dtpStartDat);
            this.m_gboHBGradedYear.Controls.Add(this.label151);
            this.m_gboHBGradedYear.Controls.Add(this.label150);
            this.m_gboHBGradedYear.Controls.Add(this.label149);
            this.m_gboHBGradedYear.Location = new System.Drawing.Point(0, 0);
            this.m_gboHBGradedYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboHBGradedYear.Name = "m_gboHBGradedYear";
            this.m_gboHBGradedYear.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboHBGradedYear.Size = new System.Drawing.Size(988, 102);
            this.m_gboHBGradedYear.TabIndex = 0;
            this.m_gboHBGradedYear.TabStop = false;
            // 
            // m_txtDgvSyndrome
            // 
            this.m_txtDgvSyndrome.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDgvSyndrome.Location = new System.Drawing.Point(432, 20);
            this.m_txtDgvSyndrome.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDgvSyndrome.Name = "m_txtDgvSyndrome";
            this.m_txtDgvSyndrome.ReadOnly = true;
            this.m_txtDgvSyndrome.Size = new System.Drawing.Size(525, 26);
            this.m_txtDgvSyndrome.TabIndex = 11;
            // 
            // m_cmdSaveImage
            // 
            this.m_cmdSaveImage.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSaveImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSaveImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSaveImage.Location = new System.Drawing.Point(853, 55);
            this.m_cmdSaveImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdSaveImage.Name = "m_cmdSaveImage";
            this.m_cmdSaveImage.Size = new System.Drawing.Size(103, 34);
            this.m_cmdSaveImage.TabIndex = 5;
            this.m_cmdSaveImage.Text = "保存图片";
            this.m_cmdSaveImage.UseVisualStyleBackColor = true;
            this.m_cmdSaveImage.Click += new System.EventHandler(this.m_cmdSaveImage_Click);
            this.m_cmdSaveImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSaveImage.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSaveImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cboHistoryGreadYear
            // 
            this.m_cboHistoryGreadYear.BackColor = System.Drawing.Color.White;
            this.m_cboHistoryGreadYear.DisplayMember = "M_strAppraiseYear";
            this.m_cboHistoryGreadYear.FormattingEnabled = true;
            this.m_cboHistoryGreadYear.Location = new System.Drawing.Point(431, 60);
            this.m_cboHistoryGreadYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboHistoryGreadYear.MaxDropDownItems = 12;
            this.m_cboHistoryGreadYear.Name = "m_cboHistoryGreadYear";
            this.m_cboHistoryGreadYear.Size = new System.Drawing.Size(393, 28);
            this.m_cboHistoryGreadYear.TabIndex = 4;
            this.m_cboHistoryGreadYear.ValueMember = "M_objEffectAppraise";
            this.m_cboHistoryGreadYear.SelectedIndexChanged += new System.EventHandler(this.m_cboHistoryGreadYear_SelectedIndexChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(322, 65);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(96, 20);
            this.label30.TabIndex = 203;
            this.label30.Text = "历史评价记录:";
            // 
            // m_cboGradeByYear
            // 
            this.m_cboGradeByYear.FormattingEnabled = true;
            this.m_cboGradeByYear.Items.AddRange(new object[] {
            "",
            "理想",
            "良好",
            "中等",
            "较差"});
            this.m_cboGradeByYear.Location = new System.Drawing.Point(90, 60);
            this.m_cboGradeByYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGradeByYear.Name = "m_cboGradeByYear";
            this.m_cboGradeByYear.Size = new System.Drawing.Size(107, 28);
            this.m_cboGradeByYear.TabIndex = 3;
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point(14, 64);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(68, 20);
            this.label153.TabIndex = 2;
            this.label153.Text = "效果评价:";
            // 
            // m_dtpEndDat
            // 
            this.m_dtpEndDat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpEndDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpEndDat.Location = new System.Drawing.Point(241, 20);
            this.m_dtpEndDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonth;
            this.m_dtpEndDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpEndDat.Mask = "0000年90月";
            this.m_dtpEndDat.Name = "m_dtpEndDat";
            this.m_dtpEndDat.Size = new System.Drawing.Size(113, 26);
            this.m_dtpEndDat.TabIndex = 1;
            this.m_dtpEndDat.ValidatingType = typeof(System.DateTime);
            this.m_dtpEndDat.Leave += new System.EventHandler(this.m_dtpGradeDate_Leave);
            // 
            // m_dtpStartDat
            // 
            this.m_dtpStartDat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpStartDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpStartDat.Location = new System.Drawing.Point(91, 20);
            this.m_dtpStartDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonth;
            this.m_dtpStartDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpStartDat.Mask = "0000年90月";
            this.m_dtpStartDat.Name = "m_dtpStartDat";
            this.m_dtpStartDat.Size = new System.Drawing.Size(107, 26);
            this.m_dtpStartDat.TabIndex = 0;
            this.m_dtpStartDat.ValidatingType = typeof(System.DateTime);
            this.m_dtpStartDat.Leave += new System.EventHandler(this.m_dtpGradeDate_Leave);
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(209, 26);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(23, 20);
            this.label151.TabIndex = 88;
            this.label151.Text = "～";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(371, 23);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(54, 20);
            this.label150.TabIndex = 2;
            this.label150.Text = "并发症:";
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Location = new System.Drawing.Point(8, 23);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(74, 20);
            this.label149.TabIndex = 0;
            this.label149.Text = "*评价时间:";
            // 
            // m_tabPageCRBRS
            // 
            this.m_tabPageCRBRS.AutoScroll = true;
            this.m_tabPageCRBRS.BackColor = System.Drawing.Color.White;
            this.m_tabPageCRBRS.Controls.Add(this.m_grbMain);
            this.m_tabPageCRBRS.Controls.Add(this.m_grbBody);
            this.m_tabPageCRBRS.Controls.Add(this.m_grbCRBRSDate);
            this.m_tabPageCRBRS.Controls.Add(this.m_gboCerDiagnose);
            this.m_tabPageCRBRS.Controls.Add(this.m_txtMainMarking);
            this.m_tabPageCRBRS.Controls.Add(this.m_txtBodyMarking);
            this.m_tabPageCRBRS.Location = new System.Drawing.Point(4, 38);
            this.m_tabPageCRBRS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tabPageCRBRS.Name = "m_tabPageCRBRS";
            this.m_tabPageCRBRS.Size = new System.Drawing.Size(992, 243);
            this.m_tabPageCRBRS.TabIndex = 3;
            this.m_tabPageCRBRS.Text = "CRBRS行为量表";
            // 
            // m_grbMain
            // 
            this.m_grbMain.Controls.Add(this.m_gboCerUnease);
            this.m_grbMain.Controls.Add(this.panel110);
            this.m_grbMain.Controls.Add(this.panel109);
            this.m_grbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grbMain.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_grbMain.Location = new System.Drawing.Point(480, 64);
            this.m_grbMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_grbMain.Name = "m_grbMain";
            this.m_grbMain.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_grbMain.Size = new System.Drawing.Size(495, 563);
            this.m_grbMain.TabIndex = 2;
            this.m_grbMain.TabStop = false;
            this.m_grbMain.Text = "精神障碍项目--------分表总分\u3000";
            // 
            // m_gboCerUnease
            // 
            this.m_gboCerUnease.Controls.Add(this.m_rdbCerUnease1);
            this.m_gboCerUnease.Controls.Add(this.m_rdbCerUnease0);
            this.m_gboCerUnease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gboCerUnease.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_gboCerUnease.Location = new System.Drawing.Point(3, 360);
            this.m_gboCerUnease.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerUnease.Name = "m_gboCerUnease";
            this.m_gboCerUnease.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerUnease.Size = new System.Drawing.Size(489, 199);
            this.m_gboCerUnease.TabIndex = 4;
            this.m_gboCerUnease.TabStop = false;
            this.m_gboCerUnease.Text = "五、不安";
            // 
            // m_rdbCerUnease1
            // 
            this.m_rdbCerUnease1.AutoSize = true;
            this.m_rdbCerUnease1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerUnease1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerUnease1.Location = new System.Drawing.Point(150, 24);
            this.m_rdbCerUnease1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerUnease1.Name = "m_rdbCerUnease1";
            this.m_rdbCerUnease1.Size = new System.Drawing.Size(104, 24);
            this.m_rdbCerUnease1.TabIndex = 7;
            this.m_rdbCerUnease1.TabStop = true;
            this.m_rdbCerUnease1.Text = "1 =偶尔失禁";
            this.m_rdbCerUnease1.UseVisualStyleBackColor = true;
            this.m_rdbCerUnease1.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerUnease0
            // 
            this.m_rdbCerUnease0.AutoSize = true;
            this.m_rdbCerUnease0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerUnease0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerUnease0.Location = new System.Drawing.Point(10, 24);
            this.m_rdbCerUnease0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerUnease0.Name = "m_rdbCerUnease0";
            this.m_rdbCerUnease0.Size = new System.Drawing.Size(118, 24);
            this.m_rdbCerUnease0.TabIndex = 8;
            this.m_rdbCerUnease0.TabStop = true;
            this.m_rdbCerUnease0.Text = "0 =完全能控制";
            this.m_rdbCerUnease0.UseVisualStyleBackColor = true;
            this.m_rdbCerUnease0.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // panel110
            // 
            this.panel110.Controls.Add(this.m_gboCerCooperate);
            this.panel110.Controls.Add(this.m_gboCerTalking);
            this.panel110.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel110.Location = new System.Drawing.Point(3, 187);
            this.panel110.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel110.Name = "panel110";
            this.panel110.Size = new System.Drawing.Size(489, 173);
            this.panel110.TabIndex = 2;
            // 
            // m_gboCerCooperate
            // 
            this.m_gboCerCooperate.Controls.Add(this.m_rdbCerCooperate3);
            this.m_gboCerCooperate.Controls.Add(this.m_rdbCerCooperate2);
            this.m_gboCerCooperate.Controls.Add(this.m_rdbCerCooperate1);
            this.m_gboCerCooperate.Controls.Add(this.m_rdbCerCooperate0);
            this.m_gboCerCooperate.Controls.Add(this.m_rdbCerCooperate4);
            this.m_gboCerCooperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gboCerCooperate.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_gboCerCooperate.Location = new System.Drawing.Point(313, 0);
            this.m_gboCerCooperate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerCooperate.Name = "m_gboCerCooperate";
            this.m_gboCerCooperate.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerCooperate.Size = new System.Drawing.Size(176, 173);
            this.m_gboCerCooperate.TabIndex = 3;
            this.m_gboCerCooperate.TabStop = false;
            this.m_gboCerCooperate.Text = "四、合作";
            // 
            // m_rdbCerCooperate3
            // 
            this.m_rdbCerCooperate3.AutoSize = true;
            this.m_rdbCerCooperate3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerCooperate3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerCooperate3.Location = new System.Drawing.Point(10, 107);
            this.m_rdbCerCooperate3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerCooperate3.Name = "m_rdbCerCooperate3";
            this.m_rdbCerCooperate3.Size = new System.Drawing.Size(104, 24);
            this.m_rdbCerCooperate3.TabIndex = 8;
            this.m_rdbCerCooperate3.TabStop = true;
            this.m_rdbCerCooperate3.Text = "3 =拒绝帮助";
            this.m_rdbCerCooperate3.UseVisualStyleBackColor = true;
            this.m_rdbCerCooperate3.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerCooperate2
            // 
            this.m_rdbCerCooperate2.AutoSize = true;
            this.m_rdbCerCooperate2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerCooperate2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerCooperate2.Location = new System.Drawing.Point(10, 78);
            this.m_rdbCerCooperate2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerCooperate2.Name = "m_rdbCerCooperate2";
            this.m_rdbCerCooperate2.Size = new System.Drawing.Size(104, 24);
            this.m_rdbCerCooperate2.TabIndex = 7;
            this.m_rdbCerCooperate2.TabStop = true;
            this.m_rdbCerCooperate2.Text = "2 =需要说服";
            this.m_rdbCerCooperate2.UseVisualStyleBackColor = true;
            this.m_rdbCerCooperate2.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerCooperate1
            // 
            this.m_rdbCerCooperate1.AutoSize = true;
            this.m_rdbCerCooperate1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerCooperate1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerCooperate1.Location = new System.Drawing.Point(10, 49);
            this.m_rdbCerCooperate1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerCooperate1.Name = "m_rdbCerCooperate1";
            this.m_rdbCerCooperate1.Size = new System.Drawing.Size(104, 24);
            this.m_rdbCerCooperate1.TabIndex = 5;
            this.m_rdbCerCooperate1.TabStop = true;
            this.m_rdbCerCooperate1.Text = "1 =被动配合";
            this.m_rdbCerCooperate1.UseVisualStyleBackColor = true;
            this.m_rdbCerCooperate1.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerCooperate0
            // 
            this.m_rdbCerCooperate0.AutoSize = true;
            this.m_rdbCerCooperate0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerCooperate0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerCooperate0.Location = new System.Drawing.Point(10, 21);
            this.m_rdbCerCooperate0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerCooperate0.Name = "m_rdbCerCooperate0";
            this.m_rdbCerCooperate0.Size = new System.Drawing.Size(104, 24);
            this.m_rdbCerCooperate0.TabIndex = 6;
            this.m_rdbCerCooperate0.TabStop = true;
            this.m_rdbCerCooperate0.Text = "0 =主动配合";
            this.m_rdbCerCooperate0.UseVisualStyleBackColor = true;
            this.m_rdbCerCooperate0.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerCooperate4
            // 
            this.m_rdbCerCooperate4.AutoSize = true;
            this.m_rdbCerCooperate4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerCooperate4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerCooperate4.Location = new System.Drawing.Point(10, 135);
            this.m_rdbCerCooperate4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerCooperate4.Name = "m_rdbCerCooperate4";
            this.m_rdbCerCooperate4.Size = new System.Drawing.Size(118, 24);
            this.m_rdbCerCooperate4.TabIndex = 10;
            this.m_rdbCerCooperate4.TabStop = true;
            this.m_rdbCerCooperate4.Text = "4 =抗拒或退缩";
            this.m_rdbCerCooperate4.UseVisualStyleBackColor = true;
            this.m_rdbCerCooperate4.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_gboCerTalking
            // 
            this.m_gboCerTalking.Controls.Add(this.m_rdbCerTalk3);
            this.m_gboCerTalking.Controls.Add(this.m_rdbCerTalk2);
            this.m_gboCerTalking.Controls.Add(this.m_rdbCerTalk1);
            this.m_gboCerTalking.Controls.Add(this.m_rdbCerTalk0);
            this.m_gboCerTalking.Controls.Add(this.m_rdbCerTalk4);
            this.m_gboCerTalking.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_gboCerTalking.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_gboCerTalking.Location = new System.Drawing.Point(0, 0);
            this.m_gboCerTalking.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerTalking.Name = "m_gboCerTalking";
            this.m_gboCerTalking.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerTalking.Size = new System.Drawing.Size(313, 173);
            this.m_gboCerTalking.TabIndex = 2;
            this.m_gboCerTalking.TabStop = false;
            this.m_gboCerTalking.Text = "三、交谈";
            // 
            // m_rdbCerTalk3
            // 
            this.m_rdbCerTalk3.AutoSize = true;
            this.m_rdbCerTalk3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerTalk3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerTalk3.Location = new System.Drawing.Point(10, 107);
            this.m_rdbCerTalk3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerTalk3.Name = "m_rdbCerTalk3";
            this.m_rdbCerTalk3.Size = new System.Drawing.Size(174, 24);
            this.m_rdbCerTalk3.TabIndex = 8;
            this.m_rdbCerTalk3.TabStop = true;
            this.m_rdbCerTalk3.Text = "3 =保存了一些表达能力";
            this.m_rdbCerTalk3.UseVisualStyleBackColor = true;
            this.m_rdbCerTalk3.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerTalk2
            // 
            this.m_rdbCerTalk2.AutoSize = true;
            this.m_rdbCerTalk2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerTalk2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdbCerTalk2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerTalk2.Location = new System.Drawing.Point(10, 78);
            this.m_rdbCerTalk2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerTalk2.Name = "m_rdbCerTalk2";
            this.m_rdbCerTalk2.Size = new System.Drawing.Size(255, 18);
            this.m_rdbCerTalk2.TabIndex = 7;
            this.m_rdbCerTalk2.TabStop = true;
            this.m_rdbCerTalk2.Text = "2 =能理解简单的问题但不能提出需要";
            this.m_rdbCerTalk2.UseVisualStyleBackColor = true;
            this.m_rdbCerTalk2.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerTalk1
            // 
            this.m_rdbCerTalk1.AutoSize = true;
            this.m_rdbCerTalk1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerTalk1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerTalk1.Location = new System.Drawing.Point(10, 49);
            this.m_rdbCerTalk1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerTalk1.Name = "m_rdbCerTalk1";
            this.m_rdbCerTalk1.Size = new System.Drawing.Size(160, 24);
            this.m_rdbCerTalk1.TabIndex = 5;
            this.m_rdbCerTalk1.TabStop = true;
            this.m_rdbCerTalk1.Text = "1 =能进行简单的交谈";
            this.m_rdbCerTalk1.UseVisualStyleBackColor = true;
            this.m_rdbCerTalk1.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerTalk0
            // 
            this.m_rdbCerTalk0.AutoSize = true;
            this.m_rdbCerTalk0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerTalk0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerTalk0.Location = new System.Drawing.Point(10, 21);
            this.m_rdbCerTalk0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerTalk0.Name = "m_rdbCerTalk0";
            this.m_rdbCerTalk0.Size = new System.Drawing.Size(118, 24);
            this.m_rdbCerTalk0.TabIndex = 6;
            this.m_rdbCerTalk0.TabStop = true;
            this.m_rdbCerTalk0.Text = "0 =总是清晰的";
            this.m_rdbCerTalk0.UseVisualStyleBackColor = true;
            this.m_rdbCerTalk0.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerTalk4
            // 
            this.m_rdbCerTalk4.AutoSize = true;
            this.m_rdbCerTalk4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerTalk4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerTalk4.Location = new System.Drawing.Point(10, 135);
            this.m_rdbCerTalk4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerTalk4.Name = "m_rdbCerTalk4";
            this.m_rdbCerTalk4.Size = new System.Drawing.Size(104, 24);
            this.m_rdbCerTalk4.TabIndex = 9;
            this.m_rdbCerTalk4.TabStop = true;
            this.m_rdbCerTalk4.Text = "4 =不能接触";
            this.m_rdbCerTalk4.UseVisualStyleBackColor = true;
            this.m_rdbCerTalk4.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // panel109
            // 
            this.panel109.Controls.Add(this.m_rgbCerDirection);
            this.panel109.Controls.Add(this.m_gboCerMemory);
            this.panel109.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel109.Location = new System.Drawing.Point(3, 23);
            this.panel109.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel109.Name = "panel109";
            this.panel109.Size = new System.Drawing.Size(489, 164);
            this.panel109.TabIndex = 9;
            // 
            // m_rgbCerDirection
            // 
            this.m_rgbCerDirection.Controls.Add(this.m_rdbCerDirection3);
            this.m_rgbCerDirection.Controls.Add(this.m_rdbCerDirection2);
            this.m_rgbCerDirection.Controls.Add(this.m_rdbCerDirection1);
            this.m_rgbCerDirection.Controls.Add(this.m_rdbCerDirection0);
            this.m_rgbCerDirection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_rgbCerDirection.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_rgbCerDirection.Location = new System.Drawing.Point(232, 0);
            this.m_rgbCerDirection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rgbCerDirection.Name = "m_rgbCerDirection";
            this.m_rgbCerDirection.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rgbCerDirection.Size = new System.Drawing.Size(257, 164);
            this.m_rgbCerDirection.TabIndex = 1;
            this.m_rgbCerDirection.TabStop = false;
            this.m_rgbCerDirection.Text = "二、定向力";
            // 
            // m_rdbCerDirection3
            // 
            this.m_rdbCerDirection3.AutoSize = true;
            this.m_rdbCerDirection3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerDirection3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerDirection3.Location = new System.Drawing.Point(10, 99);
            this.m_rdbCerDirection3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerDirection3.Name = "m_rdbCerDirection3";
            this.m_rdbCerDirection3.Size = new System.Drawing.Size(104, 24);
            this.m_rdbCerDirection3.TabIndex = 8;
            this.m_rdbCerDirection3.TabStop = true;
            this.m_rdbCerDirection3.Text = "3 =找不到路";
            this.m_rdbCerDirection3.UseVisualStyleBackColor = true;
            this.m_rdbCerDirection3.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerDirection2
            // 
            this.m_rdbCerDirection2.AutoSize = true;
            this.m_rdbCerDirection2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerDirection2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerDirection2.Location = new System.Drawing.Point(10, 72);
            this.m_rdbCerDirection2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerDirection2.Name = "m_rdbCerDirection2";
            this.m_rdbCerDirection2.Size = new System.Drawing.Size(90, 24);
            this.m_rdbCerDirection2.TabIndex = 7;
            this.m_rdbCerDirection2.TabStop = true;
            this.m_rdbCerDirection2.Text = "2 =认错人";
            this.m_rdbCerDirection2.UseVisualStyleBackColor = true;
            this.m_rdbCerDirection2.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerDirection1
            // 
            this.m_rdbCerDirection1.AutoSize = true;
            this.m_rdbCerDirection1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerDirection1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerDirection1.Location = new System.Drawing.Point(10, 45);
            this.m_rdbCerDirection1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerDirection1.Name = "m_rdbCerDirection1";
            this.m_rdbCerDirection1.Size = new System.Drawing.Size(188, 24);
            this.m_rdbCerDirection1.TabIndex = 5;
            this.m_rdbCerDirection1.TabStop = true;
            this.m_rdbCerDirection1.Text = "1 =在住所和单位内能定向";
            this.m_rdbCerDirection1.UseVisualStyleBackColor = true;
            this.m_rdbCerDirection1.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerDirection0
            // 
            this.m_rdbCerDirection0.AutoSize = true;
            this.m_rdbCerDirection0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerDirection0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerDirection0.Location = new System.Drawing.Point(10, 19);
            this.m_rdbCerDirection0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerDirection0.Name = "m_rdbCerDirection0";
            this.m_rdbCerDirection0.Size = new System.Drawing.Size(76, 24);
            this.m_rdbCerDirection0.TabIndex = 6;
            this.m_rdbCerDirection0.TabStop = true;
            this.m_rdbCerDirection0.Text = "0 =完好";
            this.m_rdbCerDirection0.UseVisualStyleBackColor = true;
            this.m_rdbCerDirection0.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_gboCerMemory
            // 
            this.m_gboCerMemory.Controls.Add(this.m_rdbMemory3);
            this.m_gboCerMemory.Controls.Add(this.m_rdbMemory2);
            this.m_gboCerMemory.Controls.Add(this.m_rdbMemory1);
            this.m_gboCerMemory.Controls.Add(this.m_rdbMemory0);
            this.m_gboCerMemory.Controls.Add(this.m_rdbMemory4);
            this.m_gboCerMemory.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_gboCerMemory.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_gboCerMemory.Location = new System.Drawing.Point(0, 0);
            this.m_gboCerMemory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerMemory.Name = "m_gboCerMemory";
            this.m_gboCerMemory.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerMemory.Size = new System.Drawing.Size(232, 164);
            this.m_gboCerMemory.TabIndex = 0;
            this.m_gboCerMemory.TabStop = false;
            this.m_gboCerMemory.Text = "一、记忆";
            // 
            // m_rdbMemory3
            // 
            this.m_rdbMemory3.AutoSize = true;
            this.m_rdbMemory3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMemory3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbMemory3.Location = new System.Drawing.Point(10, 98);
            this.m_rdbMemory3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMemory3.Name = "m_rdbMemory3";
            this.m_rdbMemory3.Size = new System.Drawing.Size(174, 24);
            this.m_rdbMemory3.TabIndex = 3;
            this.m_rdbMemory3.TabStop = true;
            this.m_rdbMemory3.Text = "3 =记忆短暂或不能记忆";
            this.m_rdbMemory3.UseVisualStyleBackColor = true;
            this.m_rdbMemory3.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbMemory2
            // 
            this.m_rdbMemory2.AutoSize = true;
            this.m_rdbMemory2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMemory2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbMemory2.Location = new System.Drawing.Point(10, 71);
            this.m_rdbMemory2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMemory2.Name = "m_rdbMemory2";
            this.m_rdbMemory2.Size = new System.Drawing.Size(132, 24);
            this.m_rdbMemory2.TabIndex = 2;
            this.m_rdbMemory2.TabStop = true;
            this.m_rdbMemory2.Text = "2 =短程记忆丧失";
            this.m_rdbMemory2.UseVisualStyleBackColor = true;
            this.m_rdbMemory2.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbMemory1
            // 
            this.m_rdbMemory1.AutoSize = true;
            this.m_rdbMemory1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMemory1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbMemory1.Location = new System.Drawing.Point(10, 44);
            this.m_rdbMemory1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMemory1.Name = "m_rdbMemory1";
            this.m_rdbMemory1.Size = new System.Drawing.Size(104, 24);
            this.m_rdbMemory1.TabIndex = 1;
            this.m_rdbMemory1.TabStop = true;
            this.m_rdbMemory1.Text = "1 =偶有遗忘";
            this.m_rdbMemory1.UseVisualStyleBackColor = true;
            this.m_rdbMemory1.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbMemory0
            // 
            this.m_rdbMemory0.AutoSize = true;
            this.m_rdbMemory0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMemory0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbMemory0.Location = new System.Drawing.Point(10, 18);
            this.m_rdbMemory0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMemory0.Name = "m_rdbMemory0";
            this.m_rdbMemory0.Size = new System.Drawing.Size(76, 24);
            this.m_rdbMemory0.TabIndex = 1;
            this.m_rdbMemory0.TabStop = true;
            this.m_rdbMemory0.Text = "0 =完好";
            this.m_rdbMemory0.UseVisualStyleBackColor = true;
            this.m_rdbMemory0.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbMemory4
            // 
            this.m_rdbMemory4.AutoSize = true;
            this.m_rdbMemory4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMemory4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbMemory4.Location = new System.Drawing.Point(10, 127);
            this.m_rdbMemory4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMemory4.Name = "m_rdbMemory4";
            this.m_rdbMemory4.Size = new System.Drawing.Size(104, 24);
            this.m_rdbMemory4.TabIndex = 4;
            this.m_rdbMemory4.TabStop = true;
            this.m_rdbMemory4.Text = "4 =完全丧失";
            this.m_rdbMemory4.UseVisualStyleBackColor = true;
            this.m_rdbMemory4.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_grbBody
            // 
            this.m_grbBody.Controls.Add(this.m_gboCerRelieve);
            this.m_grbBody.Controls.Add(this.panel108);
            this.m_grbBody.Controls.Add(this.panel107);
            this.m_grbBody.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_grbBody.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_grbBody.Location = new System.Drawing.Point(0, 64);
            this.m_grbBody.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_grbBody.Name = "m_grbBody";
            this.m_grbBody.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_grbBody.Size = new System.Drawing.Size(480, 563);
            this.m_grbBody.TabIndex = 1;
            this.m_grbBody.TabStop = false;
            this.m_grbBody.Text = "身体照顾项目--------分表总分\u3000";
            // 
            // m_gboCerRelieve
            // 
            this.m_gboCerRelieve.Controls.Add(this.m_rdbCerRelieve4);
            this.m_gboCerRelieve.Controls.Add(this.m_rdbCerRelieve3);
            this.m_gboCerRelieve.Controls.Add(this.m_rdbCerRelieve2);
            this.m_gboCerRelieve.Controls.Add(this.m_rdbCerRelieve1);
            this.m_gboCerRelieve.Controls.Add(this.m_rdbCerRelieve0);
            this.m_gboCerRelieve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gboCerRelieve.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_gboCerRelieve.Location = new System.Drawing.Point(3, 360);
            this.m_gboCerRelieve.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerRelieve.Name = "m_gboCerRelieve";
            this.m_gboCerRelieve.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerRelieve.Size = new System.Drawing.Size(474, 199);
            this.m_gboCerRelieve.TabIndex = 4;
            this.m_gboCerRelieve.TabStop = false;
            this.m_gboCerRelieve.Text = "五、大小便控制";
            // 
            // m_rdbCerRelieve4
            // 
            this.m_rdbCerRelieve4.AutoSize = true;
            this.m_rdbCerRelieve4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerRelieve4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerRelieve4.Location = new System.Drawing.Point(149, 54);
            this.m_rdbCerRelieve4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerRelieve4.Name = "m_rdbCerRelieve4";
            this.m_rdbCerRelieve4.Size = new System.Drawing.Size(104, 24);
            this.m_rdbCerRelieve4.TabIndex = 11;
            this.m_rdbCerRelieve4.TabStop = true;
            this.m_rdbCerRelieve4.Text = "4 =两便失禁";
            this.m_rdbCerRelieve4.UseVisualStyleBackColor = true;
            this.m_rdbCerRelieve4.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerRelieve3
            // 
            this.m_rdbCerRelieve3.AutoSize = true;
            this.m_rdbCerRelieve3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerRelieve3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerRelieve3.Location = new System.Drawing.Point(8, 54);
            this.m_rdbCerRelieve3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerRelieve3.Name = "m_rdbCerRelieve3";
            this.m_rdbCerRelieve3.Size = new System.Drawing.Size(104, 24);
            this.m_rdbCerRelieve3.TabIndex = 10;
            this.m_rdbCerRelieve3.TabStop = true;
            this.m_rdbCerRelieve3.Text = "3 =小便失禁";
            this.m_rdbCerRelieve3.UseVisualStyleBackColor = true;
            this.m_rdbCerRelieve3.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerRelieve2
            // 
            this.m_rdbCerRelieve2.AutoSize = true;
            this.m_rdbCerRelieve2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerRelieve2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerRelieve2.Location = new System.Drawing.Point(274, 24);
            this.m_rdbCerRelieve2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerRelieve2.Name = "m_rdbCerRelieve2";
            this.m_rdbCerRelieve2.Size = new System.Drawing.Size(160, 24);
            this.m_rdbCerRelieve2.TabIndex = 9;
            this.m_rdbCerRelieve2.TabStop = true;
            this.m_rdbCerRelieve2.Text = "2 =定期入厕才能控制";
            this.m_rdbCerRelieve2.UseVisualStyleBackColor = true;
            this.m_rdbCerRelieve2.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerRelieve1
            // 
            this.m_rdbCerRelieve1.AutoSize = true;
            this.m_rdbCerRelieve1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerRelieve1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerRelieve1.Location = new System.Drawing.Point(149, 24);
            this.m_rdbCerRelieve1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerRelieve1.Name = "m_rdbCerRelieve1";
            this.m_rdbCerRelieve1.Size = new System.Drawing.Size(104, 24);
            this.m_rdbCerRelieve1.TabIndex = 7;
            this.m_rdbCerRelieve1.TabStop = true;
            this.m_rdbCerRelieve1.Text = "1 =偶尔失禁";
            this.m_rdbCerRelieve1.UseVisualStyleBackColor = true;
            this.m_rdbCerRelieve1.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerRelieve0
            // 
            this.m_rdbCerRelieve0.AutoSize = true;
            this.m_rdbCerRelieve0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerRelieve0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerRelieve0.Location = new System.Drawing.Point(8, 24);
            this.m_rdbCerRelieve0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerRelieve0.Name = "m_rdbCerRelieve0";
            this.m_rdbCerRelieve0.Size = new System.Drawing.Size(118, 24);
            this.m_rdbCerRelieve0.TabIndex = 8;
            this.m_rdbCerRelieve0.TabStop = true;
            this.m_rdbCerRelieve0.Text = "0 =完全能控制";
            this.m_rdbCerRelieve0.UseVisualStyleBackColor = true;
            this.m_rdbCerRelieve0.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // panel108
            // 
            this.panel108.Controls.Add(this.m_gboCerEat);
            this.panel108.Controls.Add(this.m_gboCerWash);
            this.panel108.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel108.Location = new System.Drawing.Point(3, 187);
            this.panel108.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel108.Name = "panel108";
            this.panel108.Size = new System.Drawing.Size(474, 173);
            this.panel108.TabIndex = 2;
            // 
            // m_gboCerEat
            // 
            this.m_gboCerEat.Controls.Add(this.m_rdbCerEat3);
            this.m_gboCerEat.Controls.Add(this.m_rdbCerEat2);
            this.m_gboCerEat.Controls.Add(this.m_rdbCerEat1);
            this.m_gboCerEat.Controls.Add(this.m_rdbCerEat0);
            this.m_gboCerEat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gboCerEat.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_gboCerEat.Location = new System.Drawing.Point(232, 0);
            this.m_gboCerEat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerEat.Name = "m_gboCerEat";
            this.m_gboCerEat.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerEat.Size = new System.Drawing.Size(242, 173);
            this.m_gboCerEat.TabIndex = 3;
            this.m_gboCerEat.TabStop = false;
            this.m_gboCerEat.Text = "四、进食";
            // 
            // m_rdbCerEat3
            // 
            this.m_rdbCerEat3.AutoSize = true;
            this.m_rdbCerEat3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerEat3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerEat3.Location = new System.Drawing.Point(10, 107);
            this.m_rdbCerEat3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerEat3.Name = "m_rdbCerEat3";
            this.m_rdbCerEat3.Size = new System.Drawing.Size(90, 24);
            this.m_rdbCerEat3.TabIndex = 8;
            this.m_rdbCerEat3.TabStop = true;
            this.m_rdbCerEat3.Text = "3 =需喂食";
            this.m_rdbCerEat3.UseVisualStyleBackColor = true;
            this.m_rdbCerEat3.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerEat2
            // 
            this.m_rdbCerEat2.AutoSize = true;
            this.m_rdbCerEat2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerEat2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerEat2.Location = new System.Drawing.Point(10, 78);
            this.m_rdbCerEat2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerEat2.Name = "m_rdbCerEat2";
            this.m_rdbCerEat2.Size = new System.Drawing.Size(118, 24);
            this.m_rdbCerEat2.TabIndex = 7;
            this.m_rdbCerEat2.TabStop = true;
            this.m_rdbCerEat2.Text = "2 =需很多帮助";
            this.m_rdbCerEat2.UseVisualStyleBackColor = true;
            this.m_rdbCerEat2.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerEat1
            // 
            this.m_rdbCerEat1.AutoSize = true;
            this.m_rdbCerEat1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerEat1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerEat1.Location = new System.Drawing.Point(10, 49);
            this.m_rdbCerEat1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerEat1.Name = "m_rdbCerEat1";
            this.m_rdbCerEat1.Size = new System.Drawing.Size(118, 24);
            this.m_rdbCerEat1.TabIndex = 5;
            this.m_rdbCerEat1.TabStop = true;
            this.m_rdbCerEat1.Text = "1 =需稍加帮助";
            this.m_rdbCerEat1.UseVisualStyleBackColor = true;
            this.m_rdbCerEat1.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerEat0
            // 
            this.m_rdbCerEat0.AutoSize = true;
            this.m_rdbCerEat0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerEat0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerEat0.Location = new System.Drawing.Point(10, 21);
            this.m_rdbCerEat0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerEat0.Name = "m_rdbCerEat0";
            this.m_rdbCerEat0.Size = new System.Drawing.Size(104, 24);
            this.m_rdbCerEat0.TabIndex = 6;
            this.m_rdbCerEat0.TabStop = true;
            this.m_rdbCerEat0.Text = "0 =正常自顾";
            this.m_rdbCerEat0.UseVisualStyleBackColor = true;
            this.m_rdbCerEat0.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_gboCerWash
            // 
            this.m_gboCerWash.Controls.Add(this.m_rdbCerWash3);
            this.m_gboCerWash.Controls.Add(this.m_rdbCerWash2);
            this.m_gboCerWash.Controls.Add(this.m_rdbCerWash1);
            this.m_gboCerWash.Controls.Add(this.m_rdbCerWash0);
            this.m_gboCerWash.Controls.Add(this.m_rdbCerWash4);
            this.m_gboCerWash.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_gboCerWash.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_gboCerWash.Location = new System.Drawing.Point(0, 0);
            this.m_gboCerWash.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerWash.Name = "m_gboCerWash";
            this.m_gboCerWash.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboCerWash.Size = new System.Drawing.Size(232, 173);
            this.m_gboCerWash.TabIndex = 2;
            this.m_gboCerWash.TabStop = false;
            this.m_gboCerWash.Text = "三、洗澡";
            // 
            // m_rdbCerWash3
            // 
            this.m_rdbCerWash3.AutoSize = true;
            this.m_rdbCerWash3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerWash3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerWash3.Location = new System.Drawing.Point(8, 107);
            this.m_rdbCerWash3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerWash3.Name = "m_rdbCerWash3";
            this.m_rdbCerWash3.Size = new System.Drawing.Size(146, 24);
            this.m_rdbCerWash3.TabIndex = 8;
            this.m_rdbCerWash3.TabStop = true;
            this.m_rdbCerWash3.Text = "3 =只能洗手和洗脸";
            this.m_rdbCerWash3.UseVisualStyleBackColor = true;
            this.m_rdbCerWash3.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerWash2
            // 
            this.m_rdbCerWash2.AutoSize = true;
            this.m_rdbCerWash2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerWash2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerWash2.Location = new System.Drawing.Point(8, 78);
            this.m_rdbCerWash2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerWash2.Name = "m_rdbCerWash2";
            this.m_rdbCerWash2.Size = new System.Drawing.Size(188, 24);
            this.m_rdbCerWash2.TabIndex = 7;
            this.m_rdbCerWash2.TabStop = true;
            this.m_rdbCerWash2.Text = "2 =洗澡时和洗澡后需帮助";
            this.m_rdbCerWash2.UseVisualStyleBackColor = true;
            this.m_rdbCerWash2.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerWash1
            // 
            this.m_rdbCerWash1.AutoSize = true;
            this.m_rdbCerWash1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerWash1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerWash1.Location = new System.Drawing.Point(8, 49);
            this.m_rdbCerWash1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerWash1.Name = "m_rdbCerWash1";
            this.m_rdbCerWash1.Size = new System.Drawing.Size(104, 24);
            this.m_rdbCerWash1.TabIndex = 5;
            this.m_rdbCerWash1.TabStop = true;
            this.m_rdbCerWash1.Text = "1 =需要照顾";
            this.m_rdbCerWash1.UseVisualStyleBackColor = true;
            this.m_rdbCerWash1.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerWash0
            // 
            this.m_rdbCerWash0.AutoSize = true;
            this.m_rdbCerWash0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerWash0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerWash0.Location = new System.Drawing.Point(8, 21);
            this.m_rdbCerWash0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerWash0.Name = "m_rdbCerWash0";
            this.m_rdbCerWash0.Size = new System.Drawing.Size(104, 24);
            this.m_rdbCerWash0.TabIndex = 6;
            this.m_rdbCerWash0.TabStop = true;
            this.m_rdbCerWash0.Text = "0 =正常自顾";
            this.m_rdbCerWash0.UseVisualStyleBackColor = true;
            this.m_rdbCerWash0.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerWash4
            // 
            this.m_rdbCerWash4.AutoSize = true;
            this.m_rdbCerWash4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCerWash4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerWash4.Location = new System.Drawing.Point(8, 135);
            this.m_rdbCerWash4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCerWash4.Name = "m_rdbCerWash4";
            this.m_rdbCerWash4.Size = new System.Drawing.Size(90, 24);
            this.m_rdbCerWash4.TabIndex = 9;
            this.m_rdbCerWash4.TabStop = true;
            this.m_rdbCerWash4.Text = "4 =不能洗";
            this.m_rdbCerWash4.UseVisualStyleBackColor = true;
            this.m_rdbCerWash4.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // panel107
            // 
            this.panel107.Controls.Add(this.m_gboCerPullOn);
            this.panel107.Controls.Add(this.m_gboCerMovement);
            this.panel107.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel107.Location = new System.Drawing.Point(3, 23);
            this.panel107.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel107.Name = "panel107";
            this.panel107.Size = new System.Drawing.Size(474, 164);
            this.panel107.TabIndex = 5;
        }
        #endregion
    }
}
