namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    partial class frmInHjalririaMainRecord_cydavan
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.tabPage7.Controls.Add(this.label47);
            this.tabPage7.Controls.Add(this.gpbSensitive);
            this.tabPage7.Controls.Add(this.label17);
            this.tabPage7.Controls.Add(this.m_txtPathologyDiagnosisID);
            this.tabPage7.Controls.Add(this.label13);
            this.tabPage7.Controls.Add(this.m_txtICDofPathologicalDiagn);
            this.tabPage7.Controls.Add(this.label11);
            this.tabPage7.Controls.Add(this.m_txtICDofScacheSource);
            this.tabPage7.Controls.Add(this.lblPathologyDiagnosisTitle);
            this.tabPage7.Controls.Add(this.txtPathologyDiagnosis);
            this.tabPage7.Controls.Add(this.txtScacheSource);
            this.tabPage7.Controls.Add(this.lblScacheSourceTitle);
            this.tabPage7.Controls.Add(this.lblSensitivetitle);
            this.tabPage7.Controls.Add(this.m_cboZYZBOutSeq);
            this.tabPage7.Controls.Add(this.label77);
            this.tabPage7.Controls.Add(this.txtMainDiagnosiszhongyi);
            this.tabPage7.Controls.Add(this.label75);
            this.tabPage7.Controls.Add(this.txtICD_10OfMainzhongyi);
            this.tabPage7.Controls.Add(this.m_cboMainSeqZYIn);
            this.tabPage7.Controls.Add(this.label76);
            this.tabPage7.Controls.Add(this.label74);
            this.tabPage7.Controls.Add(this.txtzhuzhengICD);
            this.tabPage7.Controls.Add(this.m_cboMainSeqZYZZIn);
            this.tabPage7.Controls.Add(this.txtzhuzheng);
            this.tabPage7.Controls.Add(this.label73);
            this.tabPage7.Controls.Add(this.label72);
            this.tabPage7.Controls.Add(this.m_cboZYZZOutSeq);
            this.tabPage7.Controls.Add(this.m_cboMainSeq);
            this.tabPage7.Controls.Add(this.label60);
            this.tabPage7.Controls.Add(this.label61);
            this.tabPage7.Controls.Add(this.dgDiagnosis3);
            this.tabPage7.Controls.Add(this.label9);
            this.tabPage7.Controls.Add(this.label5);
            this.tabPage7.Controls.Add(this.m_cboMainInStateseq);
            this.tabPage7.Controls.Add(this.txtICD_10OfMain);
            this.tabPage7.Controls.Add(this.label10);
            this.tabPage7.Controls.Add(this.lblConditionTitle);
            this.tabPage7.Controls.Add(this.txtMainDiagnosis);
            this.tabPage7.ImageIndex = 1;
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(789, 620);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "出院诊断";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // dgDiagnosis3zhongyi
            // 
            this.dgDiagnosis3zhongyi.AllowSorting = false;
            this.dgDiagnosis3zhongyi.BackgroundColor = System.Drawing.Color.White;
            this.dgDiagnosis3zhongyi.CaptionBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.dgDiagnosis3zhongyi.CaptionForeColor = System.Drawing.Color.Black;
            this.dgDiagnosis3zhongyi.CaptionText = "其它诊断";
            this.dgDiagnosis3zhongyi.DataMember = "";
            this.dgDiagnosis3zhongyi.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgDiagnosis3zhongyi.ForeColor = System.Drawing.Color.Black;
            this.dgDiagnosis3zhongyi.HeaderForeColor = System.Drawing.Color.White;
            this.dgDiagnosis3zhongyi.Location = new System.Drawing.Point(9, 55);
            this.dgDiagnosis3zhongyi.Name = "dgDiagnosis3zhongyi";
            this.dgDiagnosis3zhongyi.ParentRowsForeColor = System.Drawing.Color.White;
            this.dgDiagnosis3zhongyi.RowHeaderWidth = 40;
            this.dgDiagnosis3zhongyi.Size = new System.Drawing.Size(747, 116);
            this.dgDiagnosis3zhongyi.TabIndex = 30128;
            this.dgDiagnosis3zhongyi.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle3z});
            this.dgDiagnosis3zhongyi.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.dgDiagnosis3zhongyi.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // dataGridTableStyle3z
            // 
            this.dataGridTableStyle3z.DataGrid = this.dgDiagnosis3zhongyi;
            this.dataGridTableStyle3z.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.m_dgtbOtherDiaz,
            this.m_dgtbOtherDiaICDz,
            this.m_dtcOtherDiaResultz});
            this.dataGridTableStyle3z.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle3z.MappingName = "OtherDiagnosisz";
            // 
            // m_dgtbOtherDiaz
            // 
            this.m_dgtbOtherDiaz.Format = "";
            this.m_dgtbOtherDiaz.FormatInfo = null;
            this.m_dgtbOtherDiaz.HeaderText = "诊断内容";
            this.m_dgtbOtherDiaz.MappingName = "诊断内容";
            this.m_dgtbOtherDiaz.Width = 500;
            // 
            // m_dgtbOtherDiaICDz
            // 
            this.m_dgtbOtherDiaICDz.Format = "";
            this.m_dgtbOtherDiaICDz.FormatInfo = null;
            this.m_dgtbOtherDiaICDz.HeaderText = "ICD码";
            this.m_dgtbOtherDiaICDz.MappingName = "ICD码";
            this.m_dgtbOtherDiaICDz.Width = 75;
            // 
            // m_dtcOtherDiaResultz
            // 
            this.m_dtcOtherDiaResultz.Format = "";
            this.m_dtcOtherDiaResultz.FormatInfo = null;
            this.m_dtcOtherDiaResultz.HeaderText = "入院病情";
            this.m_dtcOtherDiaResultz.MappingName = "入院病情";
            this.m_dtcOtherDiaResultz.Width = 120;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(407, 468);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(49, 14);
            this.label56.TabIndex = 30127;
            this.label56.Text = "入院后";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(600, 469);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(35, 14);
            this.label53.TabIndex = 30126;
            this.label53.Text = "分钟";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(536, 469);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(35, 14);
            this.label54.TabIndex = 30125;
            this.label54.Text = "小时";
            // 
            // txtOutMin
            // 
            this.txtOutMin.AccessibleDescription = "";
            this.txtOutMin.BackColor = System.Drawing.Color.White;
            this.txtOutMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutMin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOutMin.ForeColor = System.Drawing.Color.Black;
            this.txtOutMin.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOutMin.Location = new System.Drawing.Point(571, 465);
            this.txtOutMin.m_BlnIgnoreUserInfo = false;
            this.txtOutMin.m_BlnPartControl = false;
            this.txtOutMin.m_BlnReadOnly = false;
            this.txtOutMin.m_BlnUnderLineDST = false;
            this.txtOutMin.m_ClrDST = System.Drawing.Color.Red;
            this.txtOutMin.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtOutMin.m_IntCanModifyTime = 6;
            this.txtOutMin.m_IntPartControlLength = 0;
            this.txtOutMin.m_IntPartControlStartIndex = 0;
            this.txtOutMin.m_StrUserID = "";
            this.txtOutMin.m_StrUserName = "";
            this.txtOutMin.MaxLength = 5;
            this.txtOutMin.Multiline = false;
            this.txtOutMin.Name = "txtOutMin";
            this.txtOutMin.Size = new System.Drawing.Size(28, 20);
            this.txtOutMin.TabIndex = 30124;
            this.txtOutMin.Text = "";
            // 
            // txtOutHour
            // 
            this.txtOutHour.AccessibleDescription = "";
            this.txtOutHour.BackColor = System.Drawing.Color.White;
            this.txtOutHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutHour.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOutHour.ForeColor = System.Drawing.Color.Black;
            this.txtOutHour.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOutHour.Location = new System.Drawing.Point(507, 465);
            this.txtOutHour.m_BlnIgnoreUserInfo = false;
            this.txtOutHour.m_BlnPartControl = false;
            this.txtOutHour.m_BlnReadOnly = false;
            this.txtOutHour.m_BlnUnderLineDST = false;
            this.txtOutHour.m_ClrDST = System.Drawing.Color.Red;
            this.txtOutHour.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtOutHour.m_IntCanModifyTime = 6;
            this.txtOutHour.m_IntPartControlLength = 0;
            this.txtOutHour.m_IntPartControlStartIndex = 0;
            this.txtOutHour.m_StrUserID = "";
            this.txtOutHour.m_StrUserName = "";
            this.txtOutHour.MaxLength = 5;
            this.txtOutHour.Multiline = false;
            this.txtOutHour.Name = "txtOutHour";
            this.txtOutHour.Size = new System.Drawing.Size(28, 20);
            this.txtOutHour.TabIndex = 30123;
            this.txtOutHour.Text = "";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(485, 468);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(21, 14);
            this.label55.TabIndex = 30122;
            this.label55.Text = "天";
            // 
            // txtOutDay
            // 
            this.txtOutDay.AccessibleDescription = "门诊与出院";
            this.txtOutDay.BackColor = System.Drawing.Color.White;
            this.txtOutDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutDay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOutDay.ForeColor = System.Drawing.Color.Black;
            this.txtOutDay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOutDay.Location = new System.Drawing.Point(456, 465);
            this.txtOutDay.m_BlnIgnoreUserInfo = false;
            this.txtOutDay.m_BlnPartControl = false;
            this.txtOutDay.m_BlnReadOnly = false;
            this.txtOutDay.m_BlnUnderLineDST = false;
            this.txtOutDay.m_ClrDST = System.Drawing.Color.Red;
            this.txtOutDay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtOutDay.m_IntCanModifyTime = 6;
            this.txtOutDay.m_IntPartControlLength = 0;
            this.txtOutDay.m_IntPartControlStartIndex = 0;
            this.txtOutDay.m_StrUserID = "";
            this.txtOutDay.m_StrUserName = "";
            this.txtOutDay.MaxLength = 5;
            this.txtOutDay.Multiline = false;
            this.txtOutDay.Name = "txtOutDay";
            this.txtOutDay.Size = new System.Drawing.Size(28, 20);
            this.txtOutDay.TabIndex = 30121;
            this.txtOutDay.Text = "";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(364, 469);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(35, 14);
            this.label52.TabIndex = 30120;
            this.label52.Text = "分钟";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(300, 469);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(35, 14);
            this.label51.TabIndex = 30119;
            this.label51.Text = "小时";
            // 
            // txtInMin
            // 
            this.txtInMin.AccessibleDescription = "";
            this.txtInMin.BackColor = System.Drawing.Color.White;
            this.txtInMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInMin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInMin.ForeColor = System.Drawing.Color.Black;
            this.txtInMin.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtInMin.Location = new System.Drawing.Point(335, 465);
            this.txtInMin.m_BlnIgnoreUserInfo = false;
            this.txtInMin.m_BlnPartControl = false;
            this.txtInMin.m_BlnReadOnly = false;
            this.txtInMin.m_BlnUnderLineDST = false;
            this.txtInMin.m_ClrDST = System.Drawing.Color.Red;
            this.txtInMin.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtInMin.m_IntCanModifyTime = 6;
            this.txtInMin.m_IntPartControlLength = 0;
            this.txtInMin.m_IntPartControlStartIndex = 0;
            this.txtInMin.m_StrUserID = "";
            this.txtInMin.m_StrUserName = "";
            this.txtInMin.MaxLength = 5;
            this.txtInMin.Multiline = false;
            this.txtInMin.Name = "txtInMin";
            this.txtInMin.Size = new System.Drawing.Size(28, 20);
            this.txtInMin.TabIndex = 30118;
            this.txtInMin.Text = "";
            // 
            // txtInHour
            // 
            this.txtInHour.AccessibleDescription = "";
            this.txtInHour.BackColor = System.Drawing.Color.White;
            this.txtInHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInHour.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInHour.ForeColor = System.Drawing.Color.Black;
            this.txtInHour.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtInHour.Location = new System.Drawing.Point(271, 465);
            this.txtInHour.m_BlnIgnoreUserInfo = false;
            this.txtInHour.m_BlnPartControl = false;
            this.txtInHour.m_BlnReadOnly = false;
            this.txtInHour.m_BlnUnderLineDST = false;
            this.txtInHour.m_ClrDST = System.Drawing.Color.Red;
            this.txtInHour.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtInHour.m_IntCanModifyTime = 6;
            this.txtInHour.m_IntPartControlLength = 0;
            this.txtInHour.m_IntPartControlStartIndex = 0;
            this.txtInHour.m_StrUserID = "";
            this.txtInHour.m_StrUserName = "";
            this.txtInHour.MaxLength = 5;
            this.txtInHour.Multiline = false;
            this.txtInHour.Name = "txtInHour";
            this.txtInHour.Size = new System.Drawing.Size(28, 20);
            this.txtInHour.TabIndex = 30117;
            this.txtInHour.Text = "";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(249, 468);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(21, 14);
            this.label50.TabIndex = 30116;
            this.label50.Text = "天";
            // 
            // txtInDay
            // 
            this.txtInDay.AccessibleDescription = "";
            this.txtInDay.BackColor = System.Drawing.Color.White;
            this.txtInDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInDay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInDay.ForeColor = System.Drawing.Color.Black;
            this.txtInDay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtInDay.Location = new System.Drawing.Point(220, 465);
            this.txtInDay.m_BlnIgnoreUserInfo = false;
            this.txtInDay.m_BlnPartControl = false;
            this.txtInDay.m_BlnReadOnly = false;
            this.txtInDay.m_BlnUnderLineDST = false;
            this.txtInDay.m_ClrDST = System.Drawing.Color.Red;
            this.txtInDay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtInDay.m_IntCanModifyTime = 6;
            this.txtInDay.m_IntPartControlLength = 0;
            this.txtInDay.m_IntPartControlStartIndex = 0;
            this.txtInDay.m_StrUserID = "";
            this.txtInDay.m_StrUserName = "";
            this.txtInDay.MaxLength = 5;
            this.txtInDay.Multiline = false;
            this.txtInDay.Name = "txtInDay";
            this.txtInDay.Size = new System.Drawing.Size(28, 20);
            this.txtInDay.TabIndex = 30083;
            this.txtInDay.Text = "";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label49.ForeColor = System.Drawing.Color.Black;
            this.label49.Location = new System.Drawing.Point(19, 469);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(203, 14);
            this.label49.TabIndex = 30115;
            this.label49.Text = "颅脑损伤患者昏迷时间：入院前";
            // 
            // txtRespNurse
            // 
            this.txtRespNurse.AccessibleDescription = "责任护士";
            this.txtRespNurse.Location = new System.Drawing.Point(277, 580);
            this.txtRespNurse.MaxLength = 50;
            this.txtRespNurse.Name = "txtRespNurse";
            this.txtRespNurse.ReadOnly = true;
            this.txtRespNurse.Size = new System.Drawing.Size(84, 23);
            this.txtRespNurse.TabIndex = 30114;
            // 
            // m_cmdRespNurse
            // 
            this.m_cmdRespNurse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdRespNurse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdRespNurse.Location = new System.Drawing.Point(185, 580);
            this.m_cmdRespNurse.Name = "m_cmdRespNurse";
            this.m_cmdRespNurse.Size = new System.Drawing.Size(92, 24);
            this.m_cmdRespNurse.TabIndex = 30090;
            this.m_cmdRespNurse.Text = "责任护士:";
            this.m_cmdRespNurse.UseVisualStyleBackColor = false;
            // 
            // dtpQCTime
            // 
            this.dtpQCTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dtpQCTime.Location = new System.Drawing.Point(622, 615);
            this.dtpQCTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Chinese_LongDateFormatTimeHM;
            this.dtpQCTime.Mask = "0000年90月90日";
            this.dtpQCTime.Name = "dtpQCTime";
            this.dtpQCTime.Size = new System.Drawing.Size(128, 23);
            this.dtpQCTime.TabIndex = 30113;
            this.dtpQCTime.ValidatingType = typeof(System.DateTime);
            // 
            // txtAttendInForAdvancesStudyDt
            // 
            this.txtAttendInForAdvancesStudyDt.AccessibleDescription = "进修医师";
            this.txtAttendInForAdvancesStudyDt.Location = new System.Drawing.Point(102, 580);
            this.txtAttendInForAdvancesStudyDt.MaxLength = 50;
            this.txtAttendInForAdvancesStudyDt.Name = "txtAttendInForAdvancesStudyDt";
            this.txtAttendInForAdvancesStudyDt.Size = new System.Drawing.Size(80, 23);
            this.txtAttendInForAdvancesStudyDt.TabIndex = 30109;
            // 
            // m_cmdAttendInForAdvancesStudyDt
            // 
            this.m_cmdAttendInForAdvancesStudyDt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdAttendInForAdvancesStudyDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdAttendInForAdvancesStudyDt.ForeColor = System.Drawing.Color.Black;
            this.m_cmdAttendInForAdvancesStudyDt.Location = new System.Drawing.Point(18, 579);
            this.m_cmdAttendInForAdvancesStudyDt.Name = "m_cmdAttendInForAdvancesStudyDt";
            this.m_cmdAttendInForAdvancesStudyDt.Size = new System.Drawing.Size(84, 24);
            this.m_cmdAttendInForAdvancesStudyDt.TabIndex = 30088;
            this.m_cmdAttendInForAdvancesStudyDt.Text = "进修医师:";
            this.m_cmdAttendInForAdvancesStudyDt.UseVisualStyleBackColor = false;
            // 
            // txtCoder
            // 
            this.txtCoder.AccessibleDescription = "编码员";
            this.txtCoder.Location = new System.Drawing.Point(629, 579);
            this.txtCoder.Name = "txtCoder";
            this.txtCoder.ReadOnly = true;
            this.txtCoder.Size = new System.Drawing.Size(84, 23);
            this.txtCoder.TabIndex = 30108;
            // 
            // txtInHjalririaDt
            // 
            this.txtInHjalririaDt.AccessibleDescription = "住院医师";
            this.txtInHjalririaDt.Location = new System.Drawing.Point(685, 546);
            this.txtInHjalririaDt.Name = "txtInHjalririaDt";
            this.txtInHjalririaDt.ReadOnly = true;
            this.txtInHjalririaDt.Size = new System.Drawing.Size(84, 23);
            this.txtInHjalririaDt.TabIndex = 30107;
            // 
            // txtQCNurse
            // 
            this.txtQCNurse.AccessibleDescription = "质控护士";
            this.txtQCNurse.Location = new System.Drawing.Point(503, 615);
            this.txtQCNurse.Name = "txtQCNurse";
            this.txtQCNurse.ReadOnly = true;
            this.txtQCNurse.Size = new System.Drawing.Size(70, 23);
            this.txtQCNurse.TabIndex = 30112;
            // 
            // txtIntern
            // 
            this.txtIntern.AccessibleDescription = "实习医师";
            this.txtIntern.Location = new System.Drawing.Point(457, 579);
            this.txtIntern.MaxLength = 50;
            this.txtIntern.Name = "txtIntern";
            this.txtIntern.Size = new System.Drawing.Size(76, 23);
            this.txtIntern.TabIndex = 30111;
            // 
            // txtDt
            // 
            this.txtDt.AccessibleDescription = "主治医师";
            this.txtDt.Location = new System.Drawing.Point(515, 545);
            this.txtDt.Name = "txtDt";
            this.txtDt.ReadOnly = true;
            this.txtDt.Size = new System.Drawing.Size(76, 23);
            this.txtDt.TabIndex = 30110;
            // 
            // txtQCDt
            // 
            this.txtQCDt.AccessibleDescription = "质控医师";
            this.txtQCDt.Location = new System.Drawing.Point(340, 617);
            this.txtQCDt.Name = "txtQCDt";
            this.txtQCDt.ReadOnly = true;
            this.txtQCDt.Size = new System.Drawing.Size(76, 23);
            this.txtQCDt.TabIndex = 30104;
            // 
            // txtSubDirectorDt
            // 
            this.txtSubDirectorDt.AccessibleDescription = "主（副主）任医师";
            this.txtSubDirectorDt.Location = new System.Drawing.Point(344, 545);
            this.txtSubDirectorDt.Name = "txtSubDirectorDt";
            this.txtSubDirectorDt.ReadOnly = true;
            this.txtSubDirectorDt.Size = new System.Drawing.Size(76, 23);
            this.txtSubDirectorDt.TabIndex = 30105;
            // 
            // txtDirectorDt
            // 
            this.txtDirectorDt.AccessibleDescription = "科主任";
            this.txtDirectorDt.Location = new System.Drawing.Point(102, 546);
            this.txtDirectorDt.Name = "txtDirectorDt";
            this.txtDirectorDt.ReadOnly = true;
            this.txtDirectorDt.Size = new System.Drawing.Size(80, 23);
            this.txtDirectorDt.TabIndex = 30106;
            // 
            // gpbQuality
            // 
            this.gpbQuality.Controls.Add(this.rdbQuality3);
            this.gpbQuality.Controls.Add(this.rdbQuality2);
            this.gpbQuality.Controls.Add(this.rdbQuality1);
            this.gpbQuality.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpbQuality.ForeColor = System.Drawing.Color.Black;
            this.gpbQuality.Location = new System.Drawing.Point(92, 601);
            this.gpbQuality.Name = "gpbQuality";
            this.gpbQuality.Size = new System.Drawing.Size(160, 41);
            this.gpbQuality.TabIndex = 30095;
            this.gpbQuality.TabStop = false;
            // 
            // rdbQuality3
            // 
            this.rdbQuality3.Location = new System.Drawing.Point(107, 12);
            this.rdbQuality3.Name = "rdbQuality3";
            this.rdbQuality3.Size = new System.Drawing.Size(56, 20);
            this.rdbQuality3.TabIndex = 2;
            this.rdbQuality3.Text = "3.丙";
            // 
            // rdbQuality2
            // 
            this.rdbQuality2.Location = new System.Drawing.Point(56, 12);
            this.rdbQuality2.Name = "rdbQuality2";
            this.rdbQuality2.Size = new System.Drawing.Size(56, 20);
            this.rdbQuality2.TabIndex = 1;
            this.rdbQuality2.Text = "2.乙";
            // 
            // rdbQuality1
            // 
            this.rdbQuality1.Location = new System.Drawing.Point(0, 12);
            this.rdbQuality1.Name = "rdbQuality1";
            this.rdbQuality1.Size = new System.Drawing.Size(55, 20);
            this.rdbQuality1.TabIndex = 0;
            this.rdbQuality1.Text = "1.甲";
            // 
            // lblQualityTitle
            // 
            this.lblQualityTitle.AutoSize = true;
            this.lblQualityTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQualityTitle.ForeColor = System.Drawing.Color.Black;
            this.lblQualityTitle.Location = new System.Drawing.Point(15, 617);
            this.lblQualityTitle.Name = "lblQualityTitle";
            this.lblQualityTitle.Size = new System.Drawing.Size(77, 14);
            this.lblQualityTitle.TabIndex = 30102;
            this.lblQualityTitle.Text = "*病案质量:";
            // 
            // lblQCDateTitle
            // 
            this.lblQCDateTitle.AutoSize = true;
            this.lblQCDateTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQCDateTitle.Location = new System.Drawing.Point(578, 621);
            this.lblQCDateTitle.Name = "lblQCDateTitle";
            this.lblQCDateTitle.Size = new System.Drawing.Size(42, 14);
            this.lblQCDateTitle.TabIndex = 30103;
            this.lblQCDateTitle.Text = "日期:";
            // 
            // m_cmdQCNurse
            this.m_cmdQCNurse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdQCNurse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdQCNurse.Location = new System.Drawing.Point(422, 614);
            this.m_cmdQCNurse.Name = "m_cmdQCNurse";
            this.m_cmdQCNurse.Size = new System.Drawing.Size(79, 24);
            this.m_cmdQCNurse.TabIndex = 30097;
            this.m_cmdQCNurse.Text = "*质控护士:";
            this.m_cmdQCNurse.UseVisualStyleBackColor = false;
            // 
            // m_cmdQCDt
            this.m_cmdQCDt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdQCDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdQCDt.ForeColor = System.Drawing.Color.Black;
            this.m_cmdQCDt.Location = new System.Drawing.Point(257, 616);
            this.m_cmdQCDt.Name = "m_cmdQCDt";
            this.m_cmdQCDt.Size = new System.Drawing.Size(79, 24);
            this.m_cmdQCDt.TabIndex = 30096;
            this.m_cmdQCDt.Text = "*质控医师:";
            this.m_cmdQCDt.UseVisualStyleBackColor = false;
            // 
            // m_cmdCoder
            this.m_cmdCoder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdCoder.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCoder.Location = new System.Drawing.Point(537, 579);
            this.m_cmdCoder.Name = "m_cmdCoder";
            this.m_cmdCoder.Size = new System.Drawing.Size(92, 24);
            this.m_cmdCoder.TabIndex = 30094;
            this.m_cmdCoder.Text = "编 码 员:";
            this.m_cmdCoder.UseVisualStyleBackColor = false;
            // 
            // m_cmdIntern
            this.m_cmdIntern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdIntern.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdIntern.Location = new System.Drawing.Point(367, 579);
            this.m_cmdIntern.Name = "m_cmdIntern";
            this.m_cmdIntern.Size = new System.Drawing.Size(92, 24);
            this.m_cmdIntern.TabIndex = 30092;
            this.m_cmdIntern.Text = "实习医师:";
            this.m_cmdIntern.UseVisualStyleBackColor = false;
            // 
            // m_cmdInHjalririaDt
            this.m_cmdInHjalririaDt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdInHjalririaDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdInHjalririaDt.Location = new System.Drawing.Point(593, 545);
            this.m_cmdInHjalririaDt.Name = "m_cmdInHjalririaDt";
            this.m_cmdInHjalririaDt.Size = new System.Drawing.Size(92, 24);
            this.m_cmdInHjalririaDt.TabIndex = 30093;
            this.m_cmdInHjalririaDt.Text = "*住院医师:";
            this.m_cmdInHjalririaDt.UseVisualStyleBackColor = false;
            // 
            // m_grpAccordWithDiagnosisTitle
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordClinicWithPathology);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordRadiateWithPathology);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordBeforeOperationWithAfter);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordInWithOut);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordWithOutHjalriria);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordWithOutHjalriria);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordInWithOutTitle);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordBeforeOperationWithAfterTitle);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordClinicWithPathologyTitle);
            this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordRadiateWithPathologyTitle);
            this.m_grpAccordWithDiagnosisTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_grpAccordWithDiagnosisTitle.ForeColor = System.Drawing.Color.Black;
            this.m_grpAccordWithDiagnosisTitle.Location = new System.Drawing.Point(20, 493);
            this.m_grpAccordWithDiagnosisTitle.Name = "m_grpAccordWithDiagnosisTitle";
            this.m_grpAccordWithDiagnosisTitle.Size = new System.Drawing.Size(608, 43);
            this.m_grpAccordWithDiagnosisTitle.TabIndex = 30084;
            this.m_grpAccordWithDiagnosisTitle.TabStop = false;
            this.m_grpAccordWithDiagnosisTitle.Text = "诊断符合情况:0.未做 1.符合 2.不符合 3.不肯定";
            // 
            // txtAccordClinicWithPathology
            // 
            this.txtAccordClinicWithPathology.BackColor = System.Drawing.Color.White;
            this.txtAccordClinicWithPathology.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAccordClinicWithPathology.ForeColor = System.Drawing.Color.Black;
            this.txtAccordClinicWithPathology.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAccordClinicWithPathology.Location = new System.Drawing.Point(448, 19);
            this.txtAccordClinicWithPathology.m_BlnIgnoreUserInfo = false;
            this.txtAccordClinicWithPathology.m_BlnPartControl = false;
            this.txtAccordClinicWithPathology.m_BlnReadOnly = false;
            this.txtAccordClinicWithPathology.m_BlnUnderLineDST = false;
            this.txtAccordClinicWithPathology.m_ClrDST = System.Drawing.Color.Red;
            this.txtAccordClinicWithPathology.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAccordClinicWithPathology.m_IntCanModifyTime = 6;
            this.txtAccordClinicWithPathology.m_IntPartControlLength = 0;
            this.txtAccordClinicWithPathology.m_IntPartControlStartIndex = 0;
            this.txtAccordClinicWithPathology.m_StrUserID = "";
            this.txtAccordClinicWithPathology.m_StrUserName = "";
            this.txtAccordClinicWithPathology.MaxLength = 5;
            this.txtAccordClinicWithPathology.Multiline = false;
            this.txtAccordClinicWithPathology.Name = "txtAccordClinicWithPathology";
            this.txtAccordClinicWithPathology.Size = new System.Drawing.Size(28, 20);
            this.txtAccordClinicWithPathology.TabIndex = 7;
            this.txtAccordClinicWithPathology.Text = "";
            // 
            // txtAccordRadiateWithPathology
            this.txtAccordRadiateWithPathology.AccessibleDescription = "放射与病理";
            this.txtAccordRadiateWithPathology.BackColor = System.Drawing.Color.White;
            this.txtAccordRadiateWithPathology.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccordRadiateWithPathology.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAccordRadiateWithPathology.ForeColor = System.Drawing.Color.Black;
            this.txtAccordRadiateWithPathology.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAccordRadiateWithPathology.Location = new System.Drawing.Point(572, 19);
            this.txtAccordRadiateWithPathology.m_BlnIgnoreUserInfo = false;
            this.txtAccordRadiateWithPathology.m_BlnPartControl = false;
            this.txtAccordRadiateWithPathology.m_BlnReadOnly = false;
            this.txtAccordRadiateWithPathology.m_BlnUnderLineDST = false;
            this.txtAccordRadiateWithPathology.m_ClrDST = System.Drawing.Color.Red;
            this.txtAccordRadiateWithPathology.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAccordRadiateWithPathology.m_IntCanModifyTime = 6;
            this.txtAccordRadiateWithPathology.m_IntPartControlLength = 0;
            this.txtAccordRadiateWithPathology.m_IntPartControlStartIndex = 0;
            this.txtAccordRadiateWithPathology.m_StrUserID = "";
            this.txtAccordRadiateWithPathology.m_StrUserName = "";
            this.txtAccordRadiateWithPathology.MaxLength = 5;
            this.txtAccordRadiateWithPathology.Multiline = false;
            this.txtAccordRadiateWithPathology.Name = "txtAccordRadiateWithPathology";
            this.txtAccordRadiateWithPathology.Size = new System.Drawing.Size(28, 20);
            this.txtAccordRadiateWithPathology.TabIndex = 9;
            this.txtAccordRadiateWithPathology.Text = "";
            // 
            // txtAccordBeforeOperationWithAfter
            this.txtAccordBeforeOperationWithAfter.AccessibleDescription = "术前与术后";
            this.txtAccordBeforeOperationWithAfter.BackColor = System.Drawing.Color.White;
            this.txtAccordBeforeOperationWithAfter.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAccordBeforeOperationWithAfter.ForeColor = System.Drawing.Color.Black;
            this.txtAccordBeforeOperationWithAfter.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAccordBeforeOperationWithAfter.Location = new System.Drawing.Point(328, 19);
            this.txtAccordBeforeOperationWithAfter.m_BlnIgnoreUserInfo = false;
            this.txtAccordBeforeOperationWithAfter.m_BlnPartControl = false;
            this.txtAccordBeforeOperationWithAfter.m_BlnReadOnly = false;
            this.txtAccordBeforeOperationWithAfter.m_BlnUnderLineDST = false;
            this.txtAccordBeforeOperationWithAfter.m_ClrDST = System.Drawing.Color.Red;
            this.txtAccordBeforeOperationWithAfter.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAccordBeforeOperationWithAfter.m_IntCanModifyTime = 6;
            this.txtAccordBeforeOperationWithAfter.m_IntPartControlLength = 0;
            this.txtAccordBeforeOperationWithAfter.m_IntPartControlStartIndex = 0;
            this.txtAccordBeforeOperationWithAfter.m_StrUserID = "";
            this.txtAccordBeforeOperationWithAfter.m_StrUserName = "";
            this.txtAccordBeforeOperationWithAfter.MaxLength = 5;
            this.txtAccordBeforeOperationWithAfter.Multiline = false;
            this.txtAccordBeforeOperationWithAfter.Name = "txtAccordBeforeOperationWithAfter";
            this.txtAccordBeforeOperationWithAfter.Size = new System.Drawing.Size(28, 20);
            this.txtAccordBeforeOperationWithAfter.TabIndex = 5;
            this.txtAccordBeforeOperationWithAfter.Text = "";
            // 
            // txtAccordInWithOut
            this.txtAccordInWithOut.AccessibleDescription = "入院与出院";
            this.txtAccordInWithOut.BackColor = System.Drawing.Color.White;
            this.txtAccordInWithOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccordInWithOut.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAccordInWithOut.ForeColor = System.Drawing.Color.Black;
            this.txtAccordInWithOut.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAccordInWithOut.Location = new System.Drawing.Point(204, 19);
            this.txtAccordInWithOut.m_BlnIgnoreUserInfo = false;
            this.txtAccordInWithOut.m_BlnPartControl = false;
            this.txtAccordInWithOut.m_BlnReadOnly = false;
            this.txtAccordInWithOut.m_BlnUnderLineDST = false;
            this.txtAccordInWithOut.m_ClrDST = System.Drawing.Color.Red;
            this.txtAccordInWithOut.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAccordInWithOut.m_IntCanModifyTime = 6;
            this.txtAccordInWithOut.m_IntPartControlLength = 0;
            this.txtAccordInWithOut.m_IntPartControlStartIndex = 0;
            this.txtAccordInWithOut.m_StrUserID = "";
            this.txtAccordInWithOut.m_StrUserName = "";
            this.txtAccordInWithOut.MaxLength = 5;
            this.txtAccordInWithOut.Multiline = false;
            this.txtAccordInWithOut.Name = "txtAccordInWithOut";
            this.txtAccordInWithOut.Size = new System.Drawing.Size(28, 20);
            this.txtAccordInWithOut.TabIndex = 3;
            this.txtAccordInWithOut.Text = "";
            // 
            // txtAccordWithOutHjalriria
            this.txtAccordWithOutHjalriria.AccessibleDescription = "门诊与出院";
            this.txtAccordWithOutHjalriria.BackColor = System.Drawing.Color.White;
            this.txtAccordWithOutHjalriria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccordWithOutHjalriria.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAccordWithOutHjalriria.ForeColor = System.Drawing.Color.Black;
            this.txtAccordWithOutHjalriria.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAccordWithOutHjalriria.Location = new System.Drawing.Point(84, 19);
            this.txtAccordWithOutHjalriria.m_BlnIgnoreUserInfo = false;
            this.txtAccordWithOutHjalriria.m_BlnPartControl = false;
            this.txtAccordWithOutHjalriria.m_BlnReadOnly = false;
            this.txtAccordWithOutHjalriria.m_BlnUnderLineDST = false;
            this.txtAccordWithOutHjalriria.m_ClrDST = System.Drawing.Color.Red;
            this.txtAccordWithOutHjalriria.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAccordWithOutHjalriria.m_IntCanModifyTime = 6;
            this.txtAccordWithOutHjalriria.m_IntPartControlLength = 0;
            this.txtAccordWithOutHjalriria.m_IntPartControlStartIndex = 0;
            this.txtAccordWithOutHjalriria.m_StrUserID = "";
            this.txtAccordWithOutHjalriria.m_StrUserName = "";
            this.txtAccordWithOutHjalriria.MaxLength = 5;
            this.txtAccordWithOutHjalriria.Multiline = false;
            this.txtAccordWithOutHjalriria.Name = "txtAccordWithOutHjalriria";
            this.txtAccordWithOutHjalriria.Size = new System.Drawing.Size(28, 20);
            this.txtAccordWithOutHjalriria.TabIndex = 1;
            this.txtAccordWithOutHjalriria.Text = "";
            // 
            // lblAccordWithOutHjalriria
            this.lblAccordWithOutHjalriria.AutoSize = true;
            this.lblAccordWithOutHjalriria.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccordWithOutHjalriria.Location = new System.Drawing.Point(8, 23);
            this.lblAccordWithOutHjalriria.Name = "lblAccordWithOutHjalriria";
            this.lblAccordWithOutHjalriria.Size = new System.Drawing.Size(77, 14);
            this.lblAccordWithOutHjalriria.TabIndex = 0;
            this.lblAccordWithOutHjalriria.Text = "门诊与出院";
            // 
            // lblAccordInWithOutTitle
            this.lblAccordInWithOutTitle.AutoSize = true;
            this.lblAccordInWithOutTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccordInWithOutTitle.Location = new System.Drawing.Point(128, 23);
            this.lblAccordInWithOutTitle.Name = "lblAccordInWithOutTitle";
            this.lblAccordInWithOutTitle.Size = new System.Drawing.Size(77, 14);
            this.lblAccordInWithOutTitle.TabIndex = 2;
            this.lblAccordInWithOutTitle.Text = "入院与出院";
            // 
            // lblAccordBeforeOperationWithAfterTitle
            this.lblAccordBeforeOperationWithAfterTitle.AutoSize = true;
            this.lblAccordBeforeOperationWithAfterTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccordBeforeOperationWithAfterTitle.Location = new System.Drawing.Point(248, 23);
            this.lblAccordBeforeOperationWithAfterTitle.Name = "lblAccordBeforeOperationWithAfterTitle";
            this.lblAccordBeforeOperationWithAfterTitle.Size = new System.Drawing.Size(77, 14);
            this.lblAccordBeforeOperationWithAfterTitle.TabIndex = 4;
            this.lblAccordBeforeOperationWithAfterTitle.Text = "术前与术后";
            // 
            // lblAccordClinicWithPathologyTitle
            this.lblAccordClinicWithPathologyTitle.AutoSize = true;
            this.lblAccordClinicWithPathologyTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccordClinicWithPathologyTitle.Location = new System.Drawing.Point(372, 23);
            this.lblAccordClinicWithPathologyTitle.Name = "lblAccordClinicWithPathologyTitle";
            this.lblAccordClinicWithPathologyTitle.Size = new System.Drawing.Size(77, 14);
            this.lblAccordClinicWithPathologyTitle.TabIndex = 6;
            this.lblAccordClinicWithPathologyTitle.Text = "临床与病理";
            // 
            // lblAccordRadiateWithPathologyTitle
            this.lblAccordRadiateWithPathologyTitle.AutoSize = true;
            this.lblAccordRadiateWithPathologyTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccordRadiateWithPathologyTitle.Location = new System.Drawing.Point(492, 23);
            this.lblAccordRadiateWithPathologyTitle.Name = "lblAccordRadiateWithPathologyTitle";
            this.lblAccordRadiateWithPathologyTitle.Size = new System.Drawing.Size(77, 14);
            this.lblAccordRadiateWithPathologyTitle.TabIndex = 8;
            this.lblAccordRadiateWithPathologyTitle.Text = "放射与病理";
            // 
            // m_cmdDt
            this.m_cmdDt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDt.Location = new System.Drawing.Point(423, 544);
            this.m_cmdDt.Name = "m_cmdDt";
            this.m_cmdDt.Size = new System.Drawing.Size(92, 24);
            this.m_cmdDt.TabIndex = 30091;
            this.m_cmdDt.Text = "*主治医师:";
            this.m_cmdDt.UseVisualStyleBackColor = false;
            // 
            // lblSalveTitle
            this.lblSalveTitle.AutoSize = true;
            this.lblSalveTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalveTitle.ForeColor = System.Drawing.Color.Black;
            this.lblSalveTitle.Location = new System.Drawing.Point(639, 501);
            this.lblSalveTitle.Name = "lblSalveTitle";
            this.lblSalveTitle.Size = new System.Drawing.Size(35, 14);
            this.lblSalveTitle.TabIndex = 30098;
            this.lblSalveTitle.Text = "抢救";
            // 
            // m_cmdSubDirectorDt
            this.m_cmdSubDirectorDt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdSubDirectorDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSubDirectorDt.ForeColor = System.Drawing.Color.Black;
            this.m_cmdSubDirectorDt.Location = new System.Drawing.Point(185, 545);
            this.m_cmdSubDirectorDt.Name = "m_cmdSubDirectorDt";
            this.m_cmdSubDirectorDt.Size = new System.Drawing.Size(160, 24);
            this.m_cmdSubDirectorDt.TabIndex = 30089;
            this.m_cmdSubDirectorDt.Text = "*主任（副主任）医师:";
            this.m_cmdSubDirectorDt.UseVisualStyleBackColor = false;
            // 
            // txtSalveTimes
            this.txtSalveTimes.AccessibleDescription = "抢救";
            this.txtSalveTimes.BackColor = System.Drawing.Color.White;
            this.txtSalveTimes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSalveTimes.ForeColor = System.Drawing.Color.Black;
            this.txtSalveTimes.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSalveTimes.Location = new System.Drawing.Point(676, 499);
            this.txtSalveTimes.m_BlnIgnoreUserInfo = false;
            this.txtSalveTimes.m_BlnPartControl = false;
            this.txtSalveTimes.m_BlnReadOnly = false;
            this.txtSalveTimes.m_BlnUnderLineDST = false;
            this.txtSalveTimes.m_ClrDST = System.Drawing.Color.Red;
            this.txtSalveTimes.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSalveTimes.m_IntCanModifyTime = 6;
            this.txtSalveTimes.m_IntPartControlLength = 0;
            this.txtSalveTimes.m_IntPartControlStartIndex = 0;
            this.txtSalveTimes.m_StrUserID = "";
            this.txtSalveTimes.m_StrUserName = "";
            this.txtSalveTimes.MaxLength = 50;
            this.txtSalveTimes.Multiline = false;
            this.txtSalveTimes.Name = "txtSalveTimes";
            this.txtSalveTimes.Size = new System.Drawing.Size(40, 20);
            this.txtSalveTimes.TabIndex = 30085;
            this.txtSalveTimes.Text = "";
            // 
            // lblTims2
            this.lblTims2.AutoSize = true;
            this.lblTims2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTims2.ForeColor = System.Drawing.Color.Black;
            this.lblTims2.Location = new System.Drawing.Point(720, 502);
            this.lblTims2.Name = "lblTims2";
            this.lblTims2.Size = new System.Drawing.Size(21, 14);
            this.lblTims2.TabIndex = 30099;
            this.lblTims2.Text = "次";
            // 
            // m_cmdDirectorDt
            this.m_cmdDirectorDt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdDirectorDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDirectorDt.ForeColor = System.Drawing.Color.Black;
            this.m_cmdDirectorDt.Location = new System.Drawing.Point(18, 545);
            this.m_cmdDirectorDt.Name = "m_cmdDirectorDt";
            this.m_cmdDirectorDt.Size = new System.Drawing.Size(84, 24);
            this.m_cmdDirectorDt.TabIndex = 30087;
            this.m_cmdDirectorDt.Text = "*科主任:";
            this.m_cmdDirectorDt.UseVisualStyleBackColor = false;
            // 
            // lblSuccessTitle
            this.lblSuccessTitle.AutoSize = true;
            this.lblSuccessTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSuccessTitle.ForeColor = System.Drawing.Color.Black;
            this.lblSuccessTitle.Location = new System.Drawing.Point(640, 524);
            this.lblSuccessTitle.Name = "lblSuccessTitle";
            this.lblSuccessTitle.Size = new System.Drawing.Size(35, 14);
            this.lblSuccessTitle.TabIndex = 30100;
            this.lblSuccessTitle.Text = "成功";
            // 
            // lblTimes3
            this.lblTimes3.AutoSize = true;
            this.lblTimes3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimes3.ForeColor = System.Drawing.Color.Black;
            this.lblTimes3.Location = new System.Drawing.Point(720, 524);
            this.lblTimes3.Name = "lblTimes3";
            this.lblTimes3.Size = new System.Drawing.Size(21, 14);
            this.lblTimes3.TabIndex = 30101;
            this.lblTimes3.Text = "次";
            // 
            // txtSalveSuccess
            this.txtSalveSuccess.AccessibleDescription = "成功";
            this.txtSalveSuccess.BackColor = System.Drawing.Color.White;
            this.txtSalveSuccess.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSalveSuccess.ForeColor = System.Drawing.Color.Black;
            this.txtSalveSuccess.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSalveSuccess.Location = new System.Drawing.Point(676, 523);
            this.txtSalveSuccess.m_BlnIgnoreUserInfo = false;
            this.txtSalveSuccess.m_BlnPartControl = false;
            this.txtSalveSuccess.m_BlnReadOnly = false;
            this.txtSalveSuccess.m_BlnUnderLineDST = false;
            this.txtSalveSuccess.m_ClrDST = System.Drawing.Color.Red;
            this.txtSalveSuccess.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSalveSuccess.m_IntCanModifyTime = 6;
            this.txtSalveSuccess.m_IntPartControlLength = 0;
            this.txtSalveSuccess.m_IntPartControlStartIndex = 0;
            this.txtSalveSuccess.m_StrUserID = "";
            this.txtSalveSuccess.m_StrUserName = "";
            this.txtSalveSuccess.MaxLength = 50;
            this.txtSalveSuccess.Multiline = false;
            this.txtSalveSuccess.Name = "txtSalveSuccess";
            this.txtSalveSuccess.Size = new System.Drawing.Size(40, 20);
            this.txtSalveSuccess.TabIndex = 30086;
            this.txtSalveSuccess.Text = "";
            // 
            // txtSensitive
            this.txtSensitive.AccessibleDescription = "药物过敏";
            this.txtSensitive.BackColor = System.Drawing.Color.White;
            this.txtSensitive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSensitive.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSensitive.ForeColor = System.Drawing.Color.Black;
            this.txtSensitive.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSensitive.Location = new System.Drawing.Point(90, 410);
            this.txtSensitive.m_BlnIgnoreUserInfo = false;
            this.txtSensitive.m_BlnPartControl = false;
            this.txtSensitive.m_BlnReadOnly = false;
            this.txtSensitive.m_BlnUnderLineDST = false;
            this.txtSensitive.m_ClrDST = System.Drawing.Color.Red;
            this.txtSensitive.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSensitive.m_IntCanModifyTime = 6;
            this.txtSensitive.m_IntPartControlLength = 0;
            this.txtSensitive.m_IntPartControlStartIndex = 0;
            this.txtSensitive.m_StrUserID = "";
            this.txtSensitive.m_StrUserName = "";
            this.txtSensitive.MaxLength = 8000;
            this.txtSensitive.Multiline = false;
            this.txtSensitive.Name = "txtSensitive";
            this.txtSensitive.Size = new System.Drawing.Size(331, 22);
            this.txtSensitive.TabIndex = 30082;
            this.txtSensitive.Text = "";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.Location = new System.Drawing.Point(314, 446);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(42, 14);
            this.label48.TabIndex = 30081;
            this.label48.Text = "目的:";
            // 
            // txtInAgain
            this.txtInAgain.AccessibleDescription = "药物过敏";
            this.txtInAgain.BackColor = System.Drawing.Color.White;
            this.txtInAgain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInAgain.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInAgain.ForeColor = System.Drawing.Color.Black;
            this.txtInAgain.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtInAgain.Location = new System.Drawing.Point(363, 442);
            this.txtInAgain.m_BlnIgnoreUserInfo = false;
            this.txtInAgain.m_BlnPartControl = false;
            this.txtInAgain.m_BlnReadOnly = false;
            this.txtInAgain.m_BlnUnderLineDST = false;
            this.txtInAgain.m_ClrDST = System.Drawing.Color.Red;
            this.txtInAgain.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtInAgain.m_IntCanModifyTime = 6;
            this.txtInAgain.m_IntPartControlLength = 0;
            this.txtInAgain.m_IntPartControlStartIndex = 0;
            this.txtInAgain.m_StrUserID = "";
            this.txtInAgain.m_StrUserName = "";
            this.txtInAgain.MaxLength = 8000;
            this.txtInAgain.Multiline = false;
            this.txtInAgain.Name = "txtInAgain";
            this.txtInAgain.Size = new System.Drawing.Size(393, 22);
            this.txtInAgain.TabIndex = 30080;
            this.txtInAgain.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.m_rdbIn31Yes);
            this.groupBox1.Controls.Add(this.m_rdbIn31No);
            this.groupBox1.Location = new System.Drawing.Point(199, 434);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(105, 30);
            this.groupBox1.TabIndex = 30079;
            this.groupBox1.TabStop = false;
            // 
            // m_rdbIn31Yes
            this.m_rdbIn31Yes.AutoSize = true;
            this.m_rdbIn31Yes.Location = new System.Drawing.Point(45, 11);
            this.m_rdbIn31Yes.Name = "m_rdbIn31Yes";
            this.m_rdbIn31Yes.Size = new System.Drawing.Size(35, 16);
            this.m_rdbIn31Yes.TabIndex = 30026;
            this.m_rdbIn31Yes.Text = "有";
            this.m_rdbIn31Yes.UseVisualStyleBackColor = true;
            // 
            // m_rdbIn31No
            // 
            this.m_rdbIn31No.AccessibleDescription = "无过敏";
            this.m_rdbIn31No.AutoSize = true;
            this.m_rdbIn31No.Checked = true;
            this.m_rdbIn31No.Location = new System.Drawing.Point(6, 11);
            this.m_rdbIn31No.Name = "m_rdbIn31No";
            this.m_rdbIn31No.Size = new System.Drawing.Size(35, 16);
            this.m_rdbIn31No.TabIndex = 30025;
            this.m_rdbIn31No.TabStop = true;
            this.m_rdbIn31No.Text = "无";
            this.m_rdbIn31No.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label47.ForeColor = System.Drawing.Color.Black;
            this.label47.Location = new System.Drawing.Point(14, 445);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(189, 14);
            this.label47.TabIndex = 30078;
            this.label47.Text = "是否有出院31天内再住院计划";
            // 
            // gpbSensitive
            // 
            this.gpbSensitive.BackColor = System.Drawing.Color.Transparent;
            this.gpbSensitive.Controls.Add(this.m_rdbYes);
            this.gpbSensitive.Controls.Add(this.m_rdbNo);
            this.gpbSensitive.Location = new System.Drawing.Point(422, 411);
            this.gpbSensitive.Name = "gpbSensitive";
            this.gpbSensitive.Size = new System.Drawing.Size(105, 28);
            this.gpbSensitive.TabIndex = 30077;
            this.gpbSensitive.TabStop = false;
            // 
            // m_rdbYes
            this.m_rdbYes.AutoSize = true;
            this.m_rdbYes.Location = new System.Drawing.Point(43, 9);
            this.m_rdbYes.Name = "m_rdbYes";
            this.m_rdbYes.Size = new System.Drawing.Size(35, 16);
            this.m_rdbYes.TabIndex = 30026;
            this.m_rdbYes.Text = "有";
            this.m_rdbYes.UseVisualStyleBackColor = true;
            // 
            // m_rdbNo
            // 
            this.m_rdbNo.AccessibleDescription = "无过敏";
        }

        #endregion
    }
}
