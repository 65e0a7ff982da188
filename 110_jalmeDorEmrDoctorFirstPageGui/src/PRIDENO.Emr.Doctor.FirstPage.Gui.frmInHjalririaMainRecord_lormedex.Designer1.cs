namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_lormedex : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
    {
        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInHjalririaMainRecord_lormedex));
            this.gpbLine3.Controls.Add(this.lblBloodRh);
            this.gpbLine3.Controls.Add(this.lblBloodType);
            this.gpbLine3.Controls.Add(this.lblBloodTypeDesp);
            this.gpbLine3.Controls.Add(this.lblInsuranceDesp1);
            this.gpbLine3.Controls.Add(this.label18);
            this.gpbLine3.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpbLine3.Location = new System.Drawing.Point(0, 227);
            this.gpbLine3.Name = "gpbLine3";
            this.gpbLine3.Size = new System.Drawing.Size(786, 299);
            this.gpbLine3.TabIndex = 29205;
            this.gpbLine3.TabStop = false;
            // 
            // m_cbxCp
            // 
            this.m_cbxCp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbxCp.FormattingEnabled = true;
            this.m_cbxCp.Items.AddRange(new object[] {
            "已执行",
            "变异退出",
            "不合符"});
            this.m_cbxCp.Location = new System.Drawing.Point(698, 140);
            this.m_cbxCp.Name = "m_cbxCp";
            this.m_cbxCp.Size = new System.Drawing.Size(55, 22);
            this.m_cbxCp.TabIndex = 10000106;
            this.m_cbxCp.Visible = false;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Location = new System.Drawing.Point(629, 145);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(63, 14);
            this.label59.TabIndex = 10000105;
            this.label59.Text = "执行情况";
            this.label59.Visible = false;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Location = new System.Drawing.Point(446, 145);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(84, 14);
            this.label58.TabIndex = 10000104;
            this.label58.Text = "ICD10编码：";
            this.label58.Visible = false;
            // 
            // txtCpICD10
            // 
            this.txtCpICD10.AccessibleDescription = "临床路径疾病名称";
            this.txtCpICD10.BackColor = System.Drawing.Color.White;
            this.txtCpICD10.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCpICD10.ForeColor = System.Drawing.Color.Black;
            this.txtCpICD10.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCpICD10.Location = new System.Drawing.Point(530, 142);
            this.txtCpICD10.m_BlnIgnoreUserInfo = false;
            this.txtCpICD10.m_BlnPartControl = false;
            this.txtCpICD10.m_BlnReadOnly = false;
            this.txtCpICD10.m_BlnUnderLineDST = false;
            this.txtCpICD10.m_ClrDST = System.Drawing.Color.Red;
            this.txtCpICD10.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCpICD10.m_IntCanModifyTime = 6;
            this.txtCpICD10.m_IntPartControlLength = 0;
            this.txtCpICD10.m_IntPartControlStartIndex = 0;
            this.txtCpICD10.m_StrUserID = "";
            this.txtCpICD10.m_StrUserName = "";
            this.txtCpICD10.MaxLength = 8000;
            this.txtCpICD10.Multiline = false;
            this.txtCpICD10.Name = "txtCpICD10";
            this.txtCpICD10.Size = new System.Drawing.Size(93, 20);
            this.txtCpICD10.TabIndex = 10000103;
            this.txtCpICD10.Text = "";
            this.txtCpICD10.Visible = false;
            // 
            // txtCpName
            // 
            this.txtCpName.AccessibleDescription = "";
            this.txtCpName.BackColor = System.Drawing.Color.White;
            this.txtCpName.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCpName.ForeColor = System.Drawing.Color.Black;
            this.txtCpName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCpName.Location = new System.Drawing.Point(139, 142);
            this.txtCpName.m_BlnIgnoreUserInfo = false;
            this.txtCpName.m_BlnPartControl = false;
            this.txtCpName.m_BlnReadOnly = false;
            this.txtCpName.m_BlnUnderLineDST = false;
            this.txtCpName.m_ClrDST = System.Drawing.Color.Red;
            this.txtCpName.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCpName.m_IntCanModifyTime = 6;
            this.txtCpName.m_IntPartControlLength = 0;
            this.txtCpName.m_IntPartControlStartIndex = 0;
            this.txtCpName.m_StrUserID = "";
            this.txtCpName.m_StrUserName = "";
            this.txtCpName.MaxLength = 8000;
            this.txtCpName.Multiline = false;
            this.txtCpName.Name = "txtCpName";
            this.txtCpName.Size = new System.Drawing.Size(303, 20);
            this.txtCpName.TabIndex = 10000102;
            this.txtCpName.Text = "";
            this.txtCpName.Visible = false;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(7, 145);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(126, 14);
            this.label57.TabIndex = 10000101;
            this.label57.Text = "临床路径疾病名称:";
            this.label57.Visible = false;
            // 
            // m_dtpCreateDate
            // 
            this.m_dtpCreateDate.CustomFormat = "yyyy年MM月dd日 HH:mm";
            this.m_dtpCreateDate.Enabled = false;
            this.m_dtpCreateDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpCreateDate.Location = new System.Drawing.Point(90, 109);
            this.m_dtpCreateDate.Name = "m_dtpCreateDate";
            this.m_dtpCreateDate.Size = new System.Drawing.Size(176, 23);
            this.m_dtpCreateDate.TabIndex = 10000100;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 113);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 14);
            this.label12.TabIndex = 10000099;
            this.label12.Text = "记录时间：";
            // 
            // m_grbSingleDiseaseType
            // 
            this.m_grbSingleDiseaseType.Controls.Add(this.m_rdbSingleDiseaseTypeN);
            this.m_grbSingleDiseaseType.Controls.Add(this.m_rdbSingleDiseaseTypeY);
            this.m_grbSingleDiseaseType.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_grbSingleDiseaseType.Location = new System.Drawing.Point(277, 42);
            this.m_grbSingleDiseaseType.Name = "m_grbSingleDiseaseType";
            this.m_grbSingleDiseaseType.Size = new System.Drawing.Size(114, 37);
            this.m_grbSingleDiseaseType.TabIndex = 10000098;
            this.m_grbSingleDiseaseType.TabStop = false;
            this.m_grbSingleDiseaseType.Visible = false;
            // 
            // m_rdbSingleDiseaseTypeN
            // 
            this.m_rdbSingleDiseaseTypeN.AccessibleDescription = "是否单病种>>否";
            this.m_rdbSingleDiseaseTypeN.Checked = true;
            this.m_rdbSingleDiseaseTypeN.Location = new System.Drawing.Point(57, 9);
            this.m_rdbSingleDiseaseTypeN.Name = "m_rdbSingleDiseaseTypeN";
            this.m_rdbSingleDiseaseTypeN.Size = new System.Drawing.Size(56, 24);
            this.m_rdbSingleDiseaseTypeN.TabIndex = 1;
            this.m_rdbSingleDiseaseTypeN.TabStop = true;
            this.m_rdbSingleDiseaseTypeN.Text = "否";
            // 
            // m_rdbSingleDiseaseTypeY
            // 
            this.m_rdbSingleDiseaseTypeY.AccessibleDescription = "是否单病种>>是";
            this.m_rdbSingleDiseaseTypeY.Location = new System.Drawing.Point(5, 10);
            this.m_rdbSingleDiseaseTypeY.Name = "m_rdbSingleDiseaseTypeY";
            this.m_rdbSingleDiseaseTypeY.Size = new System.Drawing.Size(56, 24);
            this.m_rdbSingleDiseaseTypeY.TabIndex = 0;
            this.m_rdbSingleDiseaseTypeY.Text = "是";
            // 
            // m_txtSign
            // 
            this.m_txtSign.AccessibleDescription = "";
            this.m_txtSign.Location = new System.Drawing.Point(574, 110);
            this.m_txtSign.Name = "m_txtSign";
            this.m_txtSign.ReadOnly = true;
            this.m_txtSign.Size = new System.Drawing.Size(179, 23);
            this.m_txtSign.TabIndex = 10000097;
            this.m_txtSign.Visible = false;
            // 
            // m_cmdSign
            // 
            this.m_cmdSign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdSign.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSign.Location = new System.Drawing.Point(502, 109);
            this.m_cmdSign.Name = "m_cmdSign";
            this.m_cmdSign.Size = new System.Drawing.Size(72, 24);
            this.m_cmdSign.TabIndex = 10000096;
            this.m_cmdSign.Text = "签名:";
            this.m_cmdSign.UseVisualStyleBackColor = false;
            this.m_cmdSign.Visible = false;
            // 
            // txtNurseLevelII
            // 
            this.txtNurseLevelII.BackColor = System.Drawing.Color.White;
            this.txtNurseLevelII.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNurseLevelII.ForeColor = System.Drawing.Color.Black;
            this.txtNurseLevelII.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtNurseLevelII.Location = new System.Drawing.Point(414, 84);
            this.txtNurseLevelII.m_BlnIgnoreUserInfo = false;
            this.txtNurseLevelII.m_BlnPartControl = false;
            this.txtNurseLevelII.m_BlnReadOnly = false;
            this.txtNurseLevelII.m_BlnUnderLineDST = false;
            this.txtNurseLevelII.m_ClrDST = System.Drawing.Color.Red;
            this.txtNurseLevelII.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtNurseLevelII.m_IntCanModifyTime = 6;
            this.txtNurseLevelII.m_IntPartControlLength = 0;
            this.txtNurseLevelII.m_IntPartControlStartIndex = 0;
            this.txtNurseLevelII.m_StrUserID = "";
            this.txtNurseLevelII.m_StrUserName = "";
            this.txtNurseLevelII.MaxLength = 50;
            this.txtNurseLevelII.Multiline = false;
            this.txtNurseLevelII.Name = "txtNurseLevelII";
            this.txtNurseLevelII.Size = new System.Drawing.Size(40, 20);
            this.txtNurseLevelII.TabIndex = 10000081;
            this.txtNurseLevelII.Text = "";
            this.txtNurseLevelII.Visible = false;
            // 
            // txtLongDistanctConsultation
            // 
            this.txtLongDistanctConsultation.BackColor = System.Drawing.Color.White;
            this.txtLongDistanctConsultation.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLongDistanctConsultation.ForeColor = System.Drawing.Color.Black;
            this.txtLongDistanctConsultation.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtLongDistanctConsultation.Location = new System.Drawing.Point(174, 54);
            this.txtLongDistanctConsultation.m_BlnIgnoreUserInfo = false;
            this.txtLongDistanctConsultation.m_BlnPartControl = false;
            this.txtLongDistanctConsultation.m_BlnReadOnly = false;
            this.txtLongDistanctConsultation.m_BlnUnderLineDST = false;
            this.txtLongDistanctConsultation.m_ClrDST = System.Drawing.Color.Red;
            this.txtLongDistanctConsultation.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtLongDistanctConsultation.m_IntCanModifyTime = 6;
            this.txtLongDistanctConsultation.m_IntPartControlLength = 0;
            this.txtLongDistanctConsultation.m_IntPartControlStartIndex = 0;
            this.txtLongDistanctConsultation.m_StrUserID = "";
            this.txtLongDistanctConsultation.m_StrUserName = "";
            this.txtLongDistanctConsultation.MaxLength = 50;
            this.txtLongDistanctConsultation.Multiline = false;
            this.txtLongDistanctConsultation.Name = "txtLongDistanctConsultation";
            this.txtLongDistanctConsultation.Size = new System.Drawing.Size(32, 20);
            this.txtLongDistanctConsultation.TabIndex = 10000072;
            this.txtLongDistanctConsultation.Text = "";
            this.txtLongDistanctConsultation.Visible = false;
            // 
            // txtBloodType
            // 
            this.txtBloodType.BackColor = System.Drawing.Color.White;
            this.txtBloodType.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBloodType.ForeColor = System.Drawing.Color.Black;
            this.txtBloodType.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtBloodType.Location = new System.Drawing.Point(253, 20);
            this.txtBloodType.m_BlnIgnoreUserInfo = false;
            this.txtBloodType.m_BlnPartControl = false;
            this.txtBloodType.m_BlnReadOnly = false;
            this.txtBloodType.m_BlnUnderLineDST = false;
            this.txtBloodType.m_ClrDST = System.Drawing.Color.Red;
            this.txtBloodType.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtBloodType.m_IntCanModifyTime = 6;
            this.txtBloodType.m_IntPartControlLength = 0;
            this.txtBloodType.m_IntPartControlStartIndex = 0;
            this.txtBloodType.m_StrUserID = "";
            this.txtBloodType.m_StrUserName = "";
            this.txtBloodType.MaxLength = 1;
            this.txtBloodType.Multiline = false;
            this.txtBloodType.Name = "txtBloodType";
            this.txtBloodType.Size = new System.Drawing.Size(24, 20);
            this.txtBloodType.TabIndex = 10000065;
            this.txtBloodType.Text = "";
            // 
            // txtNurseLevelI
            // 
            this.txtNurseLevelI.BackColor = System.Drawing.Color.White;
            this.txtNurseLevelI.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNurseLevelI.ForeColor = System.Drawing.Color.Black;
            this.txtNurseLevelI.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtNurseLevelI.Location = new System.Drawing.Point(261, 85);
            this.txtNurseLevelI.m_BlnIgnoreUserInfo = false;
            this.txtNurseLevelI.m_BlnPartControl = false;
            this.txtNurseLevelI.m_BlnReadOnly = false;
            this.txtNurseLevelI.m_BlnUnderLineDST = false;
            this.txtNurseLevelI.m_ClrDST = System.Drawing.Color.Red;
            this.txtNurseLevelI.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtNurseLevelI.m_IntCanModifyTime = 6;
            this.txtNurseLevelI.m_IntPartControlLength = 0;
            this.txtNurseLevelI.m_IntPartControlStartIndex = 0;
            this.txtNurseLevelI.m_StrUserID = "";
            this.txtNurseLevelI.m_StrUserName = "";
            this.txtNurseLevelI.MaxLength = 50;
            this.txtNurseLevelI.Multiline = false;
            this.txtNurseLevelI.Name = "txtNurseLevelI";
            this.txtNurseLevelI.Size = new System.Drawing.Size(40, 20);
            this.txtNurseLevelI.TabIndex = 10000078;
            this.txtNurseLevelI.Text = "";
            this.txtNurseLevelI.Visible = false;
            // 
            // lblSpecialNurse
            // 
            this.lblSpecialNurse.AutoSize = true;
            this.lblSpecialNurse.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpecialNurse.Location = new System.Drawing.Point(331, 114);
            this.lblSpecialNurse.Name = "lblSpecialNurse";
            this.lblSpecialNurse.Size = new System.Drawing.Size(84, 14);
            this.lblSpecialNurse.TabIndex = 10000088;
            this.lblSpecialNurse.Text = "6. 特殊护理";
            this.lblSpecialNurse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSpecialNurse.Visible = false;
            // 
            // lblICU
            // 
            this.lblICU.AutoSize = true;
            this.lblICU.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblICU.Location = new System.Drawing.Point(186, 113);
            this.lblICU.Name = "lblICU";
            this.lblICU.Size = new System.Drawing.Size(77, 14);
            this.lblICU.TabIndex = 10000095;
            this.lblICU.Text = "5.重症监护";
            this.lblICU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblICU.Visible = false;
            // 
            // lblUnit26
            // 
            this.lblUnit26.AutoSize = true;
            this.lblUnit26.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit26.Location = new System.Drawing.Point(456, 114);
            this.lblUnit26.Name = "lblUnit26";
            this.lblUnit26.Size = new System.Drawing.Size(21, 14);
            this.lblUnit26.TabIndex = 10000090;
            this.lblUnit26.Text = "日";
            this.lblUnit26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnit26.Visible = false;
            // 
            // txtSpecialNurse
            // 
            this.txtSpecialNurse.BackColor = System.Drawing.Color.White;
            this.txtSpecialNurse.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSpecialNurse.ForeColor = System.Drawing.Color.Black;
            this.txtSpecialNurse.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSpecialNurse.Location = new System.Drawing.Point(415, 111);
            this.txtSpecialNurse.m_BlnIgnoreUserInfo = false;
            this.txtSpecialNurse.m_BlnPartControl = false;
            this.txtSpecialNurse.m_BlnReadOnly = false;
            this.txtSpecialNurse.m_BlnUnderLineDST = false;
            this.txtSpecialNurse.m_ClrDST = System.Drawing.Color.Red;
            this.txtSpecialNurse.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSpecialNurse.m_IntCanModifyTime = 6;
            this.txtSpecialNurse.m_IntPartControlLength = 0;
            this.txtSpecialNurse.m_IntPartControlStartIndex = 0;
            this.txtSpecialNurse.m_StrUserID = "";
            this.txtSpecialNurse.m_StrUserName = "";
            this.txtSpecialNurse.MaxLength = 50;
            this.txtSpecialNurse.Multiline = false;
            this.txtSpecialNurse.Name = "txtSpecialNurse";
            this.txtSpecialNurse.Size = new System.Drawing.Size(40, 20);
            this.txtSpecialNurse.TabIndex = 10000089;
            this.txtSpecialNurse.Text = "";
            this.txtSpecialNurse.Visible = false;
            // 
            // lblUnit25
            // 
            this.lblUnit25.AutoSize = true;
            this.lblUnit25.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit25.Location = new System.Drawing.Point(296, 113);
            this.lblUnit25.Name = "lblUnit25";
            this.lblUnit25.Size = new System.Drawing.Size(35, 14);
            this.lblUnit25.TabIndex = 10000087;
            this.lblUnit25.Text = "小时";
            this.lblUnit25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnit25.Visible = false;
            // 
            // txtICU
            // 
            this.txtICU.BackColor = System.Drawing.Color.White;
            this.txtICU.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtICU.ForeColor = System.Drawing.Color.Black;
            this.txtICU.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtICU.Location = new System.Drawing.Point(262, 110);
            this.txtICU.m_BlnIgnoreUserInfo = false;
            this.txtICU.m_BlnPartControl = false;
            this.txtICU.m_BlnReadOnly = false;
            this.txtICU.m_BlnUnderLineDST = false;
            this.txtICU.m_ClrDST = System.Drawing.Color.Red;
            this.txtICU.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtICU.m_IntCanModifyTime = 6;
            this.txtICU.m_IntPartControlLength = 0;
            this.txtICU.m_IntPartControlStartIndex = 0;
            this.txtICU.m_StrUserID = "";
            this.txtICU.m_StrUserName = "";
            this.txtICU.MaxLength = 50;
            this.txtICU.Multiline = false;
            this.txtICU.Name = "txtICU";
            this.txtICU.Size = new System.Drawing.Size(39, 20);
            this.txtICU.TabIndex = 10000086;
            this.txtICU.Text = "";
            this.txtICU.Visible = false;
            // 
            // lblLongDistanceConsultation
            // 
            this.lblLongDistanceConsultation.AutoSize = true;
            this.lblLongDistanceConsultation.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLongDistanceConsultation.Location = new System.Drawing.Point(114, 55);
            this.lblLongDistanceConsultation.Name = "lblLongDistanceConsultation";
            this.lblLongDistanceConsultation.Size = new System.Drawing.Size(63, 14);
            this.lblLongDistanceConsultation.TabIndex = 10000071;
            this.lblLongDistanceConsultation.Text = "远程会诊";
            this.lblLongDistanceConsultation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLongDistanceConsultation.Visible = false;
            // 
            // lblNurseLevelIII
            // 
            this.lblNurseLevelIII.AutoSize = true;
            this.lblNurseLevelIII.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNurseLevelIII.Location = new System.Drawing.Point(76, 113);
            this.lblNurseLevelIII.Name = "lblNurseLevelIII";
            this.lblNurseLevelIII.Size = new System.Drawing.Size(56, 14);
            this.lblNurseLevelIII.TabIndex = 10000083;
            this.lblNurseLevelIII.Text = "4.III级";
            this.lblNurseLevelIII.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNurseLevelIII.Visible = false;
            // 
            // lblNurseLevelI
            // 
            this.lblNurseLevelI.AutoSize = true;
            this.lblNurseLevelI.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNurseLevelI.Location = new System.Drawing.Point(220, 87);
            this.lblNurseLevelI.Name = "lblNurseLevelI";
            this.lblNurseLevelI.Size = new System.Drawing.Size(42, 14);
            this.lblNurseLevelI.TabIndex = 10000077;
            this.lblNurseLevelI.Text = "2.I级";
            this.lblNurseLevelI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNurseLevelI.Visible = false;
            // 
            // lblUnit24
            // 
            this.lblUnit24.AutoSize = true;
            this.lblUnit24.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit24.Location = new System.Drawing.Point(171, 114);
            this.lblUnit24.Name = "lblUnit24";
            this.lblUnit24.Size = new System.Drawing.Size(21, 14);
            this.lblUnit24.TabIndex = 10000085;
            this.lblUnit24.Text = "日";
            this.lblUnit24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnit24.Visible = false;
            // 
            // txtNurseLevelIII
            // 
            this.txtNurseLevelIII.BackColor = System.Drawing.Color.White;
            this.txtNurseLevelIII.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNurseLevelIII.ForeColor = System.Drawing.Color.Black;
            this.txtNurseLevelIII.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtNurseLevelIII.Location = new System.Drawing.Point(132, 110);
            this.txtNurseLevelIII.m_BlnIgnoreUserInfo = false;
            this.txtNurseLevelIII.m_BlnPartControl = false;
            this.txtNurseLevelIII.m_BlnReadOnly = false;
            this.txtNurseLevelIII.m_BlnUnderLineDST = false;
            this.txtNurseLevelIII.m_ClrDST = System.Drawing.Color.Red;
            this.txtNurseLevelIII.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtNurseLevelIII.m_IntCanModifyTime = 6;
            this.txtNurseLevelIII.m_IntPartControlLength = 0;
            this.txtNurseLevelIII.m_IntPartControlStartIndex = 0;
            this.txtNurseLevelIII.m_StrUserID = "";
            this.txtNurseLevelIII.m_StrUserName = "";
            this.txtNurseLevelIII.MaxLength = 50;
            this.txtNurseLevelIII.Multiline = false;
            this.txtNurseLevelIII.Name = "txtNurseLevelIII";
            this.txtNurseLevelIII.Size = new System.Drawing.Size(38, 20);
            this.txtNurseLevelIII.TabIndex = 10000084;
            this.txtNurseLevelIII.Text = "";
            this.txtNurseLevelIII.Visible = false;
            // 
            // lblUnit23
            // 
            this.lblUnit23.AutoSize = true;
            this.lblUnit23.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit23.Location = new System.Drawing.Point(452, 87);
            this.lblUnit23.Name = "lblUnit23";
            this.lblUnit23.Size = new System.Drawing.Size(21, 14);
            this.lblUnit23.TabIndex = 10000082;
            this.lblUnit23.Text = "日";
            this.lblUnit23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnit23.Visible = false;
            // 
            // lblNurseLevelII
            // 
            this.lblNurseLevelII.AutoSize = true;
            this.lblNurseLevelII.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNurseLevelII.Location = new System.Drawing.Point(365, 86);
            this.lblNurseLevelII.Name = "lblNurseLevelII";
            this.lblNurseLevelII.Size = new System.Drawing.Size(49, 14);
            this.lblNurseLevelII.TabIndex = 10000080;
            this.lblNurseLevelII.Text = "3.II级";
            this.lblNurseLevelII.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNurseLevelII.Visible = false;
            // 
            // lblUnit22
            // 
            this.lblUnit22.AutoSize = true;
            this.lblUnit22.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit22.Location = new System.Drawing.Point(298, 87);
            this.lblUnit22.Name = "lblUnit22";
            this.lblUnit22.Size = new System.Drawing.Size(21, 14);
            this.lblUnit22.TabIndex = 10000079;
            this.lblUnit22.Text = "日";
            this.lblUnit22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnit22.Visible = false;
            // 
            // lblUnit21
            // 
            this.lblUnit21.AutoSize = true;
            this.lblUnit21.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit21.Location = new System.Drawing.Point(172, 87);
            this.lblUnit21.Name = "lblUnit21";
            this.lblUnit21.Size = new System.Drawing.Size(35, 14);
            this.lblUnit21.TabIndex = 10000076;
            this.lblUnit21.Text = "小时";
            this.lblUnit21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnit21.Visible = false;
            // 
            // txtTOPLevel
            // 
            this.txtTOPLevel.BackColor = System.Drawing.Color.White;
            this.txtTOPLevel.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTOPLevel.ForeColor = System.Drawing.Color.Black;
            this.txtTOPLevel.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtTOPLevel.Location = new System.Drawing.Point(132, 86);
            this.txtTOPLevel.m_BlnIgnoreUserInfo = false;
            this.txtTOPLevel.m_BlnPartControl = false;
            this.txtTOPLevel.m_BlnReadOnly = false;
            this.txtTOPLevel.m_BlnUnderLineDST = false;
            this.txtTOPLevel.m_ClrDST = System.Drawing.Color.Red;
            this.txtTOPLevel.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtTOPLevel.m_IntCanModifyTime = 6;
            this.txtTOPLevel.m_IntPartControlLength = 0;
            this.txtTOPLevel.m_IntPartControlStartIndex = 0;
            this.txtTOPLevel.m_StrUserID = "";
            this.txtTOPLevel.m_StrUserName = "";
            this.txtTOPLevel.MaxLength = 50;
            this.txtTOPLevel.Multiline = false;
            this.txtTOPLevel.Name = "txtTOPLevel";
            this.txtTOPLevel.Size = new System.Drawing.Size(40, 20);
            this.txtTOPLevel.TabIndex = 10000075;
            this.txtTOPLevel.Text = "";
            this.txtTOPLevel.Visible = false;
            // 
            // lblNurseLevel
            // 
            this.lblNurseLevel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblNurseLevel.AutoSize = true;
            this.lblNurseLevel.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNurseLevel.Location = new System.Drawing.Point(6, 87);
            this.lblNurseLevel.Name = "lblNurseLevel";
            this.lblNurseLevel.Size = new System.Drawing.Size(119, 14);
            this.lblNurseLevel.TabIndex = 10000074;
            this.lblNurseLevel.Text = "*护理等级 1.特级";
            this.lblNurseLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNurseLevel.Visible = false;
            // 
            // lblUnit20
            // 
            this.lblUnit20.AutoSize = true;
            this.lblUnit20.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit20.Location = new System.Drawing.Point(206, 55);
            this.lblUnit20.Name = "lblUnit20";
            this.lblUnit20.Size = new System.Drawing.Size(21, 14);
            this.lblUnit20.TabIndex = 10000073;
            this.lblUnit20.Text = "次";
            this.lblUnit20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnit20.Visible = false;
            // 
            // lblUnit15
            // 
            this.lblUnit15.AutoSize = true;
            this.lblUnit15.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit15.Location = new System.Drawing.Point(98, 55);
            this.lblUnit15.Name = "lblUnit15";
            this.lblUnit15.Size = new System.Drawing.Size(21, 14);
            this.lblUnit15.TabIndex = 10000070;
            this.lblUnit15.Text = "次";
            this.lblUnit15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnit15.Visible = false;
            // 
            // lblConsultation
            // 
            this.lblConsultation.AutoSize = true;
            this.lblConsultation.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConsultation.Location = new System.Drawing.Point(6, 55);
            this.lblConsultation.Name = "lblConsultation";
            this.lblConsultation.Size = new System.Drawing.Size(63, 14);
            this.lblConsultation.TabIndex = 10000068;
            this.lblConsultation.Text = "院际会诊";
            this.lblConsultation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblConsultation.Visible = false;
            // 
            // txtConsultation
            // 
            this.txtConsultation.BackColor = System.Drawing.Color.White;
            this.txtConsultation.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtConsultation.ForeColor = System.Drawing.Color.Black;
            this.txtConsultation.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtConsultation.Location = new System.Drawing.Point(70, 54);
            this.txtConsultation.m_BlnIgnoreUserInfo = false;
            this.txtConsultation.m_BlnPartControl = false;
            this.txtConsultation.m_BlnReadOnly = false;
            this.txtConsultation.m_BlnUnderLineDST = false;
            this.txtConsultation.m_ClrDST = System.Drawing.Color.Red;
            this.txtConsultation.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtConsultation.m_IntCanModifyTime = 6;
            this.txtConsultation.m_IntPartControlLength = 0;
            this.txtConsultation.m_IntPartControlStartIndex = 0;
            this.txtConsultation.m_StrUserID = "";
            this.txtConsultation.m_StrUserName = "";
            this.txtConsultation.MaxLength = 50;
            this.txtConsultation.Multiline = false;
            this.txtConsultation.Name = "txtConsultation";
            this.txtConsultation.Size = new System.Drawing.Size(28, 20);
            this.txtConsultation.TabIndex = 10000069;
            this.txtConsultation.Text = "";
            this.txtConsultation.Visible = false;
            // 
            // lblCorpseCheck
            // 
            this.lblCorpseCheck.AutoSize = true;
            this.lblCorpseCheck.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCorpseCheck.Location = new System.Drawing.Point(6, 22);
            this.lblCorpseCheck.Name = "lblCorpseCheck";
            this.lblCorpseCheck.Size = new System.Drawing.Size(91, 14);
            this.lblCorpseCheck.TabIndex = 10000091;
            this.lblCorpseCheck.Text = "死亡患者尸检";
            this.lblCorpseCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gpbCorpseCheck
            // 
            this.gpbCorpseCheck.Controls.Add(this.rdbCorpseCheckNO);
            this.gpbCorpseCheck.Controls.Add(this.rdbCorpseCheckYes);
            this.gpbCorpseCheck.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpbCorpseCheck.Location = new System.Drawing.Point(109, 9);
            this.gpbCorpseCheck.Name = "gpbCorpseCheck";
            this.gpbCorpseCheck.Size = new System.Drawing.Size(97, 37);
            this.gpbCorpseCheck.TabIndex = 10000064;
            this.gpbCorpseCheck.TabStop = false;
            this.gpbCorpseCheck.Tag = "2";
            // 
            // rdbCorpseCheckNO
            // 
            this.rdbCorpseCheckNO.Location = new System.Drawing.Point(45, 9);
            this.rdbCorpseCheckNO.Name = "rdbCorpseCheckNO";
            this.rdbCorpseCheckNO.Size = new System.Drawing.Size(46, 24);
            this.rdbCorpseCheckNO.TabIndex = 1;
            this.rdbCorpseCheckNO.Text = "否";
            this.rdbCorpseCheckNO.CheckedChanged += new System.EventHandler(this.CorpseCheck_CheckedChanged);
            // 
            // rdbCorpseCheckYes
            // 
            this.rdbCorpseCheckYes.Location = new System.Drawing.Point(4, 9);
            this.rdbCorpseCheckYes.Name = "rdbCorpseCheckYes";
            this.rdbCorpseCheckYes.Size = new System.Drawing.Size(56, 24);
            this.rdbCorpseCheckYes.TabIndex = 0;
            this.rdbCorpseCheckYes.Text = "是";
            this.rdbCorpseCheckYes.CheckedChanged += new System.EventHandler(this.CorpseCheck_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(223, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 14);
            this.label6.TabIndex = 10000092;
            this.label6.Text = "单病种";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label6.Visible = false;
            // 
            // gpbBloodRh
            // 
            this.gpbBloodRh.Controls.Add(this.rdbBloodRh_No);
            this.gpbBloodRh.Controls.Add(this.rdbBloodRh_UnKnown);
            this.gpbBloodRh.Controls.Add(this.rdbBloodRh_An);
            this.gpbBloodRh.Controls.Add(this.rdbBloodRh_Ka);
            this.gpbBloodRh.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpbBloodRh.Location = new System.Drawing.Point(537, 10);
            this.gpbBloodRh.Name = "gpbBloodRh";
            this.gpbBloodRh.Size = new System.Drawing.Size(194, 34);
            this.gpbBloodRh.TabIndex = 10000066;
            this.gpbBloodRh.TabStop = false;
            // 
            // rdbBloodRh_No
            // 
            this.rdbBloodRh_No.Location = new System.Drawing.Point(135, 12);
            this.rdbBloodRh_No.Name = "rdbBloodRh_No";
            this.rdbBloodRh_No.Size = new System.Drawing.Size(53, 18);
            this.rdbBloodRh_No.TabIndex = 3;
            this.rdbBloodRh_No.Text = "未查";
            this.rdbBloodRh_No.UseVisualStyleBackColor = true;
            this.rdbBloodRh_No.CheckedChanged += new System.EventHandler(this.BloodRh_CheckedChanged);
            // 
            // rdbBloodRh_UnKnown
            // 
            this.rdbBloodRh_UnKnown.Location = new System.Drawing.Point(81, 12);
            this.rdbBloodRh_UnKnown.Name = "rdbBloodRh_UnKnown";
            this.rdbBloodRh_UnKnown.Size = new System.Drawing.Size(53, 18);
            this.rdbBloodRh_UnKnown.TabIndex = 2;
            this.rdbBloodRh_UnKnown.Text = "不祥";
            this.rdbBloodRh_UnKnown.UseVisualStyleBackColor = true;
            this.rdbBloodRh_UnKnown.CheckedChanged += new System.EventHandler(this.BloodRh_CheckedChanged);
            // 
            // rdbBloodRh_An
            // 
            this.rdbBloodRh_An.Location = new System.Drawing.Point(42, 12);
            this.rdbBloodRh_An.Name = "rdbBloodRh_An";
            this.rdbBloodRh_An.Size = new System.Drawing.Size(53, 18);
            this.rdbBloodRh_An.TabIndex = 4;
            this.rdbBloodRh_An.Text = "阳";
            this.rdbBloodRh_An.CheckedChanged += new System.EventHandler(this.BloodRh_CheckedChanged);
            // 
            // rdbBloodRh_Ka
            // 
            this.rdbBloodRh_Ka.Location = new System.Drawing.Point(2, 12);
            this.rdbBloodRh_Ka.Name = "rdbBloodRh_Ka";
            this.rdbBloodRh_Ka.Size = new System.Drawing.Size(53, 18);
            this.rdbBloodRh_Ka.TabIndex = 5;
            this.rdbBloodRh_Ka.Text = "阴";
            this.rdbBloodRh_Ka.CheckedChanged += new System.EventHandler(this.BloodRh_CheckedChanged);
            // 
            // lblBloodRh
            // 
            this.lblBloodRh.AutoSize = true;
            this.lblBloodRh.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBloodRh.Location = new System.Drawing.Point(512, 23);
            this.lblBloodRh.Name = "lblBloodRh";
            this.lblBloodRh.Size = new System.Drawing.Size(21, 14);
            this.lblBloodRh.TabIndex = 10000067;
            this.lblBloodRh.Text = "Rh";
            // 
            // lblBloodType
            // 
            this.lblBloodType.AutoSize = true;
            this.lblBloodType.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBloodType.Location = new System.Drawing.Point(216, 24);
            this.lblBloodType.Name = "lblBloodType";
            this.lblBloodType.Size = new System.Drawing.Size(35, 14);
            this.lblBloodType.TabIndex = 10000093;
            this.lblBloodType.Text = "血型";
            this.lblBloodType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBloodTypeDesp
            //             
            this.lblBloodTypeDesp.AutoSize = true;
            this.lblBloodTypeDesp.Font = new System.Drawing.Font("宋体", 9.5F);
            this.lblBloodTypeDesp.Location = new System.Drawing.Point(285, 24);
            this.lblBloodTypeDesp.Name = "lblBloodTypeDesp";
            this.lblBloodTypeDesp.Size = new System.Drawing.Size(213, 13);
            this.lblBloodTypeDesp.TabIndex = 10000094;
            this.lblBloodTypeDesp.Text = "1.A 2.B 3.O 4.AB 5.不祥 6.未查";
            //             
            // lblInsuranceDesp1
            //
            this.lblInsuranceDesp1.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInsuranceDesp1.Location = new System.Drawing.Point(9, 218);
            this.lblInsuranceDesp1.Name = "lblInsuranceDesp1";
            this.lblInsuranceDesp1.Size = new System.Drawing.Size(732, 33);
            this.lblInsuranceDesp1.TabIndex = 29206;
            this.lblInsuranceDesp1.Text = "说明：（一）医疗付费方式  1.城镇职工基本医疗保险  2.城镇居民基本医疗保险 3.新型农村合作医疗 4.贫困救助  5.商业医疗保险  6.全公费  7.全自费  8.其他社会保险  9.其他     ";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(50, 252);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(732, 21);
            this.label18.TabIndex = 29206;
            this.label18.Text = "（二）凡可由医院信息系统提供住院费用清单的，住院病案首页中可不填写“住院费用”。";
            // 
            // lblTimesTitle
            // 
            this.lblTimesTitle.AutoSize = true;
            this.lblTimesTitle.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimesTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTimesTitle.Location = new System.Drawing.Point(404, 12);
            this.lblTimesTitle.Name = "lblTimesTitle";
            this.lblTimesTitle.Size = new System.Drawing.Size(21, 14);
            this.lblTimesTitle.TabIndex = 29209;
            this.lblTimesTitle.Text = "第";
            this.lblTimesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTimesInHjalriria
            // 
            this.lblTimesInHjalriria.AutoSize = true;
            this.lblTimesInHjalriria.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimesInHjalriria.ForeColor = System.Drawing.Color.Black;
            this.lblTimesInHjalriria.Location = new System.Drawing.Point(444, 12);
            this.lblTimesInHjalriria.Name = "lblTimesInHjalriria";
            this.lblTimesInHjalriria.Size = new System.Drawing.Size(49, 14);
            this.lblTimesInHjalriria.TabIndex = 29210;
            this.lblTimesInHjalriria.Text = "次住院";
            this.lblTimesInHjalriria.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModeOfPaymentTitle
            // 
            this.lblModeOfPaymentTitle.AutoSize = true;
            this.lblModeOfPaymentTitle.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblModeOfPaymentTitle.ForeColor = System.Drawing.Color.Black;
            this.lblModeOfPaymentTitle.Location = new System.Drawing.Point(499, 12);
            this.lblModeOfPaymentTitle.Name = "lblModeOfPaymentTitle";
            this.lblModeOfPaymentTitle.Size = new System.Drawing.Size(98, 14);
            this.lblModeOfPaymentTitle.TabIndex = 29212;
            this.lblModeOfPaymentTitle.Text = "医疗付款方式:";
            this.lblModeOfPaymentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtInsuranceNum
            // 
            this.txtInsuranceNum.AccessibleDescription = "医保号";
            this.txtInsuranceNum.BackColor = System.Drawing.Color.White;
            this.txtInsuranceNum.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInsuranceNum.ForeColor = System.Drawing.Color.Black;
            this.txtInsuranceNum.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtInsuranceNum.Location = new System.Drawing.Point(266, 9);
            this.txtInsuranceNum.m_BlnIgnoreUserInfo = false;
            this.txtInsuranceNum.m_BlnPartControl = false;
            this.txtInsuranceNum.m_BlnReadOnly = false;
            this.txtInsuranceNum.m_BlnUnderLineDST = false;
            this.txtInsuranceNum.m_ClrDST = System.Drawing.Color.Red;
            this.txtInsuranceNum.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtInsuranceNum.m_IntCanModifyTime = 6;
            this.txtInsuranceNum.m_IntPartControlLength = 0;
            this.txtInsuranceNum.m_IntPartControlStartIndex = 0;
            this.txtInsuranceNum.m_StrUserID = "";
            this.txtInsuranceNum.m_StrUserName = "";
            this.txtInsuranceNum.MaxLength = 50;
            this.txtInsuranceNum.Multiline = false;
            this.txtInsuranceNum.Name = "txtInsuranceNum";
            this.txtInsuranceNum.Size = new System.Drawing.Size(138, 20);
            this.txtInsuranceNum.TabIndex = 0;
            this.txtInsuranceNum.Text = "";
            // 
            // lblInuranceTitle
            // 
            this.lblInuranceTitle.AutoSize = true;
            this.lblInuranceTitle.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInuranceTitle.ForeColor = System.Drawing.Color.Black;
            this.lblInuranceTitle.Location = new System.Drawing.Point(212, 12);
            this.lblInuranceTitle.Name = "lblInuranceTitle";
            this.lblInuranceTitle.Size = new System.Drawing.Size(56, 14);
            this.lblInuranceTitle.TabIndex = 29214;
            this.lblInuranceTitle.Text = "医保号:";
            this.lblInuranceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProvince
            // 
            this.lblProvince.BackColor = System.Drawing.SystemColors.Control;
            this.lblProvince.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProvince.Location = new System.Drawing.Point(444, 6);
            this.lblProvince.Name = "lblProvince";
            this.lblProvince.Size = new System.Drawing.Size(284, 20);
            this.lblProvince.TabIndex = 29220;
            this.lblProvince.Visible = false;
            // 
            // lblProvinceTitle
            // 
            this.lblProvinceTitle.AllowDrop = true;
            this.lblProvinceTitle.AutoSize = true;
            this.lblProvinceTitle.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProvinceTitle.Location = new System.Drawing.Point(365, 40);
            this.lblProvinceTitle.Name = "lblProvinceTitle";
            this.lblProvinceTitle.Size = new System.Drawing.Size(56, 14);
            this.lblProvinceTitle.TabIndex = 29218;
            this.lblProvinceTitle.Text = "省(市):";
            this.lblProvinceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHomePlaceTitle
            // 
            this.lblHomePlaceTitle.AutoSize = true;
            this.lblHomePlaceTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblHomePlaceTitle.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHomePlaceTitle.Location = new System.Drawing.Point(256, 6);
            this.lblHomePlaceTitle.Name = "lblHomePlaceTitle";
            this.lblHomePlaceTitle.Size = new System.Drawing.Size(56, 14);
            this.lblHomePlaceTitle.TabIndex = 29217;
            this.lblHomePlaceTitle.Text = "出生地:";
            //             
            // lblPatientHistoryNO
            //             
            this.lblPatientHistoryNO.AutoSize = true;
            this.lblPatientHistoryNO.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPatientHistoryNO.Location = new System.Drawing.Point(10, 80);
            this.lblPatientHistoryNO.Name = "lblPatientHistoryNO";
            this.lblPatientHistoryNO.Size = new System.Drawing.Size(56, 14);
            this.lblPatientHistoryNO.TabIndex = 29222;
            this.lblPatientHistoryNO.Text = "病案号:";
            this.lblPatientHistoryNO.Visible = false;
            // 
            // txtPatientHistoryNO
            //             
            this.txtPatientHistoryNO.AccessibleDescription = "病案号";
            this.txtPatientHistoryNO.BackColor = System.Drawing.Color.White;
            this.txtPatientHistoryNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPatientHistoryNO.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPatientHistoryNO.ForeColor = System.Drawing.Color.White;
            this.txtPatientHistoryNO.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPatientHistoryNO.Location = new System.Drawing.Point(13, 91);
            this.txtPatientHistoryNO.m_BlnIgnoreUserInfo = true;
            this.txtPatientHistoryNO.m_BlnPartControl = false;
            this.txtPatientHistoryNO.m_BlnReadOnly = false;
            this.txtPatientHistoryNO.m_BlnUnderLineDST = false;
            this.txtPatientHistoryNO.m_ClrDST = System.Drawing.Color.Red;
            this.txtPatientHistoryNO.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtPatientHistoryNO.m_IntCanModifyTime = 6;
            this.txtPatientHistoryNO.m_IntPartControlLength = 0;
            this.txtPatientHistoryNO.m_IntPartControlStartIndex = 0;
            this.txtPatientHistoryNO.m_StrUserID = "";
            this.txtPatientHistoryNO.m_StrUserName = "";
            this.txtPatientHistoryNO.MaxLength = 8000;
            this.txtPatientHistoryNO.Multiline = false;
            this.txtPatientHistoryNO.Name = "txtPatientHistoryNO";
            this.txtPatientHistoryNO.Size = new System.Drawing.Size(84, 21);
            this.txtPatientHistoryNO.TabIndex = 30;
            this.txtPatientHistoryNO.Text = "";
            this.txtPatientHistoryNO.Visible = false;
            // 
            // dtgChangeDept2
            // 
            this.dtgChangeDept2.AllowSorting = false;
            this.dtgChangeDept2.BackgroundColor = System.Drawing.Color.White;
            this.dtgChangeDept2.CaptionBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.dtgChangeDept2.CaptionForeColor = System.Drawing.Color.Black;
            this.dtgChangeDept2.CaptionText = "转科科别";
            this.dtgChangeDept2.DataMember = "";
            this.dtgChangeDept2.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtgChangeDept2.ForeColor = System.Drawing.Color.Black;
            this.dtgChangeDept2.HeaderForeColor = System.Drawing.Color.White;
            this.dtgChangeDept2.LinkColor = System.Drawing.SystemColors.AppWorkspace;
            this.dtgChangeDept2.Location = new System.Drawing.Point(432, 4);
            this.dtgChangeDept2.Name = "dtgChangeDept2";
            this.dtgChangeDept2.ParentRowsForeColor = System.Drawing.Color.White;
            this.dtgChangeDept2.ReadOnly = true;
            this.dtgChangeDept2.RowHeaderWidth = 40;
            this.dtgChangeDept2.Size = new System.Drawing.Size(10, 11);
            this.dtgChangeDept2.TabIndex = 0;
            this.dtgChangeDept2.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.dtgChangeDept2.Visible = false;
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.AllowSorting = false;
            this.dataGridTableStyle1.DataGrid = this.dtgChangeDept2;
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dtcChangeDept});
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "ChangeDept";
            // 
            // dtcChangeDept
            // 
            this.dtcChangeDept.Format = "";
            this.dtcChangeDept.FormatInfo = null;
            this.dtcChangeDept.HeaderText = "科室名称";
            this.dtcChangeDept.MappingName = "科室名称";
            this.dtcChangeDept.NullText = "";
            this.dtcChangeDept.Width = 150;
            //             
            // dtcDept
            //    
            this.dtcDept.Format = "";
            this.dtcDept.FormatInfo = null;
            this.dtcDept.HeaderText = "科室名称";
            this.dtcDept.MappingName = "科室名称";
            this.dtcDept.NullText = "";
            this.dtcDept.Width = 120;
            // 
            // txtDiagnosis
            // 
            this.txtDiagnosis.AccessibleDescription = "门诊（急）诊断";
            this.txtDiagnosis.BackColor = System.Drawing.Color.White;
            this.txtDiagnosis.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDiagnosis.ForeColor = System.Drawing.Color.Black;
            this.txtDiagnosis.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtDiagnosis.Location = new System.Drawing.Point(134, 175);
            this.txtDiagnosis.m_BlnIgnoreUserInfo = false;
            this.txtDiagnosis.m_BlnPartControl = false;
            this.txtDiagnosis.m_BlnReadOnly = false;
            this.txtDiagnosis.m_BlnUnderLineDST = false;
            this.txtDiagnosis.m_ClrDST = System.Drawing.Color.Red;
            this.txtDiagnosis.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtDiagnosis.m_IntCanModifyTime = 6;
            this.txtDiagnosis.m_IntPartControlLength = 0;
            this.txtDiagnosis.m_IntPartControlStartIndex = 0;
            this.txtDiagnosis.m_StrUserID = "";
            this.txtDiagnosis.m_StrUserName = "";
            this.txtDiagnosis.MaxLength = 8000;
            this.txtDiagnosis.Multiline = false;
            this.txtDiagnosis.Name = "txtDiagnosis";
            this.txtDiagnosis.Size = new System.Drawing.Size(445, 20);
            this.txtDiagnosis.TabIndex = 2;
            this.txtDiagnosis.Text = "";
            this.txtDiagnosis.Enter += new System.EventHandler(this.QueryControls_Enter);
            this.txtDiagnosis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosis_KeyDown);
            this.txtDiagnosis.Leave += new System.EventHandler(this.QueryControls_Leave);
            // 
            // mniDoubleStrikeOutDelete
            // 
            this.m_cmuRichTextBoxMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniDoubleStrikeOutDelete});
            this.mniDoubleStrikeOutDelete.Index = 0;
            this.mniDoubleStrikeOutDelete.Text = "双划线删除";
            this.mniDoubleStrikeOutDelete.Visible = false;
            this.mniDoubleStrikeOutDelete.Click += new System.EventHandler(this.mniDoubleStrikeOutDelete_Click);
            // 
            // lblInHjalririaDays
            // 
            this.lblInHjalririaDays.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInHjalririaDays.Location = new System.Drawing.Point(341, 63);
            this.lblInHjalririaDays.Name = "lblInHjalririaDays";
            this.lblInHjalririaDays.Size = new System.Drawing.Size(40, 20);
            this.lblInHjalririaDays.TabIndex = 90;
            // 
            // lblInSickRoom
            // 
            this.lblInSickRoom.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInSickRoom.Location = new System.Drawing.Point(268, 7);
            this.lblInSickRoom.Name = "lblInSickRoom";
            this.lblInSickRoom.Size = new System.Drawing.Size(158, 20);
            this.lblInSickRoom.TabIndex = 80;
            // 
            // lblOutSickRoom
            // 
            this.lblOutSickRoom.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutSickRoom.Location = new System.Drawing.Point(268, 33);
            this.lblOutSickRoom.Name = "lblOutSickRoom";
            this.lblOutSickRoom.Size = new System.Drawing.Size(158, 20);
            this.lblOutSickRoom.TabIndex = 110;
            // 
            // lblOutHjalririaSetion
            // 
            this.lblOutHjalririaSetion.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutHjalririaSetion.Location = new System.Drawing.Point(66, 33);
            this.lblOutHjalririaSetion.Name = "lblOutHjalririaSetion";
            this.lblOutHjalririaSetion.Size = new System.Drawing.Size(158, 20);
            this.lblOutHjalririaSetion.TabIndex = 100;
            // 
            // lblInHosptialSetion
            // 
            this.lblInHosptialSetion.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInHosptialSetion.Location = new System.Drawing.Point(66, 6);
            this.lblInHosptialSetion.Name = "lblInHosptialSetion";
            this.lblInHosptialSetion.Size = new System.Drawing.Size(158, 20);
            this.lblInHosptialSetion.TabIndex = 30005;
            // 
            //lblTimes
            //
            this.lblTimes.AccessibleDescription = "第几次住院";
            this.lblTimes.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimes.ForeColor = System.Drawing.Color.Black;
            this.lblTimes.Location = new System.Drawing.Point(420, 9);
            this.lblTimes.Name = "lblTimes";
            this.lblTimes.Size = new System.Drawing.Size(24, 20);
            this.lblTimes.TabIndex = 30006;
            this.lblTimes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_cmdDoctor
            // 
            this.m_cmdDoctor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdDoctor.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDoctor.Location = new System.Drawing.Point(468, 109);
            this.m_cmdDoctor.Name = "m_cmdDoctor";
            this.m_cmdDoctor.Size = new System.Drawing.Size(119, 28);
            this.m_cmdDoctor.TabIndex = 4;
            this.m_cmdDoctor.Text = "*门(急)诊医生:";
            this.m_cmdDoctor.UseVisualStyleBackColor = false;
            // 
            //imageList1
            //
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label36);
            this.panel2.Controls.Add(this.panel48);
            this.panel2.Controls.Add(this.m_gbFenxing);
            this.panel2.Controls.Add(this.panel47);
        }
    }
}
