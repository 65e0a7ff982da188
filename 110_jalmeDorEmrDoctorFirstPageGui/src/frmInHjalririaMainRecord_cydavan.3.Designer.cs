namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    partial class frmInHjalririaMainRecord_cydavan
    {
        private void InitializeComponentPart5()
        {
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
            this.m_txtPathologyDiagnosisID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.m_txtICDofPathologicalDiagn.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.m_txtICDofScacheSource.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.lblPathologyDiagnosisTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.txtPathologyDiagnosis.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.txtScacheSource.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.lblScacheSourceTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.lblSensitivetitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.m_cboZYZBOutSeq.Items.AddRange(new object[] {
            "治愈",
            "好转",
            "未愈",
            "死亡",
            "其他"});
            this.m_cboZYZBOutSeq.Location = new System.Drawing.Point(721, 2);
            this.m_cboZYZBOutSeq.Name = "m_cboZYZBOutSeq";
            this.m_cboZYZBOutSeq.Size = new System.Drawing.Size(55, 22);
            this.m_cboZYZBOutSeq.TabIndex = 30063;
            //
            // label77
            //
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.txtMainDiagnosiszhongyi.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.label75.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.txtICD_10OfMainzhongyi.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.m_cboMainSeqZYIn.Items.AddRange(new object[] {
            "有",
            "临床未确定",
            "情况不明",
            "无 "});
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
            this.label74.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.txtzhuzhengICD.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.m_cboMainSeqZYZZIn.Items.AddRange(new object[] {
            "有",
            "临床未确定",
            "情况不明",
            "无 "});
            this.m_cboMainSeqZYZZIn.Location = new System.Drawing.Point(578, 27);
            this.m_cboMainSeqZYZZIn.Name = "m_cboMainSeqZYZZIn";
            this.m_cboMainSeqZYZZIn.Size = new System.Drawing.Size(78, 22);
            this.m_cboMainSeqZYZZIn.TabIndex = 30055;
            //
            // txtzhuzheng
            //
            this.txtzhuzheng.AccessibleDescription = "中医出院主证诊断";
            this.txtzhuzheng.BackColor = System.Drawing.Color.White;
            this.txtzhuzheng.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.label73.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label73.Location = new System.Drawing.Point(1, 32);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(98, 14);
            this.label73.TabIndex = 30052;
            this.label73.Text = "*中医主证诊断";
            //
            // label72
            //
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.m_cboZYZZOutSeq.Items.AddRange(new object[] {
            "治愈",
            "好转",
            "未愈",
            "死亡",
            "其他"});
            this.m_cboZYZZOutSeq.Location = new System.Drawing.Point(722, 29);
            this.m_cboZYZZOutSeq.Name = "m_cboZYZZOutSeq";
            this.m_cboZYZZOutSeq.Size = new System.Drawing.Size(55, 22);
            this.m_cboZYZZOutSeq.TabIndex = 30049;
            //
            // m_cboMainSeq
            //
            this.m_cboMainSeq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboMainSeq.FormattingEnabled = true;
            this.m_cboMainSeq.Items.AddRange(new object[] {
            "治愈",
            "好转",
            "未愈",
            "死亡",
            "其他"});
            this.m_cboMainSeq.Location = new System.Drawing.Point(725, 183);
            this.m_cboMainSeq.Name = "m_cboMainSeq";
            this.m_cboMainSeq.Size = new System.Drawing.Size(55, 22);
            this.m_cboMainSeq.TabIndex = 30050;
            //
            // label60
            //
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label60.Location = new System.Drawing.Point(659, 32);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(63, 14);
            this.label60.TabIndex = 30047;
            this.label60.Text = "出院情况";
            //
            // label61
            //
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.dgDiagnosis3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.m_cboMainInStateseq.Items.AddRange(new object[] {
            "有",
            "临床未确定",
            "情况不明",
            "无"});
            this.m_cboMainInStateseq.Location = new System.Drawing.Point(582, 183);
            this.m_cboMainInStateseq.Name = "m_cboMainInStateseq";
            this.m_cboMainInStateseq.Size = new System.Drawing.Size(78, 22);
            this.m_cboMainInStateseq.TabIndex = 750;
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(516, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 14);
            this.label10.TabIndex = 619;
            this.label10.Text = "入院病情";
            //
            // tabPage8
            //
            this.tabPage8.Controls.Add(this.panel5);
            this.tabPage8.Controls.Add(this.dtgOperation);
            this.tabPage8.ImageIndex = 6;
            this.tabPage8.Location = new System.Drawing.Point(4, 23);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(789, 620);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "手术资料与产科分娩婴儿记录";
            this.tabPage8.UseVisualStyleBackColor = true;
            //
            // panel5
            //
            this.panel5.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel5.Controls.Add(this.radioButton2);
            this.panel5.Controls.Add(this.radioButton1);
            this.panel5.Location = new System.Drawing.Point(79, 7);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(200, 22);
            this.panel5.TabIndex = 30005;
            //
            // radioButton2
            //
            this.radioButton2.AccessibleDescription = "手术情况>>无";
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton2.Location = new System.Drawing.Point(50, 1);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(40, 18);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "无";
            this.radioButton2.UseVisualStyleBackColor = true;
            //
            // radioButton1
            //
            this.radioButton1.AccessibleDescription = "手术情况>>有";
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton1.Location = new System.Drawing.Point(6, 1);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(40, 18);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "有";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            //
            // tabPage10
            //
            this.tabPage10.Controls.Add(this.txtZYOther);
            this.tabPage10.Controls.Add(this.label113);
            this.tabPage10.Controls.Add(this.txtZYZLamt);
            this.tabPage10.Controls.Add(this.label92);
            this.tabPage10.Controls.Add(this.lblPatientHistoryNO);
            this.tabPage10.Controls.Add(this.txtZYBZLZHZamt);
            this.tabPage10.Controls.Add(this.txtPatientHistoryNO);
            this.tabPage10.Controls.Add(this.label89);
            this.tabPage10.Controls.Add(this.txtZYBZLAmt);
            this.tabPage10.Controls.Add(this.label88);
            this.tabPage10.Controls.Add(this.txtOtherAmt2);
            this.tabPage10.Controls.Add(this.label19);
            this.tabPage10.Controls.Add(this.txtSurgeonDisposableMaterialPay);
            this.tabPage10.Controls.Add(this.label20);
            this.tabPage10.Controls.Add(this.txtZhongcaoyaoAmt);
            this.tabPage10.Controls.Add(this.txtCheatDisposableMaterialPay);
            this.tabPage10.Controls.Add(this.txtCheckDisposableMaterialPay);
            this.tabPage10.Controls.Add(this.txtCytokinesPay);
            this.tabPage10.Controls.Add(this.txtClottingPay);
            this.tabPage10.Controls.Add(this.txtGlobulinPay);
            this.tabPage10.Controls.Add(this.txtAlbuminsProductPay);
            this.tabPage10.Controls.Add(this.txtAntimicrobialDrugPay);
            this.tabPage10.Controls.Add(this.txtMedicinePay);
            this.tabPage10.Controls.Add(this.txtZYZJ);
            this.tabPage10.Controls.Add(this.txtProprietaryChiMediPay);
            this.tabPage10.Controls.Add(this.label21);
            this.tabPage10.Controls.Add(this.label22);
            this.tabPage10.Controls.Add(this.label78);
            this.tabPage10.Controls.Add(this.label99);
            this.tabPage10.Controls.Add(this.label79);
            this.tabPage10.Controls.Add(this.label80);
            this.tabPage10.Controls.Add(this.txtBloodPay);
            this.tabPage10.Controls.Add(this.label81);
            this.tabPage10.Controls.Add(this.label82);
            this.tabPage10.Controls.Add(this.txtPathologicalDiagPay);
            this.tabPage10.Controls.Add(this.label83);
            this.tabPage10.Controls.Add(this.label84);
            this.tabPage10.Controls.Add(this.label85);
            this.tabPage10.Controls.Add(this.label86);
            this.tabPage10.Controls.Add(this.label87);
            this.tabPage10.Controls.Add(this.txtLinchuangzhenduan);
            this.tabPage10.Controls.Add(this.txtImageDiagPay);
            this.tabPage10.Controls.Add(this.txtRecoveredPay);
            this.tabPage10.Controls.Add(this.txtSurgeonPay);
            this.tabPage10.Controls.Add(this.txtAnesthesia);
            this.tabPage10.Controls.Add(this.txtSurgeonTreatPay);
            this.tabPage10.Controls.Add(this.txtLabDiagPay);
            this.tabPage10.Controls.Add(this.label23);
            this.tabPage10.Controls.Add(this.label24);
            this.tabPage10.Controls.Add(this.label25);
            this.tabPage10.Controls.Add(this.label26);
            this.tabPage10.Controls.Add(this.txtBZSS);
            this.tabPage10.Controls.Add(this.txtZYTSTP);
            this.tabPage10.Controls.Add(this.txtZYTSZL);
            this.tabPage10.Controls.Add(this.txtZYGC);
            this.tabPage10.Controls.Add(this.txtZYTN);
            this.tabPage10.Controls.Add(this.txtZYZC);
            this.tabPage10.Controls.Add(this.txtZYGS);
            this.tabPage10.Controls.Add(this.txtZYZD);
            this.tabPage10.Controls.Add(this.txtZYWZ);
            this.tabPage10.Controls.Add(this.label98);
            this.tabPage10.Controls.Add(this.label97);
            this.tabPage10.Controls.Add(this.label96);
            this.tabPage10.Controls.Add(this.label94);
            this.tabPage10.Controls.Add(this.label95);
            this.tabPage10.Controls.Add(this.label93);
            this.tabPage10.Controls.Add(this.label27);
            this.tabPage10.Controls.Add(this.label91);
            this.tabPage10.Controls.Add(this.label28);
            this.tabPage10.Controls.Add(this.label90);
            this.tabPage10.Controls.Add(this.label43);
            this.tabPage10.Controls.Add(this.label29);
            this.tabPage10.Controls.Add(this.txtSelfPay);
            this.tabPage10.Controls.Add(this.txtNormalServPay);
            this.tabPage10.Controls.Add(this.txtNormalOprationPay);
            this.tabPage10.Controls.Add(this.label30);
            this.tabPage10.Controls.Add(this.label31);
            this.tabPage10.Controls.Add(this.txtTotalAmt);
            this.tabPage10.Controls.Add(this.txtPhysicalTherapyPay);
            this.tabPage10.Controls.Add(this.txtNonSurgTreatPay);
            this.tabPage10.Controls.Add(this.txtOtherAmt1);
            this.tabPage10.Controls.Add(this.label32);
            this.tabPage10.Controls.Add(this.label33);
            this.tabPage10.Controls.Add(this.lblTotalAmt);
            this.tabPage10.Controls.Add(this.lblOtherAmt1);
            this.tabPage10.Controls.Add(this.txtNurseAmt);
            this.tabPage10.Controls.Add(this.lblSelfPay);
            this.tabPage10.Controls.Add(this.lblNurseAmt);
            this.tabPage10.Controls.Add(this.gpbLine3);
            this.tabPage10.ImageIndex = 5;
            this.tabPage10.Location = new System.Drawing.Point(4, 23);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(789, 620);
            this.tabPage10.TabIndex = 4;
            this.tabPage10.Text = "住院费用";
            this.tabPage10.UseVisualStyleBackColor = true;
            this.tabPage10.Click += new System.EventHandler(this.tabPage10_Click);
            //
            // txtZYOther
            //
            this.txtZYOther.AccessibleDescription = "中医其他";
            this.txtZYOther.BackColor = System.Drawing.Color.White;
            this.txtZYOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYOther.ForeColor = System.Drawing.Color.Black;
            this.txtZYOther.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYOther.Location = new System.Drawing.Point(534, 120);
            this.txtZYOther.m_BlnIgnoreUserInfo = false;
            this.txtZYOther.m_BlnPartControl = false;
            this.txtZYOther.m_BlnReadOnly = false;
            this.txtZYOther.m_BlnUnderLineDST = false;
            this.txtZYOther.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYOther.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYOther.m_IntCanModifyTime = 6;
            this.txtZYOther.m_IntPartControlLength = 0;
            this.txtZYOther.m_IntPartControlStartIndex = 0;
            this.txtZYOther.m_StrUserID = "";
            this.txtZYOther.m_StrUserName = "";
            this.txtZYOther.MaxLength = 50;
            this.txtZYOther.Multiline = false;
            this.txtZYOther.Name = "txtZYOther";
            this.txtZYOther.Size = new System.Drawing.Size(64, 20);
            this.txtZYOther.TabIndex = 10000232;
            this.txtZYOther.Text = "";
            this.txtZYOther.Visible = false;
            //
            // label113
            //
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(472, 125);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(63, 14);
            this.label113.TabIndex = 10000231;
            this.label113.Text = "中医其他";
            this.label113.Visible = false;
            //
            // txtZYZLamt
            //
            this.txtZYZLamt.AccessibleDescription = "中医治疗";
            this.txtZYZLamt.BackColor = System.Drawing.Color.White;
            this.txtZYZLamt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYZLamt.ForeColor = System.Drawing.Color.Black;
            this.txtZYZLamt.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYZLamt.Location = new System.Drawing.Point(712, 80);
            this.txtZYZLamt.m_BlnIgnoreUserInfo = false;
            this.txtZYZLamt.m_BlnPartControl = false;
            this.txtZYZLamt.m_BlnReadOnly = false;
            this.txtZYZLamt.m_BlnUnderLineDST = false;
            this.txtZYZLamt.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYZLamt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYZLamt.m_IntCanModifyTime = 6;
            this.txtZYZLamt.m_IntPartControlLength = 0;
            this.txtZYZLamt.m_IntPartControlStartIndex = 0;
            this.txtZYZLamt.m_StrUserID = "";
            this.txtZYZLamt.m_StrUserName = "";
            this.txtZYZLamt.MaxLength = 50;
            this.txtZYZLamt.Multiline = false;
            this.txtZYZLamt.Name = "txtZYZLamt";
            this.txtZYZLamt.Size = new System.Drawing.Size(64, 20);
            this.txtZYZLamt.TabIndex = 10000230;
            this.txtZYZLamt.Text = "";
            this.txtZYZLamt.Visible = false;
            //
            // label92
            //
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(650, 83);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(63, 14);
            this.label92.TabIndex = 10000229;
            this.label92.Text = "中医治疗";
            this.label92.Visible = false;
            //
            // txtZYBZLZHZamt
            //
            this.txtZYBZLZHZamt.BackColor = System.Drawing.Color.White;
            this.txtZYBZLZHZamt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYBZLZHZamt.ForeColor = System.Drawing.Color.Black;
            this.txtZYBZLZHZamt.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYBZLZHZamt.Location = new System.Drawing.Point(164, 19);
            this.txtZYBZLZHZamt.m_BlnIgnoreUserInfo = false;
            this.txtZYBZLZHZamt.m_BlnPartControl = false;
            this.txtZYBZLZHZamt.m_BlnReadOnly = false;
            this.txtZYBZLZHZamt.m_BlnUnderLineDST = false;
            this.txtZYBZLZHZamt.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYBZLZHZamt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYBZLZHZamt.m_IntCanModifyTime = 6;
            this.txtZYBZLZHZamt.m_IntPartControlLength = 0;
            this.txtZYBZLZHZamt.m_IntPartControlStartIndex = 0;
            this.txtZYBZLZHZamt.m_StrUserID = "";
            this.txtZYBZLZHZamt.m_StrUserName = "";
            this.txtZYBZLZHZamt.MaxLength = 50;
            this.txtZYBZLZHZamt.Multiline = false;
            this.txtZYBZLZHZamt.Name = "txtZYBZLZHZamt";
            this.txtZYBZLZHZamt.Size = new System.Drawing.Size(64, 20);
            this.txtZYBZLZHZamt.TabIndex = 10000228;
            this.txtZYBZLZHZamt.Text = "";
            //
            // label89
            //
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(29, 22);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(140, 14);
            this.label89.TabIndex = 10000227;
            this.label89.Text = "中医辨证论治会诊费)";
            //
            // txtZYBZLAmt
            //
            this.txtZYBZLAmt.BackColor = System.Drawing.Color.White;
            this.txtZYBZLAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYBZLAmt.ForeColor = System.Drawing.Color.Black;
            this.txtZYBZLAmt.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYBZLAmt.Location = new System.Drawing.Point(712, -1);
            this.txtZYBZLAmt.m_BlnIgnoreUserInfo = false;
            this.txtZYBZLAmt.m_BlnPartControl = false;
            this.txtZYBZLAmt.m_BlnReadOnly = false;
            this.txtZYBZLAmt.m_BlnUnderLineDST = false;
            this.txtZYBZLAmt.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYBZLAmt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYBZLAmt.m_IntCanModifyTime = 6;
            this.txtZYBZLAmt.m_IntPartControlLength = 0;
            this.txtZYBZLAmt.m_IntPartControlStartIndex = 0;
            this.txtZYBZLAmt.m_StrUserID = "";
            this.txtZYBZLAmt.m_StrUserName = "";
            this.txtZYBZLAmt.MaxLength = 50;
            this.txtZYBZLAmt.Multiline = false;
            this.txtZYBZLAmt.Name = "txtZYBZLAmt";
            this.txtZYBZLAmt.Size = new System.Drawing.Size(64, 20);
            this.txtZYBZLAmt.TabIndex = 10000226;
            this.txtZYBZLAmt.Text = "";
            //
            // label88
            //
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(602, 2);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(112, 14);
            this.label88.TabIndex = 10000225;
            this.label88.Text = "(中医辨证论治费";
            //
            // txtOtherAmt2
            //
            this.txtOtherAmt2.BackColor = System.Drawing.Color.White;
            this.txtOtherAmt2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOtherAmt2.ForeColor = System.Drawing.Color.Black;
            this.txtOtherAmt2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOtherAmt2.Location = new System.Drawing.Point(712, 199);
            this.txtOtherAmt2.m_BlnIgnoreUserInfo = false;
            this.txtOtherAmt2.m_BlnPartControl = false;
            this.txtOtherAmt2.m_BlnReadOnly = false;
            this.txtOtherAmt2.m_BlnUnderLineDST = false;
            this.txtOtherAmt2.m_ClrDST = System.Drawing.Color.Red;
            this.txtOtherAmt2.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtOtherAmt2.m_IntCanModifyTime = 6;
            this.txtOtherAmt2.m_IntPartControlLength = 0;
            this.txtOtherAmt2.m_IntPartControlStartIndex = 0;
            this.txtOtherAmt2.m_StrUserID = "";
            this.txtOtherAmt2.m_StrUserName = "";
            this.txtOtherAmt2.MaxLength = 50;
            this.txtOtherAmt2.Multiline = false;
            this.txtOtherAmt2.Name = "txtOtherAmt2";
            this.txtOtherAmt2.Size = new System.Drawing.Size(64, 20);
            this.txtOtherAmt2.TabIndex = 10000224;
            this.txtOtherAmt2.Text = "";
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(666, 202);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(49, 14);
            this.label19.TabIndex = 10000223;
            this.label19.Text = "其他费";
            //
            // txtSurgeonDisposableMaterialPay
            //
            this.txtSurgeonDisposableMaterialPay.AccessibleDescription = "手术用一次性医用材料费";
            this.txtSurgeonDisposableMaterialPay.BackColor = System.Drawing.Color.White;
            this.txtSurgeonDisposableMaterialPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSurgeonDisposableMaterialPay.ForeColor = System.Drawing.Color.Black;
            this.txtSurgeonDisposableMaterialPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSurgeonDisposableMaterialPay.Location = new System.Drawing.Point(535, 199);
            this.txtSurgeonDisposableMaterialPay.m_BlnIgnoreUserInfo = false;
            this.txtSurgeonDisposableMaterialPay.m_BlnPartControl = false;
            this.txtSurgeonDisposableMaterialPay.m_BlnReadOnly = false;
            this.txtSurgeonDisposableMaterialPay.m_BlnUnderLineDST = false;
            this.txtSurgeonDisposableMaterialPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtSurgeonDisposableMaterialPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSurgeonDisposableMaterialPay.m_IntCanModifyTime = 6;
            this.txtSurgeonDisposableMaterialPay.m_IntPartControlLength = 0;
            this.txtSurgeonDisposableMaterialPay.m_IntPartControlStartIndex = 0;
            this.txtSurgeonDisposableMaterialPay.m_StrUserID = "";
            this.txtSurgeonDisposableMaterialPay.m_StrUserName = "";
            this.txtSurgeonDisposableMaterialPay.MaxLength = 50;
            this.txtSurgeonDisposableMaterialPay.Multiline = false;
            this.txtSurgeonDisposableMaterialPay.Name = "txtSurgeonDisposableMaterialPay";
            this.txtSurgeonDisposableMaterialPay.Size = new System.Drawing.Size(64, 20);
            this.txtSurgeonDisposableMaterialPay.TabIndex = 10000213;
            this.txtSurgeonDisposableMaterialPay.Text = "";
            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(365, 183);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(119, 14);
            this.label20.TabIndex = 10000209;
            this.label20.Text = "细胞因子类制品费";
            //
            // txtZhongcaoyaoAmt
            //
            this.txtZhongcaoyaoAmt.AccessibleDescription = "中草药费";
            this.txtZhongcaoyaoAmt.BackColor = System.Drawing.Color.White;
            this.txtZhongcaoyaoAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZhongcaoyaoAmt.ForeColor = System.Drawing.Color.Black;
            this.txtZhongcaoyaoAmt.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZhongcaoyaoAmt.Location = new System.Drawing.Point(356, 161);
            this.txtZhongcaoyaoAmt.m_BlnIgnoreUserInfo = false;
            this.txtZhongcaoyaoAmt.m_BlnPartControl = false;
            this.txtZhongcaoyaoAmt.m_BlnReadOnly = false;
            this.txtZhongcaoyaoAmt.m_BlnUnderLineDST = false;
            this.txtZhongcaoyaoAmt.m_ClrDST = System.Drawing.Color.Red;
            this.txtZhongcaoyaoAmt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZhongcaoyaoAmt.m_IntCanModifyTime = 6;
            this.txtZhongcaoyaoAmt.m_IntPartControlLength = 0;
            this.txtZhongcaoyaoAmt.m_IntPartControlStartIndex = 0;
            this.txtZhongcaoyaoAmt.m_StrUserID = "";
            this.txtZhongcaoyaoAmt.m_StrUserName = "";
            this.txtZhongcaoyaoAmt.MaxLength = 50;
            this.txtZhongcaoyaoAmt.Multiline = false;
            this.txtZhongcaoyaoAmt.Name = "txtZhongcaoyaoAmt";
            this.txtZhongcaoyaoAmt.Size = new System.Drawing.Size(64, 20);
            this.txtZhongcaoyaoAmt.TabIndex = 10000195;
            this.txtZhongcaoyaoAmt.Text = "";
            //
            // txtCheatDisposableMaterialPay
            //
            this.txtCheatDisposableMaterialPay.AccessibleDescription = "治疗用一次性医用材料费";
            this.txtCheatDisposableMaterialPay.BackColor = System.Drawing.Color.White;
            this.txtCheatDisposableMaterialPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCheatDisposableMaterialPay.ForeColor = System.Drawing.Color.Black;
            this.txtCheatDisposableMaterialPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCheatDisposableMaterialPay.Location = new System.Drawing.Point(163, 200);
            this.txtCheatDisposableMaterialPay.m_BlnIgnoreUserInfo = false;
            this.txtCheatDisposableMaterialPay.m_BlnPartControl = false;
            this.txtCheatDisposableMaterialPay.m_BlnReadOnly = false;
            this.txtCheatDisposableMaterialPay.m_BlnUnderLineDST = false;
            this.txtCheatDisposableMaterialPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtCheatDisposableMaterialPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCheatDisposableMaterialPay.m_IntCanModifyTime = 6;
            this.txtCheatDisposableMaterialPay.m_IntPartControlLength = 0;
            this.txtCheatDisposableMaterialPay.m_IntPartControlStartIndex = 0;
            this.txtCheatDisposableMaterialPay.m_StrUserID = "";
            this.txtCheatDisposableMaterialPay.m_StrUserName = "";
            this.txtCheatDisposableMaterialPay.MaxLength = 50;
            this.txtCheatDisposableMaterialPay.Multiline = false;
            this.txtCheatDisposableMaterialPay.Name = "txtCheatDisposableMaterialPay";
            this.txtCheatDisposableMaterialPay.Size = new System.Drawing.Size(64, 20);
            this.txtCheatDisposableMaterialPay.TabIndex = 10000214;
            this.txtCheatDisposableMaterialPay.Text = "";
            //
            // txtCheckDisposableMaterialPay
            //
            this.txtCheckDisposableMaterialPay.AccessibleDescription = "检查用一次性医用材料费";
            this.txtCheckDisposableMaterialPay.BackColor = System.Drawing.Color.White;
            this.txtCheckDisposableMaterialPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCheckDisposableMaterialPay.ForeColor = System.Drawing.Color.Black;
            this.txtCheckDisposableMaterialPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCheckDisposableMaterialPay.Location = new System.Drawing.Point(712, 177);
            this.txtCheckDisposableMaterialPay.m_BlnIgnoreUserInfo = false;
        }
    }
}
