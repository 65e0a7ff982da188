namespace jalmeDor.CommunityModule
{
    partial class ctlChronicDiseasesManageMain
    {
		private void InitializeComponentPart3()
        {
			this.m_dgvDiaDesQuestion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_dgvDiaDesQuestion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_colDiaInhabitantId,
			this.m_colDiaDesDate,
			this.m_colDiaMainQuestion,
			this.m_colDiaS,
			this.m_colDiaO,
			this.m_colDiaA,
			this.m_colDiaP});
			this.m_dgvDiaDesQuestion.Location = new System.Drawing.Point(0, 138);
			this.m_dgvDiaDesQuestion.MultiSelect = false;
			this.m_dgvDiaDesQuestion.Name = "m_dgvDiaDesQuestion";
			this.m_dgvDiaDesQuestion.ReadOnly = true;
			this.m_dgvDiaDesQuestion.RowHeadersVisible = false;
			this.m_dgvDiaDesQuestion.RowHeadersWidth = 10;
			this.m_dgvDiaDesQuestion.RowTemplate.Height = 23;
			this.m_dgvDiaDesQuestion.Size = new System.Drawing.Size(836, 231);
			this.m_dgvDiaDesQuestion.TabIndex = 12;
			// 
			// m_colDiaInhabitantId
			// 
			this.m_colDiaInhabitantId.HeaderText = "居民健康档案号";
			this.m_colDiaInhabitantId.Name = "m_colDiaInhabitantId";
			this.m_colDiaInhabitantId.ReadOnly = true;
			this.m_colDiaInhabitantId.Width = 120;
			// 
			// m_colDiaDesDate
			// 
			this.m_colDiaDesDate.HeaderText = "日期";
			this.m_colDiaDesDate.Name = "m_colDiaDesDate";
			this.m_colDiaDesDate.ReadOnly = true;
			this.m_colDiaDesDate.Width = 90;
			// 
			// m_colDiaMainQuestion
			// 
			this.m_colDiaMainQuestion.HeaderText = "主要健康问题";
			this.m_colDiaMainQuestion.Name = "m_colDiaMainQuestion";
			this.m_colDiaMainQuestion.ReadOnly = true;
			this.m_colDiaMainQuestion.Width = 120;
			// 
			// m_colDiaS
			// 
			this.m_colDiaS.HeaderText = "S";
			this.m_colDiaS.Name = "m_colDiaS";
			this.m_colDiaS.ReadOnly = true;
			this.m_colDiaS.Width = 120;
			// 
			// m_colDiaO
			// 
			this.m_colDiaO.HeaderText = "O";
			this.m_colDiaO.Name = "m_colDiaO";
			this.m_colDiaO.ReadOnly = true;
			this.m_colDiaO.Width = 120;
			// 
			// m_colDiaA
			// 
			this.m_colDiaA.HeaderText = "A";
			this.m_colDiaA.Name = "m_colDiaA";
			this.m_colDiaA.ReadOnly = true;
			this.m_colDiaA.Width = 120;
			// 
			// m_colDiaP
			// 
			this.m_colDiaP.HeaderText = "P";
			this.m_colDiaP.Name = "m_colDiaP";
			this.m_colDiaP.ReadOnly = true;
			this.m_colDiaP.Width = 120;
			// 
			// m_txtDiaPlan
			// 
			this.m_txtDiaPlan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtDiaPlan.Location = new System.Drawing.Point(599, 77);
			this.m_txtDiaPlan.Multiline = true;
			this.m_txtDiaPlan.Name = "m_txtDiaPlan";
			this.m_txtDiaPlan.Size = new System.Drawing.Size(221, 55);
			this.m_txtDiaPlan.TabIndex = 5;
			// 
			// m_txtDiaEvaluate
			// 
			this.m_txtDiaEvaluate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtDiaEvaluate.Location = new System.Drawing.Point(599, 14);
			this.m_txtDiaEvaluate.Multiline = true;
			this.m_txtDiaEvaluate.Name = "m_txtDiaEvaluate";
			this.m_txtDiaEvaluate.Size = new System.Drawing.Size(221, 55);
			this.m_txtDiaEvaluate.TabIndex = 4;
			// 
			// m_txtDiaImpersonalityInfo
			// 
			this.m_txtDiaImpersonalityInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtDiaImpersonalityInfo.Location = new System.Drawing.Point(305, 77);
			this.m_txtDiaImpersonalityInfo.Multiline = true;
			this.m_txtDiaImpersonalityInfo.Name = "m_txtDiaImpersonalityInfo";
			this.m_txtDiaImpersonalityInfo.Size = new System.Drawing.Size(221, 55);
			this.m_txtDiaImpersonalityInfo.TabIndex = 3;
			// 
			// m_txtDiaSubjectiveInfo
			// 
			this.m_txtDiaSubjectiveInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtDiaSubjectiveInfo.Location = new System.Drawing.Point(306, 14);
			this.m_txtDiaSubjectiveInfo.Multiline = true;
			this.m_txtDiaSubjectiveInfo.Name = "m_txtDiaSubjectiveInfo";
			this.m_txtDiaSubjectiveInfo.Size = new System.Drawing.Size(221, 55);
			this.m_txtDiaSubjectiveInfo.TabIndex = 2;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(547, 81);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(56, 14);
			this.label29.TabIndex = 7;
			this.label29.Text = "P(计划)";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(547, 18);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(56, 14);
			this.label30.TabIndex = 6;
			this.label30.Text = "A(评估)";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(224, 81);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(84, 14);
			this.label31.TabIndex = 5;
			this.label31.Text = "O(客观资料)";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(225, 17);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(84, 14);
			this.label32.TabIndex = 4;
			this.label32.Text = "S(主观资料)";
			// 
			// m_txtDiaMainQues
			// 
			this.m_txtDiaMainQues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtDiaMainQues.Location = new System.Drawing.Point(70, 84);
			this.m_txtDiaMainQues.Name = "m_txtDiaMainQues";
			this.m_txtDiaMainQues.Size = new System.Drawing.Size(127, 23);
			this.m_txtDiaMainQues.TabIndex = 1;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(19, 67);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(105, 14);
			this.label33.TabIndex = 2;
			this.label33.Text = "主要健康问题：";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(19, 35);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(56, 14);
			this.label34.TabIndex = 0;
			this.label34.Text = "*日期：";
			// 
			// tabPage11
			// 
			this.tabPage11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
			this.tabPage11.Controls.Add(this.groupBox6);
			this.tabPage11.Location = new System.Drawing.Point(4, 26);
			this.tabPage11.Name = "tabPage11";
			this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage11.Size = new System.Drawing.Size(842, 376);
			this.tabPage11.TabIndex = 1;
			this.tabPage11.Text = "糖尿病病情流程表";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.m_dgvDiaFlow);
			this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox6.ForeColor = System.Drawing.Color.Red;
			this.groupBox6.Location = new System.Drawing.Point(3, 3);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(836, 372);
			this.groupBox6.TabIndex = 1;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "糖尿病病情流程表(双击下面的列表便可以进入编辑界面)";
			// 
			// m_dgvDiaFlow
			// 
			this.m_dgvDiaFlow.AllowUserToAddRows = false;
			this.m_dgvDiaFlow.AllowUserToDeleteRows = false;
			this.m_dgvDiaFlow.BackgroundColor = System.Drawing.Color.Beige;
			this.m_dgvDiaFlow.ColumnHeadersHeight = 28;
			this.m_dgvDiaFlow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_dgvDiaFlow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_colDiaCheckedDate,
			this.m_colDiaSymptom,
			this.m_colDiaWeight,
			this.m_colDiaStature,
			this.m_colDiaWeightExponential,
			this.m_colDiaBloodPinch,
			this.m_colDiaExtend,
			this.m_colDiaAuscultateHeart,
			this.m_colDiaCardiogram,
			this.m_colDiaCheckedOther,
			this.m_colDiaOther,
			this.m_colDiaDutyDoctor});
			this.m_dgvDiaFlow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvDiaFlow.Location = new System.Drawing.Point(3, 17);
			this.m_dgvDiaFlow.MultiSelect = false;
			this.m_dgvDiaFlow.Name = "m_dgvDiaFlow";
			this.m_dgvDiaFlow.ReadOnly = true;
			this.m_dgvDiaFlow.RowHeadersVisible = false;
			this.m_dgvDiaFlow.RowHeadersWidth = 15;
			this.m_dgvDiaFlow.RowTemplate.Height = 23;
			this.m_dgvDiaFlow.Size = new System.Drawing.Size(830, 352);
			this.m_dgvDiaFlow.TabIndex = 0;
			// 
			// m_colDiaCheckedDate
			// 
			this.m_colDiaCheckedDate.HeaderText = "检查日期";
			this.m_colDiaCheckedDate.Name = "m_colDiaCheckedDate";
			this.m_colDiaCheckedDate.ReadOnly = true;
			// 
			// m_colDiaSymptom
			// 
			this.m_colDiaSymptom.HeaderText = "症状";
			this.m_colDiaSymptom.Name = "m_colDiaSymptom";
			this.m_colDiaSymptom.ReadOnly = true;
			// 
			// m_colDiaWeight
			// 
			this.m_colDiaWeight.HeaderText = "体重";
			this.m_colDiaWeight.Name = "m_colDiaWeight";
			this.m_colDiaWeight.ReadOnly = true;
			// 
			// m_colDiaStature
			// 
			this.m_colDiaStature.HeaderText = "身高";
			this.m_colDiaStature.Name = "m_colDiaStature";
			this.m_colDiaStature.ReadOnly = true;
			// 
			// m_colDiaWeightExponential
			// 
			this.m_colDiaWeightExponential.HeaderText = "体重指数";
			this.m_colDiaWeightExponential.Name = "m_colDiaWeightExponential";
			this.m_colDiaWeightExponential.ReadOnly = true;
			// 
			// m_colDiaBloodPinch
			// 
			this.m_colDiaBloodPinch.HeaderText = "收缩压";
			this.m_colDiaBloodPinch.Name = "m_colDiaBloodPinch";
			this.m_colDiaBloodPinch.ReadOnly = true;
			// 
			// m_colDiaExtend
			// 
			this.m_colDiaExtend.HeaderText = "舒张压";
			this.m_colDiaExtend.Name = "m_colDiaExtend";
			this.m_colDiaExtend.ReadOnly = true;
			// 
			// m_colDiaAuscultateHeart
			// 
			this.m_colDiaAuscultateHeart.HeaderText = "心听诊";
			this.m_colDiaAuscultateHeart.Name = "m_colDiaAuscultateHeart";
			this.m_colDiaAuscultateHeart.ReadOnly = true;
			// 
			// m_colDiaCardiogram
			// 
			this.m_colDiaCardiogram.HeaderText = "心电图";
			this.m_colDiaCardiogram.Name = "m_colDiaCardiogram";
			this.m_colDiaCardiogram.ReadOnly = true;
			// 
			// m_colDiaCheckedOther
			// 
			this.m_colDiaCheckedOther.HeaderText = "(化验检查)其他";
			this.m_colDiaCheckedOther.Name = "m_colDiaCheckedOther";
			this.m_colDiaCheckedOther.ReadOnly = true;
			this.m_colDiaCheckedOther.Width = 120;
			// 
			// m_colDiaOther
			// 
			this.m_colDiaOther.HeaderText = "其他";
			this.m_colDiaOther.Name = "m_colDiaOther";
			this.m_colDiaOther.ReadOnly = true;
			// 
			// m_colDiaDutyDoctor
			// 
			this.m_colDiaDutyDoctor.HeaderText = "责任医生";
			this.m_colDiaDutyDoctor.Name = "m_colDiaDutyDoctor";
			this.m_colDiaDutyDoctor.ReadOnly = true;
			// 
			// tabPage12
			// 
			this.tabPage12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
			this.tabPage12.Controls.Add(this.groupBox8);
			this.tabPage12.Controls.Add(this.groupBox7);
			this.tabPage12.Location = new System.Drawing.Point(4, 26);
			this.tabPage12.Name = "tabPage12";
			this.tabPage12.Size = new System.Drawing.Size(842, 376);
			this.tabPage12.TabIndex = 2;
			this.tabPage12.Text = "治疗明细/效果评价";
			// 
			// groupBox8
			// 
			this.groupBox8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox8.Controls.Add(this.m_dtpDiaAppraiseDate);
			this.groupBox8.Controls.Add(this.groupBox9);
			this.groupBox8.Controls.Add(this.m_cboDiaAppraise);
			this.groupBox8.Controls.Add(this.m_txtDiaSyndrome);
			this.groupBox8.Controls.Add(this.m_cboDiaBloodSugarCtl);
			this.groupBox8.Controls.Add(this.m_cboDiaGreaseCtl);
			this.groupBox8.Controls.Add(this.m_cboBloodControl);
			this.groupBox8.Controls.Add(this.label40);
			this.groupBox8.Controls.Add(this.label39);
			this.groupBox8.Controls.Add(this.label38);
			this.groupBox8.Controls.Add(this.label37);
			this.groupBox8.Controls.Add(this.label36);
			this.groupBox8.Controls.Add(this.label35);
			this.groupBox8.Location = new System.Drawing.Point(0, 187);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(842, 214);
			this.groupBox8.TabIndex = 3;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "效果评价";
			// 
			// m_dtpDiaAppraiseDate
			// 
			this.m_dtpDiaAppraiseDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_dtpDiaAppraiseDate.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_dtpDiaAppraiseDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.m_dtpDiaAppraiseDate.Location = new System.Drawing.Point(82, 16);
			this.m_dtpDiaAppraiseDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.日期;
			this.m_dtpDiaAppraiseDate.Mask = "0000年90月90日";
			this.m_dtpDiaAppraiseDate.Name = "m_dtpDiaAppraiseDate";
			this.m_dtpDiaAppraiseDate.Size = new System.Drawing.Size(123, 23);
			this.m_dtpDiaAppraiseDate.TabIndex = 0;
			this.m_dtpDiaAppraiseDate.ValidatingType = typeof(System.DateTime);
			// 
			// groupBox9
			// 
			this.groupBox9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox9.Controls.Add(this.m_dgvDiaAppraise);
			this.groupBox9.Location = new System.Drawing.Point(211, -2);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(631, 211);
			this.groupBox9.TabIndex = 12;
			this.groupBox9.TabStop = false;
			// 
			// m_dgvDiaAppraise
			// 
			this.m_dgvDiaAppraise.AllowUserToAddRows = false;
			this.m_dgvDiaAppraise.AllowUserToDeleteRows = false;
			this.m_dgvDiaAppraise.BackgroundColor = System.Drawing.Color.Beige;
			this.m_dgvDiaAppraise.ColumnHeadersHeight = 30;
			this.m_dgvDiaAppraise.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_dgvDiaAppraise.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_colDiaAppraiseDate,
			this.m_colDiaBoolCtl,
			this.m_colDiaGreaseCtl,
			this.m_colDiaBloodSurgerCtl,
			this.m_colDiaSyndrome,
			this.m_colDiaAppraise});
			this.m_dgvDiaAppraise.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvDiaAppraise.Location = new System.Drawing.Point(3, 19);
			this.m_dgvDiaAppraise.MultiSelect = false;
			this.m_dgvDiaAppraise.Name = "m_dgvDiaAppraise";
			this.m_dgvDiaAppraise.ReadOnly = true;
			this.m_dgvDiaAppraise.RowHeadersWidth = 15;
			this.m_dgvDiaAppraise.RowTemplate.Height = 23;
			this.m_dgvDiaAppraise.Size = new System.Drawing.Size(625, 189);
			this.m_dgvDiaAppraise.TabIndex = 1;
			// 
			// m_colDiaAppraiseDate
			// 
			this.m_colDiaAppraiseDate.HeaderText = "评价日期";
			this.m_colDiaAppraiseDate.Name = "m_colDiaAppraiseDate";
			this.m_colDiaAppraiseDate.ReadOnly = true;
			// 
			// m_colDiaBoolCtl
			// 
			this.m_colDiaBoolCtl.HeaderText = "血压控制";
			this.m_colDiaBoolCtl.Name = "m_colDiaBoolCtl";
			this.m_colDiaBoolCtl.ReadOnly = true;
			// 
			// m_colDiaGreaseCtl
			// 
			this.m_colDiaGreaseCtl.HeaderText = "血脂控制";
			this.m_colDiaGreaseCtl.Name = "m_colDiaGreaseCtl";
			this.m_colDiaGreaseCtl.ReadOnly = true;
			// 
			// m_colDiaBloodSurgerCtl
			// 
			this.m_colDiaBloodSurgerCtl.HeaderText = "血糖控制";
			this.m_colDiaBloodSurgerCtl.Name = "m_colDiaBloodSurgerCtl";
			this.m_colDiaBloodSurgerCtl.ReadOnly = true;
			// 
			// m_colDiaSyndrome
			// 
			this.m_colDiaSyndrome.HeaderText = "并发症";
			this.m_colDiaSyndrome.Name = "m_colDiaSyndrome";
			this.m_colDiaSyndrome.ReadOnly = true;
			// 
			// m_colDiaAppraise
			// 
			this.m_colDiaAppraise.HeaderText = "效果评价";
			this.m_colDiaAppraise.Name = "m_colDiaAppraise";
			this.m_colDiaAppraise.ReadOnly = true;
			// 
			// m_cboDiaAppraise
			// 
			this.m_cboDiaAppraise.FormattingEnabled = true;
			this.m_cboDiaAppraise.Location = new System.Drawing.Point(82, 182);
			this.m_cboDiaAppraise.Name = "m_cboDiaAppraise";
			this.m_cboDiaAppraise.Size = new System.Drawing.Size(123, 22);
			this.m_cboDiaAppraise.TabIndex = 5;
			// 
			// m_txtDiaSyndrome
			// 
			this.m_txtDiaSyndrome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtDiaSyndrome.Location = new System.Drawing.Point(82, 127);
			this.m_txtDiaSyndrome.Multiline = true;
			this.m_txtDiaSyndrome.Name = "m_txtDiaSyndrome";
			this.m_txtDiaSyndrome.Size = new System.Drawing.Size(123, 51);
			this.m_txtDiaSyndrome.TabIndex = 4;
			// 
			// m_cboDiaBloodSugarCtl
			// 
			this.m_cboDiaBloodSugarCtl.FormattingEnabled = true;
			this.m_cboDiaBloodSugarCtl.Location = new System.Drawing.Point(82, 100);
			this.m_cboDiaBloodSugarCtl.Name = "m_cboDiaBloodSugarCtl";
			this.m_cboDiaBloodSugarCtl.Size = new System.Drawing.Size(123, 22);
			this.m_cboDiaBloodSugarCtl.TabIndex = 3;
			// 
			// m_cboDiaGreaseCtl
			// 
			this.m_cboDiaGreaseCtl.FormattingEnabled = true;
			this.m_cboDiaGreaseCtl.Location = new System.Drawing.Point(82, 73);
			this.m_cboDiaGreaseCtl.Name = "m_cboDiaGreaseCtl";
			this.m_cboDiaGreaseCtl.Size = new System.Drawing.Size(123, 22);
			this.m_cboDiaGreaseCtl.TabIndex = 2;
			// 
			// m_cboBloodControl
			// 
			this.m_cboBloodControl.FormattingEnabled = true;
			this.m_cboBloodControl.Location = new System.Drawing.Point(82, 45);
			this.m_cboBloodControl.Name = "m_cboBloodControl";
			this.m_cboBloodControl.Size = new System.Drawing.Size(123, 22);
			this.m_cboBloodControl.TabIndex = 1;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(15, 185);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(63, 14);
			this.label40.TabIndex = 6;
			this.label40.Text = "效果评价";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(15, 132);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(63, 14);
			this.label39.TabIndex = 5;
			this.label39.Text = "并 发 症";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(15, 105);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(63, 14);
			this.label38.TabIndex = 4;
			this.label38.Text = "血糖控制";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(15, 77);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(63, 14);
			this.label37.TabIndex = 3;
			this.label37.Text = "血脂控制";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(15, 49);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(63, 14);
			this.label36.TabIndex = 2;
			this.label36.Text = "血压控制";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(14, 20);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(63, 14);
			this.label35.TabIndex = 0;
			this.label35.Text = "*日   期";
			// 
			// groupBox7
			// 
			this.groupBox7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox7.Controls.Add(this.m_dgvDiaTreammentDetial);
			this.groupBox7.ForeColor = System.Drawing.Color.Red;
			this.groupBox7.Location = new System.Drawing.Point(0, 0);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(842, 184);
			this.groupBox7.TabIndex = 2;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "治疗明细(双击下面的列表便可以进入编辑界面)";
			// 
			// m_dgvDiaTreammentDetial
			// 
			this.m_dgvDiaTreammentDetial.AllowUserToAddRows = false;
			this.m_dgvDiaTreammentDetial.AllowUserToDeleteRows = false;
			this.m_dgvDiaTreammentDetial.BackgroundColor = System.Drawing.Color.Beige;
			this.m_dgvDiaTreammentDetial.ColumnHeadersHeight = 28;
			this.m_dgvDiaTreammentDetial.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_dgvDiaTreammentDetial.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_colDiaTreatDate,
			this.m_colDiaHealthTeache,
			this.m_colDiaOtherHealthTeache,
			this.m_colDiaEatControl,
			this.m_colDiaSportType,
			this.m_colDiaOtherSport,
			this.m_colDiaWeedTime,
			this.m_colDiaDayTime,
			this.m_colDiaUseMedicine,
			this.m_colDiaTreatmentInstruct,
			this.m_colDiaDutyDoctor1});
			this.m_dgvDiaTreammentDetial.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvDiaTreammentDetial.Location = new System.Drawing.Point(3, 17);
			this.m_dgvDiaTreammentDetial.MultiSelect = false;
			this.m_dgvDiaTreammentDetial.Name = "m_dgvDiaTreammentDetial";
			this.m_dgvDiaTreammentDetial.ReadOnly = true;
			this.m_dgvDiaTreammentDetial.RowHeadersVisible = false;
			this.m_dgvDiaTreammentDetial.RowHeadersWidth = 15;
			this.m_dgvDiaTreammentDetial.RowTemplate.Height = 23;
			this.m_dgvDiaTreammentDetial.Size = new System.Drawing.Size(836, 164);
			this.m_dgvDiaTreammentDetial.TabIndex = 0;
			// 
			// m_colDiaTreatDate
			// 
			this.m_colDiaTreatDate.HeaderText = "治疗日期";
			this.m_colDiaTreatDate.Name = "m_colDiaTreatDate";
			this.m_colDiaTreatDate.ReadOnly = true;
			// 
			// m_colDiaHealthTeache
			// 
			this.m_colDiaHealthTeache.HeaderText = "健康教育";
			this.m_colDiaHealthTeache.Name = "m_colDiaHealthTeache";
			this.m_colDiaHealthTeache.ReadOnly = true;
			// 
			// m_colDiaOtherHealthTeache
			// 
			this.m_colDiaOtherHealthTeache.HeaderText = "其他健康教育";
			this.m_colDiaOtherHealthTeache.Name = "m_colDiaOtherHealthTeache";
			this.m_colDiaOtherHealthTeache.ReadOnly = true;
			// 
			// m_colDiaEatControl
			// 
			this.m_colDiaEatControl.HeaderText = "饮食控制";
			this.m_colDiaEatControl.Name = "m_colDiaEatControl";
			this.m_colDiaEatControl.ReadOnly = true;
			// 
			// m_colDiaSportType
			// 
			this.m_colDiaSportType.HeaderText = "运动方式";
			this.m_colDiaSportType.Name = "m_colDiaSportType";
			this.m_colDiaSportType.ReadOnly = true;
			// 
			// m_colDiaOtherSport
			// 
			this.m_colDiaOtherSport.HeaderText = "其他运动方式";
			this.m_colDiaOtherSport.Name = "m_colDiaOtherSport";
			this.m_colDiaOtherSport.ReadOnly = true;
			// 
			// m_colDiaWeedTime
			// 
			this.m_colDiaWeedTime.HeaderText = "每周运动时间";
			this.m_colDiaWeedTime.Name = "m_colDiaWeedTime";
			this.m_colDiaWeedTime.ReadOnly = true;
			// 
			// m_colDiaDayTime
			// 
			this.m_colDiaDayTime.HeaderText = "每天运动时间";
			this.m_colDiaDayTime.Name = "m_colDiaDayTime";
			this.m_colDiaDayTime.ReadOnly = true;
			// 
			// m_colDiaUseMedicine
			// 
			this.m_colDiaUseMedicine.HeaderText = "用药情况";
			this.m_colDiaUseMedicine.Name = "m_colDiaUseMedicine";
			this.m_colDiaUseMedicine.ReadOnly = true;
			// 
			// m_colDiaTreatmentInstruct
			// 
			this.m_colDiaTreatmentInstruct.HeaderText = "治疗指导";
			this.m_colDiaTreatmentInstruct.Name = "m_colDiaTreatmentInstruct";
			this.m_colDiaTreatmentInstruct.ReadOnly = true;
			// 
			// m_colDiaDutyDoctor1
			// 
			this.m_colDiaDutyDoctor1.HeaderText = "责任医生";
			this.m_colDiaDutyDoctor1.Name = "m_colDiaDutyDoctor1";
			this.m_colDiaDutyDoctor1.ReadOnly = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.m_dtpDiabetesStart);
			this.groupBox4.Controls.Add(this.m_txtDiabetesType);
			this.groupBox4.Controls.Add(this.label28);
			this.groupBox4.Controls.Add(this.label27);
			this.groupBox4.Location = new System.Drawing.Point(3, 99);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(850, 45);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			// 
			// m_dtpDiabetesStart
			// 
			this.m_dtpDiabetesStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_dtpDiabetesStart.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_dtpDiabetesStart.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.m_dtpDiabetesStart.Location = new System.Drawing.Point(108, 15);
			this.m_dtpDiabetesStart.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.年;
			this.m_dtpDiabetesStart.Mask = "0000年";
			this.m_dtpDiabetesStart.Name = "m_dtpDiabetesStart";
			this.m_dtpDiabetesStart.Size = new System.Drawing.Size(66, 23);
			this.m_dtpDiabetesStart.TabIndex = 0;
			this.m_dtpDiabetesStart.ValidatingType = typeof(System.DateTime);
			// 
			// m_txtDiabetesType
			// 
			this.m_txtDiabetesType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtDiabetesType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.BaseInfo;
			this.m_txtDiabetesType.Location = new System.Drawing.Point(247, 15);
			this.m_txtDiabetesType.m_blnFocuseShow = true;
			this.m_txtDiabetesType.m_blnIsReGetData = false;
			this.m_txtDiabetesType.m_blnPagination = false;
			this.m_txtDiabetesType.m_BlnSendTabSelectOK = true;
			this.m_txtDiabetesType.m_dtbDataSourse = null;
			this.m_txtDiabetesType.m_intDelayTime = 100;
			this.m_txtDiabetesType.m_intPageRows = 10;
			this.m_txtDiabetesType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left_Bottom;
			this.m_txtDiabetesType.m_listViewSize = new System.Drawing.Point(260, 100);
			this.m_txtDiabetesType.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
			this.m_txtDiabetesType.m_strSaveField = "dictseqid_chr";
			this.m_txtDiabetesType.m_strShowField = "DICTNAME_VCHR";
			this.m_txtDiabetesType.m_strSQL = null;
			this.m_txtDiabetesType.Name = "m_txtDiabetesType";
			this.m_txtDiabetesType.Size = new System.Drawing.Size(146, 23);
			this.m_txtDiabetesType.TabIndex = 1;
			this.m_txtDiabetesType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtDiabetesType_GetListDataSource);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(213, 21);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(35, 14);
			this.label28.TabIndex = 2;
			this.label28.Text = "类型";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(16, 21);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(91, 14);
			this.label27.TabIndex = 0;
			this.label27.Text = "糖尿病史始于";
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
			this.tabPage3.Controls.Add(this.panel1);
			this.tabPage3.Controls.Add(this.tabControl2);
			this.tabPage3.Controls.Add(this.m_gboCerBaseInfo);
			this.tabPage3.Controls.Add(this.groupBox10);
			this.tabPage3.Location = new System.Drawing.Point(4, 26);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(855, 554);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "脑血管病系统管理";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.toolStrip3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(855, 30);
			this.panel1.TabIndex = 77;
			// 
			// toolStrip3
			// 
			this.toolStrip3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStrip3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_cmdCerAdd,
			this.toolStripSeparator18,
			this.m_cmdCerSave,
			this.toolStripSeparator20,
			this.m_cmdCerDel,
			this.toolStripSeparator22,
			this.m_cmdCerQuery,
			this.toolStripSeparator23,
			this.m_cmdCerPrint,
			this.toolStripSeparator24,
			this.m_cmdCerExit});
			this.toolStrip3.Location = new System.Drawing.Point(0, 0);
			this.toolStrip3.Name = "toolStrip3";
			this.toolStrip3.Size = new System.Drawing.Size(855, 30);
			this.toolStrip3.TabIndex = 1;
			this.toolStrip3.Text = "toolStrip3";
			// 
			// m_cmdCerAdd
			// 
			this.m_cmdCerAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_cmdCerAdd.Name = "m_cmdCerAdd";
			this.m_cmdCerAdd.Size = new System.Drawing.Size(39, 27);
			this.m_cmdCerAdd.Text = "新增";
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(6, 30);
			// 
			// m_cmdCerSave
			// 
			this.m_cmdCerSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_cmdCerSave.Name = "m_cmdCerSave";
			this.m_cmdCerSave.Size = new System.Drawing.Size(39, 27);
			this.m_cmdCerSave.Text = "保存";
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new System.Drawing.Size(6, 30);
			// 
			// m_cmdCerDel
			// 
			this.m_cmdCerDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_cmdCerDel.Name = "m_cmdCerDel";
			this.m_cmdCerDel.Size = new System.Drawing.Size(39, 27);
			this.m_cmdCerDel.Text = "删除";
			// 
			// toolStripSeparator22
			// 
			this.toolStripSeparator22.Name = "toolStripSeparator22";
			this.toolStripSeparator22.Size = new System.Drawing.Size(6, 30);
			// 
			// m_cmdCerQuery
			// 
			this.m_cmdCerQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_cmdCerQuery.Name = "m_cmdCerQuery";
			this.m_cmdCerQuery.Size = new System.Drawing.Size(67, 27);
			this.m_cmdCerQuery.Text = "综合查询";
			// 
			// toolStripSeparator23
			// 
			this.toolStripSeparator23.Name = "toolStripSeparator23";
			this.toolStripSeparator23.Size = new System.Drawing.Size(6, 30);
			// 
			// m_cmdCerPrint
			// 
			this.m_cmdCerPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_cmdCerPrint.Name = "m_cmdCerPrint";
			this.m_cmdCerPrint.Size = new System.Drawing.Size(39, 27);
			this.m_cmdCerPrint.Text = "打印";
			// 
			// toolStripSeparator24
			// 
			this.toolStripSeparator24.Name = "toolStripSeparator24";
			this.toolStripSeparator24.Size = new System.Drawing.Size(6, 30);
			// 
			// m_cmdCerExit
			// 
			this.m_cmdCerExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_cmdCerExit.Name = "m_cmdCerExit";
			this.m_cmdCerExit.Size = new System.Drawing.Size(39, 27);
			this.m_cmdCerExit.Text = "退出";
			this.m_cmdCerExit.Click += new System.EventHandler(this.m_cmdExit_Click);
			// 
			// tabControl2
			// 
			this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabControl2.Controls.Add(this.tabPage13);
			this.tabControl2.Controls.Add(this.tabPage14);
			this.tabControl2.Controls.Add(this.tabPage15);
			this.tabControl2.Location = new System.Drawing.Point(4, 144);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(849, 414);
			this.tabControl2.TabIndex = 76;
			// 
			// tabPage13
			// 
			this.tabPage13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
			this.tabPage13.Controls.Add(this.groupBox13);
			this.tabPage13.Location = new System.Drawing.Point(4, 26);
			this.tabPage13.Name = "tabPage13";
			this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage13.Size = new System.Drawing.Size(841, 384);
			this.tabPage13.TabIndex = 0;
			this.tabPage13.Text = "问题描述";
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.m_dtptCerQuesDate);
			this.groupBox13.Controls.Add(this.m_dgvCerDesQuestion);
			this.groupBox13.Controls.Add(this.m_txtCerPlan);
			this.groupBox13.Controls.Add(this.m_txtCerEvaluate);
			this.groupBox13.Controls.Add(this.m_txtCerImpersonalityInfo);
			this.groupBox13.Controls.Add(this.m_txtCerSubjectiveInfo);
			this.groupBox13.Controls.Add(this.label71);
			this.groupBox13.Controls.Add(this.label72);
			this.groupBox13.Controls.Add(this.label73);
			this.groupBox13.Controls.Add(this.label74);
			this.groupBox13.Controls.Add(this.m_txtCerMainQues);
			this.groupBox13.Controls.Add(this.label75);
			this.groupBox13.Controls.Add(this.label76);
			this.groupBox13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox13.Location = new System.Drawing.Point(3, 3);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(835, 380);
			this.groupBox13.TabIndex = 2;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "问题描述";
			// 
			// m_dtptCerQuesDate
			// 
			this.m_dtptCerQuesDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_dtptCerQuesDate.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_dtptCerQuesDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.m_dtptCerQuesDate.Location = new System.Drawing.Point(70, 29);
			this.m_dtptCerQuesDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.日期;
			this.m_dtptCerQuesDate.Mask = "0000年90月90日";
			this.m_dtptCerQuesDate.Name = "m_dtptCerQuesDate";
			this.m_dtptCerQuesDate.Size = new System.Drawing.Size(127, 23);
			this.m_dtptCerQuesDate.TabIndex = 0;
			this.m_dtptCerQuesDate.ValidatingType = typeof(System.DateTime);
			// 
			// m_dgvCerDesQuestion
			// 
			this.m_dgvCerDesQuestion.AllowUserToAddRows = false;
			this.m_dgvCerDesQuestion.AllowUserToDeleteRows = false;
			this.m_dgvCerDesQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_dgvCerDesQuestion.BackgroundColor = System.Drawing.Color.Beige;
			this.m_dgvCerDesQuestion.ColumnHeadersHeight = 28;
			this.m_dgvCerDesQuestion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_dgvCerDesQuestion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_colCerInhabitantId,
			this.m_colCerDesDate,
			this.m_colCerMainQuestion,
			this.m_colCerS,
			this.m_colCerO,
			this.m_colCerA,
			this.m_colCerP});
			this.m_dgvCerDesQuestion.Location = new System.Drawing.Point(0, 138);
			this.m_dgvCerDesQuestion.MultiSelect = false;
			this.m_dgvCerDesQuestion.Name = "m_dgvCerDesQuestion";
			this.m_dgvCerDesQuestion.ReadOnly = true;
			this.m_dgvCerDesQuestion.RowHeadersVisible = false;
			this.m_dgvCerDesQuestion.RowHeadersWidth = 10;
			this.m_dgvCerDesQuestion.RowTemplate.Height = 23;
			this.m_dgvCerDesQuestion.Size = new System.Drawing.Size(835, 239);
			this.m_dgvCerDesQuestion.TabIndex = 12;
			// 
			// m_colCerInhabitantId
			// 
			this.m_colCerInhabitantId.HeaderText = "居民健康档案号";
			this.m_colCerInhabitantId.Name = "m_colCerInhabitantId";
			this.m_colCerInhabitantId.ReadOnly = true;
			this.m_colCerInhabitantId.Width = 120;
			// 
			// m_colCerDesDate
			// 
			this.m_colCerDesDate.HeaderText = "日期";
			this.m_colCerDesDate.Name = "m_colCerDesDate";
			this.m_colCerDesDate.ReadOnly = true;
			this.m_colCerDesDate.Width = 90;
			// 
			// m_colCerMainQuestion
			// 
			this.m_colCerMainQuestion.HeaderText = "主要健康问题";
			this.m_colCerMainQuestion.Name = "m_colCerMainQuestion";
			this.m_colCerMainQuestion.ReadOnly = true;
			this.m_colCerMainQuestion.Width = 120;
			// 
			// m_colCerS
			// 
			this.m_colCerS.HeaderText = "S";
			this.m_colCerS.Name = "m_colCerS";
			this.m_colCerS.ReadOnly = true;
			this.m_colCerS.Width = 120;
			// 
			// m_colCerO
			// 
			this.m_colCerO.HeaderText = "O";
			this.m_colCerO.Name = "m_colCerO";
			this.m_colCerO.ReadOnly = true;
			this.m_colCerO.Width = 120;
			// 
			// m_colCerA
			// 
			this.m_colCerA.HeaderText = "A";
			this.m_colCerA.Name = "m_colCerA";
			this.m_colCerA.ReadOnly = true;
			this.m_colCerA.Width = 120;
			// 
			// m_colCerP
			// 
			this.m_colCerP.HeaderText = "P";
			this.m_colCerP.Name = "m_colCerP";
			this.m_colCerP.ReadOnly = true;
			this.m_colCerP.Width = 120;
			// 
			// m_txtCerPlan
			// 
			this.m_txtCerPlan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtCerPlan.Location = new System.Drawing.Point(599, 77);
			this.m_txtCerPlan.Multiline = true;
			this.m_txtCerPlan.Name = "m_txtCerPlan";
			this.m_txtCerPlan.Size = new System.Drawing.Size(221, 55);
			this.m_txtCerPlan.TabIndex = 5;
			// 
			// m_txtCerEvaluate
			// 
			this.m_txtCerEvaluate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtCerEvaluate.Location = new System.Drawing.Point(599, 14);
			this.m_txtCerEvaluate.Multiline = true;
			this.m_txtCerEvaluate.Name = "m_txtCerEvaluate";
			this.m_txtCerEvaluate.Size = new System.Drawing.Size(221, 55);
			this.m_txtCerEvaluate.TabIndex = 4;
			// 
			// m_txtCerImpersonalityInfo
			// 
			this.m_txtCerImpersonalityInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtCerImpersonalityInfo.Location = new System.Drawing.Point(305, 77);
			this.m_txtCerImpersonalityInfo.Multiline = true;
			this.m_txtCerImpersonalityInfo.Name = "m_txtCerImpersonalityInfo";
			this.m_txtCerImpersonalityInfo.Size = new System.Drawing.Size(221, 55);
			this.m_txtCerImpersonalityInfo.TabIndex = 3;
			// 
			// m_txtCerSubjectiveInfo
			// 
			this.m_txtCerSubjectiveInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtCerSubjectiveInfo.Location = new System.Drawing.Point(306, 14);
			this.m_txtCerSubjectiveInfo.Multiline = true;
			this.m_txtCerSubjectiveInfo.Name = "m_txtCerSubjectiveInfo";
			this.m_txtCerSubjectiveInfo.Size = new System.Drawing.Size(221, 55);
			this.m_txtCerSubjectiveInfo.TabIndex = 2;
			// 
			// label71
			// 
			this.label71.AutoSize = true;
			this.label71.Location = new System.Drawing.Point(547, 81);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(56, 14);
			this.label71.TabIndex = 7;
			this.label71.Text = "P(计划)";
			// 
			// label72
			// 
			this.label72.AutoSize = true;
			this.label72.Location = new System.Drawing.Point(547, 18);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(56, 14);
			this.label72.TabIndex = 6;
			this.label72.Text = "A(评估)";
			// 
			// label73
			// 
			this.label73.AutoSize = true;
			this.label73.Location = new System.Drawing.Point(224, 81);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(84, 14);
			this.label73.TabIndex = 5;
			this.label73.Text = "O(客观资料)";
			// 
			// label74
			// 
			this.label74.AutoSize = true;
			this.label74.Location = new System.Drawing.Point(225, 17);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(84, 14);
			this.label74.TabIndex = 4;
			this.label74.Text = "S(主观资料)";
			// 
			// m_txtCerMainQues
			// 
			this.m_txtCerMainQues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtCerMainQues.Location = new System.Drawing.Point(70, 84);
			this.m_txtCerMainQues.Name = "m_txtCerMainQues";
			this.m_txtCerMainQues.Size = new System.Drawing.Size(127, 23);
			this.m_txtCerMainQues.TabIndex = 1;
			// 
			// label75
			// 
			this.label75.AutoSize = true;
			this.label75.Location = new System.Drawing.Point(19, 67);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(105, 14);
			this.label75.TabIndex = 2;
			this.label75.Text = "主要健康问题：";
			// 
			// label76
			// 
			this.label76.AutoSize = true;
			this.label76.Location = new System.Drawing.Point(19, 35);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(56, 14);
			this.label76.TabIndex = 0;
			this.label76.Text = "*日期：";
			// 
			// tabPage14
			// 
			this.tabPage14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
			this.tabPage14.Controls.Add(this.groupBox14);
			this.tabPage14.Location = new System.Drawing.Point(4, 26);
			this.tabPage14.Name = "tabPage14";
			this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage14.Size = new System.Drawing.Size(841, 384);
			this.tabPage14.TabIndex = 1;
			this.tabPage14.Text = "病情流程表";
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.m_dgvCerFlow);
			this.groupBox14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox14.ForeColor = System.Drawing.Color.Red;
			this.groupBox14.Location = new System.Drawing.Point(3, 3);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(835, 380);
			this.groupBox14.TabIndex = 2;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "脑血管病情流程表(双击下面的列表便可以进入编辑界面)";
			// 
			// m_dgvCerFlow
			// 
			this.m_dgvCerFlow.AllowUserToAddRows = false;
			this.m_dgvCerFlow.AllowUserToDeleteRows = false;
			this.m_dgvCerFlow.BackgroundColor = System.Drawing.Color.Beige;
			this.m_dgvCerFlow.ColumnHeadersHeight = 28;
			this.m_dgvCerFlow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_dgvCerFlow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_colCerCheckedDate,
			this.m_colCerSymptom,
			this.m_colCerBloodPinch,
			this.m_colCerExtend,
			this.m_colCerMainStatus,
			this.m_colCerSelfCare,
			this.m_colCerHeart,
			this.m_colCerLung,
			this.m_colCerCheckedMain,
			this.m_colCerMuscle,
			this.m_colCerCardiogram,
			this.m_colCerCheckedOther,
			this.m_colCerOther,
			this.m_colCerTreat,
			this.m_colCerInstruct,
			this.m_colCerDutyDoctor});
			this.m_dgvCerFlow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvCerFlow.Location = new System.Drawing.Point(3, 17);
			this.m_dgvCerFlow.MultiSelect = false;
			this.m_dgvCerFlow.Name = "m_dgvCerFlow";
			this.m_dgvCerFlow.ReadOnly = true;
			this.m_dgvCerFlow.RowHeadersVisible = false;
			this.m_dgvCerFlow.RowHeadersWidth = 15;
			this.m_dgvCerFlow.RowTemplate.Height = 23;
			this.m_dgvCerFlow.Size = new System.Drawing.Size(829, 360);
			this.m_dgvCerFlow.TabIndex = 0;
			// 
			// m_colCerCheckedDate
			// 
			this.m_colCerCheckedDate.HeaderText = "检查日期";
			this.m_colCerCheckedDate.Name = "m_colCerCheckedDate";
			this.m_colCerCheckedDate.ReadOnly = true;
			// 
			// m_colCerSymptom
			// 
			this.m_colCerSymptom.HeaderText = "症状";
			this.m_colCerSymptom.Name = "m_colCerSymptom";
			this.m_colCerSymptom.ReadOnly = true;
			// 
			// m_colCerBloodPinch
			// 
			this.m_colCerBloodPinch.HeaderText = "收缩压";
			this.m_colCerBloodPinch.Name = "m_colCerBloodPinch";
			this.m_colCerBloodPinch.ReadOnly = true;
			// 
			// m_colCerExtend
			// 
			this.m_colCerExtend.HeaderText = "舒张压";
			this.m_colCerExtend.Name = "m_colCerExtend";
			this.m_colCerExtend.ReadOnly = true;
			// 
			// m_colCerMainStatus
			// 
			this.m_colCerMainStatus.HeaderText = "精神状态";
			this.m_colCerMainStatus.Name = "m_colCerMainStatus";
			this.m_colCerMainStatus.ReadOnly = true;
			// 
			// m_colCerSelfCare
			// 
			this.m_colCerSelfCare.HeaderText = "自理能力";
			this.m_colCerSelfCare.Name = "m_colCerSelfCare";
			this.m_colCerSelfCare.ReadOnly = true;
			// 
			// m_colCerHeart
			// 
			this.m_colCerHeart.HeaderText = "心";
			this.m_colCerHeart.Name = "m_colCerHeart";
			this.m_colCerHeart.ReadOnly = true;
			// 
			// m_colCerLung
			// 
			this.m_colCerLung.HeaderText = "肺";
			this.m_colCerLung.Name = "m_colCerLung";
			this.m_colCerLung.ReadOnly = true;
			// 
			// m_colCerCheckedMain
			// 
			this.m_colCerCheckedMain.HeaderText = "神经检查";
			this.m_colCerCheckedMain.Name = "m_colCerCheckedMain";
			this.m_colCerCheckedMain.ReadOnly = true;
			// 
			// m_colCerMuscle
			// 
			this.m_colCerMuscle.HeaderText = "肌力";
			this.m_colCerMuscle.Name = "m_colCerMuscle";
			this.m_colCerMuscle.ReadOnly = true;
			// 
			// m_colCerCardiogram
			// 
			this.m_colCerCardiogram.HeaderText = "心电图";
			this.m_colCerCardiogram.Name = "m_colCerCardiogram";
			this.m_colCerCardiogram.ReadOnly = true;
			// 
			// m_colCerCheckedOther
			// 
			this.m_colCerCheckedOther.HeaderText = "(化验检查)其他";
			this.m_colCerCheckedOther.Name = "m_colCerCheckedOther";
			this.m_colCerCheckedOther.ReadOnly = true;
			this.m_colCerCheckedOther.Width = 110;
			// 
			// m_colCerOther
			// 
			this.m_colCerOther.HeaderText = "其他";
			this.m_colCerOther.Name = "m_colCerOther";
			this.m_colCerOther.ReadOnly = true;
			// 
			// m_colCerTreat
			// 
			this.m_colCerTreat.HeaderText = "治疗措施";
			this.m_colCerTreat.Name = "m_colCerTreat";
			this.m_colCerTreat.ReadOnly = true;
			// 
			// m_colCerInstruct
			// 
			this.m_colCerInstruct.HeaderText = "保健指导";
			this.m_colCerInstruct.Name = "m_colCerInstruct";
			this.m_colCerInstruct.ReadOnly = true;
			// 
			// m_colCerDutyDoctor
			// 
			this.m_colCerDutyDoctor.HeaderText = "责任医生";
			this.m_colCerDutyDoctor.Name = "m_colCerDutyDoctor";
			this.m_colCerDutyDoctor.ReadOnly = true;
			// 
			// tabPage15
			// 
			this.tabPage15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
			this.tabPage15.Controls.Add(this.m_gboCerDiagnose);
			this.tabPage15.Controls.Add(this.m_txtMainMarking);
			this.tabPage15.Controls.Add(this.groupBox16);
			this.tabPage15.Controls.Add(this.m_txtBodyMarking);
			this.tabPage15.Controls.Add(this.groupBox15);
			this.tabPage15.Location = new System.Drawing.Point(4, 26);
			this.tabPage15.Name = "tabPage15";
			this.tabPage15.Size = new System.Drawing.Size(841, 384);
			this.tabPage15.TabIndex = 2;
			this.tabPage15.Text = "CRBRS行为量表";
			// 
			// m_gboCerDiagnose
			// 
			this.m_gboCerDiagnose.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_gboCerDiagnose.Controls.Add(this.label81);
			this.m_gboCerDiagnose.Controls.Add(this.m_cboCerMainORBody);
			this.m_gboCerDiagnose.Controls.Add(this.label80);
			this.m_gboCerDiagnose.Controls.Add(this.m_txtCerTotal);
			this.m_gboCerDiagnose.Controls.Add(this.label79);
			this.m_gboCerDiagnose.Controls.Add(this.m_cboCerMainDisease);
			this.m_gboCerDiagnose.Controls.Add(this.label78);
			this.m_gboCerDiagnose.Controls.Add(this.m_cboCerBodyDisease);
			this.m_gboCerDiagnose.Controls.Add(this.label77);
			this.m_gboCerDiagnose.ForeColor = System.Drawing.SystemColors.Highlight;
			this.m_gboCerDiagnose.Location = new System.Drawing.Point(3, 330);
			this.m_gboCerDiagnose.Name = "m_gboCerDiagnose";
			this.m_gboCerDiagnose.Size = new System.Drawing.Size(836, 103);
			this.m_gboCerDiagnose.TabIndex = 3;
			this.m_gboCerDiagnose.TabStop = false;
			this.m_gboCerDiagnose.Text = "诊断与结论";
			// 
			// label81
			// 
			this.label81.AutoSize = true;
			this.label81.ForeColor = System.Drawing.Color.Red;
			this.label81.Location = new System.Drawing.Point(8, 47);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(672, 14);
			this.label81.TabIndex = 8;
			this.label81.Text = "（注：总分>或=10提示有很大可能性为精神障碍或伴躯体疾病；分表>或=5有可能为精神障碍或躯体疾病。）";
			// 
			// m_cboCerMainORBody
			// 
			this.m_cboCerMainORBody.FormattingEnabled = true;
			this.m_cboCerMainORBody.Location = new System.Drawing.Point(687, 19);
			this.m_cboCerMainORBody.Name = "m_cboCerMainORBody";
			this.m_cboCerMainORBody.Size = new System.Drawing.Size(121, 22);
			this.m_cboCerMainORBody.TabIndex = 3;
			// 
			// label80
			// 
			this.label80.AutoSize = true;
			this.label80.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label80.Location = new System.Drawing.Point(514, 23);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(175, 14);
			this.label80.TabIndex = 6;
			this.label80.Text = "(精神障碍或伴躯体疾病：)";
			// 
			// m_txtCerTotal
			// 
			this.m_txtCerTotal.BackColor = System.Drawing.Color.LightBlue;
			this.m_txtCerTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtCerTotal.Location = new System.Drawing.Point(444, 19);
			this.m_txtCerTotal.Name = "m_txtCerTotal";
			this.m_txtCerTotal.ReadOnly = true;
			this.m_txtCerTotal.Size = new System.Drawing.Size(58, 23);
			this.m_txtCerTotal.TabIndex = 2;
			// 
			// label79
			// 
			this.label79.AutoSize = true;
			this.label79.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label79.Location = new System.Drawing.Point(404, 23);
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size(49, 14);
			this.label79.TabIndex = 4;
			this.label79.Text = "总分：";
			// 
			// m_cboCerMainDisease
			// 
			this.m_cboCerMainDisease.FormattingEnabled = true;
			this.m_cboCerMainDisease.Location = new System.Drawing.Point(270, 19);
			this.m_cboCerMainDisease.Name = "m_cboCerMainDisease";
			this.m_cboCerMainDisease.Size = new System.Drawing.Size(121, 22);
			this.m_cboCerMainDisease.TabIndex = 1;
			// 
			// label78
			// 
			this.label78.AutoSize = true;
			this.label78.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label78.Location = new System.Drawing.Point(202, 23);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(77, 14);
			this.label78.TabIndex = 2;
			this.label78.Text = "精神疾病：";
			// 
			// m_cboCerBodyDisease
			// 
			this.m_cboCerBodyDisease.FormattingEnabled = true;
			this.m_cboCerBodyDisease.Location = new System.Drawing.Point(72, 19);
			this.m_cboCerBodyDisease.Name = "m_cboCerBodyDisease";
			this.m_cboCerBodyDisease.Size = new System.Drawing.Size(121, 22);
			this.m_cboCerBodyDisease.TabIndex = 0;
			// 
			// label77
			// 
			this.label77.AutoSize = true;
			this.label77.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label77.Location = new System.Drawing.Point(5, 23);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(77, 14);
			this.label77.TabIndex = 0;
			this.label77.Text = "身体疾病：";
			// 
			// m_txtMainMarking
			// 
			this.m_txtMainMarking.BackColor = System.Drawing.Color.LightBlue;
			this.m_txtMainMarking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtMainMarking.Location = new System.Drawing.Point(630, 3);
			this.m_txtMainMarking.Name = "m_txtMainMarking";
			this.m_txtMainMarking.ReadOnly = true;
			this.m_txtMainMarking.Size = new System.Drawing.Size(40, 23);
			this.m_txtMainMarking.TabIndex = 2;
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.m_gboCerUnease);
			this.groupBox16.Controls.Add(this.m_gboCerCooperate);
			this.groupBox16.Controls.Add(this.m_gboCerTalking);
			this.groupBox16.Controls.Add(this.m_rgbCerDirection);
			this.groupBox16.Controls.Add(this.m_gboCerMemory);
			this.groupBox16.ForeColor = System.Drawing.SystemColors.Highlight;
			this.groupBox16.Location = new System.Drawing.Point(423, 7);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(405, 320);
			this.groupBox16.TabIndex = 1;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "精神障碍项目--------分表总分　";
			// 
			// m_gboCerUnease
			// 
			this.m_gboCerUnease.Controls.Add(this.m_rdbCerUnease1);
			this.m_gboCerUnease.Controls.Add(this.m_rdbCerUnease0);
			this.m_gboCerUnease.ForeColor = System.Drawing.SystemColors.Highlight;
			this.m_gboCerUnease.Location = new System.Drawing.Point(6, 261);
			this.m_gboCerUnease.Name = "m_gboCerUnease";
			this.m_gboCerUnease.Size = new System.Drawing.Size(398, 59);
			this.m_gboCerUnease.TabIndex = 4;
			this.m_gboCerUnease.TabStop = false;
			this.m_gboCerUnease.Text = "五、不安";
			// 
			// m_rdbCerUnease1
			// 
			this.m_rdbCerUnease1.AutoSize = true;
			this.m_rdbCerUnease1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_rdbCerUnease1.Location = new System.Drawing.Point(131, 22);
			this.m_rdbCerUnease1.Name = "m_rdbCerUnease1";
			this.m_rdbCerUnease1.Size = new System.Drawing.Size(89, 16);
			this.m_rdbCerUnease1.TabIndex = 1;
			this.m_rdbCerUnease1.TabStop = true;
			this.m_rdbCerUnease1.Text = "1 =偶尔失禁";
			this.m_rdbCerUnease1.UseVisualStyleBackColor = true;
			this.m_rdbCerUnease1.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
			// 
			// m_rdbCerUnease0
			// 
			this.m_rdbCerUnease0.AutoSize = true;
			this.m_rdbCerUnease0.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_rdbCerUnease0.Location = new System.Drawing.Point(7, 22);
			this.m_rdbCerUnease0.Name = "m_rdbCerUnease0";
			this.m_rdbCerUnease0.Size = new System.Drawing.Size(101, 16);
			this.m_rdbCerUnease0.TabIndex = 0;
			this.m_rdbCerUnease0.TabStop = true;
			this.m_rdbCerUnease0.Text = "0 =完全能控制";
			this.m_rdbCerUnease0.UseVisualStyleBackColor = true;
			this.m_rdbCerUnease0.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
			// 
			// m_gboCerCooperate
			// 
			this.m_gboCerCooperate.Controls.Add(this.m_rdbCerCooperate4);
			this.m_gboCerCooperate.Controls.Add(this.m_rdbCerCooperate3);
			this.m_gboCerCooperate.Controls.Add(this.m_rdbCerCooperate2);
			this.m_gboCerCooperate.Controls.Add(this.m_rdbCerCooperate1);
			this.m_gboCerCooperate.Controls.Add(this.m_rdbCerCooperate0);
			this.m_gboCerCooperate.ForeColor = System.Drawing.SystemColors.Highlight;
			this.m_gboCerCooperate.Location = new System.Drawing.Point(215, 140);
			this.m_gboCerCooperate.Name = "m_gboCerCooperate";
			this.m_gboCerCooperate.Size = new System.Drawing.Size(190, 117);
			this.m_gboCerCooperate.TabIndex = 3;
			this.m_gboCerCooperate.TabStop = false;
			this.m_gboCerCooperate.Text = "四、合作";
			// 
			// m_rdbCerCooperate4
			// 
			this.m_rdbCerCooperate4.AutoSize = true;
			this.m_rdbCerCooperate4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_rdbCerCooperate4.Location = new System.Drawing.Point(3, 98);
			this.m_rdbCerCooperate4.Name = "m_rdbCerCooperate4";
			this.m_rdbCerCooperate4.Size = new System.Drawing.Size(101, 16);
			this.m_rdbCerCooperate4.TabIndex = 4;
			this.m_rdbCerCooperate4.TabStop = true;
			this.m_rdbCerCooperate4.Text = "4 =抗拒或退缩";
			this.m_rdbCerCooperate4.UseVisualStyleBackColor = true;
			this.m_rdbCerCooperate4.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
			// 
			// m_rdbCerCooperate3
			// 
			this.m_rdbCerCooperate3.AutoSize = true;
			this.m_rdbCerCooperate3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_rdbCerCooperate3.Location = new System.Drawing.Point(3, 81);
			this.m_rdbCerCooperate3.Name = "m_rdbCerCooperate3";
			this.m_rdbCerCooperate3.Size = new System.Drawing.Size(89, 16);
			this.m_rdbCerCooperate3.TabIndex = 3;
			this.m_rdbCerCooperate3.TabStop = true;
			this.m_rdbCerCooperate3.Text = "3 =拒绝帮助";
			this.m_rdbCerCooperate3.UseVisualStyleBackColor = true;
			this.m_rdbCerCooperate3.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
			// 
			// m_rdbCerCooperate2
			// 
			this.m_rdbCerCooperate2.AutoSize = true;
			this.m_rdbCerCooperate2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_rdbCerCooperate2.Location = new System.Drawing.Point(3, 60);
			this.m_rdbCerCooperate2.Name = "m_rdbCerCooperate2";
			this.m_rdbCerCooperate2.Size = new System.Drawing.Size(89, 16);
			this.m_rdbCerCooperate2.TabIndex = 2;
			this.m_rdbCerCooperate2.TabStop = true;
			this.m_rdbCerCooperate2.Text = "2 =需要说服";
			this.m_rdbCerCooperate2.UseVisualStyleBackColor = true;
			this.m_rdbCerCooperate2.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
			// 
			// m_rdbCerCooperate1
			// 
			this.m_rdbCerCooperate1.AutoSize = true;
			this.m_rdbCerCooperate1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_rdbCerCooperate1.Location = new System.Drawing.Point(3, 39);
			this.m_rdbCerCooperate1.Name = "m_rdbCerCooperate1";
			this.m_rdbCerCooperate1.Size = new System.Drawing.Size(83, 16);
			this.m_rdbCerCooperate1.TabIndex = 1;
			this.m_rdbCerCooperate1.TabStop = true;
			this.m_rdbCerCooperate1.Text = "1=被动配合";
			this.m_rdbCerCooperate1.UseVisualStyleBackColor = true;
			this.m_rdbCerCooperate1.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
			// 
			// m_rdbCerCooperate0
			// 
			this.m_rdbCerCooperate0.AutoSize = true;
			this.m_rdbCerCooperate0.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_rdbCerCooperate0.Location = new System.Drawing.Point(3, 18);
			this.m_rdbCerCooperate0.Name = "m_rdbCerCooperate0";
			this.m_rdbCerCooperate0.Size = new System.Drawing.Size(89, 16);
			this.m_rdbCerCooperate0.TabIndex = 0;
			this.m_rdbCerCooperate0.TabStop = true;
			this.m_rdbCerCooperate0.Text = "0 =主动配合";
			this.m_rdbCerCooperate0.UseVisualStyleBackColor = true;
			this.m_rdbCerCooperate0.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
			// 
			// m_gboCerTalking
			// 
			this.m_gboCerTalking.Controls.Add(this.m_rdbCerTalk4);
			this.m_gboCerTalking.Controls.Add(this.m_rdbCerTalk3);
			this.m_gboCerTalking.Controls.Add(this.m_rdbCerTalk2);
			this.m_gboCerTalking.Controls.Add(this.m_rdbCerTalk1);
			this.m_gboCerTalking.Controls.Add(this.m_rdbCerTalk0);
			this.m_gboCerTalking.ForeColor = System.Drawing.SystemColors.Highlight;
			this.m_gboCerTalking.Location = new System.Drawing.Point(6, 140);
			this.m_gboCerTalking.Name = "m_gboCerTalking";
			this.m_gboCerTalking.Size = new System.Drawing.Size(203, 117);
			this.m_gboCerTalking.TabIndex = 2;
			this.m_gboCerTalking.TabStop = false;
			this.m_gboCerTalking.Text = "三、交谈";
			// 
			// m_rdbCerTalk4
			// 
			this.m_rdbCerTalk4.AutoSize = true;
			this.m_rdbCerTalk4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_rdbCerTalk4.Location = new System.Drawing.Point(7, 98);
			this.m_rdbCerTalk4.Name = "m_rdbCerTalk4";
			this.m_rdbCerTalk4.Size = new System.Drawing.Size(89, 16);
			this.m_rdbCerTalk4.TabIndex = 4;
			this.m_rdbCerTalk4.TabStop = true;
			this.m_rdbCerTalk4.Text = "4 =不能接触";
			this.m_rdbCerTalk4.UseVisualStyleBackColor = true;
			this.m_rdbCerTalk4.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
			// 
			// m_rdbCerTalk3
			// 
			this.m_rdbCerTalk3.AutoSize = true;
			this.m_rdbCerTalk3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_rdbCerTalk3.Location = new System.Drawing.Point(7, 78);
			this.m_rdbCerTalk3.Name = "m_rdbCerTalk3";
			this.m_rdbCerTalk3.Size = new System.Drawing.Size(149, 16);
			this.m_rdbCerTalk3.TabIndex = 3;
			this.m_rdbCerTalk3.TabStop = true;
			this.m_rdbCerTalk3.Text = "3 =保存了一些表达能力";
			this.m_rdbCerTalk3.UseVisualStyleBackColor = true;
			this.m_rdbCerTalk3.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
			// 
			// m_rdbCerTalk2
			// 
			this.m_rdbCerTalk2.AutoSize = true;
			this.m_rdbCerTalk2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_rdbCerTalk2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_rdbCerTalk2.Location = new System.Drawing.Point(7, 58);
			this.m_rdbCerTalk2.Name = "m_rdbCerTalk2";
			this.m_rdbCerTalk2.Size = new System.Drawing.Size(256, 18);
			this.m_rdbCerTalk2.TabIndex = 2;
			this.m_rdbCerTalk2.TabStop = true;
		}
	}
}
