namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 慢性病管理
    /// </summary>
    public partial class ctlChronicDiseasesManageMain : System.Windows.Forms.UserControl, jalmeDor.CommunitySystem.IWorkItem
    {
        private void InitializeComponentPart2()
        {
            this.m_dgvDesQuestion.Size = new System.Drawing.Size(836, 234);
            this.m_dgvDesQuestion.TabIndex = 12;
            this.m_dgvDesQuestion.RowEnter +=new System.Windows.Forms.DataGridViewCellEventHandler(m_dgvDesQuestion_RowEnter);
     
			//m_colInhabitantId
			this.m_colInhabitantId.DataPropertyName = "inhabitantid_chr";
			this.m_colInhabitantId.HeaderText = "居民健康档案号";
			this.m_colInhabitantId.Name = "m_colInhabitantId";
			this.m_colInhabitantId.ReadOnly = true;
			this.m_colInhabitantId.Width = 120;
			//m_colDesDate
			this.m_colDesDate.DataPropertyName = "checkeddate_dat";
			this.m_colDesDate.HeaderText = "日期";
			this.m_colDesDate.Name = "m_colDesDate";
			this.m_colDesDate.ReadOnly = true;
			this.m_colDesDate.Width = 90;
			//m_colMainQuestion
			this.m_colMainQuestion.DataPropertyName = "mainquestion_vchr";
			this.m_colMainQuestion.HeaderText = "主要健康问题";
			this.m_colMainQuestion.Name = "m_colMainQuestion";
			this.m_colMainQuestion.ReadOnly = true;
			this.m_colMainQuestion.Width = 120;
			//m_colS
			this.m_colS.DataPropertyName = "subjectiveinfo_vchr";
			this.m_colS.HeaderText = "S";
			this.m_colS.Name = "m_colS";
			this.m_colS.ReadOnly = true;
			this.m_colS.Width = 120;
			//m_colO
			this.m_colO.DataPropertyName = "impersonalityinfo_vchr";
			this.m_colO.HeaderText = "O";
			this.m_colO.Name = "m_colO";
			this.m_colO.ReadOnly = true;
			this.m_colO.Width = 120;
			//m_colA
			this.m_colA.DataPropertyName = "evaluate_vchr";
			this.m_colA.HeaderText = "A";
			this.m_colA.Name = "m_colA";
			this.m_colA.ReadOnly = true;
			this.m_colA.Width = 120;
			//m_colP
			this.m_colP.DataPropertyName = "plan_vchr";
			this.m_colP.HeaderText = "P";
			this.m_colP.Name = "m_colP";
			this.m_colP.ReadOnly = true;
			this.m_colP.Width = 120;
			//m_colHBQuesRecordDat
			this.m_colHBQuesRecordDat.DataPropertyName = "recorddate_dat";
			this.m_colHBQuesRecordDat.HeaderText = "记录时间";
			this.m_colHBQuesRecordDat.Name = "m_colHBQuesRecordDat";
			this.m_colHBQuesRecordDat.ReadOnly = true;
			this.m_colHBQuesRecordDat.Visible = false;

            this.m_txtPlan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPlan.Location = new System.Drawing.Point(600, 77);
            this.m_txtPlan.Multiline = true;
            this.m_txtPlan.Name = "m_txtPlan";
            this.m_txtPlan.Size = new System.Drawing.Size(221, 55);
            this.m_txtPlan.TabIndex = 5;
            this.m_txtPlan.TextChanged += new System.EventHandler(this.m_mthHBRecordSOAP_Changed);
            this.m_txtEvaluate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtEvaluate.Location = new System.Drawing.Point(600, 14);
            this.m_txtEvaluate.Multiline = true;
            this.m_txtEvaluate.Name = "m_txtEvaluate";
            this.m_txtEvaluate.Size = new System.Drawing.Size(221, 55);
            this.m_txtEvaluate.TabIndex = 4;
            this.m_txtEvaluate.TextChanged += new System.EventHandler(this.m_mthHBRecordSOAP_Changed);
            this.m_txtImpersonalityInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtImpersonalityInfo.Location = new System.Drawing.Point(305, 77);
            this.m_txtImpersonalityInfo.Multiline = true;
            this.m_txtImpersonalityInfo.Name = "m_txtImpersonalityInfo";
            this.m_txtImpersonalityInfo.Size = new System.Drawing.Size(221, 55);
            this.m_txtImpersonalityInfo.TabIndex = 3;
            this.m_txtImpersonalityInfo.TextChanged += new System.EventHandler(this.m_mthHBRecordSOAP_Changed);
            this.m_txtSubjectiveInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtSubjectiveInfo.Location = new System.Drawing.Point(306, 14);
            this.m_txtSubjectiveInfo.Multiline = true;
            this.m_txtSubjectiveInfo.Name = "m_txtSubjectiveInfo";
            this.m_txtSubjectiveInfo.Size = new System.Drawing.Size(221, 55);
            this.m_txtSubjectiveInfo.TabIndex = 2;
            this.m_txtSubjectiveInfo.TextChanged += new System.EventHandler(this.m_mthHBRecordSOAP_Changed);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(548, 81);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(56, 14);
            this.label26.TabIndex = 7;
            this.label26.Text = "P(计划)";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(548, 18);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(56, 14);
            this.label25.TabIndex = 6;
            this.label25.Text = "A(评估)";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(224, 81);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(84, 14);
            this.label24.TabIndex = 5;
            this.label24.Text = "O(客观资料)";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(225, 17);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(84, 14);
            this.label23.TabIndex = 4;
            this.label23.Text = "S(主观资料)";
            // 
            // m_txtHypMainQues
            // 
            this.m_txtHypMainQues.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtHypMainQues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtHypMainQues.Location = new System.Drawing.Point(97, 76);
            this.m_txtHypMainQues.Name = "m_txtHypMainQues";
            this.m_txtHypMainQues.ReadOnly = true;
            this.m_txtHypMainQues.Size = new System.Drawing.Size(127, 23);
            this.m_txtHypMainQues.TabIndex = 1;
            this.m_txtHypMainQues.Text = "高血压病";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(2, 79);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(105, 14);
            this.label22.TabIndex = 2;
            this.label22.Text = "主要健康问题：";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(105, 14);
            this.label21.TabIndex = 0;
            this.label21.Text = "*   日    期：";
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage8.Controls.Add(this.m_gboHBFlow);
            this.tabPage8.Location = new System.Drawing.Point(4, 26);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(842, 379);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "高血压病情流程表";
            // 
            // m_gboHBFlow
            // 
            this.m_gboHBFlow.Controls.Add(this.m_dgvHighBloodFlow);
            this.m_gboHBFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gboHBFlow.ForeColor = System.Drawing.Color.Red;
            this.m_gboHBFlow.Location = new System.Drawing.Point(3, 3);
            this.m_gboHBFlow.Name = "m_gboHBFlow";
            this.m_gboHBFlow.Size = new System.Drawing.Size(836, 375);
            this.m_gboHBFlow.TabIndex = 0;
            this.m_gboHBFlow.TabStop = false;
            this.m_gboHBFlow.Text = "高血压病情流程表(右击下面的列表便可以进入编辑界面)";
            // 
            // m_dgvHighBloodFlow
            // 
            this.m_dgvHighBloodFlow.AllowUserToAddRows = false;
            this.m_dgvHighBloodFlow.AllowUserToDeleteRows = false;
            this.m_dgvHighBloodFlow.BackgroundColor = System.Drawing.Color.Beige;
            this.m_dgvHighBloodFlow.ColumnHeadersHeight = 28;
            this.m_dgvHighBloodFlow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvHighBloodFlow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colCheckedDate,
            this.m_colSymptom,
            this.m_colStature,
            this.m_colWeight,
            this.m_colWeightExponential,
            this.m_colBloodPinch,
            this.m_colExtend,
            this.m_colAuscultateHeart,
            this.m_colEyeground,
            this.m_colCardiogram,
            this.m_colEmictionRoutine,
            this.m_colCholesterin,
            this.m_colGlycerin,
            this.m_colLowLipoprotein,
            this.m_colHighLipoprotein,
            this.m_colCheckedOther,
            this.m_colOther,
            this.m_colTreatment,
            this.m_colHealthInstruct,
            this.m_colDutyDoctor,
            this.m_colDutyDocId,
            this.m_colHBFlowRecordDat,
            this.m_colHBFlowInID});
            this.m_dgvHighBloodFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvHighBloodFlow.Location = new System.Drawing.Point(3, 17);
            this.m_dgvHighBloodFlow.MultiSelect = false;
            this.m_dgvHighBloodFlow.Name = "m_dgvHighBloodFlow";
            this.m_dgvHighBloodFlow.ReadOnly = true;
            this.m_dgvHighBloodFlow.RowHeadersVisible = false;
            this.m_dgvHighBloodFlow.RowHeadersWidth = 15;
            this.m_dgvHighBloodFlow.RowTemplate.Height = 23;
            this.m_dgvHighBloodFlow.Size = new System.Drawing.Size(830, 355);
            this.m_dgvHighBloodFlow.TabIndex = 0;
            // 
            // m_colCheckedDate
            // 
            this.m_colCheckedDate.DataPropertyName = "checkeddate_dat";
            this.m_colCheckedDate.HeaderText = "检查日期";
            this.m_colCheckedDate.Name = "m_colCheckedDate";
            this.m_colCheckedDate.ReadOnly = true;
            // 
            // m_colSymptom
            // 
            this.m_colSymptom.DataPropertyName = "symptom_vchr";
            this.m_colSymptom.HeaderText = "症状";
            this.m_colSymptom.Name = "m_colSymptom";
            this.m_colSymptom.ReadOnly = true;
            // 
            // m_colStature
            // 
            this.m_colStature.DataPropertyName = "stature_int";
            this.m_colStature.HeaderText = "身高";
            this.m_colStature.Name = "m_colStature";
            this.m_colStature.ReadOnly = true;
            // 
            // m_colWeight
            // 
            this.m_colWeight.DataPropertyName = "AVOIRDUPOIS_INT";
            this.m_colWeight.HeaderText = "体重";
            this.m_colWeight.Name = "m_colWeight";
            this.m_colWeight.ReadOnly = true;
            // 
            // m_colWeightExponential
            // 
            this.m_colWeightExponential.DataPropertyName = "HEALTHSTATUS_INT";
            this.m_colWeightExponential.HeaderText = "体重指数";
            this.m_colWeightExponential.Name = "m_colWeightExponential";
            this.m_colWeightExponential.ReadOnly = true;
            // 
            // m_colBloodPinch
            // 
            this.m_colBloodPinch.DataPropertyName = "SHRINK_INT";
            this.m_colBloodPinch.HeaderText = "收缩压";
            this.m_colBloodPinch.Name = "m_colBloodPinch";
            this.m_colBloodPinch.ReadOnly = true;
            // 
            // m_colExtend
            // 
            this.m_colExtend.DataPropertyName = "EXTEND_INT";
            this.m_colExtend.HeaderText = "舒张压";
            this.m_colExtend.Name = "m_colExtend";
            this.m_colExtend.ReadOnly = true;
            // 
            // m_colAuscultateHeart
            // 
            this.m_colAuscultateHeart.DataPropertyName = "AUSCULTATEHEART_VCHR";
            this.m_colAuscultateHeart.HeaderText = "心听诊";
            this.m_colAuscultateHeart.Name = "m_colAuscultateHeart";
            this.m_colAuscultateHeart.ReadOnly = true;
            // 
            // m_colEyeground
            // 
            this.m_colEyeground.DataPropertyName = "EYEGROUND_VCHR";
            this.m_colEyeground.HeaderText = "眼底";
            this.m_colEyeground.Name = "m_colEyeground";
            this.m_colEyeground.ReadOnly = true;
            // 
            // m_colCardiogram
            // 
            this.m_colCardiogram.DataPropertyName = "CARDIOGRAM_VCHR";
            this.m_colCardiogram.HeaderText = "心电图";
            this.m_colCardiogram.Name = "m_colCardiogram";
            this.m_colCardiogram.ReadOnly = true;
            // 
            // m_colEmictionRoutine
            // 
            this.m_colEmictionRoutine.DataPropertyName = "EMICTIONROUTINE_VCHR";
            this.m_colEmictionRoutine.HeaderText = "(化验检查)尿常规";
            this.m_colEmictionRoutine.Name = "m_colEmictionRoutine";
            this.m_colEmictionRoutine.ReadOnly = true;
            this.m_colEmictionRoutine.Width = 130;
            // 
            // m_colCholesterin
            // 
            this.m_colCholesterin.DataPropertyName = "CHOLESTERIN_INT";
            this.m_colCholesterin.HeaderText = "胆固醇";
            this.m_colCholesterin.Name = "m_colCholesterin";
            this.m_colCholesterin.ReadOnly = true;
            // 
            // m_colGlycerin
            // 
            this.m_colGlycerin.DataPropertyName = "GLYCERIN_INT";
            this.m_colGlycerin.HeaderText = "甘油三脂";
            this.m_colGlycerin.Name = "m_colGlycerin";
            this.m_colGlycerin.ReadOnly = true;
            // 
            // m_colLowLipoprotein
            // 
            this.m_colLowLipoprotein.DataPropertyName = "LOWLIPOPROTEIN_INT";
            this.m_colLowLipoprotein.HeaderText = "底密度脂蛋白";
            this.m_colLowLipoprotein.Name = "m_colLowLipoprotein";
            this.m_colLowLipoprotein.ReadOnly = true;
            // 
            // m_colHighLipoprotein
            // 
            this.m_colHighLipoprotein.DataPropertyName = "HIGHLIPOPROTEIN_INT";
            this.m_colHighLipoprotein.HeaderText = "高密度脂蛋白";
            this.m_colHighLipoprotein.Name = "m_colHighLipoprotein";
            this.m_colHighLipoprotein.ReadOnly = true;
            // 
            // m_colCheckedOther
            // 
            this.m_colCheckedOther.DataPropertyName = "CHYMISTRYOTHER_VCHR";
            this.m_colCheckedOther.HeaderText = "(化验检查)其他";
            this.m_colCheckedOther.Name = "m_colCheckedOther";
            this.m_colCheckedOther.ReadOnly = true;
            this.m_colCheckedOther.Width = 120;
            // 
            // m_colOther
            // 
            this.m_colOther.DataPropertyName = "CHECKEDOTHER_VCHR";
            this.m_colOther.HeaderText = "其他";
            this.m_colOther.Name = "m_colOther";
            this.m_colOther.ReadOnly = true;
            // 
            // m_colTreatment
            // 
            this.m_colTreatment.DataPropertyName = "TREATMENT_VCHR";
            this.m_colTreatment.HeaderText = "治疗措施";
            this.m_colTreatment.Name = "m_colTreatment";
            this.m_colTreatment.ReadOnly = true;
            // 
            // m_colHealthInstruct
            // 
            this.m_colHealthInstruct.DataPropertyName = "HEALTHINSTRUCT_VCHR";
            this.m_colHealthInstruct.HeaderText = "健康指导";
            this.m_colHealthInstruct.Name = "m_colHealthInstruct";
            this.m_colHealthInstruct.ReadOnly = true;
            // 
            // m_colDutyDoctor
            // 
            this.m_colDutyDoctor.DataPropertyName = "lastname_vchr";
            this.m_colDutyDoctor.HeaderText = "责任医生";
            this.m_colDutyDoctor.Name = "m_colDutyDoctor";
            this.m_colDutyDoctor.ReadOnly = true;
            // 
            // m_colDutyDocId
            // 
            this.m_colDutyDocId.DataPropertyName = "dutydoctorid_chr";
            this.m_colDutyDocId.HeaderText = "医生ID";
            this.m_colDutyDocId.Name = "m_colDutyDocId";
            this.m_colDutyDocId.ReadOnly = true;
            this.m_colDutyDocId.Visible = false;
            // 
            // m_colHBFlowRecordDat
            // 
            this.m_colHBFlowRecordDat.DataPropertyName = "recorddate_dat";
            this.m_colHBFlowRecordDat.HeaderText = "记录时间";
            this.m_colHBFlowRecordDat.Name = "m_colHBFlowRecordDat";
            this.m_colHBFlowRecordDat.ReadOnly = true;
            this.m_colHBFlowRecordDat.Visible = false;
            // 
            // m_colHBFlowInID
            // 
            this.m_colHBFlowInID.DataPropertyName = "inhabitantid_chr";
            this.m_colHBFlowInID.HeaderText = "档案号";
            this.m_colHBFlowInID.Name = "m_colHBFlowInID";
            this.m_colHBFlowInID.ReadOnly = true;
            this.m_colHBFlowInID.Visible = false;            
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage9.Controls.Add(this.m_gboHBGradedPic);
            this.tabPage9.Controls.Add(this.m_gboHBGradedYear);
            this.tabPage9.Controls.Add(this.m_gboHBGraded);
            this.tabPage9.Location = new System.Drawing.Point(4, 26);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(842, 379);
            this.tabPage9.TabIndex = 2;
            this.tabPage9.Text = "防治效果评价";
            // 
            // m_gboHBGradedPic
            // 
            this.m_gboHBGradedPic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gboHBGradedPic.Controls.Add(this.m_cmdSaveImage);
            this.m_gboHBGradedPic.Controls.Add(this.pictureBox1);
            this.m_gboHBGradedPic.Location = new System.Drawing.Point(159, 42);
            this.m_gboHBGradedPic.Name = "m_gboHBGradedPic";
            this.m_gboHBGradedPic.Size = new System.Drawing.Size(682, 353);
            this.m_gboHBGradedPic.TabIndex = 2;
            this.m_gboHBGradedPic.TabStop = false;
            // 
            // m_cmdSaveImage
            // 
            this.m_cmdSaveImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSaveImage.Location = new System.Drawing.Point(14, 33);
            this.m_cmdSaveImage.Name = "m_cmdSaveImage";
            this.m_cmdSaveImage.Size = new System.Drawing.Size(95, 28);
            this.m_cmdSaveImage.TabIndex = 1;
            this.m_cmdSaveImage.Text = "保存图片";
            this.m_cmdSaveImage.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(3, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(676, 313);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // m_gboHBGradedYear
            // 
            this.m_gboHBGradedYear.Controls.Add(this.m_dtpCaseDate);
            this.m_gboHBGradedYear.Controls.Add(this.m_dtpGradeDate);
            this.m_gboHBGradedYear.Controls.Add(this.m_cmdGradeResult);
            this.m_gboHBGradedYear.Controls.Add(this.m_txtEatDurg);
            this.m_gboHBGradedYear.Controls.Add(this.label152);
            this.m_gboHBGradedYear.Controls.Add(this.m_chkSysManage);
            this.m_gboHBGradedYear.Controls.Add(this.label151);
            this.m_gboHBGradedYear.Controls.Add(this.m_txtGradeSyndrome);
            this.m_gboHBGradedYear.Controls.Add(this.label150);
            this.m_gboHBGradedYear.Controls.Add(this.label149);
            this.m_gboHBGradedYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_gboHBGradedYear.Location = new System.Drawing.Point(0, 0);
            this.m_gboHBGradedYear.Name = "m_gboHBGradedYear";
            this.m_gboHBGradedYear.Size = new System.Drawing.Size(842, 46);
            this.m_gboHBGradedYear.TabIndex = 0;
            this.m_gboHBGradedYear.TabStop = false;
            // 
            // m_dtpCaseDate
            // 
            this.m_dtpCaseDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCaseDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCaseDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCaseDate.Location = new System.Drawing.Point(330, 17);
            this.m_dtpCaseDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy年MM月dd日;
            this.m_dtpCaseDate.Mask = "0000年90月90日";
            this.m_dtpCaseDate.Name = "m_dtpCaseDate";
            this.m_dtpCaseDate.Size = new System.Drawing.Size(125, 23);
            this.m_dtpCaseDate.TabIndex = 2;
            this.m_dtpCaseDate.ValidatingType = typeof(System.DateTime);
            this.m_dtpCaseDate.TextChanged += new System.EventHandler(this.m_mthHBGrade_Changed);
            // 
            // m_dtpGradeDate
            // 
            this.m_dtpGradeDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpGradeDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpGradeDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpGradeDate.Location = new System.Drawing.Point(69, 17);
            this.m_dtpGradeDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy年;
            this.m_dtpGradeDate.Mask = "0000年";
            this.m_dtpGradeDate.Name = "m_dtpGradeDate";
            this.m_dtpGradeDate.Size = new System.Drawing.Size(64, 23);
            this.m_dtpGradeDate.TabIndex = 0;
            this.m_dtpGradeDate.ValidatingType = typeof(System.DateTime);
            this.m_dtpGradeDate.TextChanged += new System.EventHandler(this.m_mthHBGrade_Changed);
            // 
            // m_cmdGradeResult
            // 
            this.m_cmdGradeResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdGradeResult.Location = new System.Drawing.Point(758, 14);
            this.m_cmdGradeResult.Name = "m_cmdGradeResult";
            this.m_cmdGradeResult.Size = new System.Drawing.Size(77, 28);
            this.m_cmdGradeResult.TabIndex = 5;
            this.m_cmdGradeResult.Text = "效果评价";
            this.m_cmdGradeResult.UseVisualStyleBackColor = true;
            this.m_cmdGradeResult.Click += new System.EventHandler(this.m_cmdGradeResult_Click);
            // 
            // m_txtEatDurg
            // 
            this.m_txtEatDurg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtEatDurg.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.开始模糊匹配;
            this.m_txtEatDurg.Location = new System.Drawing.Point(646, 17);
            this.m_txtEatDurg.m_blnFocuseShow = true;
            this.m_txtEatDurg.m_blnIsReGetData = false;
            this.m_txtEatDurg.m_blnPagination = false;
            this.m_txtEatDurg.m_BlnSendTabSelectOK = true;
            this.m_txtEatDurg.m_dtbDataSourse = null;
            this.m_txtEatDurg.m_intDelayTime = 100;
            this.m_txtEatDurg.m_intPageRows = 10;
            this.m_txtEatDurg.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.下对齐;
            this.m_txtEatDurg.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtEatDurg.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtEatDurg.m_strSaveField = "dictseqid_chr";
            this.m_txtEatDurg.m_strShowField = "DICTNAME_VCHR";
            this.m_txtEatDurg.m_strSQL = null;
            this.m_txtEatDurg.Name = "m_txtEatDurg";
            this.m_txtEatDurg.Size = new System.Drawing.Size(86, 23);
            this.m_txtEatDurg.TabIndex = 4;
            this.m_txtEatDurg.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtEatDurg_GetListDataSource);
            this.m_txtEatDurg.TextChanged += new System.EventHandler(this.m_mthHBGrade_Changed);
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(584, 22);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(63, 14);
            this.label152.TabIndex = 91;
            this.label152.Text = "服降压药";
            // 
            // m_chkSysManage
            // 
            this.m_chkSysManage.AutoSize = true;
            this.m_chkSysManage.Location = new System.Drawing.Point(469, 20);
            this.m_chkSysManage.Name = "m_chkSysManage";
            this.m_chkSysManage.Size = new System.Drawing.Size(96, 16);
            this.m_chkSysManage.TabIndex = 3;
            this.m_chkSysManage.Text = "系统监测管理";
            this.m_chkSysManage.UseVisualStyleBackColor = true;
            this.m_chkSysManage.CheckedChanged += new System.EventHandler(this.m_mthHBGrade_Changed);
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(269, 22);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(63, 14);
            this.label151.TabIndex = 88;
            this.label151.Text = "发病日期";
            // 
            // m_txtGradeSyndrome
            // 
            this.m_txtGradeSyndrome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtGradeSyndrome.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.开始模糊匹配;
            this.m_txtGradeSyndrome.Location = new System.Drawing.Point(188, 17);
            this.m_txtGradeSyndrome.m_blnFocuseShow = true;
            this.m_txtGradeSyndrome.m_blnIsReGetData = false;
            this.m_txtGradeSyndrome.m_blnPagination = false;
            this.m_txtGradeSyndrome.m_BlnSendTabSelectOK = true;
            this.m_txtGradeSyndrome.m_dtbDataSourse = null;
            this.m_txtGradeSyndrome.m_intDelayTime = 100;
            this.m_txtGradeSyndrome.m_intPageRows = 10;
            this.m_txtGradeSyndrome.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.下对齐;
            this.m_txtGradeSyndrome.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtGradeSyndrome.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtGradeSyndrome.m_strSaveField = "dictseqid_chr";
            this.m_txtGradeSyndrome.m_strShowField = "DICTNAME_VCHR";
            this.m_txtGradeSyndrome.m_strSQL = null;
            this.m_txtGradeSyndrome.Name = "m_txtGradeSyndrome";
            this.m_txtGradeSyndrome.Size = new System.Drawing.Size(75, 23);
            this.m_txtGradeSyndrome.TabIndex = 1;
            this.m_txtGradeSyndrome.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtGradeSyndrome_GetListDataSource);
            this.m_txtGradeSyndrome.TextChanged += new System.EventHandler(this.m_mthHBGrade_Changed);
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(141, 22);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(49, 14);
            this.label150.TabIndex = 2;
            this.label150.Text = "并发症";
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Location = new System.Drawing.Point(2, 22);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(70, 14);
            this.label149.TabIndex = 0;
            this.label149.Text = "*评价年度";
            // 
            // m_gboHBGraded
            // 
            this.m_gboHBGraded.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_gboHBGraded.Controls.Add(this.m_lstHBGraded);
            this.m_gboHBGraded.Controls.Add(this.m_cboGradeByYear);
            this.m_gboHBGraded.Controls.Add(this.label153);
            this.m_gboHBGraded.Location = new System.Drawing.Point(1, 42);
            this.m_gboHBGraded.Name = "m_gboHBGraded";
            this.m_gboHBGraded.Size = new System.Drawing.Size(151, 353);
            this.m_gboHBGraded.TabIndex = 1;
            this.m_gboHBGraded.TabStop = false;
            // 
            // m_lstHBGraded
            // 
            this.m_lstHBGraded.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lstHBGraded.BackColor = System.Drawing.Color.Beige;
            this.m_lstHBGraded.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.m_lstHBGraded.GridLines = true;
            this.m_lstHBGraded.Location = new System.Drawing.Point(21, 68);
            this.m_lstHBGraded.MultiSelect = false;
            this.m_lstHBGraded.Name = "m_lstHBGraded";
            this.m_lstHBGraded.Size = new System.Drawing.Size(121, 279);
            this.m_lstHBGraded.TabIndex = 1;
            this.m_lstHBGraded.UseCompatibleStateImageBehavior = false;
            this.m_lstHBGraded.View = System.Windows.Forms.View.Details;
            this.m_lstHBGraded.SelectedIndexChanged += new System.EventHandler(this.m_lstHBGraded_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "评价年度";
            this.columnHeader1.Width = 115;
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
            this.m_cboGradeByYear.Location = new System.Drawing.Point(21, 40);
            this.m_cboGradeByYear.Name = "m_cboGradeByYear";
            this.m_cboGradeByYear.Size = new System.Drawing.Size(121, 22);
            this.m_cboGradeByYear.TabIndex = 0;
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point(11, 21);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(91, 14);
            this.label153.TabIndex = 2;
            this.label153.Text = "全年效果评价";
            // 
            // m_gboHBRecord
            // 
            this.m_gboHBRecord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gboHBRecord.BackColor = System.Drawing.Color.White;
            this.m_gboHBRecord.Controls.Add(this.m_dtpStartTime);
            this.m_gboHBRecord.Controls.Add(this.m_txtCurrentStatus);
            this.m_gboHBRecord.Controls.Add(this.m_txtType);
            this.m_gboHBRecord.Controls.Add(this.m_txtMedication);
            this.m_gboHBRecord.Controls.Add(this.m_txtCorrelationIllness);
            this.m_gboHBRecord.Controls.Add(this.m_txtSyndrome);
            this.m_gboHBRecord.Controls.Add(this.label20);
            this.m_gboHBRecord.Controls.Add(this.label19);
            this.m_gboHBRecord.Controls.Add(this.label18);
            this.m_gboHBRecord.Controls.Add(this.label17);
            this.m_gboHBRecord.Controls.Add(this.label16);
            this.m_gboHBRecord.Controls.Add(this.label15);
            this.m_gboHBRecord.Location = new System.Drawing.Point(3, 99);
            this.m_gboHBRecord.Name = "m_gboHBRecord";
            this.m_gboHBRecord.Size = new System.Drawing.Size(850, 45);
            this.m_gboHBRecord.TabIndex = 2;
            this.m_gboHBRecord.TabStop = false;
            // 
            // m_dtpStartTime
            // 
            this.m_dtpStartTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpStartTime.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpStartTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpStartTime.Location = new System.Drawing.Point(42, 16);
            this.m_dtpStartTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy年MM月dd日;
            this.m_dtpStartTime.Mask = "0000年90月90日";
            this.m_dtpStartTime.Name = "m_dtpStartTime";
            this.m_dtpStartTime.Size = new System.Drawing.Size(125, 23);
            this.m_dtpStartTime.TabIndex = 0;
            this.m_dtpStartTime.ValidatingType = typeof(System.DateTime);
            this.m_dtpStartTime.TextChanged += new System.EventHandler(this.m_mthHBRecord_Changed);
            // 
            // m_txtCurrentStatus
            // 
            this.m_txtCurrentStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCurrentStatus.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.开始模糊匹配;
            this.m_txtCurrentStatus.Location = new System.Drawing.Point(769, 16);
            this.m_txtCurrentStatus.m_blnFocuseShow = true;
            this.m_txtCurrentStatus.m_blnIsReGetData = false;
            this.m_txtCurrentStatus.m_blnPagination = false;
            this.m_txtCurrentStatus.m_BlnSendTabSelectOK = true;
            this.m_txtCurrentStatus.m_dtbDataSourse = null;
            this.m_txtCurrentStatus.m_intDelayTime = 100;
            this.m_txtCurrentStatus.m_intPageRows = 10;
            this.m_txtCurrentStatus.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.下对齐;
            this.m_txtCurrentStatus.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtCurrentStatus.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtCurrentStatus.m_strSaveField = "dictseqid_chr";
            this.m_txtCurrentStatus.m_strShowField = "DICTNAME_VCHR";
            this.m_txtCurrentStatus.m_strSQL = null;
            this.m_txtCurrentStatus.Name = "m_txtCurrentStatus";
            this.m_txtCurrentStatus.Size = new System.Drawing.Size(74, 23);
            this.m_txtCurrentStatus.TabIndex = 5;
            this.m_txtCurrentStatus.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtCurrentStatus_GetListDataSource);
            this.m_txtCurrentStatus.TextChanged += new System.EventHandler(this.m_mthHBRecord_Changed);
            // 
            // m_txtType
            // 
            this.m_txtType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.开始模糊匹配;
            this.m_txtType.Location = new System.Drawing.Point(629, 16);
            this.m_txtType.m_blnFocuseShow = true;
            this.m_txtType.m_blnIsReGetData = false;
            this.m_txtType.m_blnPagination = false;
            this.m_txtType.m_BlnSendTabSelectOK = true;
            this.m_txtType.m_dtbDataSourse = null;
            this.m_txtType.m_intDelayTime = 100;
            this.m_txtType.m_intPageRows = 10;
            this.m_txtType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.下对齐;
            this.m_txtType.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtType.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtType.m_strSaveField = "dictseqid_chr";
            this.m_txtType.m_strShowField = "DICTNAME_VCHR";
            this.m_txtType.m_strSQL = null;
            this.m_txtType.Name = "m_txtType";
            this.m_txtType.Size = new System.Drawing.Size(80, 23);
            this.m_txtType.TabIndex = 4;
            this.m_txtType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtType_GetListDataSource);
            this.m_txtType.TextChanged += new System.EventHandler(this.m_mthHBRecord_Changed);
            // 
            // m_txtMedication
            // 
            this.m_txtMedication.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMedication.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.开始模糊匹配;
            this.m_txtMedication.Location = new System.Drawing.Point(509, 16);
            this.m_txtMedication.m_blnFocuseShow = true;
            this.m_txtMedication.m_blnIsReGetData = false;
            this.m_txtMedication.m_blnPagination = false;
            this.m_txtMedication.m_BlnSendTabSelectOK = true;
            this.m_txtMedication.m_dtbDataSourse = null;
            this.m_txtMedication.m_intDelayTime = 100;
            this.m_txtMedication.m_intPageRows = 10;
            this.m_txtMedication.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.下对齐;
            this.m_txtMedication.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtMedication.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtMedication.m_strSaveField = "dictseqid_chr";
            this.m_txtMedication.m_strShowField = "DICTNAME_VCHR";
            this.m_txtMedication.m_strSQL = null;
            this.m_txtMedication.Name = "m_txtMedication";
            this.m_txtMedication.Size = new System.Drawing.Size(79, 23);
            this.m_txtMedication.TabIndex = 3;
            this.m_txtMedication.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtMedication_GetListDataSource);
            this.m_txtMedication.TextChanged += new System.EventHandler(this.m_mthHBRecord_Changed);
            // 
            // m_txtCorrelationIllness
            // 
            this.m_txtCorrelationIllness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCorrelationIllness.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.开始模糊匹配;
            this.m_txtCorrelationIllness.Location = new System.Drawing.Point(365, 16);
            this.m_txtCorrelationIllness.m_blnFocuseShow = true;
            this.m_txtCorrelationIllness.m_blnIsReGetData = false;
            this.m_txtCorrelationIllness.m_blnPagination = false;
            this.m_txtCorrelationIllness.m_BlnSendTabSelectOK = true;
            this.m_txtCorrelationIllness.m_dtbDataSourse = null;
            this.m_txtCorrelationIllness.m_intDelayTime = 100;
            this.m_txtCorrelationIllness.m_intPageRows = 10;
            this.m_txtCorrelationIllness.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.下对齐;
            this.m_txtCorrelationIllness.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtCorrelationIllness.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtCorrelationIllness.m_strSaveField = "dictseqid_chr";
            this.m_txtCorrelationIllness.m_strShowField = "DICTNAME_VCHR";
            this.m_txtCorrelationIllness.m_strSQL = null;
            this.m_txtCorrelationIllness.Name = "m_txtCorrelationIllness";
            this.m_txtCorrelationIllness.Size = new System.Drawing.Size(76, 23);
            this.m_txtCorrelationIllness.TabIndex = 2;
            this.m_txtCorrelationIllness.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtCorrelationIllness_GetListDataSource);
            this.m_txtCorrelationIllness.TextChanged += new System.EventHandler(this.m_mthHBRecord_Changed);
            // 
            // m_txtSyndrome
            // 
            this.m_txtSyndrome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtSyndrome.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.开始模糊匹配;
            this.m_txtSyndrome.Location = new System.Drawing.Point(222, 16);
            this.m_txtSyndrome.m_blnFocuseShow = true;
            this.m_txtSyndrome.m_blnIsReGetData = false;
            this.m_txtSyndrome.m_blnPagination = false;
            this.m_txtSyndrome.m_BlnSendTabSelectOK = true;
            this.m_txtSyndrome.m_dtbDataSourse = null;
            this.m_txtSyndrome.m_intDelayTime = 100;
            this.m_txtSyndrome.m_intPageRows = 10;
            this.m_txtSyndrome.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.下对齐;
            this.m_txtSyndrome.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtSyndrome.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtSyndrome.m_strSaveField = "dictseqid_chr";
            this.m_txtSyndrome.m_strShowField = "DICTNAME_VCHR";
            this.m_txtSyndrome.m_strSQL = null;
            this.m_txtSyndrome.Name = "m_txtSyndrome";
            this.m_txtSyndrome.Size = new System.Drawing.Size(72, 23);
            this.m_txtSyndrome.TabIndex = 1;
            this.m_txtSyndrome.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtSyndrome_GetListDataSource);
            this.m_txtSyndrome.TextChanged += new System.EventHandler(this.m_mthHBRecord_Changed);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(709, 21);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(63, 14);
            this.label20.TabIndex = 6;
            this.label20.Text = "目前状况";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(593, 21);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 14);
            this.label19.TabIndex = 5;
            this.label19.Text = "类型";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(446, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(63, 14);
            this.label18.TabIndex = 4;
            this.label18.Text = "常用药物";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(302, 21);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 14);
            this.label17.TabIndex = 3;
            this.label17.Text = "相关疾病";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(173, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(49, 14);
            this.label16.TabIndex = 2;
            this.label16.Text = "合并症";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 21);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 14);
            this.label15.TabIndex = 0;
            this.label15.Text = "始于";
            // 
            // m_gboBaseInfo
            // 
            this.m_gboBaseInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gboBaseInfo.BackColor = System.Drawing.Color.White;
            this.m_gboBaseInfo.Controls.Add(this.m_txtHomeAddress);
            this.m_gboBaseInfo.Controls.Add(this.label6);
            this.m_gboBaseInfo.Controls.Add(this.m_txtPhone);
            this.m_gboBaseInfo.Controls.Add(this.label5);
            this.m_gboBaseInfo.Controls.Add(this.m_txtBirthDay);
            this.m_gboBaseInfo.Controls.Add(this.label4);
            this.m_gboBaseInfo.Controls.Add(this.m_txtInhabitantSex);
            this.m_gboBaseInfo.Controls.Add(this.label3);
            this.m_gboBaseInfo.Controls.Add(this.m_txtInhabitantName);
            this.m_gboBaseInfo.Controls.Add(this.label2);
            this.m_gboBaseInfo.Controls.Add(this.m_txtInhabitantID);
            this.m_gboBaseInfo.Controls.Add(this.label1);
            this.m_gboBaseInfo.Location = new System.Drawing.Point(3, 28);
            this.m_gboBaseInfo.Name = "m_gboBaseInfo";
            this.m_gboBaseInfo.Size = new System.Drawing.Size(850, 80);
            this.m_gboBaseInfo.TabIndex = 1;
            this.m_gboBaseInfo.TabStop = false;
            // 
            // m_txtHomeAddress
            // 
            this.m_txtHomeAddress.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtHomeAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtHomeAddress.Location = new System.Drawing.Point(81, 47);
            this.m_txtHomeAddress.Name = "m_txtHomeAddress";
            this.m_txtHomeAddress.ReadOnly = true;
            this.m_txtHomeAddress.Size = new System.Drawing.Size(763, 23);
            this.m_txtHomeAddress.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 10;
            this.label6.Text = "家庭 地址:";
            // 
            // m_txtPhone
            // 
            this.m_txtPhone.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPhone.Location = new System.Drawing.Point(723, 14);
            this.m_txtPhone.Name = "m_txtPhone";
            this.m_txtPhone.ReadOnly = true;
            this.m_txtPhone.Size = new System.Drawing.Size(121, 23);
            this.m_txtPhone.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(659, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "联系电话";
            // 
            // m_txtBirthDay
            // 
            this.m_txtBirthDay.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtBirthDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBirthDay.Location = new System.Drawing.Point(551, 14);
            this.m_txtBirthDay.Name = "m_txtBirthDay";
            this.m_txtBirthDay.ReadOnly = true;
            this.m_txtBirthDay.Size = new System.Drawing.Size(100, 23);
            this.m_txtBirthDay.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(488, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "出生日期";
            // 
            // m_txtInhabitantSex
            // 
            this.m_txtInhabitantSex.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtInhabitantSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtInhabitantSex.Location = new System.Drawing.Point(395, 14);
            this.m_txtInhabitantSex.Name = "m_txtInhabitantSex";
            this.m_txtInhabitantSex.ReadOnly = true;
            this.m_txtInhabitantSex.Size = new System.Drawing.Size(83, 23);
            this.m_txtInhabitantSex.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(360, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "性别";
            // 
            // m_txtInhabitantName
            // 
            this.m_txtInhabitantName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtInhabitantName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtInhabitantName.Location = new System.Drawing.Point(258, 14);
            this.m_txtInhabitantName.Name = "m_txtInhabitantName";
            this.m_txtInhabitantName.ReadOnly = true;
            this.m_txtInhabitantName.Size = new System.Drawing.Size(94, 23);
            this.m_txtInhabitantName.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(223, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "姓名";
            // 
            // m_txtInhabitantID
            // 
            this.m_txtInhabitantID.BackColor = System.Drawing.Color.White;
            this.m_txtInhabitantID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtInhabitantID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtInhabitantID.Location = new System.Drawing.Point(81, 14);
            this.m_txtInhabitantID.Name = "m_txtInhabitantID";
            this.m_txtInhabitantID.ReadOnly = true;
            this.m_txtInhabitantID.Size = new System.Drawing.Size(131, 23);
            this.m_txtInhabitantID.TabIndex = 1;
            this.m_txtInhabitantID.DoubleClick += new System.EventHandler(this.m_txtInhabitantID_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "居民档案号";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.m_gboDiaBaseInfo);
            this.tabPage2.Controls.Add(this.m_tabDiabetes);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(855, 554);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "糖尿病系统管理";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.toolStrip2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(849, 30);
            this.panel2.TabIndex = 73;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdDiaAdd,
            this.toolStripSeparator10,
            this.m_cmdDiaSave,
            this.toolStripSeparator12,
            this.m_cmdDiaDel,
            this.toolStripSeparator14,
            this.m_cmdDiaQuery,
            this.toolStripSeparator15,
            this.m_cmdDiaPrint,
            this.toolStripSeparator16,
            this.m_cmdDiaExit});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(849, 30);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // m_cmdDiaAdd
            // 
            this.m_cmdDiaAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDiaAdd.Name = "m_cmdDiaAdd";
            this.m_cmdDiaAdd.Size = new System.Drawing.Size(39, 27);
            this.m_cmdDiaAdd.Text = "新增";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdDiaSave
            // 
            this.m_cmdDiaSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDiaSave.Name = "m_cmdDiaSave";
            this.m_cmdDiaSave.Size = new System.Drawing.Size(39, 27);
            this.m_cmdDiaSave.Text = "保存";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdDiaDel
            // 
            this.m_cmdDiaDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDiaDel.Name = "m_cmdDiaDel";
            this.m_cmdDiaDel.Size = new System.Drawing.Size(39, 27);
            this.m_cmdDiaDel.Text = "删除";
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdDiaQuery
            // 
            this.m_cmdDiaQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDiaQuery.Name = "m_cmdDiaQuery";
            this.m_cmdDiaQuery.Size = new System.Drawing.Size(67, 27);
            this.m_cmdDiaQuery.Text = "综合查询";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdDiaPrint
            // 
            this.m_cmdDiaPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDiaPrint.Name = "m_cmdDiaPrint";
            this.m_cmdDiaPrint.Size = new System.Drawing.Size(39, 27);
            this.m_cmdDiaPrint.Text = "打印";
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdDiaExit
            // 
            this.m_cmdDiaExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDiaExit.Name = "m_cmdDiaExit";
            this.m_cmdDiaExit.Size = new System.Drawing.Size(39, 27);
            this.m_cmdDiaExit.Text = "退出";
            this.m_cmdDiaExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // m_gboDiaBaseInfo
            // 
            this.m_gboDiaBaseInfo.Controls.Add(this.m_txtDiaHomeAddress);
            this.m_gboDiaBaseInfo.Controls.Add(this.label51);
            this.m_gboDiaBaseInfo.Controls.Add(this.m_txtDiaPhone);
            this.m_gboDiaBaseInfo.Controls.Add(this.label52);
            this.m_gboDiaBaseInfo.Controls.Add(this.m_txtDiaBirthDay);
            this.m_gboDiaBaseInfo.Controls.Add(this.label53);
            this.m_gboDiaBaseInfo.Controls.Add(this.m_txtDiaInhabitantSex);
            this.m_gboDiaBaseInfo.Controls.Add(this.label54);
            this.m_gboDiaBaseInfo.Controls.Add(this.m_txtDiaInhabitantName);
            this.m_gboDiaBaseInfo.Controls.Add(this.label55);
            this.m_gboDiaBaseInfo.Controls.Add(this.m_txtDiaInhabitantID);
            this.m_gboDiaBaseInfo.Controls.Add(this.label56);
            this.m_gboDiaBaseInfo.Location = new System.Drawing.Point(3, 28);
            this.m_gboDiaBaseInfo.Name = "m_gboDiaBaseInfo";
            this.m_gboDiaBaseInfo.Size = new System.Drawing.Size(844, 80);
            this.m_gboDiaBaseInfo.TabIndex = 74;
            this.m_gboDiaBaseInfo.TabStop = false;
            // 
            // m_txtDiaHomeAddress
            // 
            this.m_txtDiaHomeAddress.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDiaHomeAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDiaHomeAddress.Location = new System.Drawing.Point(81, 47);
            this.m_txtDiaHomeAddress.Name = "m_txtDiaHomeAddress";
            this.m_txtDiaHomeAddress.ReadOnly = true;
            this.m_txtDiaHomeAddress.Size = new System.Drawing.Size(757, 23);
            this.m_txtDiaHomeAddress.TabIndex = 11;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(10, 52);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(70, 14);
            this.label51.TabIndex = 10;
            this.label51.Text = "家庭地址:";
            // 
            // m_txtDiaPhone
            // 
            this.m_txtDiaPhone.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDiaPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDiaPhone.Location = new System.Drawing.Point(723, 14);
            this.m_txtDiaPhone.Name = "m_txtDiaPhone";
            this.m_txtDiaPhone.ReadOnly = true;
            this.m_txtDiaPhone.Size = new System.Drawing.Size(115, 23);
            this.m_txtDiaPhone.TabIndex = 9;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(659, 19);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(63, 14);
            this.label52.TabIndex = 8;
            this.label52.Text = "联系电话";
            // 
            // m_txtDiaBirthDay
            // 
            this.m_txtDiaBirthDay.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDiaBirthDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDiaBirthDay.Location = new System.Drawing.Point(551, 14);
            this.m_txtDiaBirthDay.Name = "m_txtDiaBirthDay";
            this.m_txtDiaBirthDay.ReadOnly = true;
            this.m_txtDiaBirthDay.Size = new System.Drawing.Size(100, 23);
            this.m_txtDiaBirthDay.TabIndex = 7;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(488, 19);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(63, 14);
            this.label53.TabIndex = 6;
            this.label53.Text = "出生日期";
            // 
            // m_txtDiaInhabitantSex
            // 
            this.m_txtDiaInhabitantSex.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDiaInhabitantSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDiaInhabitantSex.Location = new System.Drawing.Point(395, 14);
            this.m_txtDiaInhabitantSex.Name = "m_txtDiaInhabitantSex";
            this.m_txtDiaInhabitantSex.ReadOnly = true;
            this.m_txtDiaInhabitantSex.Size = new System.Drawing.Size(83, 23);
            this.m_txtDiaInhabitantSex.TabIndex = 5;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(360, 19);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(35, 14);
            this.label54.TabIndex = 4;
            this.label54.Text = "性别";
            // 
            // m_txtDiaInhabitantName
            // 
            this.m_txtDiaInhabitantName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDiaInhabitantName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDiaInhabitantName.Location = new System.Drawing.Point(258, 14);
            this.m_txtDiaInhabitantName.Name = "m_txtDiaInhabitantName";
            this.m_txtDiaInhabitantName.ReadOnly = true;
            this.m_txtDiaInhabitantName.Size = new System.Drawing.Size(94, 23);
            this.m_txtDiaInhabitantName.TabIndex = 3;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(223, 19);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(35, 14);
            this.label55.TabIndex = 2;
            this.label55.Text = "姓名";
            // 
            // m_txtDiaInhabitantID
            // 
            this.m_txtDiaInhabitantID.BackColor = System.Drawing.Color.LightBlue;
            this.m_txtDiaInhabitantID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDiaInhabitantID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtDiaInhabitantID.Location = new System.Drawing.Point(81, 14);
            this.m_txtDiaInhabitantID.Name = "m_txtDiaInhabitantID";
            this.m_txtDiaInhabitantID.ReadOnly = true;
            this.m_txtDiaInhabitantID.Size = new System.Drawing.Size(134, 23);
            this.m_txtDiaInhabitantID.TabIndex = 1;
            this.m_txtDiaInhabitantID.DoubleClick += new System.EventHandler(this.m_txtDiaInhabitantID_DoubleClick);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(3, 19);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(77, 14);
            this.label56.TabIndex = 0;
            this.label56.Text = "居民档案号";
            // 
            // m_tabDiabetes
            // 
            this.m_tabDiabetes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabDiabetes.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.m_tabDiabetes.Controls.Add(this.tabPage10);
            this.m_tabDiabetes.Controls.Add(this.tabPage11);
            this.m_tabDiabetes.Controls.Add(this.tabPage12);
            this.m_tabDiabetes.Location = new System.Drawing.Point(3, 145);
            this.m_tabDiabetes.Name = "m_tabDiabetes";
            this.m_tabDiabetes.SelectedIndex = 0;
            this.m_tabDiabetes.Size = new System.Drawing.Size(850, 406);
            this.m_tabDiabetes.TabIndex = 1;
            // 
            // tabPage10
            // 
            this.tabPage10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage10.Controls.Add(this.groupBox5);
            this.tabPage10.Location = new System.Drawing.Point(4, 26);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(842, 376);
            this.tabPage10.TabIndex = 0;
            this.tabPage10.Text = "问题描述";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.m_dtpDiaQuesDate);
            this.groupBox5.Controls.Add(this.m_dgvDiaDesQuestion);
            this.groupBox5.Controls.Add(this.m_txtDiaPlan);
            this.groupBox5.Controls.Add(this.m_txtDiaEvaluate);
            this.groupBox5.Controls.Add(this.m_txtDiaImpersonalityInfo);
            this.groupBox5.Controls.Add(this.m_txtDiaSubjectiveInfo);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.label31);
            this.groupBox5.Controls.Add(this.label32);
            this.groupBox5.Controls.Add(this.m_txtDiaMainQues);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Controls.Add(this.label34);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(836, 372);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "问题描述";
            // 
            // m_dtpDiaQuesDate
            // 
            this.m_dtpDiaQuesDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpDiaQuesDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpDiaQuesDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDiaQuesDate.Location = new System.Drawing.Point(70, 30);
            this.m_dtpDiaQuesDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy年MM月dd日;
            this.m_dtpDiaQuesDate.Mask = "0000年90月90日";
            this.m_dtpDiaQuesDate.Name = "m_dtpDiaQuesDate";
            this.m_dtpDiaQuesDate.Size = new System.Drawing.Size(127, 23);
            this.m_dtpDiaQuesDate.TabIndex = 0;
            this.m_dtpDiaQuesDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_dgvDiaDesQuestion
            // 
            this.m_dgvDiaDesQuestion.AllowUserToAddRows = false;
            this.m_dgvDiaDesQuestion.AllowUserToDeleteRows = false;
            this.m_dgvDiaDesQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvDiaDesQuestion.BackgroundColor = System.Drawing.Color.Beige;
            this.m_dgvDiaDesQuestion.ColumnHeadersHeight = 28;
        }
    }
}
