namespace jalmeDor.Emr.Doctor.FirstPage.Gui

{
    public partial class frmInHjalririaMainRecord_lormedex 
    {
		private void InitializeComponentPart5()
		{	
			// 
			// txtSalveTimes
			// 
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
			// 
			this.lblTims2.AutoSize = true;
			this.lblTims2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblTims2.ForeColor = System.Drawing.Color.Black;
			this.lblTims2.Location = new System.Drawing.Point(729, 472);
			this.lblTims2.Name = "lblTims2";
			this.lblTims2.Size = new System.Drawing.Size(21, 14);
			this.lblTims2.TabIndex = 30099;
			this.lblTims2.Text = "次";
			// 
			// m_cmdDirectorDt
			// 
			this.m_cmdDirectorDt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216))))); 
			this.m_cmdDirectorDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_cmdDirectorDt.ForeColor = System.Drawing.Color.Black;
			this.m_cmdDirectorDt.Location = new System.Drawing.Point(16, 512);
			this.m_cmdDirectorDt.Name = "m_cmdDirectorDt";
			this.m_cmdDirectorDt.Size = new System.Drawing.Size(84, 24);
			this.m_cmdDirectorDt.TabIndex = 30087;
			this.m_cmdDirectorDt.Text = "*科主任:";
			this.m_cmdDirectorDt.UseVisualStyleBackColor = false;
			// 
			// lblSuccessTitle
			// 
			this.lblSuccessTitle.AutoSize = true;
			this.lblSuccessTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblSuccessTitle.ForeColor = System.Drawing.Color.Black;
			this.lblSuccessTitle.Location = new System.Drawing.Point(649, 494);
			this.lblSuccessTitle.Name = "lblSuccessTitle";
			this.lblSuccessTitle.Size = new System.Drawing.Size(35, 14);
			this.lblSuccessTitle.TabIndex = 30100;
			this.lblSuccessTitle.Text = "成功";
			// 
			// lblTimes3
			// 
			this.lblTimes3.AutoSize = true;
			this.lblTimes3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblTimes3.ForeColor = System.Drawing.Color.Black;
			this.lblTimes3.Location = new System.Drawing.Point(729, 494);
			this.lblTimes3.Name = "lblTimes3";
			this.lblTimes3.Size = new System.Drawing.Size(21, 14);
			this.lblTimes3.TabIndex = 30101;
			this.lblTimes3.Text = "次";
			// 
			// txtSalveSuccess
			// 
			this.txtSalveSuccess.AccessibleDescription = "成功";
			this.txtSalveSuccess.BackColor = System.Drawing.Color.White;
			this.txtSalveSuccess.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtSalveSuccess.ForeColor = System.Drawing.Color.Black;
			this.txtSalveSuccess.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtSalveSuccess.Location = new System.Drawing.Point(685, 493);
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
			// 
			this.txtSensitive.AccessibleDescription = "药物过敏";
			this.txtSensitive.BackColor = System.Drawing.Color.White;
			this.txtSensitive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSensitive.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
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
			this.label48.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label48.ForeColor = System.Drawing.Color.Black;
			this.label48.Location = new System.Drawing.Point(314, 446);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(42, 14);
			this.label48.TabIndex = 30081;
			this.label48.Text = "目的:";
			// 
			// txtInAgain
			// 
			this.txtInAgain.AccessibleDescription = "药物过敏";
			this.txtInAgain.BackColor = System.Drawing.Color.White;
			this.txtInAgain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInAgain.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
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
			// 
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
			this.label47.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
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
			// 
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
			this.m_rdbNo.AutoSize = true;
			this.m_rdbNo.Checked = true;
			this.m_rdbNo.Location = new System.Drawing.Point(6, 9);
			this.m_rdbNo.Name = "m_rdbNo";
			this.m_rdbNo.Size = new System.Drawing.Size(35, 16);
			this.m_rdbNo.TabIndex = 30025;
			this.m_rdbNo.TabStop = true;
			this.m_rdbNo.Text = "无";
			this.m_rdbNo.UseVisualStyleBackColor = true;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Location = new System.Drawing.Point(586, 366);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(77, 14);
			this.label17.TabIndex = 30076;
			this.label17.Text = "病 理 号：";
			// 
			// m_txtPathologyDiagnosisID
			// 
			this.m_txtPathologyDiagnosisID.AccessibleDescription = "病理号";
			this.m_txtPathologyDiagnosisID.BackColor = System.Drawing.Color.White;
			this.m_txtPathologyDiagnosisID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_txtPathologyDiagnosisID.ForeColor = System.Drawing.Color.Black;
			this.m_txtPathologyDiagnosisID.ImeMode = System.Windows.Forms.ImeMode.On;
			this.m_txtPathologyDiagnosisID.Location = new System.Drawing.Point(663, 363);
			this.m_txtPathologyDiagnosisID.m_BlnIgnoreUserInfo = false;
			this.m_txtPathologyDiagnosisID.m_BlnPartControl = false;
			this.m_txtPathologyDiagnosisID.m_BlnReadOnly = false;
			this.m_txtPathologyDiagnosisID.m_BlnUnderLineDST = false;
			this.m_txtPathologyDiagnosisID.m_ClrDST = System.Drawing.Color.Red;
			this.m_txtPathologyDiagnosisID.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			this.m_txtPathologyDiagnosisID.m_IntCanModifyTime = 6;
			this.m_txtPathologyDiagnosisID.m_IntPartControlLength = 0;
			this.m_txtPathologyDiagnosisID.m_IntPartControlStartIndex = 0;
			this.m_txtPathologyDiagnosisID.m_StrUserID = "";
			this.m_txtPathologyDiagnosisID.m_StrUserName = "";
			this.m_txtPathologyDiagnosisID.MaxLength = 8000;
			this.m_txtPathologyDiagnosisID.Multiline = false;
			this.m_txtPathologyDiagnosisID.Name = "m_txtPathologyDiagnosisID";
			this.m_txtPathologyDiagnosisID.Size = new System.Drawing.Size(93, 20);
			this.m_txtPathologyDiagnosisID.TabIndex = 30066;
			this.m_txtPathologyDiagnosisID.Text = "";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Location = new System.Drawing.Point(585, 345);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(77, 14);
			this.label13.TabIndex = 30075;
			this.label13.Text = "疾病编码：";
			// 
			// m_txtICDofPathologicalDiagn
			// 
			this.m_txtICDofPathologicalDiagn.AccessibleDescription = "病理诊断ICD码";
			this.m_txtICDofPathologicalDiagn.BackColor = System.Drawing.Color.White;
			this.m_txtICDofPathologicalDiagn.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_txtICDofPathologicalDiagn.ForeColor = System.Drawing.Color.Black;
			this.m_txtICDofPathologicalDiagn.ImeMode = System.Windows.Forms.ImeMode.On;
			this.m_txtICDofPathologicalDiagn.Location = new System.Drawing.Point(662, 342);
			this.m_txtICDofPathologicalDiagn.m_BlnIgnoreUserInfo = false;
			this.m_txtICDofPathologicalDiagn.m_BlnPartControl = false;
			this.m_txtICDofPathologicalDiagn.m_BlnReadOnly = false;
			this.m_txtICDofPathologicalDiagn.m_BlnUnderLineDST = false;
			this.m_txtICDofPathologicalDiagn.m_ClrDST = System.Drawing.Color.Red;
			this.m_txtICDofPathologicalDiagn.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			this.m_txtICDofPathologicalDiagn.m_IntCanModifyTime = 6;
			this.m_txtICDofPathologicalDiagn.m_IntPartControlLength = 0;
			this.m_txtICDofPathologicalDiagn.m_IntPartControlStartIndex = 0;
			this.m_txtICDofPathologicalDiagn.m_StrUserID = "";
			this.m_txtICDofPathologicalDiagn.m_StrUserName = "";
			this.m_txtICDofPathologicalDiagn.MaxLength = 8000;
			this.m_txtICDofPathologicalDiagn.Multiline = false;
			this.m_txtICDofPathologicalDiagn.Name = "m_txtICDofPathologicalDiagn";
			this.m_txtICDofPathologicalDiagn.Size = new System.Drawing.Size(93, 20);
			this.m_txtICDofPathologicalDiagn.TabIndex = 30067;
			this.m_txtICDofPathologicalDiagn.Text = "";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Location = new System.Drawing.Point(586, 390);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(77, 14);
			this.label11.TabIndex = 30074;
			this.label11.Text = "疾病编码：";
			// 
			// m_txtICDofScacheSource
			// 
			this.m_txtICDofScacheSource.AccessibleDescription = "损伤中毒外部因素ICD码";
			this.m_txtICDofScacheSource.BackColor = System.Drawing.Color.White;
			this.m_txtICDofScacheSource.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_txtICDofScacheSource.ForeColor = System.Drawing.Color.Black;
			this.m_txtICDofScacheSource.ImeMode = System.Windows.Forms.ImeMode.On;
			this.m_txtICDofScacheSource.Location = new System.Drawing.Point(662, 387);
			this.m_txtICDofScacheSource.m_BlnIgnoreUserInfo = false;
			this.m_txtICDofScacheSource.m_BlnPartControl = false;
			this.m_txtICDofScacheSource.m_BlnReadOnly = false;
			this.m_txtICDofScacheSource.m_BlnUnderLineDST = false;
			this.m_txtICDofScacheSource.m_ClrDST = System.Drawing.Color.Red;
			this.m_txtICDofScacheSource.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			this.m_txtICDofScacheSource.m_IntCanModifyTime = 6;
			this.m_txtICDofScacheSource.m_IntPartControlLength = 0;
			this.m_txtICDofScacheSource.m_IntPartControlStartIndex = 0;
			this.m_txtICDofScacheSource.m_StrUserID = "";
			this.m_txtICDofScacheSource.m_StrUserName = "";
			this.m_txtICDofScacheSource.MaxLength = 8000;
			this.m_txtICDofScacheSource.Multiline = false;
			this.m_txtICDofScacheSource.Name = "m_txtICDofScacheSource";
			this.m_txtICDofScacheSource.Size = new System.Drawing.Size(93, 20);
			this.m_txtICDofScacheSource.TabIndex = 30065;
			this.m_txtICDofScacheSource.Text = "";
			// 
			// lblPathologyDiagnosisTitle
			// 
			this.lblPathologyDiagnosisTitle.AutoSize = true;
			this.lblPathologyDiagnosisTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblPathologyDiagnosisTitle.ForeColor = System.Drawing.Color.Black;
			this.lblPathologyDiagnosisTitle.Location = new System.Drawing.Point(15, 356);
			this.lblPathologyDiagnosisTitle.Name = "lblPathologyDiagnosisTitle";
			this.lblPathologyDiagnosisTitle.Size = new System.Drawing.Size(70, 14);
			this.lblPathologyDiagnosisTitle.TabIndex = 30071;
			this.lblPathologyDiagnosisTitle.Text = "病理诊断:";
			// 
			// txtPathologyDiagnosis
			// 
			this.txtPathologyDiagnosis.AccessibleDescription = "病理诊断";
			this.txtPathologyDiagnosis.BackColor = System.Drawing.Color.White;
			this.txtPathologyDiagnosis.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtPathologyDiagnosis.ForeColor = System.Drawing.Color.Black;
			this.txtPathologyDiagnosis.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtPathologyDiagnosis.Location = new System.Drawing.Point(85, 339);
			this.txtPathologyDiagnosis.m_BlnIgnoreUserInfo = false;
			this.txtPathologyDiagnosis.m_BlnPartControl = false;
			this.txtPathologyDiagnosis.m_BlnReadOnly = false;
			this.txtPathologyDiagnosis.m_BlnUnderLineDST = false;
			this.txtPathologyDiagnosis.m_ClrDST = System.Drawing.Color.Red;
			this.txtPathologyDiagnosis.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			this.txtPathologyDiagnosis.m_IntCanModifyTime = 6;
			this.txtPathologyDiagnosis.m_IntPartControlLength = 0;
			this.txtPathologyDiagnosis.m_IntPartControlStartIndex = 0;
			this.txtPathologyDiagnosis.m_StrUserID = "";
			this.txtPathologyDiagnosis.m_StrUserName = "";
			this.txtPathologyDiagnosis.MaxLength = 8000;
			this.txtPathologyDiagnosis.Name = "txtPathologyDiagnosis";
			this.txtPathologyDiagnosis.Size = new System.Drawing.Size(497, 44);
			this.txtPathologyDiagnosis.TabIndex = 30068;
			this.txtPathologyDiagnosis.Text = "";
			this.txtPathologyDiagnosis.Enter += new System.EventHandler(this.QueryControls_Enter);
			this.txtPathologyDiagnosis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosis_KeyDown);
			this.txtPathologyDiagnosis.Leave += new System.EventHandler(this.QueryControls_Leave);
			// 
			// txtScacheSource
			// 
			this.txtScacheSource.AccessibleDescription = "损伤、中毒的外部因素";
			this.txtScacheSource.BackColor = System.Drawing.Color.White;
			this.txtScacheSource.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtScacheSource.ForeColor = System.Drawing.Color.Black;
			this.txtScacheSource.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtScacheSource.Location = new System.Drawing.Point(166, 387);
			this.txtScacheSource.m_BlnIgnoreUserInfo = false;
			this.txtScacheSource.m_BlnPartControl = false;
			this.txtScacheSource.m_BlnReadOnly = false;
			this.txtScacheSource.m_BlnUnderLineDST = false;
			this.txtScacheSource.m_ClrDST = System.Drawing.Color.Red;
			this.txtScacheSource.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			this.txtScacheSource.m_IntCanModifyTime = 6;
			this.txtScacheSource.m_IntPartControlLength = 0;
			this.txtScacheSource.m_IntPartControlStartIndex = 0;
			this.txtScacheSource.m_StrUserID = "";
			this.txtScacheSource.m_StrUserName = "";
			this.txtScacheSource.MaxLength = 8000;
			this.txtScacheSource.Multiline = false;
			this.txtScacheSource.Name = "txtScacheSource";
			this.txtScacheSource.Size = new System.Drawing.Size(416, 20);
			this.txtScacheSource.TabIndex = 30069;
			this.txtScacheSource.Text = "";
			this.txtScacheSource.Enter += new System.EventHandler(this.QueryControls_Enter);
			this.txtScacheSource.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosis_KeyDown);
			this.txtScacheSource.Leave += new System.EventHandler(this.QueryControls_Leave);
			// 
			// lblScacheSourceTitle
			// 
			this.lblScacheSourceTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblScacheSourceTitle.ForeColor = System.Drawing.Color.Black;
			this.lblScacheSourceTitle.Location = new System.Drawing.Point(14, 391);
			this.lblScacheSourceTitle.Name = "lblScacheSourceTitle";
			this.lblScacheSourceTitle.Size = new System.Drawing.Size(164, 19);
			this.lblScacheSourceTitle.TabIndex = 30072;
			this.lblScacheSourceTitle.Text = "损伤、中毒的外部因素:";
			// 
			// lblSensitivetitle
			// 
			this.lblSensitivetitle.AutoSize = true;
			this.lblSensitivetitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblSensitivetitle.ForeColor = System.Drawing.Color.Black;
			this.lblSensitivetitle.Location = new System.Drawing.Point(13, 414);
			this.lblSensitivetitle.Name = "lblSensitivetitle";
			this.lblSensitivetitle.Size = new System.Drawing.Size(77, 14);
			this.lblSensitivetitle.TabIndex = 30073;
			this.lblSensitivetitle.Text = "*药物过敏:";
			// 
			// m_cboZYZBOutSeq
			// 
			this.m_cboZYZBOutSeq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboZYZBOutSeq.FormattingEnabled = true;
			this.m_cboZYZBOutSeq.Items.AddRange(new object[] { "治愈", "好转", "未愈", "死亡", "其他" });
			this.m_cboZYZBOutSeq.Location = new System.Drawing.Point(721, 2);
			this.m_cboZYZBOutSeq.Name = "m_cboZYZBOutSeq";
			this.m_cboZYZBOutSeq.Size = new System.Drawing.Size(55, 22);
			this.m_cboZYZBOutSeq.TabIndex = 30063;
			// 
			// label77
			// 
			this.label77.AutoSize = true;
			this.label77.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label77.Location = new System.Drawing.Point(658, 5);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(63, 14);
			this.label77.TabIndex = 30062;
			this.label77.Text = "出院情况";
			// 
			// txtMainDiagnosiszhongyi
			// 
			this.txtMainDiagnosiszhongyi.AccessibleDescription = "中医出院诊断";
			this.txtMainDiagnosiszhongyi.BackColor = System.Drawing.Color.White;
			this.txtMainDiagnosiszhongyi.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtMainDiagnosiszhongyi.ForeColor = System.Drawing.Color.Black;
			this.txtMainDiagnosiszhongyi.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtMainDiagnosiszhongyi.Location = new System.Drawing.Point(100, 0);
			this.txtMainDiagnosiszhongyi.m_BlnIgnoreUserInfo = false;
			this.txtMainDiagnosiszhongyi.m_BlnPartControl = false;
			this.txtMainDiagnosiszhongyi.m_BlnReadOnly = false;
			this.txtMainDiagnosiszhongyi.m_BlnUnderLineDST = false;
			this.txtMainDiagnosiszhongyi.m_ClrDST = System.Drawing.Color.Red;
			this.txtMainDiagnosiszhongyi.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			this.txtMainDiagnosiszhongyi.m_IntCanModifyTime = 6;
			this.txtMainDiagnosiszhongyi.m_IntPartControlLength = 0;
			this.txtMainDiagnosiszhongyi.m_IntPartControlStartIndex = 0;
			this.txtMainDiagnosiszhongyi.m_StrUserID = "";
			this.txtMainDiagnosiszhongyi.m_StrUserName = "";
			this.txtMainDiagnosiszhongyi.MaxLength = 8000;
			this.txtMainDiagnosiszhongyi.Multiline = false;
			this.txtMainDiagnosiszhongyi.Name = "txtMainDiagnosiszhongyi";
			this.txtMainDiagnosiszhongyi.Size = new System.Drawing.Size(241, 24);
			this.txtMainDiagnosiszhongyi.TabIndex = 30057;
			this.txtMainDiagnosiszhongyi.Text = "";
			this.txtMainDiagnosiszhongyi.Enter += new System.EventHandler(this.QueryControls_Enter);
			this.txtMainDiagnosiszhongyi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosisZhongYi_KeyDown);
			this.txtMainDiagnosiszhongyi.Leave += new System.EventHandler(this.QueryControls_Leave);
			// 
			// label75
			// 
			this.label75.AutoSize = true;
			this.label75.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label75.Location = new System.Drawing.Point(515, 6);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(63, 14);
			this.label75.TabIndex = 30059;
			this.label75.Text = "入院病情";
			// 
			// txtICD_10OfMainzhongyi
			// 
			this.txtICD_10OfMainzhongyi.AccessibleDescription = "ICD-10中医";
			this.txtICD_10OfMainzhongyi.BackColor = System.Drawing.Color.White;
			this.txtICD_10OfMainzhongyi.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtICD_10OfMainzhongyi.ForeColor = System.Drawing.Color.Black;
			this.txtICD_10OfMainzhongyi.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtICD_10OfMainzhongyi.Location = new System.Drawing.Point(420, 3);
			this.txtICD_10OfMainzhongyi.m_BlnIgnoreUserInfo = false;
			this.txtICD_10OfMainzhongyi.m_BlnPartControl = false;
			this.txtICD_10OfMainzhongyi.m_BlnReadOnly = false;
			this.txtICD_10OfMainzhongyi.m_BlnUnderLineDST = false;
			this.txtICD_10OfMainzhongyi.m_ClrDST = System.Drawing.Color.Red;
			this.txtICD_10OfMainzhongyi.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			this.txtICD_10OfMainzhongyi.m_IntCanModifyTime = 6;
			this.txtICD_10OfMainzhongyi.m_IntPartControlLength = 0;
			this.txtICD_10OfMainzhongyi.m_IntPartControlStartIndex = 0;
			this.txtICD_10OfMainzhongyi.m_StrUserID = "";
			this.txtICD_10OfMainzhongyi.m_StrUserName = "";
			this.txtICD_10OfMainzhongyi.MaxLength = 8000;
			this.txtICD_10OfMainzhongyi.Multiline = false;
			this.txtICD_10OfMainzhongyi.Name = "txtICD_10OfMainzhongyi";
			this.txtICD_10OfMainzhongyi.Size = new System.Drawing.Size(93, 24);
			this.txtICD_10OfMainzhongyi.TabIndex = 30058;
			this.txtICD_10OfMainzhongyi.Text = "";
			// 
			// m_cboMainSeqZYIn
			// 
			this.m_cboMainSeqZYIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboMainSeqZYIn.FormattingEnabled = true;
			this.m_cboMainSeqZYIn.Items.AddRange(new object[] { "有", "临床未确定", "情况不明", "无 " });
			this.m_cboMainSeqZYIn.Location = new System.Drawing.Point(578, 3);
			this.m_cboMainSeqZYIn.Name = "m_cboMainSeqZYIn";
			this.m_cboMainSeqZYIn.Size = new System.Drawing.Size(77, 22);
			this.m_cboMainSeqZYIn.TabIndex = 30060;
			// 
			// label76
			// 
			this.label76.AutoSize = true;
			this.label76.Location = new System.Drawing.Point(342, 6);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(70, 14);
			this.label76.TabIndex = 30061;
			this.label76.Text = "疾病编码:";
			// 
			// label74
			// 
			this.label74.AutoSize = true;
			this.label74.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label74.Location = new System.Drawing.Point(1, 184);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(98, 14);
			this.label74.TabIndex = 30056;
			this.label74.Text = "*西医主要诊断";
			// 
			// txtzhuzhengICD
			// 
			this.txtzhuzhengICD.AccessibleDescription = "ICD-10中医";
			this.txtzhuzhengICD.BackColor = System.Drawing.Color.White;
			this.txtzhuzhengICD.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtzhuzhengICD.ForeColor = System.Drawing.Color.Black;
			this.txtzhuzhengICD.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtzhuzhengICD.Location = new System.Drawing.Point(420, 27);
			this.txtzhuzhengICD.m_BlnIgnoreUserInfo = false;
			this.txtzhuzhengICD.m_BlnPartControl = false;
			this.txtzhuzhengICD.m_BlnReadOnly = false;
			this.txtzhuzhengICD.m_BlnUnderLineDST = false;
			this.txtzhuzhengICD.m_ClrDST = System.Drawing.Color.Red;
			this.txtzhuzhengICD.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			this.txtzhuzhengICD.m_IntCanModifyTime = 6;
			this.txtzhuzhengICD.m_IntPartControlLength = 0;
			this.txtzhuzhengICD.m_IntPartControlStartIndex = 0;
			this.txtzhuzhengICD.m_StrUserID = "";
			this.txtzhuzhengICD.m_StrUserName = "";
			this.txtzhuzhengICD.MaxLength = 8000;
			this.txtzhuzhengICD.Multiline = false;
			this.txtzhuzhengICD.Name = "txtzhuzhengICD";
			this.txtzhuzhengICD.Size = new System.Drawing.Size(93, 24);
			this.txtzhuzhengICD.TabIndex = 30054;
			this.txtzhuzhengICD.Text = "";
			// 
			// m_cboMainSeqZYZZIn
			// 
			this.m_cboMainSeqZYZZIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboMainSeqZYZZIn.FormattingEnabled = true;
			this.m_cboMainSeqZYZZIn.Items.AddRange(new object[] { "有", "临床未确定", "情况不明", "无 " });
			this.m_cboMainSeqZYZZIn.Location = new System.Drawing.Point(578, 27);
			this.m_cboMainSeqZYZZIn.Name = "m_cboMainSeqZYZZIn";
			this.m_cboMainSeqZYZZIn.Size = new System.Drawing.Size(78, 22);
			this.m_cboMainSeqZYZZIn.TabIndex = 30055;
			// 
			// txtzhuzheng
			// 
			this.txtzhuzheng.AccessibleDescription = "中医出院主证诊断";
			this.txtzhuzheng.BackColor = System.Drawing.Color.White;
			this.txtzhuzheng.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtzhuzheng.ForeColor = System.Drawing.Color.Black;
			this.txtzhuzheng.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtzhuzheng.Location = new System.Drawing.Point(99, 28);
			this.txtzhuzheng.m_BlnIgnoreUserInfo = false;
			this.txtzhuzheng.m_BlnPartControl = false;
			this.txtzhuzheng.m_BlnReadOnly = false;
			this.txtzhuzheng.m_BlnUnderLineDST = false;
			this.txtzhuzheng.m_ClrDST = System.Drawing.Color.Red;
			this.txtzhuzheng.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			this.txtzhuzheng.m_IntCanModifyTime = 6;
			this.txtzhuzheng.m_IntPartControlLength = 0;
			this.txtzhuzheng.m_IntPartControlStartIndex = 0;
			this.txtzhuzheng.m_StrUserID = "";
			this.txtzhuzheng.m_StrUserName = "";
			this.txtzhuzheng.MaxLength = 8000;
			this.txtzhuzheng.Multiline = false;
			this.txtzhuzheng.Name = "txtzhuzheng";
			this.txtzhuzheng.Size = new System.Drawing.Size(241, 24);
			this.txtzhuzheng.TabIndex = 30053;
			this.txtzhuzheng.Text = "";
			this.txtzhuzheng.Enter += new System.EventHandler(this.QueryControls_Enter);
			this.txtzhuzheng.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosisZhongYi_KeyDown);
			this.txtzhuzheng.Leave += new System.EventHandler(this.QueryControls_Leave);
			// 
			// label73
			// 
			this.label73.AutoSize = true;
			this.label73.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label73.Location = new System.Drawing.Point(1, 32);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(98, 14);
			this.label73.TabIndex = 30052;
			this.label73.Text = "*中医主证诊断";
			// 
			// label72
			// 
			this.label72.AutoSize = true;
			this.label72.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label72.Location = new System.Drawing.Point(1, 6);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(98, 14);
			this.label72.TabIndex = 30051;
			this.label72.Text = "*中医主病诊断";
			// 
			// m_cboZYZZOutSeq
			// 
			this.m_cboZYZZOutSeq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboZYZZOutSeq.FormattingEnabled = true;
			this.m_cboZYZZOutSeq.Items.AddRange(new object[] { "治愈", "好转", "未愈", "死亡", "其他" });
			this.m_cboZYZZOutSeq.Location = new System.Drawing.Point(722, 29);
			this.m_cboZYZZOutSeq.Name = "m_cboZYZZOutSeq";
			this.m_cboZYZZOutSeq.Size = new System.Drawing.Size(55, 22);
			this.m_cboZYZZOutSeq.TabIndex = 30049;
			// 
			// m_cboMainSeq
			// 
			this.m_cboMainSeq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboMainSeq.FormattingEnabled = true;
			this.m_cboMainSeq.Items.AddRange(new object[] { "治愈", "好转", "未愈", "死亡", "其他" });
			this.m_cboMainSeq.Location = new System.Drawing.Point(725, 183);
			this.m_cboMainSeq.Name = "m_cboMainSeq";
			this.m_cboMainSeq.Size = new System.Drawing.Size(55, 22);
			this.m_cboMainSeq.TabIndex = 30050;
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label60.Location = new System.Drawing.Point(659, 32);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(63, 14);
			this.label60.TabIndex = 30047;
			this.label60.Text = "出院情况";
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label61.Location = new System.Drawing.Point(662, 186);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(63, 14);
			this.label61.TabIndex = 30048;
			this.label61.Text = "出院情况";
			// 
			// dgDiagnosis3
			// 
			this.dgDiagnosis3.AllowSorting = false;
			this.dgDiagnosis3.BackgroundColor = System.Drawing.Color.White;
			this.dgDiagnosis3.CaptionBackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dgDiagnosis3.CaptionForeColor = System.Drawing.Color.Black;
			this.dgDiagnosis3.CaptionText = "其它诊断";
			this.dgDiagnosis3.DataMember = "";
			this.dgDiagnosis3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgDiagnosis3.ForeColor = System.Drawing.Color.Black;
			this.dgDiagnosis3.HeaderForeColor = System.Drawing.Color.White;
			this.dgDiagnosis3.Location = new System.Drawing.Point(9, 211);
			this.dgDiagnosis3.Name = "dgDiagnosis3";
			this.dgDiagnosis3.ParentRowsForeColor = System.Drawing.Color.White;
			this.dgDiagnosis3.RowHeaderWidth = 40;
			this.dgDiagnosis3.Size = new System.Drawing.Size(746, 120);
			this.dgDiagnosis3.TabIndex = 30019;
			this.dgDiagnosis3.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle3});
			this.dgDiagnosis3.Enter += new System.EventHandler(this.QueryControls_Enter);
			this.dgDiagnosis3.Leave += new System.EventHandler(this.QueryControls_Leave);
			// 
			// dataGridTableStyle3
			// 
			this.dataGridTableStyle3.AllowSorting = false;
            this.dataGridTableStyle3.DataGrid = this.dgDiagnosis3;
			this.dataGridTableStyle3.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.m_dgtbOtherDia,
            this.m_dgtbOtherDiaICD,
            this.m_dtcOtherDiaResult});
			this.dataGridTableStyle3.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle3.MappingName = "OtherDiagnosis";
			// 
			// m_dgtbOtherDia
			// 
			this.m_dgtbOtherDia.Format = "";
			this.m_dgtbOtherDia.FormatInfo = null;
			this.m_dgtbOtherDia.HeaderText = "诊断内容";
			this.m_dgtbOtherDia.MappingName = "诊断内容";
			this.m_dgtbOtherDia.Width = 500;
			// 
			// m_dgtbOtherDiaICD
			// 
			this.m_dgtbOtherDiaICD.Format = "";
			this.m_dgtbOtherDiaICD.FormatInfo = null;
			this.m_dgtbOtherDiaICD.HeaderText = "ICD码";
			this.m_dgtbOtherDiaICD.MappingName = "ICD码";
			this.m_dgtbOtherDiaICD.Width = 75;
			// 
			// m_dtcOtherDiaResult
			// 
			this.m_dtcOtherDiaResult.Format = "";
			this.m_dtcOtherDiaResult.FormatInfo = null;
			this.m_dtcOtherDiaResult.HeaderText = "入院病情";
			this.m_dtcOtherDiaResult.MappingName = "入院病情";
			this.m_dtcOtherDiaResult.Width = 120;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(343, 32);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(77, 14);
			this.label9.TabIndex = 30018;
			this.label9.Text = "疾病编码：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(347, 186);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(77, 14);
			this.label5.TabIndex = 30018;
			this.label5.Text = "疾病编码：";
			// 
			// m_cboMainInStateseq
			// 
			this.m_cboMainInStateseq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboMainInStateseq.FormattingEnabled = true;
			this.m_cboMainInStateseq.Items.AddRange(new object[] { "有", "临床未确定", "情况不明", "无" });
			this.m_cboMainInStateseq.Location = new System.Drawing.Point(582, 183);
			this.m_cboMainInStateseq.Name = "m_cboMainInStateseq";
			this.m_cboMainInStateseq.Size = new System.Drawing.Size(78, 22);
			this.m_cboMainInStateseq.TabIndex = 750;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label10.Location = new System.Drawing.Point(516, 32);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(63, 14);
			this.label10.TabIndex = 619;
			this.label10.Text = "入院病情";
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.panel7);
			this.tabPage8.Controls.Add(this.m_cmdbChemotherapyData);
			this.tabPage8.Controls.Add(this.dtgChemotherapy);
			this.tabPage8.Controls.Add(this.groupBox2);
			this.tabPage8.Controls.Add(this.gpbChemotherapyRule);
			this.tabPage8.Controls.Add(this.gpbChemotherapyMode);
			this.tabPage8.Controls.Add(this.lblChemotherapyTitle);
			this.tabPage8.Controls.Add(this.m_txtInstallments);
			this.tabPage8.Controls.Add(this.label34);
			this.tabPage8.Controls.Add(this.m_gbM);
			this.tabPage8.Controls.Add(this.m_gbN);
			this.tabPage8.Controls.Add(this.m_gbT);
			this.tabPage8.Controls.Add(this.m_gbZhongliu);
			this.tabPage8.Controls.Add(this.label35);
			this.tabPage8.Controls.Add(this.panel5);
			this.tabPage8.Controls.Add(this.dtgOperation);
			this.tabPage8.ImageIndex = 6;
			this.tabPage8.Location = new System.Drawing.Point(4, 23);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage8.Size = new System.Drawing.Size(789, 620);
			this.tabPage8.TabIndex = 2;
			this.tabPage8.Text = "手术资料与化疗记录";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.panel7.Controls.Add(this.radioButton6);
			this.panel7.Controls.Add(this.radioButton5);
			this.panel7.Location = new System.Drawing.Point(146, 406);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(200, 22);
			this.panel7.TabIndex = 1000000016;
			// 
			// radioButton6
			// 
			this.radioButton6.AccessibleDescription = "化疗用药及疗效>>无";
			this.radioButton6.AutoSize = true;
			this.radioButton6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.radioButton6.Location = new System.Drawing.Point(51, 1);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(40, 18);
			this.radioButton6.TabIndex = 1;
			this.radioButton6.Text = "无";
			this.radioButton6.UseVisualStyleBackColor = true;
			this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
			// 
			// radioButton5
			// 
			this.radioButton5.AccessibleDescription = "化疗用药及疗效>>有";
			this.radioButton5.AutoSize = true;
			this.radioButton5.Checked = true;
			this.radioButton5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.radioButton5.Location = new System.Drawing.Point(9, 1);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(40, 18);
			this.radioButton5.TabIndex = 0;
			this.radioButton5.TabStop = true;
			this.radioButton5.Text = "有";
			this.radioButton5.UseVisualStyleBackColor = true;
			this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
			// 
			// m_cmdbChemotherapyData
			// 
			this.m_cmdbChemotherapyData.Location = new System.Drawing.Point(4, 257);
			this.m_cmdbChemotherapyData.Name = "m_cmdbChemotherapyData";
			this.m_cmdbChemotherapyData.Size = new System.Drawing.Size(72, 25);
			this.m_cmdbChemotherapyData.TabIndex = 1000000015;
			this.m_cmdbChemotherapyData.Text = "清空化疗";
			this.m_cmdbChemotherapyData.UseVisualStyleBackColor = true;
			this.m_cmdbChemotherapyData.Click += new System.EventHandler(this.m_cmdbChemotherapyData_Click);
			// 
			// dtgChemotherapy
			// 
			this.dtgChemotherapy.AllowSorting = false;
			this.dtgChemotherapy.BackgroundColor = System.Drawing.Color.White;
			this.dtgChemotherapy.CaptionBackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dtgChemotherapy.CaptionFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dtgChemotherapy.CaptionForeColor = System.Drawing.Color.Black;
			this.dtgChemotherapy.CaptionText = "化疗用药及疗效";
			this.dtgChemotherapy.DataMember = "";
			this.dtgChemotherapy.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dtgChemotherapy.ForeColor = System.Drawing.Color.Black;
			this.dtgChemotherapy.HeaderForeColor = System.Drawing.Color.White;
			this.dtgChemotherapy.Location = new System.Drawing.Point(8, 404);
			this.dtgChemotherapy.Name = "dtgChemotherapy";
			this.dtgChemotherapy.ParentRowsForeColor = System.Drawing.Color.White;
			this.dtgChemotherapy.RowHeaderWidth = 40;
			this.dtgChemotherapy.Size = new System.Drawing.Size(740, 187);
			this.dtgChemotherapy.TabIndex = 1000000013;
			this.dtgChemotherapy.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dtcChemotherapy});
			this.dtgChemotherapy.CurrentCellChanged += new System.EventHandler(this.dtgChemotherapy_CurrentCellChanged);
			this.dtgChemotherapy.Leave += new System.EventHandler(this.dtgChemotherapy_Leave);
			// 
			// dtcChemotherapy
			// 
			this.dtcChemotherapy.AllowSorting = false;
            this.dtcChemotherapy.DataGrid = this.dtgChemotherapy;
			this.dtcChemotherapy.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dtcDate,
            this.dtcMedicineName,
            this.dtcPeriod,
            this.dtcCR,
            this.dtcPR,
            this.dtcSD,
            this.dtcPD,
            this.dtcNA});
			this.dtcChemotherapy.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dtcChemotherapy.MappingName = "Chemotherapy";
			// 
			// dtcDate
			// 
			this.dtcDate.Format = "yyyy-MM-dd";
			this.dtcDate.FormatInfo = null;
			this.dtcDate.HeaderText = "      日     期";
			this.dtcDate.MappingName = "日期";
			this.dtcDate.NullText = "";
			this.dtcDate.Width = 200;
			// 
			// dtcMedicineName
			// 
			this.dtcMedicineName.Format = "";
			this.dtcMedicineName.FormatInfo = null;
			this.dtcMedicineName.HeaderText = "药品名称（剂量）";
			this.dtcMedicineName.MappingName = "药品名称（剂量）";
			this.dtcMedicineName.NullText = "";
			this.dtcMedicineName.Width = 150;
			// 
			// dtcPeriod
			// 
			this.dtcPeriod.Format = "";
			this.dtcPeriod.FormatInfo = null;
			this.dtcPeriod.HeaderText = "疗程";
			this.dtcPeriod.MappingName = "疗程";
			this.dtcPeriod.NullText = "";
			this.dtcPeriod.Width = 75;
			// 
			// dtcCR
			// 
			this.dtcCR.AllowNull = false;
			this.dtcCR.HeaderText = "疗效消失(CR)";
			this.dtcCR.MappingName = "疗效消失(CR)";
			this.dtcCR.NullText = "False";
			this.dtcCR.NullValue = false;
			this.dtcCR.Width = 75;
			// 
			// dtcPR
			// 
			this.dtcPR.AllowNull = false;
			this.dtcPR.HeaderText = "显效(PR)";
			this.dtcPR.MappingName = "显效(PR)";
			this.dtcPR.NullText = "False";
			this.dtcPR.NullValue = false;
			this.dtcPR.Width = 75;
			// 
			// dtcSD
			// 
			this.dtcSD.AllowNull = false;
			this.dtcSD.HeaderText = "不变(SD)";
			this.dtcSD.MappingName = "不变(SD)";
			this.dtcSD.NullText = "False";
			this.dtcSD.NullValue = false;
			this.dtcSD.Width = 75;
			// 
			// dtcPD
			// 
			this.dtcPD.AllowNull = false;
			this.dtcPD.HeaderText = "恶化(PD)";
			this.dtcPD.MappingName = "恶化(PD)";
			this.dtcPD.NullText = "False";
			this.dtcPD.NullValue = false;
			this.dtcPD.Width = 75;
			// 
			// dtcNA
			// 
			this.dtcNA.AllowNull = false;
			this.dtcNA.HeaderText = "未定(NA)";
			this.dtcNA.MappingName = "未定(NA)";
			this.dtcNA.NullText = "False";
			this.dtcNA.NullValue = false;
			this.dtcNA.Width = 75;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel14);
			this.groupBox2.Controls.Add(this.panel12);
			this.groupBox2.Controls.Add(this.panel10);
			this.groupBox2.Controls.Add(this.label100);
			this.groupBox2.Controls.Add(this.label101);
			this.groupBox2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.groupBox2.ForeColor = System.Drawing.Color.Black;
			this.groupBox2.Location = new System.Drawing.Point(8, 325);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(732, 76);
			this.groupBox2.TabIndex = 1000000017;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "诊断符合情况";
			// 
			// panel14
			// 
			this.panel14.Controls.Add(this.rdbBUKENDING6);
			this.panel14.Controls.Add(this.rdbBUFUHE6);
			this.panel14.Controls.Add(this.rdbFUHE6);
			this.panel14.Controls.Add(this.label41);
			this.panel14.Location = new System.Drawing.Point(378, 48);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(282, 26);
			this.panel14.TabIndex = 30056;
			// 
			// rdbBUKENDING6
			// 
			this.rdbBUKENDING6.AccessibleDescription = "";
			this.rdbBUKENDING6.AutoSize = true;
			this.rdbBUKENDING6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rdbBUKENDING6.Location = new System.Drawing.Point(212, 5);
			this.rdbBUKENDING6.Name = "rdbBUKENDING6";
			this.rdbBUKENDING6.Size = new System.Drawing.Size(67, 18);
			this.rdbBUKENDING6.TabIndex = 1;
			this.rdbBUKENDING6.Text = "不肯定";
			this.rdbBUKENDING6.UseVisualStyleBackColor = true;
			this.rdbBUKENDING6.CheckedChanged += new System.EventHandler(this.rdbFUHE6_CheckedChanged);
			// 
			// rdbBUFUHE6
			// 
			this.rdbBUFUHE6.AccessibleDescription = "";
			this.rdbBUFUHE6.AutoSize = true;
			this.rdbBUFUHE6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rdbBUFUHE6.Location = new System.Drawing.Point(144, 4);
			this.rdbBUFUHE6.Name = "rdbBUFUHE6";
			this.rdbBUFUHE6.Size = new System.Drawing.Size(67, 18);
			this.rdbBUFUHE6.TabIndex = 1;
			this.rdbBUFUHE6.Text = "不符合";
			this.rdbBUFUHE6.UseVisualStyleBackColor = true;
			this.rdbBUFUHE6.CheckedChanged += new System.EventHandler(this.rdbFUHE6_CheckedChanged);
			// 
			// rdbFUHE6
			// 
			this.rdbFUHE6.AccessibleDescription = "";
			this.rdbFUHE6.AutoSize = true;
			this.rdbFUHE6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rdbFUHE6.Location = new System.Drawing.Point(90, 4);
			this.rdbFUHE6.Name = "rdbFUHE6";
			this.rdbFUHE6.Size = new System.Drawing.Size(53, 18);
			this.rdbFUHE6.TabIndex = 1;
			this.rdbFUHE6.Text = "符合";
			this.rdbFUHE6.UseVisualStyleBackColor = true;
			this.rdbFUHE6.CheckedChanged += new System.EventHandler(this.rdbFUHE6_CheckedChanged);
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label41.Location = new System.Drawing.Point(3, 6);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(84, 14);
			this.label41.TabIndex = 12;
			this.label41.Text = "临床与病理:";
			// 
			// panel12
			// 
			this.panel12.Controls.Add(this.rdbBUKENDING3);
			this.panel12.Controls.Add(this.rdbBUFUHE3);
			this.panel12.Controls.Add(this.rdbFUHE3);
			this.panel12.Controls.Add(this.label42);
			this.panel12.Location = new System.Drawing.Point(379, 16);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(281, 26);
			this.panel12.TabIndex = 30056;
			// 
			// rdbBUKENDING3
			// 
			this.rdbBUKENDING3.AccessibleDescription = "";
			this.rdbBUKENDING3.AutoSize = true;
			this.rdbBUKENDING3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rdbBUKENDING3.Location = new System.Drawing.Point(210, 4);
			this.rdbBUKENDING3.Name = "rdbBUKENDING3";
			this.rdbBUKENDING3.Size = new System.Drawing.Size(67, 18);
			this.rdbBUKENDING3.TabIndex = 1;
			this.rdbBUKENDING3.Text = "不肯定";
			this.rdbBUKENDING3.UseVisualStyleBackColor = true;
			this.rdbBUKENDING3.CheckedChanged += new System.EventHandler(this.rdbFUHE3_CheckedChanged);
			// 
			// rdbBUFUHE3
			// 
			this.rdbBUFUHE3.AccessibleDescription = "";
			this.rdbBUFUHE3.AutoSize = true;
			this.rdbBUFUHE3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rdbBUFUHE3.Location = new System.Drawing.Point(142, 3);
			this.rdbBUFUHE3.Name = "rdbBUFUHE3";
			this.rdbBUFUHE3.Size = new System.Drawing.Size(67, 18);
			this.rdbBUFUHE3.TabIndex = 1;
			this.rdbBUFUHE3.Text = "不符合";
			this.rdbBUFUHE3.UseVisualStyleBackColor = true;
			this.rdbBUFUHE3.CheckedChanged += new System.EventHandler(this.rdbFUHE3_CheckedChanged);
			// 
			// rdbFUHE3
			// 
			this.rdbFUHE3.AccessibleDescription = "";
			this.rdbFUHE3.AutoSize = true;
			this.rdbFUHE3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rdbFUHE3.Location = new System.Drawing.Point(88, 3);
			this.rdbFUHE3.Name = "rdbFUHE3";
			this.rdbFUHE3.Size = new System.Drawing.Size(53, 18);
			this.rdbFUHE3.TabIndex = 1;
			this.rdbFUHE3.Text = "符合";
			this.rdbFUHE3.UseVisualStyleBackColor = true;
			this.rdbFUHE3.CheckedChanged += new System.EventHandler(this.rdbFUHE3_CheckedChanged);
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label42.Location = new System.Drawing.Point(3, 6);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(84, 14);
			this.label42.TabIndex = 12;
			this.label42.Text = "门诊与出院:";
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.rdbBUKENDING);
			this.panel10.Controls.Add(this.rdbBUFUHE);
			this.panel10.Controls.Add(this.rdbFUHE);
			this.panel10.Controls.Add(this.label44);
			this.panel10.Location = new System.Drawing.Point(42, 16);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(280, 26);
			this.panel10.TabIndex = 30056;
		}
    }
}
